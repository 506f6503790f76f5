/*
 * Looks up customers by number and copies each record that is found into a new T through
 * ICustomerCacheModel.CreateFrom. Numbers that aren't found are skipped.
 */
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;

namespace BeltaVex.Helpers
{
    public class CustomerHelper<T>
    {
        public static List<T> Get(string[] customernumbers)
        {
            List<T> list = new List<T>();
            using (Customer customer = new Customer())
            {
                foreach (string number in customernumbers)
                {
                    var success = customer.AdkNavFind(number, true, true);
                    if (success)
                    {
                        // T needs a public parameterless constructor and must implement
                        // ICustomerCacheModel. One Customer instance is reused for every lookup.
                        T item =(T) Activator.CreateInstance(typeof(T));
                        (item as ICustomerCacheModel).CreateFrom(customer);
                        list.Add(item);
                    }
                }
            }
            return list;

        }
    }
}
