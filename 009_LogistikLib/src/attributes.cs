using System;

namespace LogistikLib
{
    /// <summary>
    /// Used as a marker in the Settings class to determined which settings are 
    /// available in windows mode
    /// </summary>
    class WindowsMobileOnlyAttribute : Attribute
    {
        /// <summary>
        /// Marker only; it carries no data and no behaviour.
        /// </summary>
        public WindowsMobileOnlyAttribute()
        {
        }
      
    }

    /// <summary>
    /// Marker attribute with no data.
    /// </summary>
    class VerifyDefaultValueAttribute : Attribute
    {
        public VerifyDefaultValueAttribute()
        {
        }
    }
}
