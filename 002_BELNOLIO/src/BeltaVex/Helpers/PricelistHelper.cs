using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace BeltaVex.Helpers
{
    public class PricelistHelper<T> where T : IPriceListCacheModel, new()
    {
        /// <summary>
        /// Walks every price list in the sort order the caller has set on the model.
        /// </summary>
        public static List<T> Get(PriceList model)
        {
            List<T> list = new List<T>();
            bool success = model.AdkNavFirst();
            while (success)
            {
                T item = new T();
                item.CreateFrom(model);
                list.Add(item);
                success = model.AdkNavNext(1);
            }
            return list;
        }
    }

    /// <summary>
    /// One price list head. The row overload reads the prisl columns named on PriceList.
    /// </summary>
    public class PricelistLM : IPriceListCacheModel
    {
        public string Code { get; set; }
        public string Text { get; set; }
        public string CurrencyCode { get; set; }
        public string LanguageCode { get; set; }
        public bool IncludingVAT { get; set; }
        public string Note { get; set; }

        public void CreateFrom(PriceList a)
        {
            Code = a.Code;
            Text = a.Text;
            CurrencyCode = a.Currency;
            LanguageCode = a.LanguageCode;
            IncludingVAT = a.IncludingVat;
            Note = a.Note;
        }

        public void CreateFrom(DataRow dr)
        {
            Code = dr["prisl"].ToString().TrimEnd();
            Text = dr["benaemn"].ToString().TrimEnd();
            CurrencyCode = dr["valutakod"].ToString().TrimEnd();
            LanguageCode = dr["spraakkod"].ToString().TrimEnd();
            // The flag may come back as a bool, a number or a one-letter text depending on the
            // database.
            var vat = dr["inklmoms"];
            IncludingVAT = vat is bool ? (bool)vat : "1JjTt".IndexOf((vat.ToString() + " ")[0]) >= 0;
            Note = dr["anm"].ToString().TrimEnd();
        }
    }
}
