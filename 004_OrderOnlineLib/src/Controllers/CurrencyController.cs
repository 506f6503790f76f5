/*
 * Reads currency records through AdkHelper and turns each into a CurrencyModel, either every
 * record in currency-code order or one record found by its code. Each public method opens and
 * disposes its own helper, so the controller keeps no state and its Dispose has nothing to
 * release.
 */
using BELNOLIO.Adk;
using OrderOnlineLib.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Translators;

namespace OrderOnlineLib.Controllers
{
    public class CurrencyController : IDisposable
    {
        public CurrencyModel[] GetAll()
        {
            using (var helper = new AdkHelper(AdkTables.ADK_M_TABLE_CURRENCY))
            {
                helper.AdkSortOrder = AdkSortorder.ADK_SORT_ORDER_CURRENCY_CURRENCYCODE;

                var list = new List<CurrencyModel>();
                var next = helper.AdkNavFirst();
                // Walks from the first record until AdkNavNext reports no further record; an empty
                // table gives an empty array.
                while (next)
                {
                    var currency = CreateFrom(helper);
                    list.Add(currency);
                    next = helper.AdkNavNext(1);
                }

                return list.ToArray();
              }
        }

        public CurrencyModel Get(string currency)
        {
            using(var helper = new AdkHelper(AdkTables.ADK_M_TABLE_CURRENCY))
            {
                helper.AdkSortOrder = AdkSortorder.ADK_SORT_ORDER_CURRENCY_CURRENCYCODE;
                // Returns null when no record matches the given code.
                if (!helper.AdkNavFind(currency, true, true))
                    return null;

                return CreateFrom(helper);
            }
        }

        private CurrencyModel CreateFrom(AdkHelper helper)
        {
            // Reads fields 0, 1 and 4 of the current record, so the helper must already be
            // positioned on a row.
            return new CurrencyModel() { CurrencyCode = helper.AsString(0), Text = helper.AsString(1), ExchangeRate = helper.AsDouble(4) };
        }

        #region IDisposable Support
        protected virtual void Dispose(bool dispose)
        {

        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
