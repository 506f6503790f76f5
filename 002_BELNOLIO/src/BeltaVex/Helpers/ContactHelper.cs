using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;

namespace BeltaVex.Helpers
{
    public class ContactHelper<T> where T : IContactHelper, new()
    {
        /// <summary>
        /// Walks the contact register and keeps the contacts whose customer number equals
        /// customerNo, ignoring case and surrounding blanks. An unknown customer gives an empty
        /// list.
        /// </summary>
        public static List<T> GetContactsFor(string customerNo)
        {
            string wanted = (customerNo ?? string.Empty).Trim();
            List<T> list = new List<T>();
            using (Contact contact = new Contact())
            {
                bool success = contact.AdkNavFirst();
                while (success)
                {
                    if (string.Equals((contact.Customer_number ?? string.Empty).Trim(), wanted,
                        StringComparison.OrdinalIgnoreCase))
                    {
                        T item = new T();
                        item.CreateFrom(contact);
                        list.Add(item);
                    }
                    success = contact.AdkNavNext(1);
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Sign and name of a customer contact, for reference lists.
    /// </summary>
    public class ContactLMSimple : IContactHelper
    {
        public string Sign { get; set; }
        public string Name { get; set; }

        public void CreateFrom(Contact a)
        {
            Sign = a.Sign;
            Name = a.Name;
        }
    }

    /// <summary>
    /// A customer contact with its e-mail address.
    /// </summary>
    public class ContactLMFull : IContactHelper
    {
        public string Sign { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }

        public void CreateFrom(Contact a)
        {
            Sign = a.Sign;
            Name = a.Name;
            Email = a.Email;
        }
    }
}
