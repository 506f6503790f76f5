/*
 * Turns enum values into display text. GetDescription returns the text of a DescriptionAttribute
 * on the value's field, or the member name when the field has none. ToList pairs every value of an
 * enum type with that text, for binding or listing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace BELNOLIO.Adk {
    public static class EnumHelper {

        public static string GetDescription(Enum value) {
            if (value == null) {
                throw new ArgumentNullException("value");
            }

            string description = value.ToString();
            // The field is looked up by the value's ToString. A value that is not a single named
            // member, such as a flag combination, has no matching field, so GetField returns null
            // and the chained call throws.
            DescriptionAttribute[] attributes =
                (DescriptionAttribute[]) value.GetType().GetField(description)
                .GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0) {
                description = attributes[0].Description;
            }

            return description;
        }

        public static IList ToList(Type type) {
            if (type == null) {
                throw new ArgumentNullException("type");
            }

            ArrayList list = new ArrayList();
            // Enum.GetValues throws ArgumentException when type is not an enum. Each list entry is
            // a KeyValuePair<Enum, string>.
            var values = Enum.GetValues(type);
            foreach (Enum value in values) {
                list.Add(new KeyValuePair<Enum, string>(value, GetDescription(value)));
            }
            return list;
        }
    }
}
