/*
 * Attribute that records a single name string, which Name reads and which cannot change once
 * constructed.
 */
using System;
namespace LogistikService {
    class OldNameAttribute : Attribute {
        private string name;
        public string Name { get { return name; } }
        public OldNameAttribute(string name) {
            this.name = name;
        }
    }
}
