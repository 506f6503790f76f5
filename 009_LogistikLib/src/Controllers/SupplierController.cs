/*
 * Searches suppliers and looks up supplier references over ODBC, mapping the result rows into
 * response objects. Each method gets its SQL text and parameters from a helper class and fills an
 * in-memory DataTable through a connection from AdkUtils.GetSQLHelper(true). It then converts each
 * row, turning DBNull into an empty string and trimming values. Failures are caught, logged, and
 * reported through State and ErrorMessage instead of being thrown. The only shared state is the
 * static logger.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;
using BELNOLIO.Helpers.ODBC;
using BELNOLIO.Adk;
using log4net;
using LogistikLib.Helpers;
using LogistikService;

namespace LogistikLib.Controllers
{
    internal class SupplierController
    {
        /// <summary>
        /// The logger is named after the declaring type, so entries from both methods are grouped
        /// under this controller.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public SupplierController()
        {
            
        }

        /// <summary>
        /// TotalCount is the number of rows the query returned, while HitCount is the number of
        /// items actually mapped after the hit cap is applied.
        /// </summary>
        internal SearchSupplierResponse SearchSupplier(SearchSupplierRequest req)
        {
            var res = new SearchSupplierResponse
            {
                ErrorMessage = string.Empty,
                Items = new List<SearchSupplierResponseItem>(),
                SearchMessage = "",
                HitCount = 0,
                State = ErrorState.OK,
                Success = true,
                TotalCount = 0
            };

            try
            {
                // The SQL text and the parameter list are built from the same request. ODBC binds
                // parameters by position to the question-mark placeholders, so both helper methods
                // must agree on order.
                string sql = SearchSupplierHelper.GetQuery(req);

                // The DataTable outlives the connection's using block: Fill copies the rows into
                // memory, so they can still be read after the connection is disposed.
                using (var data = new DataTable())
                {
                    using (ODBCHelper helper = AdkUtils.GetSQLHelper(true))
                    {
                        var parameters = SearchSupplierHelper.GetParameters(req);

                        using (var sqlCommand = new OdbcCommand(sql, helper.Connection))
                        {
                            // Parameters are added only when there are some, so a search with no
                            // criteria runs the SQL as it stands.
                            if (parameters.Count > 0)
                            {
                                sqlCommand.Parameters.AddRange(parameters.ToArray());
                            }
                            using (var dataAdapter = new OdbcDataAdapter(sqlCommand))
                            {
                                data.TableName = "Leverantorer";
                                dataAdapter.Fill(data);
                            }
                        }
                    }
                    // Counted before the cap, so TotalCount can be larger than the number of items
                    // returned.
                    res.TotalCount = data.Rows.Count;
                    res.HitCount = 0;
                    // The cap is 500 when the supplier hit-count setting is 0, and otherwise the supplier
                    // hit-count setting. A value of -1 means no cap.
                    int max = Settings.LogistikSettings.AntalSokTraffarLeverantorer == 0
                                      ? 500
                                      : Settings.LogistikSettings.AntalSokTraffarLeverantorer;

                    // With no rows the response keeps its initial values: success, empty Items and
                    // HitCount 0.
                    if (data.Rows.Count == 0)
                        return res;

                    for (int i = 0; i < data.Rows.Count; i++)
                    {
                        var row = data.Rows[i];
                        // With max 500, rows 1 to 500 pass (1+499 > 500 is false). On row 501,
                        // 1+500 > 500, so SearchMessage becomes "Delresultat" and the loop stops
                        // with 500 items. A max of -1 skips the check. Any other negative setting
                        // stops the loop before the first row.
                        if (-1 != max && (1 + res.Items.Count) > max)
                        {
                            res.SearchMessage = "Delresultat";
                            res.HitCount = max;
                            break;
                        }

                        var item = new SearchSupplierResponseItem
                        {
                            SupplierName = row["namn"] == DBNull.Value ? "" : row["namn"].ToString().Trim(),
                            SupplierNo = row["levnr"] == DBNull.Value ? "" : row["levnr"].ToString().Trim(),
                        };

                        // Address is not assigned here, so the item type must create it when
                        // constructed. The name is copied into both SupplierName and Address.Name.
                        item.Address.Name = row["namn"] == DBNull.Value ? "" : row["namn"].ToString().Trim();
                        item.Address.Address1 = row["postadr"] == DBNull.Value ? "" : row["postadr"].ToString().Trim();
                        item.Address.Address2 = row["postadr2"] == DBNull.Value ? "" : row["postadr2"].ToString().Trim();
                        item.Address.ZipCode = row["postnr"] == DBNull.Value ? "" : row["postnr"].ToString().Trim();
                        item.Address.City = row["ort"] == DBNull.Value ? "" : row["ort"].ToString().Trim();
                        item.Address.Country = row["land"] == DBNull.Value ? "" : row["land"].ToString().Trim();
                        item.Address.CountryCode = row["landskod"] == DBNull.Value ? "" : row["landskod"].ToString().Trim();
                        res.Items.Add(item);
                    }
                    // Overwrites the HitCount set inside the cap branch with the real item count.
                    // In the capped case both values are equal.
                    res.HitCount = res.Items.Count();
                }
            }
            catch (Exception e)
            {
                // Any failure, including connection or query errors, sets State General and the
                // exception text. Success is left true, so callers have to check State.
                logger.Error("Failed to GetOrdersForDelivery", e);
                res.State = ErrorState.General;
                res.ErrorMessage = e.Message;
            }

            return res;
        }

        /// <summary>
        /// Follows the same query-and-map pattern as SearchSupplier, but the query parameters
        /// depend only on req.SupplierNo and the row cap is fixed instead of coming from settings.
        /// </summary>
        internal GetSupplierReferenceResponse GetSupplierReference(GetSupplierReferenceRequest req)
        {
            // Items is not initialized here; the loop below relies on the response type creating
            // the list.
            var res = new GetSupplierReferenceResponse
            {
                ErrorMessage = string.Empty,
                State = ErrorState.OK,
                Success = true
            };

            try
            {
                string sql = GetSupplierReferencesHelper.GetQuery(req);

                using (var data = new DataTable())
                {
                    using (ODBCHelper helper = AdkUtils.GetSQLHelper(true))
                    {
                        var parameters = GetSupplierReferencesHelper.GetParameters(req.SupplierNo);

                        using (var sqlCommand = new OdbcCommand(sql, helper.Connection))
                        {
                            if (parameters.Count > 0)
                            {
                                sqlCommand.Parameters.AddRange(parameters.ToArray());
                            }
                            using (var dataAdapter = new OdbcDataAdapter(sqlCommand))
                            {
                                data.TableName = "Leverantorer";
                                dataAdapter.Fill(data);
                            }
                        }
                    }
                    // Fixed at 1000, so the -1 no-cap case in the check below never applies in
                    // this method.
                    int max = 1000;

                    if (data.Rows.Count == 0)
                        return res;

                    for (int i = 0; i < data.Rows.Count; i++)
                    {
                        var row = data.Rows[i];
                        // On row 1001 the partial-result marker "Delresultat" is written to
                        // ErrorMessage, and State stays OK.
                        if (-1 != max && (1 + res.Items.Count) > max)
                        {
                            res.ErrorMessage = "Delresultat";
                            break;
                        }

                        // Maps the columns levnr, sign and namn, with each value trimmed or turned
                        // into an empty string when it is null.
                        var item = new GetSupplierReferenceResponseItem
                        {
                            SupplierNo = row["levnr"] == DBNull.Value ? "" : row["levnr"].ToString().Trim(),
                            Code = row["sign"] == DBNull.Value ? "" : row["sign"].ToString().Trim(),
                            Name = row["namn"] == DBNull.Value ? "" : row["namn"].ToString().Trim()
                        };
                        res.Items.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are reported the same way as in SearchSupplier: State General and the
                // exception message, with Success still true.
                logger.Error("Failed to GetSupplierReference", e);
                res.State = ErrorState.General;
                res.ErrorMessage = e.Message;
            }

            return res;
        }
    }
}
