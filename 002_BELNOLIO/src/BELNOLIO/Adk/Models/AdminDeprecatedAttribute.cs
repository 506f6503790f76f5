/*
 * Attribute taking two integers, which it keeps in private fields.
 */
using System;

namespace BELNOLIO.Adk.Models
{
    class AdminDeprecatedAttribute : Attribute
    {
        public AdminDeprecatedAttribute(int v1, int v2)
        {
            this.v1 = v1;
            this.v2 = v2;
        }
        private int v1;
        private int v2;
    }
}
