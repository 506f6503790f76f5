using System;
using System.ComponentModel;

namespace BELNOLIO.Helpers
{
    /// <summary>
    /// The enum description attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumOldDescriptionAttribute : Attribute
    {
        /// <summary>
        /// One per enum or field, since AllowMultiple is false. EnumHelper.GetDescription reads
        /// DescriptionAttribute only, not this attribute.
        /// </summary>
        private string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnumOldDescriptionAttribute"/> class.
        /// </summary>
        /// <param name="description">
        /// The description.
        /// </param>
        public EnumOldDescriptionAttribute(string description)
        {
            // Stored as given; a null description is kept and returned.
            this.description = description;
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
        }
    }
}
