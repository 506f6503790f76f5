/*
 * Looks up one profit centre record through AdkHelper and returns its code and name, or null when
 * nothing matches; each call opens and disposes its own helper.
 */
using BELNOLIO.Adk;
using OrderOnlineLib.Models;
using System;
using Translators;

namespace OrderOnlineLib.Controllers
{
    public class ProfitCentreController : IDisposable
    {
        public ProfitCentreModel Get(string currency)
        {
            using (var helper = new AdkHelper(AdkTables.ADK_M_TABLE_PROFIT_CENTRE))
            {
                // The search value is matched against the posting-group-number sort order,
                // whatever the parameter is named.
                helper.AdkSortOrder = AdkSortorder.ADK_SORT_ORDER_PROFIT_CENTRE_POSTING_GROUP_NO;
                if (!helper.AdkNavFind(currency, true, true))
                    return null;

                return CreateFrom(helper);

            }
        }

        private ProfitCentreModel CreateFrom(AdkHelper helper)
        {
            return new ProfitCentreModel() { Code = helper.AsString(1), Name = helper.AsString(2) };
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool dispose)
        {

        }
    }

}
