/*
 * Wraps inventory-count records keyed by article number, with static helpers that write a flag, a
 * counted quantity or a count date for one article. Each helper opens a fresh Inventory in a using
 * block, sets the article number first and the value second, then calls AddRecord, so every call
 * writes through its own short-lived instance. Quantity and Date have private setters, so outside
 * code can change them only through these helpers. The date helper that takes an article number
 * first looks up the record with AdkNavFind and throws if it finds none.
 */
using AdkNet4Wrapper;

using System;
namespace BELNOLIO.Adk.Models
{
    public class Inventory : AdkModel
    {
        public Inventory() : base(AdkTables.Inventory)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.INVENT_ARTICLENUMBER;
        }

        public string Article_number { get { return AsString(0);} set{SetAsString(0, value);} }
        public string Article_name { get { return AsString(1);} }
        public string Article_place_in_stock { get { return AsString(3);} }
        public string Unit { get { return AsString(4);} }
        public double Quantity { get { return AsDouble(5);} private set { SetAsDouble(5, value); } }
        public DateTime Date { get { return AsDateTime(6);} private set { SetAsDate(6, value); } }
        public double Quantity_in_stock { get { return AsDouble(7);} }
        public double Article_difference { get { return AsDouble(8);} }
        public DateTime Last_date { get { return AsDateTime(9);} }
        public double Last_difference { get { return AsDouble(10);} }
        public double Accumulated_difference { get { return AsDouble(11);} }
        public bool Flag { get { return AsBoolean(12);} set { SetAsBoolean(12, value);} }
        public string Barcode { get { return AsString(13); } }

        /// <summary>
        /// Only the article number and the flag are set on the new instance before AddRecord; every
        /// other field keeps whatever value the new instance holds.
        /// </summary>
        public static void SetInventoryFlag(string articleno, bool v)
        {
            // spara inventering till disk.
            using (Inventory a = new Inventory())
            {   
                a.Article_number = articleno;
                a.Flag = v;
                a.AddRecord();
            }
        }
        public static void SetInventoryQuantity(string articleno, double quantity)
        {
            // spara inventering till disk.
            using (Inventory a = new Inventory())
            {   
                a.Article_number = articleno;
                a.Quantity = quantity;
                a.AddRecord();
            }
        }

        /// <summary>
        /// Finds the article in the inventory records and sets its inventory date.
        /// </summary>
        public static void SetInventoryDate(string articleno, DateTime dt)
        {

            using (Inventory invnt = new Inventory())
            {
                // A missing article raises a plain Exception whose message carries the article
                // number. Callers therefore cannot tell this case apart by exception type.
                if (!invnt.AdkNavFind(articleno, true, true)) throw new Exception("Hittade inte artikel i inventeringsunderlaget:"+articleno);
                SetInventoryDate(invnt, dt);
            }
        }

        /// <summary>
        /// SetInventoryDate on Object. It is designed this way to minimize the amount of reads of manually inventoried articles.
        /// </summary>
        public static void SetInventoryDate(Inventory original, DateTime dt)
        {
            var t1 = original.Quantity;
            var fl = original.Flag;

            using (Inventory inv = new Inventory())
            {   
                // The found record supplies only its article number. The date is written through a
                // separate new instance, not through original.
                inv.Article_number = original.Article_number;

                inv.Date = dt;
                inv.AddRecord();


            }
        }
    }

    public static class InventoryExtension
    {
        /// <summary>
        /// Lets a caller that holds an Inventory write its date with instance-call syntax; the call
        /// is passed straight on to the static overload.
        /// </summary>
        public static void SetInventoryDate(this Inventory source, DateTime dt)
        {
            Inventory.SetInventoryDate(source, dt);
        }
    }
}
