/*
 * Reads article data for order-service requests. Article details come from the Article model,
 * found by number, while price lists and the article/group listing come from direct ODBC queries
 * on the pris, art and artgrp tables. GetArticles looks up each requested number through
 * GetSingleArticle with per-article prices turned off, then fetches prices once in bulk and
 * attaches them by upper-cased article number. GetArticleBookings walks the bookings in date order
 * and collects the rows for one article. The instance methods open a controller scope in a using
 * block before touching the models, and each database object is disposed by its using block when
 * its method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELNOLIO.Adk.Models;
using OO4Service;
using BELNOLIO.Helpers.ODBC;
using log4net;
using System.Reflection;
using static AdkNet4Wrapper.Api;
using System.Data.Odbc;
using BeltaVex.Helpers;
using System.Data;
using BELNOLIO.Adk;
using OrderOnlineLib.Models;

namespace OrderOnlineLib.Controllers
{
    public class ArticleController
    {
        /// <summary>
        /// Shared log4net logger named after ArticleController; in this class only
        /// GetArticleBookings writes to it.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Reads the full price table, ordered by artnr then prisl so each article's price-list
        /// rows sit together; the price loaders read its columns by position 0 to 3.
        /// </summary>
        private static readonly string pricesQuery = "select prisl, artnr, antal, pris from pris order by artnr, prisl";
        /// <summary>
        /// GetArticlePricesFew fills the {0} slot with one ? placeholder per article number; the
        /// match is on upper(artnr), so callers must pass upper-cased values.
        /// </summary>
        private static readonly string pricesQuerySingleArticle = "select prisl, artnr, antal, pris from pris where upper(artnr) in ({0}) order by artnr, prisl";

        /// <summary>
        /// The left join keeps articles with no matching group; their artgrp and group-name columns
        /// come back as DB null and become empty strings in GetArticlesAndGroups.
        /// </summary>
        private static readonly string articleQuery = "select art.artnr artikelnr, art.benaemn artikelnamn, artgrp.artgrp, artgrp.benaemn artikelgruppnamn " +
            "from art left join artgrp on art.artgrp = artgrp.artgrp";

        /// <summary>
        /// Returns every article with its group as a flat array, read straight from the database
        /// rather than through the Article model; columns are read by position in the order of
        /// articleQuery, and trailing padding is trimmed.
        /// </summary>
        public static ArticlesAndGroups[] GetArticlesAndGroups()
        {
            List<ArticlesAndGroups> newList = new List<ArticlesAndGroups>();
            using (DataTable table = new DataTable("OrderList"))
            using (ODBCHelper helper = AdkUtils.GetSQLHelper(true))
            using (OdbcCommand command = new OdbcCommand(articleQuery, helper.Connection))
            using (OdbcDataAdapter adapter = new OdbcDataAdapter(command))
            {
                adapter.Fill(table);
                if (table.Rows.Count == 0)
                {
                    return newList.ToArray();
                }
                foreach (DataRow row in table.Rows)
                {
                    newList.Add(new ArticlesAndGroups()
                    {
                        ArticleNo = (row[0] == DBNull.Value ? string.Empty : row[0].ToString().TrimEnd()),
                        ArticleName = (row[1] == DBNull.Value ? string.Empty : row[1].ToString().TrimEnd()),
                        GroupNo = (row[2] == DBNull.Value ? string.Empty : row[2].ToString().TrimEnd()),
                        GroupName = (row[3] == DBNull.Value ? string.Empty : row[3].ToString().TrimEnd()),
                    });
                }
            }
            return newList.ToArray();
        }

        /// <summary>
        /// Opens the controller scope and an Article model sorted by ANALYZE_CODE, then hands off
        /// to GetSingleArticle; an unknown number comes back as State ERROR rather than as an
        /// exception.
        /// </summary>
        internal GetArticleResponse GetArticle(GetArticleRequest req)
        {
            using (new VismaController(true))
            using (var model = new Article())
            {
                model.AdkSortOrder = ADK_SORT_ORDER.ANALYZE_CODE;
                return GetSingleArticle(req, model);
            }
        }

        internal GetArticlesResponse GetArticles(GetArticlesRequest req)
        {
            using (new VismaController(true))
            using (var model = new Article())
            {
                model.AdkSortOrder = ADK_SORT_ORDER.ANALYZE_CODE;
                var result = new GetArticlesResponse();
                result.Items = new List<GetArticleResponse>();
                // Setting IncludePrice to 0 on each item request switches off the per-article
                // price query and changes the caller's request objects; prices are instead added
                // in one batch below.
                foreach (var article_req in req.Nrs)
                {
                    article_req.IncludePrice = 0;
                    var a1 = GetSingleArticle(article_req, model);
                    result.Items.Add(a1);
                }                

                if (req.IncludePrices.GetValueOrDefault() == 1)
                {
                    IEnumerable<ArticlePricedata> prices;
                    // With fewer than 50 numbers the query binds one parameter per number; with 50
                    // or more the whole pris table is loaded and the dictionary lookup picks the
                    // matches. For example, 49 numbers give an IN list of 49 placeholders, while
                    // 50 use the full-table query.
                    if (req.Nrs.Count() < 50)
                    {
                        prices = GetArticlePricesFew(req.Nrs.Select(w => w.Nr).ToArray());
                    }
                    else
                    {
                        prices = GetArticlePricesAll();
                    }
                    // Keys are upper-cased so lookups ignore case; two groups whose article
                    // numbers differ only in case would make ToDictionary throw ArgumentException.
                    // Unlike GetSingleArticle, this path keeps price rows of every quantity, not
                    // just Qty 0.
                    Dictionary<string, IGrouping<string, ArticlePricedata>> dict = prices.GroupBy(w => w.ArticleNo).ToDictionary(w => w.Key.ToUpper());
                    result.Items.ForEach(w =>
                    {
                        w.Prices = new List<GetArticlePriceItem>();
                        // Nr is null when the article was not found, so that item keeps an empty
                        // Prices list.
                        string nr = w.Nr == null ? null : w.Nr.ToUpper();
                        if (nr != null && dict.ContainsKey(nr))
                        {
                            var pq = dict[nr].Select(pr => new GetArticlePriceItem() { Pricelist = pr.Pricelist, Price = Convert.ToDecimal(pr.Price) });
                            if (pq.Any())
                            {
                                w.Prices.AddRange(pq.ToList());
                            }
                        }

                    });
                }
                return result;
            }
        }

        /// <summary>
        /// Returns state OK with no items when SPCSAdmin1000 is set or IGNORE_BOOKINGS is Ignore.
        /// Failures are logged and reported as FAILED instead of being thrown.
        /// </summary>
        internal GetArticleBookingsResponse GetArticleBookings(GetArticleBookingsRequest req)
        {
            // Starts as OK with an empty message; the two setting checks below return it
            // unchanged, and only the catch block turns it into FAILED.
            var result = new GetArticleBookingsResponse() { State = (int)EXIT_CODE.OK, ErrorMessage = string.Empty };

            if (Settings.OldConfig.SPCSAdmin1000 == "True" || Settings.OldConfig.SPCSAdmin1000 == "1")
            {
                return result;
            }
            
            if (Settings.OldConfig.IGNORE_BOOKINGS == DataTypes.OOMassSrvIni.IgnoreBookingsModes.Ignore)
            {
                return result;
            }

            try
            {
                using (new VismaController(true) )
                using (var bookings = new Booking())
                {
                    bookings.AdkSortOrder = ADK_SORT_ORDER.DATE_2__ASC;
                    // AdkNavFirst moves to the first booking in DATE_2 ascending order and
                    // AdkNavNext(1) steps one record at a time; the loop ends when either returns
                    // false, so matches come out ordered by that date.
                    for (bool go = bookings.AdkNavFirst(); go; go = bookings.AdkNavNext(1))
                    {
                        // Bookings flagged Delivered or Not_done are skipped before their rows are
                        // loaded.
                        if (bookings.Delivered || bookings.Not_done)
                        {
                            continue;
                        }
                        // The rows of the booking under the cursor must be loaded before rows is
                        // read, and each pass reloads them for the current booking.
                        bookings.LoadRows();
                        for (int i = 0; i < bookings.rows.Count(); i++)
                        {
                            // Plain string equality, so this match is case-sensitive, unlike the
                            // upper-cased price lookups.
                            if (req.ArticleNo == bookings.rows[i].Article_number)
                            {
                                result.Items.Add(new GetArticleBookingResponseItem()
                                {
                                    Quantity = bookings.rows[i].Quantity2,
                                    Date = bookings.rows[i].Date2,
                                    Unit = bookings.rows[i].Unit,
                                    DocumentNo = bookings.Document_number
                                });

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Items added before the failure stay in the response alongside the FAILED state.
                logger.Error("Failed to get article bookings", e);
                result.State = (int)EXIT_CODE.FAILED;
                result.ErrorMessage = e.Message;
            }
            return result;
        }

        
        /// <summary>
        /// Loads every row of the pris table; GetArticles uses it when 50 or more numbers are
        /// requested. Null price-list or article numbers become empty strings, and null quantity or
        /// price become 0 because the string "0" converts to 0.0.
        /// </summary>
        private static IEnumerable<ArticlePricedata> GetArticlePricesAll()
        {
            var pricelist = new List<ArticlePricedata>();
            using (DataTable table = new DataTable("OrderList"))
            using (ODBCHelper helper = AdkUtils.GetSQLHelper(true))
            using (OdbcCommand command = new OdbcCommand(pricesQuery, helper.Connection))
            using (OdbcDataAdapter adapter = new OdbcDataAdapter(command))
            {
                adapter.Fill(table);
                if (table.Rows.Count == 0)
                {
                    return pricelist.ToArray();
                }
                foreach (DataRow row in table.Rows)
                {
                    pricelist.Add(new ArticlePricedata()
                    {
                        Pricelist = (row[0] == DBNull.Value ? string.Empty : row[0].ToString().TrimEnd()),
                        ArticleNo = (row[1] == DBNull.Value ? string.Empty : row[1].ToString().TrimEnd()),
                        Qty = Convert.ToDouble(row[2] == DBNull.Value ? "0" : row[2]),
                        Price = Convert.ToDouble(row[3] == DBNull.Value ? "0" : row[3])
                    });
                }
            }
            return pricelist.ToArray();
        }

        /// <summary>
        /// Builds the IN list with one ? per input, so three numbers give "in (?,?,?)". ODBC binds
        /// ? placeholders by position, so the parameters are added in the same order as str and
        /// their shared name "artnr" plays no part. Null numbers are sent as empty strings, and
        /// every value is upper-cased to match upper(artnr).
        /// </summary>
        private static IEnumerable<ArticlePricedata> GetArticlePricesFew(string[] str)
        {
            IEnumerable<string> q = str.Select(w => "?");
            string query1 = string.Format(pricesQuerySingleArticle, string.Join(",", q));
           

            var pricelist = new List<ArticlePricedata>();
            using (DataTable table = new DataTable("OrderList"))
            using (ODBCHelper helper = AdkUtils.GetSQLHelper(true))
            using (OdbcCommand command = new OdbcCommand(query1, helper.Connection))
            {
                command.Parameters.AddRange(str.Select(w => new OdbcParameter("artnr", (w ?? string.Empty).ToUpper())).ToArray());
                using (OdbcDataAdapter adapter = new OdbcDataAdapter(command))
                {
                    adapter.Fill(table);
                    if (table.Rows.Count == 0)
                    {
                        return pricelist.ToArray();
                    }
                    foreach (DataRow row in table.Rows)
                    {
                        pricelist.Add(new ArticlePricedata()
                        {
                            Pricelist = (row[0] == DBNull.Value ? string.Empty : row[0].ToString().TrimEnd()),
                            ArticleNo = (row[1] == DBNull.Value ? string.Empty : row[1].ToString().TrimEnd()),
                            Qty = Convert.ToDouble(row[2] == DBNull.Value ? "0" : row[2]),
                            Price = Convert.ToDouble(row[3] == DBNull.Value ? "0" : row[3])
                        });
                    }
                }
            }
            return pricelist.ToArray();
        }


        /// <summary>
        /// Fills the response from the model record that AdkNavFind positions on. On a miss, State
        /// stays ERROR with "No such article" plus the number, and every article field is left
        /// unset, Nr included.
        /// </summary>
        private static GetArticleResponse GetSingleArticle(GetArticleRequest req, Article model)
        {
            var result = new GetArticleResponse(){State = (int)EXIT_CODE.ERROR, ErrorMessage = ""};

            if (!model.AdkNavFind(req.Nr, true, true))
            {
              
                result.State = (int)EXIT_CODE.ERROR;
                result.ErrorMessage = "No such article " + req.Nr;
            }
            else
            {
                result.State = (int)EXIT_CODE.OK;
                result.ErrorMessage = string.Empty;

                result.Name = model.Name;
                result.Nr = model.Number;
                result.Name2 = model.Name_x;
                result.Barcode = model.Bar_code;
                result.ShortName = model.Short_name;
                result.SortCode = model.Sort_order;
                result.Remark1 = model.Remark1;
                result.Remark2 = model.Remark2;
                result.Unit = model.Unit_code;
                result.StockPlace = model.Place_in_stock;
                result.LastPurchasePrice = Convert.ToDecimal(model.Last_purchase_price);
                result.MainSupplierNo = model.Supplier_number;
                // Disposable quantity is stock minus reserved: 10 in stock with 3 reserved gives
                // 7.
                result.QtyDisposable = Convert.ToDecimal(model.Quantity_in_stock - model.Quantity_reserved);
                result.QtyInStock = Convert.ToDecimal(model.Quantity_in_stock);
                result.QtyInventoried = Convert.ToDecimal(model.Inventory_quantity);
                result.CalcInPrice = Convert.ToDecimal(model.Estimated_purchase_price);
                result.CalcOther = Convert.ToDecimal(model.Estimated_other);
                result.CalcShipping = Convert.ToDecimal(model.Estimated_cargo_fee);
                result.CalcTotal = Convert.ToDecimal(model.Estimated_total_purchase_price);
                result.QtyOrderedInStock = Convert.ToDecimal(model.Ordered_quantity);
                result.Weight = Convert.ToDecimal(model.Weight);
            }

            if (req.IncludePrice.GetValueOrDefault() == 1)
            {
                result.Prices = new List<GetArticlePriceItem>();
                // The query uses result.Nr, the number read from the model, not req.Nr; after a
                // miss Nr is null and is sent as an empty string.
                var articles = GetArticlePricesFew(new string[] { result.Nr });
                if (articles != null)
                {
                    // Only price rows with Qty 0 are kept on this single-article path.
                    result.Prices = articles.Where(q => q.Qty == 0).Select(w => new GetArticlePriceItem() { Price = Convert.ToDecimal(w.Price), Pricelist = w.Pricelist }).ToList();
                }                
            }
            return result;
        }
    }
}
