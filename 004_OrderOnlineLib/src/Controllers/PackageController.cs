/*
 * Builds the package list for an order. GetPackagesForOrder wraps the work in a VismaController
 * scope and an error handler. GetPackagesForKolliInternal looks up each package by order number
 * and package number, copies its fields and rows into a response item and appends it, and
 * ConverPackageRows maps the loaded row models to response rows. Results accumulate in the
 * response object that is passed in.
 */
using OO4Service;
using System;
using System.Collections.Generic;
using Translators;

using BELNOLIO.Adk;
using log4net;
using System.Reflection;

namespace OrderOnlineLib.Controllers
{
    public class PackageController
    {
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A failure is logged, State is -1 and its message is placed in ErrorMessage; the
        /// packages added before the error remain in the response.
        /// </summary>
        public GetPackagesForOrderResponse GetPackagesForOrder(GetPackageForOrderRequest req)
        {
            GetPackagesForOrderResponse result = new GetPackagesForOrderResponse
            {
                ErrorMessage = string.Empty,
                State = 0
            };

            try
            {
                // The controller stays alive for the whole lookup and is disposed when the block
                // ends, also when an exception leaves it.
                using (var vc = new VismaController(true))
                {
                    GetPackagesForKolliInternal(req, result);
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                result.State = -1;
                result.ErrorMessage = ex.Message;
            }

            return result;

        }


        internal void GetPackagesForKolliInternal(GetPackageForOrderRequest req, GetPackagesForOrderResponse result)
        {
            using (var m = new BELNOLIO.Adk.Models.PackageModel())
            {
                // Package numbers are probed from 1 upward, and the loop stops at the first number
                // with no record, so packages 1, 2 and 4 would return only 1 and 2.
                var KolliNr = 1;
                // A non-numeric Ordernr makes Convert.ToInt32 throw, and GetPackagesForOrder
                // reports that as State -1.
                var hasOne = m.AdkNavFindKolli(Convert.ToInt32(req.Ordernr), KolliNr); //Returns one row per KolliNr (if order was split by KolliNr)
                while (hasOne)
                {
                    var adkOrdernr = m.Connection_document;
                    var wcfordernr = Int32.Parse(req.Ordernr);

                    var temp = new GetPackageResponseItem()
                    {
                        KolliNr = m.Package_number,
                        PackageType = m.Package_type,
                        PackageIdentity_SSCC = m.Ident,
                        BatchNumber = m.Batch_number,
                        BestBefore = m.Best_before,
                        BruttoWeight = Convert.ToDecimal(m.Gross_weight),
                        BruttoVolume = Convert.ToDecimal(m.Gross_volume),
                        NettoWeight = Convert.ToDecimal(m.Net_weight),
                        NettoVolume = Convert.ToDecimal(m.Net_volume),
                        NrOfPackages = Convert.ToDecimal(m.Quantity),
                        OrderNo = m.Connection_document.ToString()
                    };

                    //Populate all rows
                    m.LoadRows();
                    // m.Rows is read only after LoadRows has filled it for the current package.
                    temp.PackageRows = ConverPackageRows(m.Rows);
                    // Each row takes the requested order number as given, not the number stored on
                    // the package.
                    temp.PackageRows.ForEach(x => x.OrderNr = req.Ordernr);

                    result.Packages.Add(temp);

                    //Get next package row if it exists
                    KolliNr += 1;
                    hasOne = m.AdkNavFindKolli(Convert.ToInt32(req.Ordernr), KolliNr);
                }

            }
        }

        private List<GetPackageRowResponse> ConverPackageRows(BELNOLIO.Adk.Models.PackageRowModel[] packageRowModel)
        {
            var rows = new List<GetPackageRowResponse>();

            // An empty array yields an empty list.
            foreach (var x in packageRowModel)
            {
                rows.Add(new GetPackageRowResponse()
                {
                    ArticleNr = x.Article_nr,
                    Quantity = Convert.ToDecimal(x.Quantity),
                    Order_Row_Nr = x.Order_row_nr,
                    ArticleName = x.Row_name
                });
            }

            return rows;
        }
    }
}
