/*
 * Attribute, allowed once on an enum or an enum field, that carries a description string supplied
 * to the constructor and exposed read-only through Description.
 */
using System;

namespace BELNOLIO.Adk {
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple=false)]
    public sealed class EnumOldDescriptionAttribute : Attribute {
        // This is a positional argument
        public EnumOldDescriptionAttribute(string description) {
            this.description = description;
        }

        private string description;
        public string Description {
            get { return description; }
        }
    
    }
}
