/*
 * Answers article searches from an order client. SearchArticle checks the access key and asks
 * SearchArticleHelper for a SQL query and its matching parameter list, both chosen by the
 * request's SearchField. It fills a DataTable from the art table over ODBC and maps each active
 * row into a response item. For each mapped article, GetPrices runs a second query on the pris
 * table for the requested price list, splitting the quantity-0 base price from the quantity break
 * prices. Results are capped by a configured hit limit, and any exception becomes State -1 with
 * the message and no items. SearchArticle2 is an obsolete variant that walks articles through the
 * ADK navigation API instead of SQL.
 */
namespace OrderOnlineLib.Controllers
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Text;
    using BELNOLIO.Adk;
    using BELNOLIO.Adk.Models;
    using BELNOLIO.Helpers.ODBC;
    using OO4Service;
    using System.Linq;
    /// <summary>
    /// Holds no fields, so each call works only from its request and the shared Settings, and no
    /// state carries over between searches.
    /// </summary>
    public class SearchArticleController
    {
        /// <summary>
        /// Returns a response instead of throwing. Success gives State 0 with items. Any failure,
        /// including a rejected access key or an unsupported search field, gives State -1 with the
        /// exception message. SearchResult.totalcount is the number of rows the query returned, and
        /// hitcount is the number of items sent back.
        /// </summary>
        internal SearchArticleResponse SearchArticle(SearchArticleRequest req)
        {
            SearchArticleResponse response = new SearchArticleResponse();
            response.State = 0;
            response.ErrorMessage = string.Empty;
            // Both counts start at -1, so a caller can tell a search that failed before the query
            // ran from one that ran and found nothing, which sets both counts to 0.
            response.SearchResult = new SearchResult()
            {
                amsg = "", hitcount = -1, totalcount = -1 //Default not found
            };

            try
            {
                //Checka access
                CheckAccessKey(req.AccessKey);
                // GetQuery runs before GetParameters. A SearchField that neither helper supports
                // therefore fails here with the helper's generic message, before any connection is
                // opened.
                string sSQL = SearchArticleHelper.GetQuery(req);

                // The nested using blocks dispose the controller, table, helper and command in
                // reverse order on every exit, including the early return for an empty result and
                // any exception caught below.
                using (VismaController visma = new VismaController(true))
                {
                    // The table is declared outside the ODBC helper block because Fill copies the
                    // rows into memory, so mapping can happen after that connection is released.
                    using (DataTable dt = new DataTable())
                    {
                        using (ODBCHelper h = AdkUtils.GetSQLHelper(true))
                        {
                            // Each query from GetQuery has exactly one ? placeholder, and ODBC
                            // binds parameters by position. This list must therefore hold exactly
                            // one value for that slot; the parameter name plays no part in
                            // binding.
                            var parameters = SearchArticleHelper.GetParameters(req);
                            using (OdbcCommand cmd = new OdbcCommand(sSQL, h.Connection))
                            {
                                if (parameters.Count > 0)
                                {
                                    cmd.Parameters.AddRange(parameters.ToArray());
                                }

                                using (OdbcDataAdapter dataAdapter = new OdbcDataAdapter(cmd))
                                {
                                    dt.TableName = "Artiklar";
                                    dataAdapter.Fill(dt);
                                }
                            }
                        }

                        // totalcount counts every row returned, before inactive rows are skipped
                        // and before the hit limit applies, so it can be larger than the final
                        // hitcount.
                        response.SearchResult.totalcount = dt.Rows.Count;
                        response.SearchResult.hitcount = 0;

                        // A missing setting falls back to 100 here, and a configured -1 turns the
                        // cap off in the check below.
                        var imaxantalrader = Settings.OldConfig.AntalSoktraffarArtiklar ?? 100; /* Maximalt antal träffar */
                        // An empty result returns with State 0, an empty ErrorMessage and both
                        // counts at 0.
                        if (dt.Rows.Count == 0)
                        {
                            return response;
                        }
                        for (int row = 0; row < dt.Rows.Count; row++)
                        {
                            DataRow dr = dt.Rows[row];
                            // Checked before each row is mapped, so the list holds at most
                            // imaxantalrader items. With a limit of 100, once 100 items are added,
                            // the next row gives 1 + 100 > 100 and the loop stops. If the query
                            // returns exactly 100 rows, the check never fires and no partial
                            // marker is set.
                            if (-1 != imaxantalrader
                                && (1 + response.Items.Count) > imaxantalrader)
                            {
                                // Delresultat marks a truncated result while State stays 0, so
                                // callers must read ErrorMessage to learn that more rows matched.
                                response.ErrorMessage = "Delresultat";
                                // After the loop, hitcount is set again from Items.Count, which
                                // equals the limit at this point, so both assignments give the
                                // same number.
                                response.SearchResult.hitcount = imaxantalrader;
                                break;
                            }

                            // A missing setting counts as false, so inactive articles are left out
                            // unless the setting is explicitly true. A null inaktiv value counts
                            // as active.
                            if (!(Settings.PdaSettings.SEARCH_ARTICLE_INCLUDE_INACTIVE ?? false))
                            {
                                if (dr["inaktiv"] != DBNull.Value && Convert.ToBoolean(dr["inaktiv"]))
                                {
                                    continue; //Hoppa inaktiva
                                }
                            }
                            SearchArticleResponseItem item = new SearchArticleResponseItem();
                            // The trimmed article number is what GetPrices binds as the artnr
                            // parameter of the price query.
                            item.Nr = ((string)dr["artnr"] ?? string.Empty).Trim();
                            // Text columns map DBNull to an empty string and are trimmed. The
                            // numeric columns below map DBNull to 0.
                            item.Name = (dr["benaemn"] == DBNull.Value ? string.Empty : (string)dr["benaemn"]).Trim();
                            item.Unit = (dr["enhkod"] == DBNull.Value ? string.Empty : (string)dr["enhkod"]).Trim();
                            item.Barcode = (dr["streckkod"] == DBNull.Value ? string.Empty : (string)dr["streckkod"]).Trim();
                            item.Remark1 = (dr["anm1"] == DBNull.Value ? string.Empty : (string)dr["anm1"]).Trim();
                            item.Remark2 = (dr["anm2"] == DBNull.Value ? string.Empty : (string)dr["anm2"]).Trim();
                            item.ExtraName = (dr["benaemn_x"] == DBNull.Value ? string.Empty : (string)dr["benaemn_x"]).Trim();
                            item.ShortName = (dr["kortnamn"] == DBNull.Value ? string.Empty : (string)dr["kortnamn"]).Trim();
                            item.SortingCode = (dr["sortbegr"] == DBNull.Value ? string.Empty : (string)dr["sortbegr"]).Trim();
                            // disp is computed in the query as ilager minus resant, so it is
                            // negative whenever resant is larger than ilager.
                            item.Available = (dr["disp"] == DBNull.Value ? 0 : Convert.ToDouble(dr["disp"]));
                            item.QuantityOrdered = (dr["inkbest"] == DBNull.Value ? 0 : Convert.ToDouble(dr["inkbest"]));
                            item.QuantityInStock = (dr["ilager"] == DBNull.Value ? 0 : Convert.ToDouble(dr["ilager"]));
                            item.CalcPurchase = (dr["klk_inpris"] == DBNull.Value ? 0 : Convert.ToDouble(dr["klk_inpris"]));
                            item.CalcOther = (dr["klk_oevr"] == DBNull.Value ? 0 : Convert.ToDouble(dr["klk_oevr"]));
                            item.CalcShipping = (dr["klk_frakt"] == DBNull.Value ? 0 : Convert.ToDouble(dr["klk_frakt"]));
                            // A null restn_ej reads as false.
                            item.NoBackOrder = (dr["restn_ej"] != DBNull.Value && Convert.ToBoolean(dr["restn_ej"]));
                            item.Weight = (dr["vikt"] == DBNull.Value ? 0 : Convert.ToDouble(dr["vikt"]));
                            // The initial 0 never survives, because GetPrices sets its out value
                            // to null first. Price ends as null when no price list is given or no
                            // quantity-0 row exists.
                            double? price = 0;
                            // Each mapped article costs one more query on its own ODBC connection,
                            // so a search that maps 100 articles runs 101 queries.
                            item.Prices = GetPrices(item.Nr, req.Pricelist, out price);
                            item.Price = price;
                            response.Items.Add(item);
                        }
                    }
                }

                // Reached after both a full and a truncated loop. Inactive rows that were skipped
                // are not counted.
                response.SearchResult.hitcount = response.Items.Count;

                return response;
            }
            catch (Exception ex)
            {
                // Items are cleared so a caller never sees a partial list beside State -1.
                // SearchResult keeps whatever counts were set before the failure.
                response.State = -1;
                response.ErrorMessage = ex.Message;
                response.Items.Clear();
            }
            return response;
        }

        /// <summary>
        /// Returns the quantity break prices for one article in one price list, in ascending
        /// quantity order, and reports the base price through outprice. Rows whose quantity is 0 or
        /// null set outprice and are left out of the array.
        /// </summary>
        private SearchArticlePriceItem[] GetPrices(string nr, string pricelist, out double? outprice)
        {
            outprice = null;
            // A blank price list skips the query entirely: the array is empty and outprice stays
            // null.
            if (string.IsNullOrWhiteSpace(pricelist))
            {
                return new SearchArticlePriceItem[] { };
            }

            var prices = new System.Collections.Generic.List<SearchArticlePriceItem>();

            using (DataTable dt = new DataTable())
            {
                using (ODBCHelper h = AdkUtils.GetSQLHelper(true))
                {
                    // Ordering by antal puts quantity-0 rows first, so the base price is read
                    // before the break rows are added. The two placeholders are bound by position:
                    // article number first, then price list.
                    var ssql = @"select prisl, artnr, antal, pris from pris where (artnr = ?) and(prisl = ?) order by antal";
                    var parameters = new System.Collections.Generic.List<OdbcParameter>
                        {
                            new OdbcParameter("a", nr),
                            new OdbcParameter("b", pricelist)
                        };
                    using (OdbcCommand cmd = new OdbcCommand(ssql, h.Connection))
                    {
                        if (parameters.Count > 0)
                        {
                            cmd.Parameters.AddRange(parameters.ToArray());
                        }

                        using (OdbcDataAdapter dataAdapter = new OdbcDataAdapter(cmd))
                        {
                            dt.TableName = "Priser";
                            dataAdapter.Fill(dt);
                        }
                    }
                }

                // When no rows match, the array is empty and outprice stays null.
                if (dt.Rows.Count == 0)
                {
                    return prices.ToArray();
                }

                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    DataRow dr = dt.Rows[row];
                    // Example: rows (antal 0, pris 50), (10, 45) and (100, 40) give outprice 50
                    // and two items, with QtyFrom 10 and 100. If several rows have quantity 0, the
                    // last one read sets outprice.
                    if (0 == (dr["antal"] == DBNull.Value ? 0 : Convert.ToDouble(dr["antal"])))
                    {
                        outprice = Convert.ToDouble(dr["pris"]);
                        continue;
                    }

                    var price = new SearchArticlePriceItem
                        {
                            Nr = ((dr["artnr"] == DBNull.Value ? string.Empty : dr["artnr"].ToString())).Trim(),
                            Pricelist = ((dr["prisl"] == DBNull.Value ? string.Empty : dr["prisl"].ToString())).Trim(),
                            QtyFrom = (dr["antal"] == DBNull.Value ? 0 : Convert.ToDouble(dr["antal"].ToString())),
                            Price = (dr["pris"] == DBNull.Value ? 0 : Convert.ToDouble(dr["pris"].ToString()))
                        };
                    prices.Add(price);
                }
            }
            return prices.ToArray();
        }

        /// <summary>
        /// Throws instead of returning false, so SearchArticle's catch turns a rejected key into
        /// State -1 with this message.
        /// </summary>
        private void CheckAccessKey(string accesskey)
        {
            // An empty or missing configured key turns the check off. Otherwise the request key
            // must match exactly, case included.
            if (!string.IsNullOrEmpty(Settings.OldConfig.accesskey) && accesskey != Settings.OldConfig.accesskey)
            {
                throw new UnauthorizedAccessException("Invalid access key");
            }
        }

        /// <summary>
        /// Reads articles through the ADK Article navigation instead of SQL. It returns only the
        /// fields set in its initializers, with no prices, no inactive filtering and no hit limit.
        /// It has no try block, so exceptions reach the caller.
        /// </summary>
        [Obsolete("This method has been removed")]
        internal SearchArticleResponse SearchArticle2(SearchArticleRequest req)
        {
            SearchArticleResponse response = new SearchArticleResponse();
            // State starts at -1. A lookup that finds no article sets -2, and 0 is set only on the
            // exact article and barcode paths.
            response.State = -1;
            response.ErrorMessage = string.Empty;


            using (VismaController visma = new VismaController(true))
            {
                using (Article article = new Article())
                {
                    // The sort order chooses the index that AdkNavFind searches, so it must match
                    // the field being searched. SORT_CODE and SHORT_NAME have no case here and
                    // throw.
                    switch (req.SearchField)
                    {
                        case SearchArticleFields.ARTICLE:
                            article.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ORDER_ART_ARTNR_NO_CASE;
                            break;
                        case SearchArticleFields.ARTICLE_PARTIAL:
                            article.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ORDER_ART_ARTNR_NO_CASE;
                            break;
                        case SearchArticleFields.BARCODE:
                            article.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ORDER_ART_STRECKKOD_NO_CASE;
                            break;
                        case SearchArticleFields.NAME_PARTIAL:
                            article.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ORDER_ART_BENAEMN_NO_CASE;
                            break;
                        default:
                            throw new NotImplementedException("SearchField not implemented " + req.SearchField);
                    }
                    // Trimmed for the ADK lookups; a null SearchValue throws here.
                    string searchValue = req.SearchValue.Trim();

                    //Huvudartikel
                    if (req.SearchField == SearchArticleFields.ARTICLE)
                    {
                        // Exact lookup on the article number index. A miss returns State -2 with
                        // no items.
                        if (!article.AdkNavFind(searchValue))
                        {
                            response.State = -2;
                            return response;
                        }

                        response.State = 0;
                        response.ErrorMessage = string.Empty;
                        response.Items.Add(new SearchArticleResponseItem
                        {
                            Name = article.Name,
                            Nr = article.Number,
                            Barcode = article.Bar_code,
                            Unit = article.Unit_code,
                            ExtraName = article.Name_x,
                            Remark1 = article.Remark1,
                            Remark2 = article.Remark2,
                            StockPlace = article.Place_in_stock,
                            Available = article.Disposable_in_stock,
                            QuantityInStock = article.Quantity_in_stock,
                            QuantityOrdered = article.Ordered_quantity,
                            Weight = article.Weight
                        });

                        //Lyckades hämta översta artikel
                        return response;
                    } //Huvudartikel

                    if (req.SearchField == SearchArticleFields.BARCODE)
                    {
                        // Same lookup, this time on the barcode index chosen above.
                        if (!article.AdkNavFind(searchValue))
                        {
                            response.State = -2;
                            return response;
                        }

                        response.State = 0;
                        response.ErrorMessage = string.Empty;
                        response.Items.Add(new SearchArticleResponseItem
                        {
                            Name = article.Name,
                            Nr = article.Number,
                            Barcode = article.Bar_code,
                            Unit = article.Unit_code,
                            ExtraName = article.Name_x,
                            Remark1 = article.Remark1,
                            Remark2 = article.Remark2,
                            StockPlace = article.Place_in_stock,
                            Available = article.Disposable_in_stock,
                            QuantityInStock = article.Quantity_in_stock,
                            QuantityOrdered = article.Ordered_quantity,
                            Weight = article.Weight
                        });

                        //Lyckades hämta översta artikel
                        return response;
                    }


                    //Börja med artikelnummer börjar med $string
                    if (!string.IsNullOrWhiteSpace(searchValue) && !article.AdkNavFind(searchValue, false, true))
                    {
                        // Reached only for ARTICLE_PARTIAL and NAME_PARTIAL. A non-blank value
                        // that the positioned find cannot locate returns -2. A blank value skips
                        // the find altogether.
                        response.State = -2;
                        return response;
                    }

                    // The scan starts from the first record in the chosen sort order and visits
                    // every record until AdkNavNext returns false, keeping only those whose field
                    // matches.
                    article.AdkNavFirst();
                    bool isOK = true;
                    while (isOK)
                    {
                        string fieldToCheck = string.Empty;
                        // Chooses the field that matches the sort order. Only the two partial
                        // cases reach this point, because the exact and barcode paths return
                        // above.
                        switch (req.SearchField)
                        {
                            case SearchArticleFields.NAME_PARTIAL:
                                fieldToCheck = article.Name;
                                break;
                            case SearchArticleFields.ARTICLE:
                                fieldToCheck = article.Number;
                                break;
                            case SearchArticleFields.ARTICLE_PARTIAL:
                                fieldToCheck = article.Number;
                                break;
                            case SearchArticleFields.BARCODE:
                                fieldToCheck = article.Bar_code;
                                break;
                            default:
                                throw new NotImplementedException(req.SearchField.ToString());
                        }
                        // Comparison is case-insensitive through ToUpper. The partial cases keep
                        // records whose field starts with the search value.
                        switch (req.SearchField)
                        {
                            case SearchArticleFields.NAME_PARTIAL:
                                if (fieldToCheck.ToUpper().StartsWith(req.SearchValue.ToUpper()))
                                {
                                    response.Items.Add(new SearchArticleResponseItem
                                        {
                                            Name = article.Name,
                                            Nr = article.Number,
                                            Barcode = article.Bar_code,
                                            Unit = article.Unit_code,
                                            ExtraName = article.Name_x,
                                            Remark1 = article.Remark1,
                                            Remark2 = article.Remark2,
                                            StockPlace = article.Place_in_stock,
                                            Available = article.Disposable_in_stock,
                                            QuantityInStock = article.Quantity_in_stock,
                                            QuantityOrdered = article.Ordered_quantity,
                                            Weight = article.Weight
                                        });
                                }
                                break;
                            case SearchArticleFields.ARTICLE:
                                if (fieldToCheck.ToUpper().Equals(req.SearchValue.ToUpper()))
                                {
                                    response.Items.Add(new SearchArticleResponseItem
                                        {
                                            Name = article.Name,
                                            Nr = article.Number,
                                            Barcode = article.Bar_code,
                                            Unit = article.Unit_code,
                                            ExtraName = article.Name_x,
                                            Remark1 = article.Remark1,
                                            Remark2 = article.Remark2,
                                            StockPlace = article.Place_in_stock,
                                            Available = article.Disposable_in_stock,
                                            QuantityInStock = article.Quantity_in_stock,
                                            QuantityOrdered = article.Ordered_quantity,
                                            Weight = article.Weight
                                        });
                                }
                                break;
                            case SearchArticleFields.ARTICLE_PARTIAL:
                                if (fieldToCheck.ToUpper().StartsWith(req.SearchValue.ToUpper()))
                                {
                                    response.Items.Add(new SearchArticleResponseItem
                                        {
                                            Name = article.Name,
                                            Nr = article.Number,
                                            Barcode = article.Bar_code,
                                            Unit = article.Unit_code,
                                            ExtraName = article.Name_x,
                                            Remark1 = article.Remark1,
                                            Remark2 = article.Remark2,
                                            StockPlace = article.Place_in_stock,
                                            Available = article.Disposable_in_stock,
                                            QuantityInStock = article.Quantity_in_stock,
                                            QuantityOrdered = article.Ordered_quantity,
                                            Weight = article.Weight
                                        });
                                }
                                break;
                            case SearchArticleFields.BARCODE:
                                response.Items.Add(new SearchArticleResponseItem
                                    {
                                        Name = article.Name,
                                        Nr = article.Number,
                                        Barcode = article.Bar_code,
                                        Unit = article.Unit_code,
                                        ExtraName = article.Name_x,
                                        Remark1 = article.Remark1,
                                        Remark2 = article.Remark2,
                                        StockPlace = article.Place_in_stock,
                                        Available = article.Disposable_in_stock,
                                        QuantityInStock = article.Quantity_in_stock,
                                        QuantityOrdered = article.Ordered_quantity,
                                        Weight = article.Weight
                                    });
                                break;
                            default:
                                throw new NotImplementedException(req.SearchField.ToString());
                        }

                        isOK = article.AdkNavNext();
                    } //While isOK

                    // On the scan path State keeps its starting value, and Items holds every
                    // matching record in sort order.
                    return response;
                }
            }
        }
    }
    /// <summary>
    /// Maps each supported SearchField to one SQL query and one positional parameter. GetQuery and
    /// GetParameters cover the same six fields, so a new field needs a case in both.
    /// </summary>
    internal class SearchArticleHelper
    {
        /// <summary>
        /// All six queries select the same columns under the same names, because SearchArticle
        /// reads them by name. A column added to one query must be added to all of them.
        /// </summary>
        public const string SQLArtikelArtnr = "select artnr,benaemn,benaemn_x,enhkod,streckkod,anm1,anm2, ilager,ilager-resant as [disp],inkbest,kortnamn,sortbegr,klk_oevr,klk_frakt,klk_inpris,restn_ej, inaktiv, vikt " +
                                               " from art where upper(artnr) like ? order by artnr; ";

        /// <summary>
        /// Compares with = instead of like, so ARTICLE finds only the exact upper-cased number.
        /// </summary>
        public const string SQLArtikelArtnrExact = "select artnr,benaemn,benaemn_x,enhkod,streckkod,anm1,anm2, ilager,ilager-resant as [disp],inkbest,kortnamn,sortbegr,klk_oevr,klk_frakt,klk_inpris,restn_ej, inaktiv, vikt " +
                                               " from art where upper(artnr) = ? order by artnr; ";

        public const string SQLArtikelStreckkod = "select artnr,benaemn,benaemn_x,enhkod,streckkod,anm1,anm2, ilager,ilager-resant as [disp],inkbest,kortnamn,sortbegr,klk_oevr,klk_frakt,klk_inpris,restn_ej, inaktiv, vikt" +
                                                  " from art where upper(streckkod) like ? order by streckkod;";

        public const string SQLArtikelBen = "select artnr,benaemn,benaemn_x,enhkod,streckkod,anm1,anm2, ilager,ilager-resant as [disp],inkbest,kortnamn,sortbegr,klk_oevr,klk_frakt,klk_inpris,restn_ej, inaktiv, vikt" +
                                            " from art where upper(benaemn) like ? order by benaemn;";

        /// <summary>
        /// Orders by the searched column and then by artnr, so rows sharing a short name come out
        /// in article number order.
        /// </summary>
        public const string SQLArtikelKortnamn = "select artnr,benaemn,benaemn_x,enhkod,streckkod,anm1,anm2, ilager,ilager-resant as [disp],inkbest,kortnamn,sortbegr,klk_oevr,klk_frakt,klk_inpris,restn_ej, inaktiv, vikt " +
                                                 " from art where upper(kortnamn) like ? order by kortnamn, artnr;";

        /// <summary>
        /// Same ordering rule as the short name query, applied to sortbegr.
        /// </summary>
        public const string SQLArtikelSortBegr = "select artnr, benaemn, benaemn_x, enhkod, streckkod, anm1, anm2, ilager,ilager-resant as [disp],inkbest,kortnamn,sortbegr,klk_oevr,klk_frakt,klk_inpris,restn_ej, inaktiv, vikt" +
                                                 " from art where upper(sortbegr) like ? order by sortbegr, artnr;";

        /// <summary>
        /// Hämta parametrar
        /// </summary>
        /// <param name="req">Request</param>
        /// <returns>Parameter</returns>
        internal static System.Collections.Generic.List<OdbcParameter> GetParameters(OO4Service.SearchArticleRequest req)
        {
            // For each supported field, the list returned holds exactly one parameter.
            System.Collections.Generic.List<OdbcParameter> parameters = new System.Collections.Generic.List<OdbcParameter>();

            var antalratraderin = Settings.OldConfig.AntalSoktraffarArtiklar ?? -1; /* Maximalt antal träffar */
            // A null search value becomes an empty string. With the appended % it then matches
            // every row on the prefix queries.
            var sSearch = (req.SearchValue ?? string.Empty).Trim();
            // Values are upper-cased to match the upper() applied to the column in each query. For
            // example, ab12 with ARTICLE_PARTIAL becomes AB12% for a prefix match, while with
            // ARTICLE it becomes AB12 for an exact match.
            switch (req.SearchField)
            {
                case SearchArticleFields.BARCODE:
                    parameters.Add(new System.Data.Odbc.OdbcParameter("search", sSearch.ToUpper() + "%"));
                    break;
                case SearchArticleFields.NAME_PARTIAL:
                    parameters.Add(new System.Data.Odbc.OdbcParameter("search", sSearch.ToUpper() + "%"));
                    break;
                case SearchArticleFields.ARTICLE:
                    parameters.Add(new System.Data.Odbc.OdbcParameter("search", sSearch.ToUpper()));
                    break;
                case SearchArticleFields.ARTICLE_PARTIAL:
                    parameters.Add(new System.Data.Odbc.OdbcParameter("search", sSearch.ToUpper() + "%"));
                    break;
                case SearchArticleFields.SORT_CODE:
                    parameters.Add(new System.Data.Odbc.OdbcParameter("search", sSearch.ToUpper() + "%"));
                    break;
                case SearchArticleFields.SHORT_NAME:
                    parameters.Add(new System.Data.Odbc.OdbcParameter("search", sSearch.ToUpper() + "%"));
                    break;
                default:
                    // SearchArticle never reaches this for an unsupported field, because GetQuery
                    // throws first.
                    throw new NotImplementedException("GetParameters is not implemented for " + req.SearchField);
            }
            return parameters;
        }

        /// <summary>
        /// Hämta fråga
        /// </summary>
        /// <param name="req">Request</param>
        /// <returns>Query string</returns>
        internal static string GetQuery(OO4Service.SearchArticleRequest req)
        {
            // The builder holds one constant query followed by the line break that AppendLine
            // adds.
            StringBuilder ssql = new StringBuilder();

            switch (req.SearchField)
            {
                case SearchArticleFields.BARCODE:
                    ssql.AppendLine(SQLArtikelStreckkod);
                    break;
                case SearchArticleFields.ARTICLE:
                    ssql.AppendLine(SQLArtikelArtnrExact);
                    break;
                case SearchArticleFields.ARTICLE_PARTIAL:
                    ssql.AppendLine(SQLArtikelArtnr);
                    break;
                case SearchArticleFields.NAME_PARTIAL:
                    ssql.AppendLine(SQLArtikelBen);
                    break;
                case SearchArticleFields.SORT_CODE:
                    ssql.AppendLine(SQLArtikelSortBegr);
                    break;
                case SearchArticleFields.SHORT_NAME:
                    ssql.AppendLine(SQLArtikelKortnamn);
                    break;
                default:
                    // Thrown as a plain Exception, which SearchArticle catches and reports in
                    // ErrorMessage.
                    throw new Exception("Sorting method is not implemented ");
            }

            return ssql.ToString();
        }
    }
}
