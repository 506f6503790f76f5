/*
 * Returns every price list in price-list-code order as response items and reports failures through
 * the response instead of throwing. The read happens inside a VismaController scope:
 * PricelistHelper turns the rows of a PriceList model into PricelistLM objects, which are then
 * mapped to response items.
 */
using BELNOLIO.Adk.Models;
using BeltaVex.Helpers;
using log4net;
using OO4Service;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OrderOnlineLib.Controllers
{
    internal class PricelistController
    {
        private static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public PricelistController()
        {
        }

        internal GetPricelistsResponse GetPricelists(GetPricelistsRequest req)
        {
            GetPricelistsResponse result = new GetPricelistsResponse() { ErrorMessage = string.Empty, State = 0 };

            try
            {
                using (new VismaController(true))
                {
                    using (var pricelistModel = new PriceList())
                    {
                        pricelistModel.AdkSortOrder = Translators.AdkSortorder.ADK_SORT_ORDER_PRICE_LIST_CODE;
                        // Each PricelistLM is copied field by field; Code becomes PricelistCode
                        // and IncludingVAT becomes IncludingVat.
                        var pl = PricelistHelper<PricelistLM>.Get(pricelistModel).Select(w => new GetPricelistsResponseItem()
                        {
                            CurrencyCode = w.CurrencyCode,
                            IncludingVat = w.IncludingVAT,
                            LanguageCode = w.LanguageCode,
                            Note = w.Note,
                            PricelistCode = w.Code,
                            Text = w.Text
                        }).ToArray();

                        // With no price lists, Items is left untouched and State stays 0.
                        if (pl != null && pl.Count() > 0)
                        {
                            result.Items.AddRange(pl);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                // State -1 marks failure, and ErrorMessage carries the exception text.
                result.State = -1;
                result.ErrorMessage = ex.Message;
            }

            return result;
        }
    }
}
