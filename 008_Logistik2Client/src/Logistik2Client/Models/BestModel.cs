/*
 * Holds a purchase order being built as bindable state and turns it into the server's TBest. The
 * head and address fields live in one dictionary keyed by property name; each setter stores its
 * value and raises PropertyChanged under that name. Rows live in a DataTable built by
 * CollectionHelper, which the form edits. GetRawData writes those edits back into the BestRowModel
 * objects and converts each one to a TBestRad in row order. SupplierReferences is a separate list
 * that GetRawData does not read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Logistik2Client.Helpers;

namespace Logistik2Client.Models
{
    /// <summary>
    /// A purchase order being created: head, order recipient (mailing) and delivery address,
    /// and its rows (ItemList, one BestRowModel per row in the "instance" column).
    /// </summary>
    public class BestModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Backing store for every head field; Get reads a name that was never set as empty text.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly BindingList<TReferens> supplierReferences = new BindingList<TReferens>();
        /// <summary>
        /// Starts with no rows but with the full column set: each BestRowModel property plus
        /// HashCode and instance. Rows added later with CollectionHelper.AddTo therefore fit.
        /// </summary>
        private readonly DataTable itemList = CollectionHelper.ConvertTo<BestRowModel>(new List<BestRowModel>());

        public BestModel()
        {
            // Both dates default to today at midnight. BestDate and DeliveryDate index the
            // dictionary directly, so without these two lines their getters would throw
            // KeyNotFoundException.
            BestDate = DateTime.Now.Date;
            DeliveryDate = DateTime.Now.Date;
        }

        private string Get(string name)
        {
            object v;
            // The cast assumes a string is stored under name; only the string properties call Get.
            return values.TryGetValue(name, out v) ? (string)v : string.Empty;
        }

        private void Set(string name, object value)
        {
            // Raises the event even when the value is unchanged, so every assignment notifies
            // listeners.
            values[name] = value;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public string SupplierNumber { get { return Get("SupplierNumber"); } set { Set("SupplierNumber", value); } }
        public string SupplierName { get { return Get("SupplierName"); } set { Set("SupplierName", value); } }
        public string SupplierOrderNumber { get { return Get("SupplierOrderNumber"); } set { Set("SupplierOrderNumber", value); } }
        public string OurReference { get { return Get("OurReference"); } set { Set("OurReference", value); } }
        public string YourReference { get { return Get("YourReference"); } set { Set("YourReference", value); } }
        public DateTime BestDate { get { return (DateTime)values["BestDate"]; } set { Set("BestDate", value); } }
        public DateTime DeliveryDate { get { return (DateTime)values["DeliveryDate"]; } set { Set("DeliveryDate", value); } }

        public string MailingName { get { return Get("MailingName"); } set { Set("MailingName", value); } }
        public string MailingAddress1 { get { return Get("MailingAddress1"); } set { Set("MailingAddress1", value); } }
        public string MailingAddress2 { get { return Get("MailingAddress2"); } set { Set("MailingAddress2", value); } }
        public string MailingZip { get { return Get("MailingZip"); } set { Set("MailingZip", value); } }
        public string MailingCity { get { return Get("MailingCity"); } set { Set("MailingCity", value); } }
        public string MailingCountryCode { get { return Get("MailingCountryCode"); } set { Set("MailingCountryCode", value); } }
        public string MailingCountryPlainText { get { return Get("MailingCountryPlainText"); } set { Set("MailingCountryPlainText", value); } }

        /// <summary>
        /// Read with TryGetValue, so the flag reads false until it is first set, unlike the two
        /// dates.
        /// </summary>
        public bool DeliveryAddressChanged { get { object v; return values.TryGetValue("DeliveryAddressChanged", out v) && (bool)v; } set { Set("DeliveryAddressChanged", value); } }
        public string DeliveryName { get { return Get("DeliveryName"); } set { Set("DeliveryName", value); } }
        public string DeliveryAddress1 { get { return Get("DeliveryAddress1"); } set { Set("DeliveryAddress1", value); } }
        public string DeliveryAddress2 { get { return Get("DeliveryAddress2"); } set { Set("DeliveryAddress2", value); } }
        public string DeliveryZip { get { return Get("DeliveryZip"); } set { Set("DeliveryZip", value); } }
        public string DeliveryCity { get { return Get("DeliveryCity"); } set { Set("DeliveryCity", value); } }
        public string DeliveryCountryCode { get { return Get("DeliveryCountryCode"); } set { Set("DeliveryCountryCode", value); } }
        public string DeliveryCountryPlainText { get { return Get("DeliveryCountryPlainText"); } set { Set("DeliveryCountryPlainText", value); } }

        public BindingList<TReferens> SupplierReferences { get { return supplierReferences; } }

        public DataTable ItemList { get { return itemList; } }

        /// <summary>
        /// The order as the server takes it (SkapaBest).
        /// </summary>
        public TBest GetRawData()
        {
            TBest best = new TBest();
            best.BestHuvud = new TBestHuvud();
            best.BestHuvud.levnr = SupplierNumber;
            best.BestHuvud.levnamn = SupplierName;
            best.BestHuvud.levorder = SupplierOrderNumber;
            best.BestHuvud.erref = OurReference;
            best.BestHuvud.varref = YourReference;
            best.BestHuvud.bestdatum = BestDate;
            best.BestHuvud.levdatum = DeliveryDate;
            // Both addresses are sent every time, built from whatever the fields hold, with empty
            // text for unset ones. The delivery address goes out even when DeliveryAddressChanged
            // is false.
            best.BestHuvud.fakturaadress = Address(MailingName, MailingAddress1, MailingAddress2, MailingZip, MailingCity, MailingCountryCode);
            best.BestHuvud.leveransadress = Address(DeliveryName, DeliveryAddress1, DeliveryAddress2, DeliveryZip, DeliveryCity, DeliveryCountryCode);
            best.BestHuvud.levadress_andrad = DeliveryAddressChanged;

            // Besides reading the rows, this writes grid edits back into the row models and skips
            // deleted rows. The array therefore gets one entry per remaining row, in table order.
            IList<BestRowModel> rows = CollectionHelper.ConvertTo<BestRowModel>(itemList);
            best.BestRader = new TBestRad[rows.Count];
            for (int i = 0; i < rows.Count; i++)
            {
                best.BestRader[i] = rows[i].GetRawData();
            }
            return best;
        }

        /// <summary>
        /// Only the country code goes into the address record; the CountryPlainText fields are not
        /// sent.
        /// </summary>
        private static TLogAdress Address(string name, string address, string address2, string zip, string city, string countrycode)
        {
            TLogAdress a = new TLogAdress();
            a.namn = name;
            a.adress = address;
            a.adress2 = address2;
            a.postnr = zip;
            a.ort = city;
            a.landskod = countrycode;
            return a;
        }
    }
}
