/*
 * Handles article and inventory requests for a logistics service. It reads and writes records
 * through the ADK article and inventory objects, and for search it runs an ODBC query instead.
 * Most methods build their response as OK first, do the record work inside a VismaController(true)
 * scope, and on an exception log it and switch the response to ErrorState.General with the
 * exception message. The three flag-style methods at the end pass a selection mode to
 * InventoryHelper and have no catch. The class keeps no instance state; only the static logger is
 * shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LogistikService;
using System.Data;
using System.Data.Odbc;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BeltaVex.Helpers;
using LogistikLib.Helpers;
using BELNOLIO.Helpers.ODBC;
using log4net;
using System.Reflection;

namespace LogistikLib.Controllers
{
    class ArticleController {
        /// <summary>
        /// Static logger named after the declaring type and shared by every instance; the methods
        /// only write errors to it.
        /// </summary>
        static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        public ArticleController() {
        }


        /// <summary>
        /// Looks up the article by number and overwrites its barcode with the request value, even
        /// when that value is empty. A missing article becomes an error response rather than an
        /// exception to the caller.
        /// </summary>
        internal SetArticleBarcodeResponse SetArticleBarcode(SetArticleBarcodeRequest req) {
            SetArticleBarcodeResponse res = new SetArticleBarcodeResponse() {ErrorMessage = string.Empty, State = ErrorState.OK};
            try {
                // The article object is created, found and updated only inside this scope, so all
                // of that happens while the VismaController exists.
                using (new VismaController(true)) {
                    using (Article article = new Article()) {
                        // The thrown exception is caught below, so its text reaches the caller as
                        // ErrorMessage, e.g. "Article not found: 1234".
                        if (!article.AdkNavFind(req.ArticleNo.ToString(), true, true)) {
                            throw new System.Exception( string.Format("Article not found: {0}", req.ArticleNo ));
                        }
                        article.Bar_code = req.Barcode;
                        article.UpdateRecord();
                    }
                }
            }
            catch (System.Exception ex) {
                logger.Error( "Error updating article barcode ", ex );
                res.ErrorMessage = ex.Message;
                res.State = ErrorState.General;
            }
            return res;
        }


        /// <summary>
        /// Works like SetArticleBarcode, but always writes the stock place and writes the barcode
        /// only when one is given.
        /// </summary>
        internal SetArticleStockplaceResponse SetArticleStockplace(SetArticleStockplaceRequest req) {
            SetArticleStockplaceResponse res = new SetArticleStockplaceResponse() { ErrorMessage = string.Empty, State = ErrorState.OK };
            try {
                using (new VismaController(true)) {
                    using (Article article = new Article()) {
                        if (!article.AdkNavFind(req.ArticleNo.ToString(), true, true)) {
                            throw new System.Exception(string.Format("Article not found: {0}", req.ArticleNo));
                        }
                        // Written unconditionally, so a null or empty Stockplace replaces the
                        // stored place.
                        article.Place_in_stock = req.Stockplace;
                        // A null, empty or whitespace barcode keeps the stored one, so changing
                        // the stock place does not require sending the barcode.
                        if (!string.IsNullOrWhiteSpace(req.Barcode)) {
                            article.Bar_code = req.Barcode;
                        }
                        article.UpdateRecord();
                    }
                }
            }
            catch (System.Exception ex) {
                logger.Error("Error updating article stockplace ", ex);
                res.ErrorMessage = ex.Message;
                res.State = ErrorState.General;
            }
            return res;
        }


        /// <summary>
        /// Walks the article register in record order and returns up to a requested number of
        /// active stock articles. It starts either at a given article or at the first record.
        /// </summary>
        internal GetOfflineArticlesResponse GetOfflineArticlesRequest( GetOfflineArticlesRequest req ) {
            GetOfflineArticlesResponse res = new GetOfflineArticlesResponse() { ErrorMessage = string.Empty, State = ErrorState.OK };
            try {
                List<GetOfflineArticlesResponseItem> items = new List<GetOfflineArticlesResponseItem>();
                using (new VismaController(true)) {
                    using (Article article = new Article()) {
                        bool isitem = true;
                        if (!string.IsNullOrWhiteSpace(req.StartFromArticle)) {
                            // When the start article is found, the cursor sits on it, and that
                            // article is itself included if it passes the filters below.
                            if (!article.AdkNavFind(req.StartFromArticle.ToString(), true, true)) {
                                throw new System.Exception(string.Format("Article not found: {0}", req.StartFromArticle));
                            }
                        }
                        else {
                            // An empty register makes this false, so the loop is skipped and Items
                            // becomes an empty array.
                            isitem = article.AdkNavFirst();
                        }
                        // Zero means a default limit of 200. A negative quantity makes the limit
                        // check below true at once, so the result is empty.
                        int resqty = (req.Quantity == 0) ? 200 : req.Quantity;
                        while (isitem) {
                            // The limit is checked before each record is taken, so exactly resqty
                            // items come back when enough qualify; e.g. Quantity 3 stops after the
                            // third match.
                            if (items.Count >= resqty) {
                                break;
                            }
                            // Inactive and non-stock articles are skipped, but the cursor must
                            // still advance, or the loop would read the same record forever.
                            if (article.Inactive) {
                                isitem = article.AdkNavNext(1);
                                continue;
                            } else if (!article.Stock_goods) {
                                isitem = article.AdkNavNext(1);
                                continue;
                            }
                            items.Add(new GetOfflineArticlesResponseItem() { ArticleNo = article.ArticleNumber, Barcode = article.Bar_code, Name1 = article.Name, Name2 = article.Name_x, UnitCode = article.Unit_code });
                            isitem = article.AdkNavNext(1);
                        }
                    }
                }
                // Assigned only after the loop completes; an exception skips this assignment.
                res.Items = items.ToArray();
            }
            catch (System.Exception ex) {
                logger.Error("Failed to get offline articles ", ex);
                res.ErrorMessage = ex.Message;
                res.State = ErrorState.General;
            }
            return res;
        }


        /// <summary>
        /// Adds the requested quantity to the article's current inventory quantity and stores the
        /// sum. For example, 5 on record plus 3 requested stores 8, and a negative request lowers
        /// the quantity.
        /// </summary>
        internal InventoryArticleResponse InventoryArticle(InventoryArticleRequest req) {
            InventoryArticleResponse res = new InventoryArticleResponse() { ErrorMessage = string.Empty, State = ErrorState.OK };
            try {
                using (new VismaController(true)) {
                    double oldqty = 0;
                    using (Inventory inventory = new Inventory()) {
                        // With no inventory record for the article, counting starts from zero, so
                        // the stored value equals the requested quantity.
                        if (inventory.AdkNavFind(req.ArticleNo, true, true)) {
                            oldqty = inventory.Quantity;
                        }
                    }
                    // Reading and writing are two separate steps in the same scope; the inventory
                    // object used for reading is already disposed here.
                    Inventory.SetInventoryQuantity(req.ArticleNo, oldqty + req.Quantity);
                }
            }
            catch (System.Exception ex) {
                logger.Error("Error updating article barcode ", ex);
                res.ErrorMessage = ex.Message;
                res.State = ErrorState.General;
            }
            return res;
        }


        /// <summary>
        /// Runs the query built by SearchArticleHelper with its matching parameters and loads all
        /// rows into a table. It then copies at most a configured number of those rows into the
        /// response items.
        /// </summary>
        internal SearchArticleResponse SearchArticle(SearchArticleRequest req) {
            SearchArticleResponse SearchArticleResponse = new SearchArticleResponse() {
                ErrorMessage = string.Empty,
                SearchMessage = "",
                HitCount = 0,
                State = ErrorState.OK,
                Success = true,
                TotalCount = 0
            };
            try {
                string sql = SearchArticleHelper.GetQuery( req );
                using (DataTable objTable = new DataTable()) {
                    using (ODBCHelper objOdbcHelper = AdkUtils.GetSQLHelper( true )) {
                        List<OdbcParameter> objOdbcParameterList = SearchArticleHelper.GetParameters( req );
                        using (OdbcCommand objOdbcCommand = new OdbcCommand(sql, objOdbcHelper.Connection)) {
                            // Parameters are added only when the helper returns any; a query
                            // without placeholders runs as it is.
                            if (objOdbcParameterList.Count > 0) {
                                objOdbcCommand.Parameters.AddRange( objOdbcParameterList.ToArray() );
                            }
                            using (OdbcDataAdapter adapter = new OdbcDataAdapter( objOdbcCommand )) {
                                objTable.TableName = "Articles";
                                adapter.Fill( objTable );
                            }
                        }
                        // TotalCount is the full row count, taken before the result limit is
                        // applied.
                        SearchArticleResponse.TotalCount = objTable.Rows.Count;
                        SearchArticleResponse.HitCount = 0;
                        // A null or zero AntalSoktraffarArtiklar falls back to
                        // SearchArticleMaxResults from the application settings; a value of -1
                        // from either source means no limit.
                        int maxResults = (Settings.LogistikSettings.AntalSoktraffarArtiklar ?? 0) != 0
                            ? Settings.LogistikSettings.AntalSoktraffarArtiklar.Value
                            : Properties.Settings.Default.SearchArticleMaxResults;
                        // This early return leaves HitCount at 0 and disposes the table and the
                        // helper through their using blocks.
                        if (objTable.Rows.Count == 0) {
                            return SearchArticleResponse;
                        }
                        for (int i = 0; i < objTable.Rows.Count; i++) {
                            DataRow row = objTable.Rows[i];
                            // Example: with maxResults 50 and 120 rows, rows 0 to 49 are added. At
                            // row 50 the count would become 51, so the response is marked
                            // "Delresultat" with HitCount 50, while TotalCount stays 120.
                            if ((-1 != maxResults) && ((1 + SearchArticleResponse.Items.Count) > maxResults)) {
                                SearchArticleResponse.SearchMessage = "Delresultat";
                                SearchArticleResponse.HitCount = maxResults;
                                break;
                            }
                            SearchArticleResponseItem item = new SearchArticleResponseItem();
                            // Every column is read by name, so the query must return all of these
                            // columns. DBNull becomes "", 0.0 or false, and strings are trimmed.
                            item.ArticleNo = row["artnr"] == DBNull.Value ? "" : row["artnr"].ToString().Trim();
                            item.ArticleName = row["benaemn"] == DBNull.Value ? "" : row["benaemn"].ToString().Trim();
                            item.ArticleName2 = row["benaemn_x"] == DBNull.Value ? "" : row["benaemn_x"].ToString().Trim();
                            item.Barcode = row["streckkod"] == DBNull.Value ? "" : row["streckkod"].ToString().Trim();
                            item.CalculatedCargo = row["klk_frakt"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["klk_frakt"]);
                            item.CalculatedOther = row["klk_oevr"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["klk_oevr"]);
                            item.CalculatedPurchasePrice = row["klk_inpris"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["klk_inpris"]);
                            item.Disposable = row["disp"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["disp"]);
                            item.QuantityInStock = row["ilager"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["ilager"]);
                            item.QuantityInventoried = row["tmpinvant"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["tmpinvant"]);
                            item.IsStockGoods = row["lagervara"] == DBNull.Value ? false : Convert.ToBoolean(row["lagervara"]);
                            item.LastPurchasePrice = row["seninkpris"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["seninkpris"]);
                            item.MainSupplierNo = row["levnr1"] == DBNull.Value ? "" : row["levnr1"].ToString().Trim();
                            item.MaxOrder = row["maxniva"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["maxniva"]);
                            item.MinOrder = row["minbestal"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["minbestal"]);
                            item.QuantityOrdered = row["inkbest"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["inkbest"]);
                            item.OrderPoint = row["bestpkt"] == DBNull.Value ? 0.0 : Convert.ToDouble(row["bestpkt"]);
                            item.Remark1 = row["anm1"] == DBNull.Value ? "" : row["anm1"].ToString().Trim();
                            item.Remark2 = row["anm2"] == DBNull.Value ? "" : row["anm2"].ToString().Trim();
                            item.StockPlace = row["lagerpl"] == DBNull.Value ? "" : row["lagerpl"].ToString().Trim();
                            item.UnitCode = row["enhkod"] == DBNull.Value ? "" : row["enhkod"].ToString().Trim();
                            SearchArticleResponse.Items.Add( item );
                        }
                    }
                    // Replaces the value set at the limit with the actual item count, which is the
                    // same number when the loop broke early.
                    SearchArticleResponse.HitCount = SearchArticleResponse.Items.Count();
                }
            }
            catch (Exception ex) {
                logger.Error( "Failed to SearchArticle", ex );
                SearchArticleResponse.State = ErrorState.General;
                SearchArticleResponse.ErrorMessage = ex.Message;
            }
            return SearchArticleResponse;
        }


        /// <summary>
        /// Clears inventory flags for the selection given by req.FlagMode. There is no catch here,
        /// so any exception propagates to the caller, and the OK response is returned only on
        /// success.
        /// </summary>
        internal ClearInventoryFlagResponse ClearInventoryFlag(ClearInventoryFlagRequest req) {
            var res = new ClearInventoryFlagResponse() {
                State = ErrorState.OK
            };
            using (var controller = new VismaController(true)) {
                // The cast of the integer to SelectionMode does no range check, so an undefined
                // value is passed on as it is.
                InventoryHelper.ClearFlags(new InventoryHelper.ClearFlagsOptions() {
                    Selection = (InventoryHelper.ClearFlagsOptions.SelectionMode)req.FlagMode
                });
            }
            return res;
        }


        /// <summary>
        /// Sets inventory quantities to zero for the selection given by req.FlagMode. It handles
        /// errors the same way as ClearInventoryFlag.
        /// </summary>
        internal SetInventoryToZeroResponse SetInventoryToZero( SetInventoryToZeroRequest req ) {
            var res = new SetInventoryToZeroResponse() {
                State = ErrorState.OK
            };
            using (var controller = new VismaController(true)) {
                InventoryHelper.ClearInventoryQuantity(new InventoryHelper.ClearInventoryQuantityOptions() {
                    Selection = ( InventoryHelper.ClearInventoryQuantityOptions.SelectionMode )req.FlagMode
                } );
            }
            return res;
        }


        /// <summary>
        /// Stores req.Date as the inventory date for the selection given by req.FlagMode;
        /// exceptions propagate as in ClearInventoryFlag.
        /// </summary>
        internal SetInventoryDateResponse SetInventoryDate( SetInventoryDateRequest req ) {
            var res = new SetInventoryDateResponse() {
                State = ErrorState.OK
            };
            using (var controller = new VismaController(true)) {
                InventoryHelper.SetInventoryDate( new InventoryHelper.SetInventoryDateOptions() {
                    Selection = ( InventoryHelper.SetInventoryDateOptions.SelectionMode )req.FlagMode,
                    Date = req.Date
                });
            }
            return res;
        }
    }
}
