namespace BELNOLIO.Helpers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// The enum helper.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// The get enum description.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <c>ArgumentNullException</c>.
        /// </exception>
        public static string GetDescription(Enum value)
        {
            // The null check comes first because value.ToString() below would otherwise throw
            // NullReferenceException instead of ArgumentNullException.
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            string description = value.ToString();
            // A combined flags value or a number with no named member (for example "5" or "A, B")
            // has no field of that name, so the raw ToString text is returned.
            var fieldInfo = value.GetType().GetField(description);
            if (fieldInfo == null)
            {
                return description;
            }

            // Only DescriptionAttribute is read, and only the first one;
            // EnumOldDescriptionAttribute is not consulted here.
            var attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
            {
                description = attributes[0].Description;
            }

            return description;
        }

        /// <summary>
        ///  Converts an enum type to a list.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// A list as an <see cref="IList"/> .
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <c>ArgumentNullException</c>.
        /// </exception>
        public static IList ToList(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            var arrayList = new ArrayList();
            // Enum.GetValues throws ArgumentException for a non-enum type; values come sorted by
            // their unsigned binary value, and members sharing a value each appear.
            foreach (Enum value in Enum.GetValues(type))
            {
                arrayList.Add(new KeyValuePair<Enum, string>(value, GetDescription(value)));
            }

            return arrayList;
        }

        /// <summary>
        /// The to key value pair.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The <see cref="KeyValuePair"/> array.
        /// </returns>
        public static KeyValuePair<int, string>[] ToKeyValuePair(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            var list = new List<KeyValuePair<int, string>>();
            foreach (Enum value in Enum.GetValues(type))
            {
                // For an int-backed enum the hash code is its numeric value, so the key equals a
                // cast to int.
                list.Add(new KeyValuePair<int, string>(value.GetHashCode(), GetDescription(value)));
            }

            return list.ToArray();
        }
    }
}
