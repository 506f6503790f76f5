/*
 * Attribute that keeps one integer in a private field.
 */
using System;

namespace BELNOLIO.Adk.Models
{
    class AdminLengthAttribute : Attribute
    {

        public AdminLengthAttribute(int v)
        {
            this.v = v;
        }

        private int v;
    }
}
