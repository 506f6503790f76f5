/*
 * Builds lists of T snapshots from inventory records, either for given article numbers or for the
 * whole table. It positions one Inventory model and lets each new T copy from it through
 * IInventoryCache.CreateFrom.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;

namespace BeltaVex.Helpers
{
    public class InventoryCacheHelper<T>
    {
        /// <summary>
        /// Articles that aren't found are skipped, so the result may be shorter than the input; the
        /// items that are found keep the input order.
        /// </summary>
        public static List<T> Get(string[] articles)
        {
            List<T> list = new List<T>();
            using (Inventory inventory = new Inventory())
            {
                foreach (string article in articles)
                {
                    var success = inventory.AdkNavFind(article, true, true);
                    if (success)
                    {
                        T item = (T)Activator.CreateInstance(typeof(T));
                        (item as IInventoryCache).CreateFrom(inventory);
                        list.Add(item);
                    }
                }
            }
            return list;
        }
        public static List<T> Get()
        {
            List<T> list = new List<T>();
            using (Inventory inventory = new Inventory())
            {
                var success = inventory.AdkNavFirst();
                while (success)
                {
                    T item = (T)Activator.CreateInstance(typeof(T));
                    (item as IInventoryCache).CreateFrom(inventory);
                    list.Add(item);
                    // Advances one record at a time. The loop ends when navigation reports false,
                    // so an empty table yields an empty list.
                    success = inventory.AdkNavNext(1);
                }
            }
            return list;
        }
    }
}
