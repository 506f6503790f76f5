using System;
using System.Collections;
using System.ComponentModel;

namespace Logistik2Client.Helpers
{
    /// <summary>
    /// Turns an enum into Key/Value items for the search combos (ValueMember "Key", DisplayMember
    /// "Value").
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// The DescriptionAttribute text of the member, or its name when it has none.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            string description = value.ToString();
            System.Reflection.FieldInfo field = value.GetType().GetField(description);
            if (field != null)
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0)
                {
                    description = attributes[0].Description;
                }
            }
            return description;
        }

        /// <summary>
        /// One item per member of the enum type of value, in declaration order.
        /// </summary>
        public static IList ToList(Enum value)
        {
            ArrayList list = new ArrayList();
            foreach (Enum member in Enum.GetValues(value.GetType()))
            {
                list.Add(new Item(member, GetDescription(member)));
            }
            return list;
        }

        /// <summary>
        /// One enum member and its text. Hashes as the member, so SelectedItem.GetHashCode()
        /// gives the enum value.
        /// </summary>
        public class Item
        {
            private readonly Enum key;
            private readonly string value;

            public Item(Enum key, string value)
            {
                this.key = key;
                this.value = value;
            }

            public Enum Key { get { return key; } }
            public string Value { get { return value; } }

            public override bool Equals(object obj)
            {
                Item other = obj as Item;
                return other != null && key.Equals(other.key);
            }

            public override int GetHashCode()
            {
                return key.GetHashCode();
            }

            public override string ToString()
            {
                return value;
            }
        }
    }
}
