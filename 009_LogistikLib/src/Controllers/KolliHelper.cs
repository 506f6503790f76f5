/*
 * Creates and removes package (kolli) records tied to an order through the ADK PackageModel.
 * CreateManyKolli rounds every package row quantity to two decimals and removes, per order row,
 * any surplus over that row's delivered quantity. It then saves each package in turn through
 * CreateSingleKolli. CreateSingleKolli maps one KolliHead and its rows onto a PackageModel,
 * converting decimal and date strings, and rethrows save failures after optional diagnostic
 * logging. DeleteKolliForOrder deletes an order's packages one at a time. It and CreateManyKolli
 * log errors rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Globalization;
using System.Linq;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using LogistikLib.Models;
using log4net;
using System.Reflection;

namespace LogistikLib.Controllers {
    public class KolliHelper {
        private static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each pass opens a fresh PackageModel, sets the sort order and key fields, then finds and
        /// deletes a package. delP then searches again, and the loop ends when that search returns
        /// false. A failed pass is logged and the search repeated; errors outside the loop are
        /// logged too, so the caller never sees an exception.
        /// </summary>
        public static void DeleteKolliForOrder(long orderno) {
            try {
                using (PackageModel delP = new PackageModel()) {
                    // An order number beyond the Int32 range throws OverflowException here, which
                    // the outer catch only logs.
                    var found = delP.AdkNavFindKolli(Convert.ToInt32(orderno), 1);
                    while(found) {
                        try {
                            using(PackageModel delP2 = new PackageModel()) {
                                delP2.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SORT_ORDER_KONNEKT_RADNR;
                                delP2.Connection_document = orderno;
                                delP2.Package_number = "1";
                                // Positioned on the package found, so the delete takes that one.
                                delP2.AdkNavFindKolli(Convert.ToInt32(orderno), 1);
                                delP2.DeleteAndForget();
                            }
                        }
                        catch (Exception ex) { 
                            logger.Error(ex.Message, ex);
                        }

                        found = delP.AdkNavFindKolli(Convert.ToInt32(orderno), 1);
                    }
                    
                }
            }
            catch (Exception ex) {
                logger.Error(ex.Message, ex);
            }
        }

        private static string ReplaceDecimalFormat(string str) {
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",") {
                return str.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }
            else if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".") {
                return str.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }
            return str;
        }

        public static void CreateSingleKolli(long orderno, KolliHead kolli) {
            using (var adk = new PackageModel()) {
                adk.AddRows(kolli.Rows.Count());
                adk.LoadRows();
                adk.Connection_document = Convert.ToInt32(orderno);
                adk.Ident = (kolli.Identity == null ? string.Empty : kolli.Identity);

                if (!string.IsNullOrWhiteSpace(kolli.BatchNo)) {
                    adk.Batch_number = (kolli.BatchNo);
                }
                if (kolli.Quantity.HasValue) {
                    adk.Quantity = (kolli.Quantity.Value);
                }
                if (!string.IsNullOrWhiteSpace(kolli.GrossVolume)) {
                    adk.Gross_volume = Convert.ToDouble(ReplaceDecimalFormat(kolli.GrossVolume));
                }
                if (!string.IsNullOrWhiteSpace(kolli.GrossWeight)) {
                    adk.Gross_weight = Convert.ToDouble(ReplaceDecimalFormat(kolli.GrossWeight));
                }
                if (!string.IsNullOrWhiteSpace(kolli.NetVolume)) {
                    adk.Net_volume = Convert.ToDouble(ReplaceDecimalFormat(kolli.NetVolume));
                }
                if (!string.IsNullOrWhiteSpace(kolli.NetWeight)) {
                    adk.Net_weight = Convert.ToDouble(ReplaceDecimalFormat(kolli.NetWeight));
                }
                if (!string.IsNullOrWhiteSpace(kolli.SquareMeter)) {
                    adk.Area = Convert.ToDouble(ReplaceDecimalFormat(kolli.SquareMeter));
                }
                // Formats are tried in order and the first exact match wins. An eight-digit value
                // without dashes fails "yyyy-MM-dd" and matches "yyyyMMdd"; a six-digit one
                // reaches "yyMMdd", where the culture's calendar expands the two-digit year. A
                // value matching none is only logged, so Best_before stays unset and the package
                // is still saved.
                if (!string.IsNullOrEmpty(kolli.BestBefore)) {
                    //Datum på flera olika vis 'yyyy-MM-dd', 'yyyyMMdd', 'yyMMdd' och ev så kommer det 'yy-MM-dd';
                    DateTime dt;
                    if (DateTime.TryParseExact(kolli.BestBefore, "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out dt)) {
                        adk.Best_before = Convert.ToDateTime(dt);
                    }
                    else if (DateTime.TryParseExact(kolli.BestBefore, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out dt)) {
                        adk.Best_before = Convert.ToDateTime(dt);
                    }
                    else if (DateTime.TryParseExact(kolli.BestBefore, "yyMMdd", System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out dt)) {
                        adk.Best_before = Convert.ToDateTime(dt);
                    }
                    else if (DateTime.TryParseExact(kolli.BestBefore, "yy-MM-dd", System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out dt)) {
                        adk.Best_before = Convert.ToDateTime(dt);
                    }
                    else logger.Error("Unknown date format: " + kolli.BestBefore);
                    
                }
                if (!string.IsNullOrWhiteSpace(kolli.PackageCode)) {
                    adk.Package_type = (kolli.PackageCode);
                }

                // Null row strings become empty and a null quantity becomes 0; DueDate fills the
                // row's Best_before through the same four formats, again only logging unknown
                // ones.
                for (var n = 0; n < kolli.Rows.Count(); n++) {
                    adk.Rows[n].Quantity = kolli.Rows[n].Quantity.GetValueOrDefault(0);
                    adk.Rows[n].Article_nr = (kolli.Rows[n].ArticleNo ?? string.Empty);
                    adk.Rows[n].Row_name = (kolli.Rows[n].Name ?? string.Empty);
                    adk.Rows[n].Batch_nr = (kolli.Rows[n].BatchNo ?? string.Empty);
                    adk.Rows[n].Order_row_nr = kolli.Rows[n].RowNo;
                    adk.Rows[n].Serial_nr = (kolli.Rows[n].SerialNo ?? string.Empty);
                    if (!string.IsNullOrWhiteSpace(kolli.Rows[n].DueDate)) {
                        DateTime dt;
                        if (DateTime.TryParseExact(kolli.Rows[n].DueDate, "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out dt)) {
                            adk.Rows[n].Best_before = Convert.ToDateTime(dt);
                        }
                        else if (DateTime.TryParseExact(kolli.Rows[n].DueDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out dt)) {
                            adk.Rows[n].Best_before = Convert.ToDateTime(dt);
                        }
                        else if (DateTime.TryParseExact(kolli.Rows[n].DueDate, "yyMMdd", System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out dt)) {
                            adk.Rows[n].Best_before = Convert.ToDateTime(dt);
                        }
                        else if (DateTime.TryParseExact(kolli.Rows[n].DueDate, "yy-MM-dd", System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out dt)) {
                            adk.Rows[n].Best_before = Convert.ToDateTime(dt);
                        }
                        else logger.Error("Unknown date format: " + kolli.Rows[n].DueDate);

                    }
                }

                // The original exception is always rethrown, keeping its stack trace. When its
                // message contains the Swedish phrase, a debug summary is logged first: for each
                // non-zero RowNo, the order row's delivered quantity and then each package row
                // quantity for it. RowNo serves as a 1-based index into the order rows, hence
                // row.Key - 1.
                try {
                    adk.AddRecord();
                }
                catch (Exception ex) {
                    if (ex.Message.Contains("Du kan inte fördela")) {
                        logger.DebugFormat("--- KOLLI ERROR --- ");
                        var errorsummary = kolli.Rows.GroupBy(w => w.RowNo);
                        using (var adkorder = new Order()) {
                            foreach (var row in errorsummary) {
                                if (row.Key == 0 ) {
                                    continue;
                                }
                                adkorder.AdkNavFind(orderno.ToString(), true, true);
                                adkorder.LoadRows();
                                var orderrow = adkorder.rows[row.Key - 1];
                                logger.DebugFormat("Order {0}, Line{1}: Qty={2}",orderno,row.Key,orderrow.QuantityDelivered);
                                foreach (var kolliRow in row) {
                                    logger.DebugFormat("                   : Qty={0}", kolliRow.Quantity);
                                }

                            }
                        }
                    }
                    
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns true only when every package was saved. Any exception, from trimming or from
        /// CreateSingleKolli, is logged and yields false, and packages saved before the failure are
        /// not removed here. The caller's row objects are changed in place.
        /// </summary>
        public static bool CreateManyKolli(long orderno, IList<KolliHead> kolliList) {
            try {
                using (var adkorder = new Order()) {
                    adkorder.AdkNavFind(orderno.ToString(), true, true);
                    adkorder.LoadRows();
                    // Rounds each row quantity to two decimals with Math.Round's default to-even
                    // rule, turning null into 0, so the arithmetic below works on whole
                    // hundredths.
                    kolliList.SelectMany(q => q.Rows).Select(w => w).ToList().ForEach(f => f.Quantity = Math.Round(f.Quantity.GetValueOrDefault(0), 2));

                    foreach (var row in kolliList.SelectMany(q => q.Rows).Select(w => w).GroupBy(g => g.RowNo)) {
                        // Row 0 has no order row, so there is no delivered quantity to trim to.
                        if (row.Key == 0) {
                            continue;
                        }
                        // Quantities are compared as Int64 hundredths. Example: delivered 5.00
                        // gives qty 500; package rows 2.50 and 2.75 give qtyTot 525, a surplus of
                        // 25. A RowNo beyond the order's row count throws, so the method returns
                        // false.
                        var qty = Convert.ToInt64(100 * adkorder.rows[row.Key - 1].QuantityDelivered);
                        var qtyTot = row.Sum(q => Convert.ToInt64(q.Quantity * 100));
                        // Only a surplus is corrected; a total at or below the delivered quantity
                        // is left as it is.
                        if (qtyTot > qty) {
                            var diff = qty - qtyTot;
                            // Since qtyTot > qty, diff is always negative here, so this branch
                            // always runs and the sign flip turns diff into the surplus.
                            if (diff <= 0) {
                                diff = diff * -1;
                                var un = row.Last();
                                {

                                    // Candidates are rows holding more than the surplus. The
                                    // second search replaces the first's pick whenever it finds
                                    // one, and it always does when the first did. So the chosen
                                    // row is the first candidate with a non-zero fractional part,
                                    // otherwise the group's last row. In the example, both rows
                                    // exceed 25 and 2.50 has fraction 50, so 2.50 is chosen.
                                    var newone = row.Where(w => Convert.ToInt64(w.Quantity * 100) > diff).Select(q => new { Item = q, Value = Convert.ToInt64(q.Quantity * 100) }).ToArray();
                                    var tmp = newone.FirstOrDefault(c => (c.Value % 100) > diff);
                                    if (tmp != null) {
                                        un = tmp.Item;
                                    }
                                    tmp = newone.FirstOrDefault(c => (c.Value % 100) > 0);
                                    if (tmp != null) {
                                        un = tmp.Item;
                                    }
                                }
                                // The whole surplus comes off the chosen row: 250 - 25 = 225 gives
                                // 2.25, and the group totals 5.00. With delivered 0 and rows 0.50
                                // and 0.50, no row exceeds the surplus of 100, so the last row
                                // would become -0.50 and the exception makes the call return
                                // false.
                                var newqty = (Convert.ToDouble(Convert.ToInt64(100 * un.Quantity) - diff) / 100.0);
                                if (newqty < 0) {
                                    throw new Exception("Failed to put the diff on the last row, it would make it negative");
                                }
                                un.Quantity = (newqty);
                            }

                        }
                    }


                    foreach (var kolli in kolliList) {
                        CreateSingleKolli(orderno, kolli);
                    }

                    return (true);
                }
            }
            catch (Exception ex) {
                logger.Error(ex.Message, ex);
            }


            return (false);
        }
    }
}
