/*
 * Sortable holder for a server host name.
 */
using System;

namespace Logistik2Client.Gui
{
    /// <summary>
    /// Server item.
    /// </summary>
    public class ServerItem : IComparable
    {
        string hostname  = string.Empty;

        public string Hostname {
            get { return hostname; }
            set { hostname = value; }
        }

        /// <summary>
        /// Default comparator
        /// </summary>
        public int CompareTo(object o)
        {
            // For two ServerItems, the argument's host name is compared against this one's, so
            // sorting gives reverse alphabetical order. Other objects are compared by their
            // ToString text in the same reversed way. Any exception, such as one from a null
            // argument, counts as equal.
            try
            {
                if (o.GetType().Equals(this.GetType()))
                {
                    return ((ServerItem)o).Hostname.CompareTo(this.Hostname);
                }
                else
                {
                    return String.Compare(o.ToString(), this.ToString());
                }
            }
            catch { return 0; }
        }
  
    }
}
