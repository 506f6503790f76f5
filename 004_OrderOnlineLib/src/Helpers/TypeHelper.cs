/*
 * Gives a neutral default value for a property, chosen by checking its declared type against a
 * fixed list.
 */
using System;

namespace OrderOnlineLib.Helpers
{
    public class TypeHelper
    {
        public const string DYNAMIC_PREFIX = "D";

        public static object GetDefaultValue(System.Reflection.PropertyInfo srcProp)
        {
            // Types are compared exactly, so a bool property gives false and a DateTime gives
            // DateTime.MinValue. Nullable types, enums and any other unlisted type, value types
            // included, get null.
            if (srcProp.PropertyType == typeof(int))
            {
                return 0;
            }
            else if (srcProp.PropertyType == typeof(long))
            {
                return (long)0;
            }
            else if (srcProp.PropertyType == typeof(Double))
            {
                return (Double)0;
            }
            else if (srcProp.PropertyType == typeof(double))
            {
                return (double)0;
            }
            else if (srcProp.PropertyType == typeof(Boolean))
            {
                return false;
            }
            else if ((srcProp.PropertyType == typeof(String)) || (srcProp.PropertyType == typeof(string)))
            {
                return string.Empty;
            }
            else if (srcProp.PropertyType == typeof(DateTime))
            {
                return DateTime.MinValue;
            }
            else 
            {
                return null;
            }
        }

        


    }
}
