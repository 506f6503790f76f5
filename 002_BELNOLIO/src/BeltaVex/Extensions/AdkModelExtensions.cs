using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BeltaVex.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaVex.Extensions
{
    /// <summary>
    /// One entry of a code register. Only the registers that have them fill ISO and
    /// OurCustomerNo.
    /// </summary>
    public class AdkLookupItem
    {
        public string Code { get; set; }
        public string Text { get; set; }
        public string ISO { get; set; }
        public string OurCustomerNo { get; set; }
    }

    /// <summary>
    /// Reads whole registers through a model. Each walks from the first record in the sort order
    /// set on the model and leaves the model positioned after the last one.
    /// </summary>
    public static class AdkModelExtensions
    {
        public static AdkLookupItem[] GetAll(this Dispatcher model)
        {
            return Walk(model, m => new AdkLookupItem { Code = m.Code, Text = m.Text, OurCustomerNo = m.Our_customer_number }).ToArray();
        }

        public static AdkLookupItem[] GetAll(this Country model)
        {
            return Walk(model, m => new AdkLookupItem { Code = m.Code, Text = m.Text, ISO = m.ISO }).ToArray();
        }

        public static AdkLookupItem[] GetAll(this WayOfDelivery model)
        {
            return Walk(model, m => new AdkLookupItem { Code = m.Code, Text = m.Text }).ToArray();
        }

        public static AdkLookupItem[] GetAll(this TermsOfDelivery model)
        {
            return Walk(model, m => new AdkLookupItem { Code = m.Code, Text = m.Text }).ToArray();
        }

        public static AdkLookupItem[] GetAll(this Project model)
        {
            return Walk(model, m => new AdkLookupItem { Code = m.Code, Text = m.Name }).ToArray();
        }

        public static AdkLookupItem[] GetAll(this ProfitCentre model)
        {
            return Walk(model, m => new AdkLookupItem { Code = m.Code, Text = m.Name }).ToArray();
        }

        /// <summary>
        /// Every record of the seller register, sellers and references alike.
        /// </summary>
        public static List<SellerLM> GetAllSellers(this Seller model)
        {
            return Walk(model, m => new SellerLM { Code = m.Code, Name = m.Name, IsSeller = m.IsSeller, IsReference = m.IsReference });
        }

        /// <summary>
        /// The records of the seller register that may be used as our reference.
        /// </summary>
        public static List<SellerLM> GetAllRefs(this Seller model)
        {
            return model.GetAllSellers().Where(w => w.IsReference).ToList();
        }

        /// <summary>
        /// Units keyed by their code in upper case.
        /// </summary>
        public static Dictionary<string, UnitLookupModel> ToDictCode(this Unit model)
        {
            var dict = new Dictionary<string, UnitLookupModel>();
            foreach (var unit in Walk(model, m => new UnitLookupModel { Code = m.Code, Text = m.Text, Decimals = m.Decimals, ISO = m.ISO }))
            {
                dict[(unit.Code ?? string.Empty).ToUpper()] = unit;
            }
            return dict;
        }

        private static List<TItem> Walk<TModel, TItem>(TModel model, Func<TModel, TItem> create)
            where TModel : AdkHelper
        {
            var list = new List<TItem>();
            bool success = model.AdkNavFirst();
            while (success)
            {
                list.Add(create(model));
                success = model.AdkNavNext(1);
            }
            return list;
        }
    }
}
