/*
 * Serves order search, lookup, creation and update for the order service by driving Adk order
 * models and, for search, a direct ODBC query. SearchOrderHelper builds SQL text from constant
 * fragments chosen by the search field, plus a matching list of positional parameters. SearchOrder
 * runs that query, maps the rows to response items, narrows them by salesman and caps the count.
 * CreateOrder and UpdateOrder share one pipeline: load references, sellers, articles, units and
 * the customer, validate, fill the order head through the Set* helpers, write rows with unit-based
 * rounding, save, then set status flags through static Order setters and optionally start an
 * external program. A unit lookup cache and two log-once flags are static and shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using static AdkNet4Wrapper.Api;
using AuthServiceImpl;
using CommonsLib.Helpers;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers.ODBC;
using BeltaVex.Extensions;
using BeltaVex.Helpers;
using log4net;
using OO4Service;

using OrderOnlineLib.DataTypes;

namespace OrderOnlineLib.Controllers
{

    /// <summary>
    /// Instance members only read configuration and Adk state, while the static fields below live
    /// for the whole process. Every caller therefore shares the unit cache and the log-once flags,
    /// whichever instance it uses.
    /// </summary>
    public class OrderController
    {
        private static readonly ILog logger =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Map from unit code to its lookup data, holding the decimal count used to round
        /// quantities. GetUnits builds it and returns it. It stays null until the first create or
        /// update, and it is shared by all instances.
        /// </summary>
        private static Dictionary<String, UnitLookupModel> unitcache = null;
        /// <summary>
        /// Time of the last unit cache build. It is null until GetUnits first builds the cache, and
        /// GetUnits reads it to decide when to build again.
        /// </summary>
        private static DateTime? UnitCacheAge = null;

        /// <summary>
        /// Produces the two halves of an order search: the SQL text from GetQuery and the bound
        /// values from GetParameters. ODBC binds '?' placeholders by position, so both methods must
        /// branch on the same SearchField. For each field they must agree on how many placeholders
        /// there are and in what order.
        /// </summary>
        public class SearchOrderHelper
        {
            private static readonly ILog logger =
                LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            public const string SQLSokOrderSelect = "select ";

            /// <summary>
            /// Column list shared by every search. The seller code is aliased as saeljare_kod, and
            /// SearchOrder reads that alias into Saljare for the salesman filter after the query.
            /// Renaming the alias breaks that filter.
            /// </summary>
            public const string SQLSokOrderFields = " oof.doknr, oof.kundnr, oof.namn, kund.orgnr, oof.datum1, oof.datum2, oof.land, oof.koppl_dok2, oof.orderlev, ej_klar, oof.vaarref, oof.levnamn, oof.saeljare as saeljare_kod ";
            /// <summary>
            /// Extra column taken from the seller table. GetQuery adds it only for Varreferens
            /// searches, together with SQLSokOrderJoinRef, because the column exists only when that
            /// join is present.
            /// </summary>
            public const string SQLSokOrderVarRef = " , saeljare.saeljare ";
            public const string SQLSokOrderFrom = " from oof ";
            public const string SQLSokOrderJoinKund = " left join kund on oof.kundnr = kund.kundnr ";
            /// <summary>
            /// Joins a seller on the name equal to the order's vaarref, and only on rows whose
            /// varref flag is 1. The join is left, so an order with no matching reference still
            /// appears.
            /// </summary>
            public const string SQLSokOrderJoinRef = " left join saeljare on (oof.vaarref = saeljare.namn and saeljare.varref = 1) ";
            /// <summary>
            /// Base filter that every query gets: doktyp 'O' and a makul that is null or zero.
            /// Every later filter fragment starts with "and", so it must follow this clause.
            /// </summary>
            public const string SQLSokOrderWhere = " where oof.doktyp = 'O' and ( (oof.makul is null)  or  oof.Makul = 0 ) ";

            /// <summary>
            /// Takes two placeholders: the order number, then a flag. When the flag is 1, "1 = ?"
            /// is true for every row, so the order-number test drops out. GetParameters sends flag
            /// 1 exactly when the number parsed to 0.
            /// </summary>
            public const string SQLSokOrderWhereOrdernr = " and ( (doknr = ? ) or (1 = ? ) ) ";
            public const string SQLSokOrderWhereKundnr = " and upper(oof.kundnr) = ? ";
            public const string SQLSokOrderWhereKundnamn = " and upper(oof.namn) like ? ";
            public const string SQLSokOrderWhereOrgnr = " and  UPPER(kund.orgnr) like ? ";
            public const string SQLSokOrderWhereOrderdat = " and datum1 >= ? ";
            public const string SQLSokOrderWhereLevdatum = " and datum2 >= ? ";
            public const string SQLSokOrderWhereFakturanr = " and koppl_dok2 = ? ";
            /// <summary>
            /// First placeholder: a prefix pattern compared with the upper-cased vaarref. Second
            /// placeholder: an exact value compared with the joined seller's saeljare column. An
            /// order matches when either side matches.
            /// </summary>
            public const string SQLSokOrderWhereVarref = " and (( upper(oof.vaarref) like ? ) or (saeljare.saeljare = ? )) ";
            /// <summary>
            /// Upper-cases both sides in SQL. The parameter is already upper-cased in
            /// GetParameters, so this only matters for the stored column.
            /// </summary>
            public const string SQLSokOrderWhereLevnamn = " and ( upper(oof.levnamn) like upper( ? )  ) ";

            /// <summary>
            /// One ORDER BY per search field. Most sort by the searched column and then by doknr
            /// descending. The two date searches break ties by doknr ascending.
            /// </summary>
            public const string SQLSokOrderByDefault = " order by oof.doknr ";
            public const string SQLSokOrderByKundnr = " order by oof.kundnr, oof.doknr desc ";
            public const string SQLSokOrderByKundnamn = " order by oof.namn, oof.doknr desc ";
            public const string SQLSokOrderByOrgnr = " order by kund.orgnr, oof.doknr desc ";
            public const string SQLSokOrderByOrderdatum = " order by oof.datum1, oof.doknr asc ";
            public const string SQLSokOrderByLevdatum = " order by oof.datum2, oof.doknr asc ";
            public const string SQLSokOrderByFakturanr = " order by oof.koppl_dok2 ";
            public const string SQLSokOrderByVarRef = " order by oof.vaarref, oof.doknr desc  ";
            public const string SQLSokOrderByLevnamn = " order by oof.levnamn, oof.doknr desc ";


            /// <summary>
            /// Returns the bound values in the order their placeholders appear in GetQuery's text.
            /// The parameter names are only labels, since binding is positional. The search value
            /// is trimmed and upper-cased, and a copy with a trailing % serves LIKE prefix matches:
            /// " ab " gives "AB" and "AB%".
            /// </summary>
            internal static List<System.Data.Odbc.OdbcParameter> GetParameters(OO4Service.SearchOrderRequest req)
            {
                List<System.Data.Odbc.OdbcParameter> parameters =
                    new List<System.Data.Odbc.OdbcParameter>();


                String sokvalue = (req.SearchValue ?? string.Empty).Trim().ToUpper();
                String sokvalueWildcard = (req.SearchValue ?? string.Empty).Trim().ToUpper() + "%";

                try
                {

                    // There is no default branch. Somfakturadatum and any unlisted field add no
                    // parameters, which matches GetQuery adding no placeholder filter for them.
                    switch (req.SearchField)
                    {
                        case OO4Service.SearchOrderFields.Ordernr:
                            Int32 orderno = 0;
                            // If TryParse fails, orderno is left at 0. So "abc", "" and "0" all
                            // fall into the match-all case below.
                            Int32.TryParse(sokvalue, out orderno);

                            var par1 = new System.Data.Odbc.OdbcParameter("search", orderno);
                            parameters.Add(par1);

                            // Trace: "123" gives (123, 0), so only doknr 123 matches because 1 = 0
                            // is false. "abc" gives (0, 1), so 1 = 1 holds and every order passing
                            // the other filters matches.
                            Int32 nextarg = orderno == 0 ? 1 : 0;
                            parameters.Add(new System.Data.Odbc.OdbcParameter("copoutforzeroorder", nextarg));
                            break;

                        case OO4Service.SearchOrderFields.Kundnr:
                            // Exact match. The SQL upper-cases kundnr and this value is already
                            // upper-case, so customer numbers compare without regard to case.
                            var par2 = new System.Data.Odbc.OdbcParameter("search", sokvalue);
                            parameters.Add(par2);
                            break;

                        case OO4Service.SearchOrderFields.Kundnamn:
                            var par3 = new System.Data.Odbc.OdbcParameter("search", sokvalueWildcard);
                            parameters.Add(par3);
                            break;

                        case OO4Service.SearchOrderFields.Levadress:
                            var par9 = new System.Data.Odbc.OdbcParameter("search2", sokvalueWildcard);
                            parameters.Add(par9);
                            break;

                        case OO4Service.SearchOrderFields.Varreferens:
                            // Two parameters, added in the same order as the placeholders in
                            // SQLSokOrderWhereVarref. The pattern goes first, then the exact
                            // seller code.
                            var pament1 = new System.Data.Odbc.OdbcParameter("varrefklartext", sokvalueWildcard);
                            var pament2 = new System.Data.Odbc.OdbcParameter("varrefkod", sokvalue);

                            parameters.Add(pament1);
                            parameters.Add(pament2);

                            break;

                        case OO4Service.SearchOrderFields.Orgnr:
                            var par4 = new System.Data.Odbc.OdbcParameter("search", sokvalueWildcard);
                            parameters.Add(par4);
                            break;

                        case OO4Service.SearchOrderFields.Orderdat:

                            // Date searches need a value. A blank value throws "Inget datum är
                            // satt" instead of searching without a lower bound.
                            if (!string.IsNullOrWhiteSpace(sokvalue))
                            {
                                try
                                {
                                    // Only the exact "yyyy-MM-dd" form is accepted, parsed with
                                    // the invariant culture. Upper-casing does not touch digits or
                                    // hyphens, so "2024-1-5" would fail while a zero-padded date
                                    // passes. The parsed date binds to "datum1 >= ?" as an
                                    // inclusive lower bound.
                                    DateTime date = DateTime.ParseExact(sokvalue, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                                    var par5 = new System.Data.Odbc.OdbcParameter("search2", date);
                                    parameters.Add(par5);
                                }
                                catch (Exception ex)
                                {
                                    // Wraps the parse failure with the offending text and keeps
                                    // the original as the inner exception. The outer catch then
                                    // logs it and rethrows it.
                                    throw new Exception("Felaktigt datumformat " + sokvalue, ex);
                                }
                            }
                            else
                            {
                                throw new Exception("Inget datum är satt");
                            }
                            break;

                        case OO4Service.SearchOrderFields.Levdat:

                            if (!string.IsNullOrWhiteSpace(sokvalue))
                            {
                                try
                                {
                                    // Same parsing rules as Orderdat, but the value binds to
                                    // "datum2 >= ?", the delivery date lower bound.
                                    DateTime date = DateTime.ParseExact(sokvalue, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                                    var par6 = new System.Data.Odbc.OdbcParameter("search2", date);
                                    parameters.Add(par6);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("Felaktigt datumformat " + sokvalue, ex);
                                }
                            }
                            else
                            {
                                throw new Exception("Inget datum är satt");
                            }
                            break;

                        case OO4Service.SearchOrderFields.Fakturanr:
                            // Int32.Parse throws on an empty or non-numeric value, so an invoice
                            // search with bad input ends in the outer catch. It does not fall back
                            // to 0.
                            var par7 = new System.Data.Odbc.OdbcParameter("search", Int32.Parse(sokvalue));
                            parameters.Add(par7);
                            break;
                    }
                }
                catch (Exception x)
                {
                    // Logs, then rethrows with "throw;" so the stack trace is kept. SearchOrder
                    // catches the exception and reports it as State -1.
                    logger.Error("Failed to create search params", x);
                    throw;
                }
                return parameters;
            }

            /// <summary>
            /// Builds the query in three stages: a SELECT/FROM/JOIN prefix chosen by field, then
            /// the shared where clause plus a tail of status and user filters, then the
            /// field-specific condition and ORDER BY. The trimmed value is only checked for
            /// blankness here. It is never put into the text.
            /// </summary>
            internal static string GetQuery(OO4Service.SearchOrderRequest req)
            {
                StringBuilder query = new StringBuilder();

                String sokvalue = (req.SearchValue ?? string.Empty).Trim();
                String tail = " ";
                String orderfilter = String.Empty;

                // Create
                switch (req.SearchField)
                {
                    case OO4Service.SearchOrderFields.Ordernr:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        break;

                    case OO4Service.SearchOrderFields.Kundnr:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        break;

                    case OO4Service.SearchOrderFields.Kundnamn:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        break;

                    case OO4Service.SearchOrderFields.Orgnr:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        break;

                    case OO4Service.SearchOrderFields.Orderdat:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        break;

                    case OO4Service.SearchOrderFields.Levdat:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        break;

                    case OO4Service.SearchOrderFields.Fakturanr:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        break;

                    case OO4Service.SearchOrderFields.Somfakturadatum:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        break;

                    case OO4Service.SearchOrderFields.Varreferens:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderVarRef);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        query.AppendLine(SQLSokOrderJoinRef);
                        break;

                    case OO4Service.SearchOrderFields.Levadress:
                        query.AppendLine(SQLSokOrderSelect);
                        query.AppendLine(SQLSokOrderFields);
                        query.AppendLine(SQLSokOrderFrom);
                        query.AppendLine(SQLSokOrderJoinKund);
                        break;
                }

                // Appended after all joins, because the where clause must follow FROM/JOIN in SQL.
                query.AppendLine(SQLSokOrderWhere);

                // Lägg till ordersökfilter
                orderfilter = GetOrderFilter(req.UserId);

                // Lägg till Där order ej är fakturerad
                if (!req.SearchData.fakturerad.GetValueOrDefault(false))
                {
                    tail += " and ( koppl_dok2 is null or koppl_dok2 = 0 ) ";
                }

                // Lägg till Där order ej är levererad
                if (!req.SearchData.levererad.GetValueOrDefault(false))
                {
                    tail += " and ( orderlev is null or orderlev = 0) ";
                }

                // Trace: with both flags false and an empty filter, the tail becomes " and (
                // koppl_dok2 is null ... ) and ( orderlev is null ... )  ". The tail has no
                // placeholders.
                tail += " " + orderfilter;

                // The field condition goes before the tail, so its placeholders are the only ones
                // in the text. They line up with GetParameters in the order it adds them.
                switch (req.SearchField)
                {
                    case OO4Service.SearchOrderFields.Ordernr:

                        // A blank order number adds no order-number condition. The search then
                        // lists every open order that passes the tail, sorted by doknr.
                        if (!string.IsNullOrWhiteSpace(sokvalue))
                        {
                            query.AppendLine(SQLSokOrderWhereOrdernr);
                        }
                        query.AppendLine(tail);
                        query.AppendLine(SQLSokOrderByDefault);
                        break;

                    case OO4Service.SearchOrderFields.Kundnr:
                        query.AppendLine(SQLSokOrderWhereKundnr);
                        query.AppendLine(tail);
                        query.AppendLine(SQLSokOrderByKundnr);
                        break;

                    case OO4Service.SearchOrderFields.Orgnr:
                        query.AppendLine(SQLSokOrderWhereOrgnr);
                        query.AppendLine(tail);
                        query.AppendLine(SQLSokOrderByOrgnr);
                        break;

                    case OO4Service.SearchOrderFields.Kundnamn:
                        query.AppendLine(SQLSokOrderWhereKundnamn);
                        query.AppendLine(tail);
                        query.AppendLine(SQLSokOrderByKundnamn);
                        break;

                    case OO4Service.SearchOrderFields.Orderdat:
                        query.AppendLine(SQLSokOrderWhereOrderdat);
                        query.AppendLine(tail);
                        query.AppendLine(SQLSokOrderByOrderdatum);
                        break;

                    case OO4Service.SearchOrderFields.Levdat:
                        query.AppendLine(SQLSokOrderWhereLevdatum);
                        query.AppendLine(tail);
                        query.AppendLine(SQLSokOrderByLevdatum);
                        break;

                    case OO4Service.SearchOrderFields.Fakturanr:
                        query.AppendLine(SQLSokOrderWhereFakturanr);
                        query.AppendLine(tail);
                        query.AppendLine(SQLSokOrderByFakturanr);
                        break;

                    case OO4Service.SearchOrderFields.Varreferens:
                        query.AppendLine(SQLSokOrderWhereVarref);
                        query.AppendLine(tail);
                        query.AppendLine(SQLSokOrderByVarRef);
                        break;

                    case OO4Service.SearchOrderFields.Levadress:
                        query.AppendLine(SQLSokOrderWhereLevnamn);
                        query.AppendLine(tail);
                        query.AppendLine(SQLSokOrderByLevnamn);
                        break;
                }

                return query.ToString();
            }

            /// <summary>
            /// Returns an extra SQL condition restricting orders by the requesting user.
            /// FILTERORDER No gives an empty string. Yes loads the configured template and fills
            /// its placeholders. Any other mode throws NotImplementedException, which surfaces
            /// through GetQuery into SearchOrder's catch.
            /// </summary>
            private static String GetOrderFilter(String userId)
            {
                string query = string.Empty;

                switch (Settings.OldConfig.FILTERORDER)
                {
                    case OOMassSrvIni.FilterOrder.No:
                        break;

                    case OOMassSrvIni.FilterOrder.Yes:

                        String saljare = string.Empty;
                        String anvandare = string.Empty;

                        // A blank id or "-1" skips the user lookup, so the placeholders are
                        // replaced with empty strings. int.Parse runs inside the lambda for each
                        // user compared, so a non-numeric id throws here.
                        if (!string.IsNullOrWhiteSpace(userId) && userId != "-1")
                        {
                            AuthServiceImpl.User myuser =
                                AuthServiceImpl.Settings.Instance.Users
                                .Where(w => w.Id == int.Parse(userId))
                                .FirstOrDefault();

                            if (myuser != null)
                            {
                                // Single quotes are doubled, the SQL escape for a quote inside a
                                // string literal, so the values can sit inside quoted literals in
                                // the template. A null SalesMan or Username becomes empty.
                                saljare = (myuser.SalesMan ?? string.Empty).Replace("'", "''");
                                anvandare = (myuser.Username ?? string.Empty).Replace("'", "''");
                            }
                        }

                        if (string.IsNullOrWhiteSpace(query))
                        {
                            // The template comes from ORDERFILTER_SQL. A missing setting yields an
                            // empty filter.
                            query = Settings.OldConfig.ORDERFILTER_SQL ?? string.Empty;
                        }

                        // The three seller placeholders are alternative spellings, and all receive
                        // the same value. None of them is a prefix of another, so their order does
                        // not matter.
                        query = query.Replace("$saeljare", saljare);
                        query = query.Replace("$saljare", saljare);
                        query = query.Replace("$sales", saljare);

                        // Order matters here: "$username" must be replaced before "$user".
                        // Otherwise "$username" would first become the user name followed by
                        // "name".
                        query = query.Replace("$anvandare", anvandare);
                        query = query.Replace("$username", anvandare);
                        query = query.Replace("$user", anvandare);
                        break;

                    default:
                        throw new NotImplementedException("GetOrderFilter is not implemented for " + Settings.OldConfig.FILTERORDER);
                }
                return query;
            }
        }

        /// <summary>
        /// Builds and saves a new order in a single pass from the request. It sizes the row list
        /// first, writes article and text rows, saves with AddRecord, then writes the status flags
        /// and saves again. The Obsolete attribute makes every call site compile with a warning.
        /// </summary>
        [Obsolete("Remove this method")]
        internal CreateOrderResponse CreateOrder_old(CreateOrderRequest req)
        {
            var response = new CreateOrderResponse
            {
                ErrorMessage = String.Empty,
                Nr = -1,
                State = 0
            };

            // The outer controller scope encloses all Adk model work. It is disposed after the
            // inner model, because of the nesting of the using blocks.
            using (new VismaController(true))
            {
                using (var model = new BELNOLIO.Adk.Models.Order())
                {
                    try
                    {
                        var paramkundnr = req.CustomerNr;
                        // An empty customer number throws, and the catch below turns it into State
                        // -1 with this message. No record is added in that case.
                        if (!String.IsNullOrEmpty(paramkundnr))
                            model.Customer_number = paramkundnr;
                        else
                            throw new Exception("Fel, kundnr är tomt");

                        var paramykund = req.YourReferens;
                        if (!String.IsNullOrEmpty(paramykund))
                            model.Customer_reference_name = paramykund;

                        var paramyref = req.YourOrderNr;
                        if (!String.IsNullOrEmpty(paramyref))
                            model.Customer_order_number = paramyref;

                        var paramvaref = req.OurReferens;
                        if (!String.IsNullOrEmpty(paramvaref))
                            model.Our_reference_name = paramvaref;

                        model.DeliveryDate = req.DeliveryDate;

                        var paramadress = req.Address;
                        if (!String.IsNullOrEmpty(paramadress))
                            model.Mailing_address1 = paramadress;

                        var paramadress2 = req.Address2;
                        if (!String.IsNullOrEmpty(paramadress2))
                            model.Mailing_address2 = paramadress2;

                        var paramzipcode = req.ZipCode;
                        if (!String.IsNullOrEmpty(paramzipcode))
                            model.Zipcode = paramzipcode;

                        var paramcity = req.City;
                        if (!String.IsNullOrEmpty(paramcity))
                            model.City = paramcity;

                        var paramcountrycode = req.CountryCode;
                        if (!String.IsNullOrEmpty(paramcountrycode))
                            model.Code_of_country = paramcountrycode;

                        var paramcountry = req.Country;
                        if (!String.IsNullOrEmpty(paramcountry))
                            model.Country = paramcountry;

                        var paramlevname = req.DeliveryName;
                        if (!String.IsNullOrEmpty(paramlevname))
                            model.Delivery_name = paramlevname;

                        var paramlevadress = req.DeliveryAddress;
                        if (!String.IsNullOrEmpty(paramlevadress))
                            model.Delivery_mailing_address1 = paramlevadress;

                        var paramlevadress2 = req.DeliveryAddress2;
                        if (!String.IsNullOrEmpty(paramlevadress2))
                            model.Delivery_mailing_address2 = paramlevadress2;

                        var paramlevzipcode = req.DeliveryZipCode;
                        if (!String.IsNullOrEmpty(paramlevzipcode))
                            model.Delivery_zipcode = paramlevzipcode;

                        var paramlevcity = req.DeliveryCity;
                        if (!String.IsNullOrEmpty(paramlevcity))
                            model.Delivery_city = paramlevcity;

                        var paramlevcountrycode = req.DeliveryCountryCode;
                        if (!String.IsNullOrEmpty(paramlevcountrycode))
                            model.Delivery_code_of_country = paramlevcountrycode;

                        var paramlevcountry = req.DeliveryCountry;
                        if (!String.IsNullOrEmpty(paramlevcountry))
                            model.Delivery_country = paramlevcountry;

                        var paramlevsatt2 = req.DeliveryWay;
                        if (!String.IsNullOrEmpty(paramlevsatt2))
                            model.Code_of_way_of_delivery = paramlevsatt2;


                        // One Adk row per request row, plus one more for each row with text.
                        // Trace: three rows, two of them with Text, gives 3 + 2 = 5 rows allocated
                        // before LoadRows makes them reachable through model.rows.
                        int count = req.Rows.Count();
                        int extrarowcount = req.Rows.Where(x =>
                                                           !String.IsNullOrEmpty(x.Text)
                                          ).Count();
                        count += extrarowcount; //  (text or article)
                        model.AddRows(count);
                        model.LoadRows();

                        // Index into model.rows. It is not the request row index, because text can
                        // add extra rows.
                        int openrow = 0;

                        foreach (CreateOrderRequestRows row in req.Rows)
                        {
                            // A row with an article number becomes an article row. A row without
                            // one becomes a free-text row of type "T".
                            if (!String.IsNullOrEmpty(row.ArticleNr))
                            {
                                model.rows[openrow].Article_number = row.ArticleNr;
                            }
                            else
                            {
                                // extra text row
                                model.rows[openrow].Type_of_row = "T";
                                model.rows[openrow].Text = row.Text;

                                if (row.Price != null)
                                {
                                    if (row.Price.Price != null)
                                    {
                                        model.rows[openrow].Amount_current_currency = Convert.ToDouble(row.Price.Price.Value);
                                    }
                                }

                                // Ends this request row without touching quantity, delivered
                                // quantity or discount, since these apply only to article rows.
                                continue;
                            }

                            model.rows[openrow].QuantityOrdered = Convert.ToDouble(row.QtyOrdered);

                            if (row.QtyDelivered != null)
                                model.rows[openrow].QuantityDelivered = Convert.ToDouble(row.QtyDelivered.Value);
                            else
                            {
                                // When the caller gives no delivered quantity, the mode Always
                                // copies the ordered quantity into it. Any other mode leaves it
                                // unset. With Always, a null QtyOrdered throws on .Value.
                                switch (Settings.OldConfig.FORCE_DELIVERED_QTY)
                                {
                                    case OOMassSrvIni.ForceDeliveredQtyModes.Always:
                                        model.rows[openrow].QuantityDelivered = Convert.ToDouble(row.QtyOrdered.Value);
                                        break;
                                }
                            }

                            if (
                                !String.IsNullOrEmpty(row.Text)
                                )
                            {
                                // The article's own Text is written as a separate text row placed
                                // right after the article row.
                                openrow++;

                                model.rows[openrow].Type_of_row = "T";
                                model.rows[openrow].Text = row.Text;
                            }

                            if (row.Price != null)
                            {
                                if (row.Price.Price != null)
                                {
                                    model.rows[openrow].Price_each_current_currency = Convert.ToDouble(row.Price.Price.Value);
                                }

                                // A currency discount takes precedence over a percentage. The flag
                                // records which kind Discount holds, and GetOrder later reads it
                                // back as Valuta or Procent.
                                if (row.Price.DiscountCurrency != null)
                                {
                                    model.rows[openrow].Amount_discount_flag = true;
                                    model.rows[openrow].Discount = Convert.ToDouble(row.Price.DiscountCurrency.Value);
                                }
                                else if (row.Price.DiscountPercent != null)
                                {
                                    model.rows[openrow].Amount_discount_flag = false;
                                    model.rows[openrow].Discount = Convert.ToDouble(row.Price.DiscountPercent.Value);
                                }
                                openrow++;
                            }

                        }
                        // AddRecord saves the order, and Document_number is read only after it.
                        // The status flags are then set on the saved record and written with
                        // UpdateRecord.
                        model.AddRecord();
                        response.Nr = model.Document_number;

                        model.Order_delivery_note_printed = req.DeliveryNote;
                        model.Document_printed = req.OrderAck;
                        model.Extra_document_printed = req.ExtraDocument;
                        model.Order_pick_printed = req.Picklist;
                        model.Order_delivered = req.Delivered;
                        model.Document_cancelled = req.Cancelled;
                        model.Document_not_done = req.Not_Done;

                        model.UpdateRecord();
                    }
                    catch (Exception x)
                    {
                        // Any failure above is logged and returned as State -1 with the exception
                        // message. Nr stays -1 when the failure came before AddRecord.
                        logger.Error("Misslyckades", x);
                        response.ErrorMessage = x.Message;
                        response.State = -1;
                    }
                    return response;
                }
            }
        }

        /// <summary>
        /// Resolves the requesting user, runs the built query through ODBC into a DataTable, and
        /// maps each row to a response item. It then applies the salesman filter and the hit cap.
        /// Errors, including bad search values, are logged and reported as State -1 with the
        /// message instead of being thrown.
        /// </summary>
        internal SearchOrderResponse SearchOrder(SearchOrderRequest req)
        {
            SearchOrderResponse res = new SearchOrderResponse()
            {
                ErrorMessage = string.Empty,
                Items = new List<SearchOrderResponseItems>(),
                SearchResult = new SearchResult() { amsg = "", hitcount = -1, totalcount = -1 },
                State = 0
            };

            try
            {
                AuthServiceImpl.User user = null;
                // TryParse writes 0 on failure, so a null or non-numeric id looks up a user with
                // Id 0. Only the literal "-1" skips the lookup.
                Int64 userid = -1;
                Int64.TryParse(req.UserId, out userid);

                if (userid != -1)
                {
                    user = AuthServiceImpl.Settings
                        .Instance
                        .Users
                        .Where(w => w.Id == userid)
                        .FirstOrDefault();
                }

                // The query and the parameters are both built from the same request and branch on
                // the same field. That is what keeps the placeholder count and the value count
                // equal.
                string query = SearchOrderHelper.GetQuery(req);

                using (var dt = new DataTable())
                {
                    // Fill reads every matching row into dt inside this block. The connection and
                    // command can therefore be disposed before the rows are mapped below.
                    using (ODBCHelper odbc = AdkUtils.GetSQLHelper(true))
                    {
                        var par = SearchOrderHelper.GetParameters(req);

                        using (System.Data.Odbc.OdbcCommand cmd =
                            new System.Data.Odbc.OdbcCommand(query, odbc.Connection))
                        {
                            // AddRange runs only when there are values. Searches with no
                            // placeholders, such as Somfakturadatum, send no parameters.
                            if (par.Count > 0)
                            {
                                cmd.Parameters.AddRange(par.ToArray());
                            }

                            using (System.Data.Odbc.OdbcDataAdapter da =
                                new System.Data.Odbc.OdbcDataAdapter(cmd))
                            {
                                dt.TableName = "Orders";
                                da.Fill(dt);
                            }
                        }
                    }

                    // totalcount is the number of rows the database returned, counted before the
                    // salesman filter and the cap. hitcount starts at 0, which is what an empty
                    // result returns.
                    res.SearchResult.totalcount = dt.Rows.Count;
                    res.SearchResult.hitcount = 0;
                    // When AntalSoktraffarOrder is null the cap is 100. A configured -1 disables
                    // the cap.
                    Int32 maxrows = Settings.OldConfig.AntalSoktraffarOrder ?? 100;

                    if (dt.Rows.Count == 0)
                    {
                        return res;
                    }

                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        var row = dt.Rows[i];

                        SearchOrderResponseItems item = new SearchOrderResponseItems();
                        item.Ordernr = Convert.ToInt32(row["doknr"]);
                        item.Kundnr = row["kundnr"].ToString().Trim();
                        item.Orgnr = row["orgnr"].ToString().Trim();
                        item.Kundnamn = row["namn"].ToString().Trim();
                        // A NULL date maps to DateTime.MinValue rather than failing the
                        // conversion.
                        item.Orderdatum =
                            row["datum1"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datum1"]);
                        item.LevDatum =
                            row["datum2"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datum2"]);
                        // A SQL NULL arrives as DBNull, not null. DBNull.ToString() is an empty
                        // string, so a NULL still yields an empty string.
                        item.Levadr = row["levnamn"] == null ? String.Empty : row["levnamn"].ToString().Trim();
                        item.Saljare = row["saeljare_kod"] == null ? String.Empty : row["saeljare_kod"].ToString().Trim();

                        // A NULL link or a stored 0 both mean no invoice and give an empty invoice
                        // number. Any other value is returned as trimmed text.
                        if (row["koppl_dok2"] == DBNull.Value || "0" == row["koppl_dok2"].ToString())
                        {
                            item.Fakturanr = "";
                        }
                        else
                        {
                            item.Fakturanr = row["koppl_dok2"].ToString().Trim();
                        }

                        // "as bool?" gives null for DBNull or any non-boolean column value, so
                        // only a stored boolean true counts as delivered. The same rule applies to
                        // Ej_klar below.
                        item.Levererad =
                            (row["orderlev"] as bool?) == true;

                        item.Ej_klar =
                            (row["ej_klar"] as bool?) == true;

                        // DataRow lookup by name finds the vaarref column even with different
                        // casing, as long as only one column matches case-insensitively.
                        item.Varref = row["Vaarref"].ToString().Trim();

                        res.Items.Add(item);
                    }

                    // Filtrera bort saker till personer utan rätt behörighet
                    if (Settings.OldConfig.FILTERORDER == OOMassSrvIni.FilterOrder.Yes)
                    {
                        if (user == null || user.Level != UserLevel.Administrator)
                        {
                            if (user != null && !string.IsNullOrWhiteSpace(user.SalesMan))
                            {
                                string SalesmanUpperCase = (user.SalesMan ?? string.Empty).ToUpper();

                                // Comparison ignores case. Trace: the user's seller code is "ab".
                                // With ShowEmptyPosts Ja, rows whose code is "AB" or blank are
                                // kept. Otherwise only rows with "AB" are kept.
                                if (user.FilterShowEmptyPosts == ShowEmptyPostsModes.Ja)
                                {
                                    res.Items =
                                       res.Items
                                       .Where(w =>
                                           string.IsNullOrWhiteSpace(w.Saljare)
                                           || (w.Saljare ?? string.Empty).ToUpper() == SalesmanUpperCase
                                           ).ToList();
                                }
                                else
                                {
                                    res.Items =
                                        res.Items
                                        .Where(w => (w.Saljare ?? string.Empty).ToUpper() == SalesmanUpperCase)
                                        .ToList();
                                }
                            }
                        }
                    }

                    // Slå av maxsökresultat
                    if (-1 != maxrows && 1 + res.Items.Count > maxrows)
                    {
                        res.ErrorMessage = "Delresultat";
                        res.SearchResult.hitcount = maxrows;
                        res.Items = res.Items.Take(maxrows).ToList();
                    }

                    // Skriv sökresultat
                    res.SearchResult.hitcount = res.Items.Count();
                }
            }
            catch (Exception x)
            {
                logger.Error("Failed to SearchOrder", x);
                res.State = -1;
                res.ErrorMessage = x.Message;
            }

            return res;
        }


        /// <summary>
        /// Locates the order by document number, loads its rows, and copies head and row fields
        /// into the service types. Each seller code is resolved to a name, and tax reduction data
        /// is added when both settings allow it. A failure is logged and returns State -1 and the
        /// message, with OrderHead possibly partly filled.
        /// </summary>
        internal GetOrderResponse GetOrder(GetOrderRequest req)
        {
            GetOrderResponse res = new GetOrderResponse()
            {
                State = 0,
                ErrorMessage = string.Empty,
                OrderHead = new OrderHead(),
                OrderRows = new OO4Service.OrderRow[] { }
            };
            try
            {
                using (new VismaController(true))
                {
                    using (var model = new BELNOLIO.Adk.Models.Order())
                    {
                        // Selects document-number order before AdkNavFind, which is then given the
                        // number as a string. A failed find throws, and the catch reports it.
                        model.AdkSortOrder = ADK_SORT_ORDER.DOCUMENT_NUMBER;

                        if (!model.AdkNavFind(req.OrderNr.ToString(), true, true))
                        {
                            throw new Exception("Det gick inte att hitta order " + req.OrderNr);
                        }

                        // Fills model.rows, which the row loop below iterates over.
                        model.LoadRows();

                        OrderHead orderHead = res.OrderHead;

                        orderHead.ordernr = model.Document_number;
                        orderHead.kundnr = model.Customer_number;
                        orderHead.adress = model.Mailing_address1;
                        orderHead.adress2 =
                            model.Mailing_address2;
                        orderHead.postnr = model.Zipcode;
                        orderHead.ort = model.City;

                        orderHead.land = model.Country;
                        orderHead.landkod = model.Code_of_country;

                        orderHead.levnamn = model.Delivery_name;
                        orderHead.levadress =
                            model.Delivery_mailing_address1;
                        orderHead.levadress2 =
                            model.Delivery_mailing_address2;
                        orderHead.levpostnr = model.Delivery_zipcode;
                        orderHead.levort = model.Delivery_city;
                        orderHead.levland = model.Delivery_country;
                        orderHead.levlandkod = model.Delivery_code_of_country;
                        orderHead.resultatenhet = model.Profit_centre;
                        orderHead.projekt = model.Project_code;

                        orderHead.levsatt = model.Code_of_way_of_delivery;
                        orderHead.leveransvillkor =
                            model.Code_of_terms_of_delivery;
                        orderHead.leveranssatt =
                            model.Code_of_way_of_delivery;

                        orderHead.betalvillkor =
                            model.Code_of_terms_of_payment;

                        orderHead.valuta = model.Currency_code;

                        orderHead.saljare_kod = model.Seller_code;

                        // Looks up the seller code to get a display name. If it is not found,
                        // saljare is left unset while saljare_kod still holds the code.
                        using (BELNOLIO.Adk.Models.Seller sell = new Seller())
                        {
                            if (sell.AdkNavFind(model.Seller_code, true, true))
                            {
                                orderHead.saljare = sell.Name;
                            }
                        }

                        orderHead.varref = model.Our_reference_name;
                        orderHead.erref = model.Customer_reference_name;
                        orderHead.ertordernr =
                            model.Customer_order_number;
                        orderHead.levdatum = model.Document_date2;
                        orderHead.resultatenhet = model.Profit_centre;
                        orderHead.ej_klar = model.Document_not_done;
                        orderHead.levererad = model.Order_delivered;
                        orderHead.makulerad = model.Document_cancelled;
                        orderHead.ordererkannande = model.Document_printed;
                        orderHead.plocklista = model.Order_pick_printed;
                        orderHead.foljesedel =
                            model.Order_delivery_note_printed;
                        orderHead.offertnr = Convert.ToInt32(model.Document_connection_number1);
                        orderHead.fakturanr = Convert.ToInt32(model.Document_connection_number2);
                        orderHead.restordernr = Convert.ToInt32(model.Document_connection_number3);
                        orderHead.ursrprorder = Convert.ToInt32(model.Document_connection_number4);

                        // An order counts as invoiced when connection number 2 is non-zero. If
                        // reading that value throws, fakturerad falls back to false.
                        try
                        {
                            orderHead.fakturerad =
                                (model.Document_connection_number2) != 0;
                        }
                        catch
                        {
                            orderHead.fakturerad = false;
                        }

                        // Reading this field may throw. The exception is swallowed, so
                        // erelektronisk_referenskod stays at its default and the rest of the
                        // mapping continues.
                        try
                        {
                            orderHead.erelektronisk_referenskod =
                                model.Electronic_reference;
                        }
                        catch
                        { }

                        orderHead.speditor = model.Dispatcher;
                        orderHead.anteckning = model.Local_remark;

                        try
                        {
                            orderHead.extradokument =
                                model.Extra_document_printed;
                        }
                        catch
                        { }

                        List<OO4Service.OrderRow> orderrows = new List<OO4Service.OrderRow>();

                        for (int i = 0; i < model.rows.Count(); i++)
                        {
                            var row = model.rows[i];

                            OO4Service.OrderRow rowIO = new OO4Service.OrderRow();

                            // Rows not of type "T" are article rows and carry quantity, delivery,
                            // price and discount. Text rows get only text, row number and date,
                            // and are marked with textrad.
                            if (row.Type_of_row != "T")
                            {
                                rowIO.artnr =
                                    row.Article_number;
                                rowIO.text = row.Text;
                                rowIO.antal = row.Quantity2;
                                rowIO.levantal =
                                    row.QuantityDelivered;
                                rowIO.levdag = row.Date2;
                                rowIO.befintligtradnr = row.Rownumber;
                                rowIO.pris =
                                    row.Price_each_current_currency;
                                rowIO.rabatt = row.Discount;

                                // This reverses the write side: the amount-discount flag means a
                                // currency discount, otherwise the discount is a percentage.
                                if (row.Amount_discount_flag)
                                {
                                    rowIO.rabatttyp = RabattTyp.Valuta;
                                }
                                else
                                {
                                    rowIO.rabatttyp =
                                        RabattTyp.Procent;
                                }

                                rowIO.restnotera_ej =
                                    row.Note_of_outstanding_orders;
                            }
                            else
                            {
                                rowIO.textrad = true;
                                rowIO.text = row.Text;
                                rowIO.befintligtradnr = row.Rownumber;
                                rowIO.levdag = row.Date2;
                            }

                            // Labour cost is copied for both row kinds.
                            rowIO.arbetskostnad = row.Labour_cost;

                            orderrows.Add(rowIO);
                        }

                        res.OrderRows = orderrows.ToArray();


                        // Tax reduction details are returned only when ORDER_ALLOW_TAX_REDUCTION
                        // is Always and BuildServiceActive holds. The person list is returned
                        // empty, since SetTaxReductionPersons stores it elsewhere.
                        if (Settings.PdaSettings.ORDER_ALLOW_TAX_REDUCTION == OOPDASettings.AllowTaxReductionModes.Always)
                        {
                            if (AdkUtils.BuildServiceActive)
                            {
                                if (!model.Tax_reduction_included)
                                {
                                    orderHead.skatterabatt = false;
                                }
                                else
                                {
                                    orderHead.skatterabatt = true;
                                }

                                orderHead.sktrbtpersoner = new OO4Service.TaxReduction()
                                {
                                    BostadsrattsOrgNo = model.Tax_reduction_housing_cooperative_identity_number,
                                    FastighetsBeteckning = model.Tax_reduction_description_of_property,
                                    IsROT = model.Tax_reduction_building_work,
                                };

                                orderHead.sktrbtpersoner.Items = new TaxReductionItem[] { };
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                logger.Error("Failed to get order ", x);
                res.ErrorMessage = x.Message;
                res.State = -1;
            }
            return res;
        }

        /// <summary>
        /// Rewrites an existing order from the request. Steps in order: clear its status flags,
        /// write the head, delete rows missing from the request, update and append rows, save. It
        /// then fixes delivery dates and reapplies flags and the signature. Response.Nr starts as
        /// the requested document number, so it is set even when the update fails.
        /// </summary>
        internal CreateOrderResponse UpdateOrder(CreateOrderRequest req)
        {
            var response = new CreateOrderResponse
            {
                ErrorMessage = String.Empty,
                Nr = req.DocumentNumber,
                State = 0
            };

            // GetTaxReductionMode returns a boxed false. That is not null, so the per-row tax
            // reduction hook below runs for every article row.
            object taxredmode = GetTaxReductionMode();

            using (new VismaController(true))
            {
                // These lookups, ValidateCustomer and the customer email update all run outside
                // the inner try. Missing articles, an unknown customer or a blocked customer throw
                // to the caller instead of returning State -1.
                var ourrefs = GetOurReferences();
                var sellers = GetAllSellers();
                var articlesOnOrder = GetArticlesOnOrder(req);
                var unitdecimals = GetUnits();
                var customerdata = GetCustomer(req);

                ValidateCustomer(customerdata);

                // Stores a non-blank request email on the customer. Its own failures are logged
                // and swallowed.
                UpdateCustomerWithOrderData(req);

                using (var model = new BELNOLIO.Adk.Models.Order())
                {
                    try
                    {
                        #region getDocumentData
                        Boolean document_printed;
                        Boolean document_delivered;
                        Boolean document_not_done;
                        Boolean document_cancelled;

                        Int64 documentNo;

                        // Every later step assumes the model points at this order. A missing
                        // document throws, and the catch below turns it into State -1.
                        if (!model.AdkNavFind(req.DocumentNumber.ToString(), true, true))
                        {
                            throw new Exception("Misslyckades att hitta order som skulle uppdateras: " + req.DocumentNumber);
                        }

                        document_printed = model.Document_printed;
                        document_delivered = model.Order_delivered;
                        document_not_done = model.Document_not_done;
                        document_cancelled = model.Document_cancelled;
                        documentNo = model.Document_number;

                        // Each status flag found set on the saved order is cleared through the
                        // static setters before the head is changed. The flags are set again from
                        // the request near the end of the method.
                        if (document_delivered)
                        {
                            BELNOLIO.Adk.Models.Order.SetDelivered(documentNo, false);
                        }

                        if (document_cancelled)
                        {
                            BELNOLIO.Adk.Models.Order.SetCancelled(documentNo, false);
                        }

                        if (document_printed)
                        {
                            BELNOLIO.Adk.Models.Order.SetPrinted(documentNo, false);
                        }

                        if (document_not_done)
                        {
                            BELNOLIO.Adk.Models.Order.SetNotDone(documentNo, false);
                        }

                        // Reload order after file operations on old saved order
                        if (!model.AdkNavFind(model.Document_number.ToString(), true, true))
                        {
                            throw new Exception("Misslyckades att hitta order som skulle uppdateras: " + req.DocumentNumber);
                        }
                        #endregion

                        #region updateOrderHead

                        #region Header general model information
                        // The head setters run in the same order as in CreateOrder. The only
                        // difference is EditTaxReductionProperties in place of
                        // AddTaxReductionProperties.
                        model.DeliveryDate = req.DeliveryDate;

                        SetInvoiceAddress(req, model);
                        SetDeliveryAddress(req, model);

                        SetCustomerReferences(req, model);
                        SetOurReferences(req, ourrefs, model, sellers);

                        SetProject(req, model);
                        SetProfitCentre(req, model);
                        SetTermsAndDispatchers(req, model);

                        EditTaxReductionProperties(model, req);

                        SetOther(req, model);

                        #endregion

                        // Saves the head before any row changes. A failure is rethrown with the
                        // message "Misslyckades att skriva orderhuvud" and the original as the
                        // inner exception.
                        try
                        {
                            model.UpdateRecord();
                        }
                        catch (Exception e)
                        {
                            throw new Exception("Misslyckades att skriva orderhuvud", e);
                        }

                        // Deletes saved rows whose number no request row names, and renumbers the
                        // request's RowNo values to match. Every later use of RowNo refers to the
                        // row positions after deletion.
                        RemoveDeletedLines(req, model);
                        #endregion

                        #region updateOrderContent
                        // Reload order after file operations on order head. Adk needs this
                        if (!model.AdkNavFind(
                             req.DocumentNumber.ToString(),
                             true,
                             true))
                        {
                            throw new Exception("Misslyckades att hitta order som skulle uppdateras: " + req.DocumentNumber);
                        }
                        model.LoadRows();

                        // Snapshot of the rows after deletion, keyed by 1-based row number and
                        // holding article, unit and unit price. It supplies rounding decimals and
                        // the price to keep when the request gives none. ToDictionary throws if
                        // two rows share a number.
                        Dictionary<Int32, OrderLineBefore<Int32, String, string, Double>> orderLinesBefore =
                            model
                            .rows
                            .Select(w => new OrderLineBefore<Int32, String, string, double>(w.Rownumber, w.Article_number, w.Unit, w.Price_each_current_currency))
                            .ToDictionary(q => q.RowNo);

                        // The model is reset and the order found again before new rows are added,
                        // so the row work starts from a freshly loaded record.
                        model.Reset();

                        if (!model.AdkNavFind(req.DocumentNumber.ToString(), true, true))
                        {
                            throw new Exception("Misslyckades att hitta order som skulle uppdateras: " + req.DocumentNumber);
                        }

                        // rows exists
                        // add more rows if we have too
                        int currentno = model.Nrows;

                        // Rows with a null or 0 RowNo are new. Each new row with ExtraTexts needs
                        // one more text row. Trace: two new rows, one of them with ExtraTexts,
                        // gives 2 + 1 = 3 rows added.
                        int newRows = req.Rows.Where(w => w.RowNo.GetValueOrDefault(0) == 0).Count();
                        int newRowsExtraTexts =
                            req.Rows.Where(
                                x => !String.IsNullOrEmpty(x.ExtraTexts)
                                && x.RowNo.GetValueOrDefault(0) == 0).Count();

                        newRows += newRowsExtraTexts; //  (text or article)
                        model.AddRows(newRows);

                        // Reload order after file operations on order head. Adk needs this
                        model.LoadRows();

                        // update deliveryDate:
                        DateTime? workingDeliveryDate = GetWorstDeliveryDate(req);

                        // Go trough all rows...
                        int openrow = 0;

                        foreach (CreateOrderRequestRows row in req.Rows)
                        {
                            // An existing row is addressed by its 1-based RowNo, so RowNo 3 edits
                            // index 2. A new row takes the next appended index.
                            if (row.RowNo.GetValueOrDefault(0) != 0)
                            {
                                openrow = row.RowNo.Value - 1;
                            }
                            else
                            {
                                openrow = currentno;
                                currentno++;
                            }

                            // A row without an article number is treated as text. Only new rows
                            // are switched to type "T", and an existing row keeps its type while
                            // its text and amount change.
                            if (String.IsNullOrWhiteSpace(row.ArticleNr))
                            {
                                // Change orderrad to txttyp
                                if (row.RowNo.GetValueOrDefault(0) == 0)
                                {
                                    model.rows[openrow].Type_of_row = "T";
                                }

                                model.rows[openrow].Text = row.Text;
                                if (row.Price != null)
                                {
                                    if (row.Price.Price != null)
                                    {
                                        // The text row amount is rounded to 2 decimals. Math.Round
                                        // uses round-half-to-even by default, so 1.005 as a double
                                        // and exact halves like 0.125 round toward the even digit.
                                        model.rows[openrow].Amount_current_currency =
                                            Math.Round(
                                                Convert.ToDouble(row.Price.Price.Value),
                                                2);
                                    }
                                }
                            }
                            else
                            {
                                // set rounding 
                                int decimals = 2;
                                bool decimalsFromOrderLine = false;

                                if (orderLinesBefore != null)
                                {
                                    if (row.RowNo != null)
                                    {
                                        if (orderLinesBefore.ContainsKey(row.RowNo.Value))
                                        {
                                            decimalsFromOrderLine = true;

                                            UnitLookupModel d;

                                            // The saved row's unit is upper-cased before the
                                            // lookup. Trace: unit "st" looks up "ST". If ST has 0
                                            // decimals, a quantity of 2.5 rounds to 2 and 3.5 to
                                            // 4.
                                            if (unitdecimals.TryGetValue((orderLinesBefore[row.RowNo.Value].Unit ?? string.Empty).ToUpper(),
                                                out d))
                                            {
                                                decimals = Convert.ToInt32(d.Decimals);
                                            }
                                        }
                                    }
                                }

                                // Used only when the row's decimals did not come from a saved row.
                                // It takes the first article matching the number and looks up that
                                // article's unit exactly as stored.
                                if (!decimalsFromOrderLine && articlesOnOrder != null)
                                {
                                    var item =
                                        articlesOnOrder
                                        .Where(w => w.ArticleNo == row.ArticleNr)
                                        .FirstOrDefault();

                                    UnitLookupModel d;

                                    if (
                                         item != null
                                         && unitdecimals != null
                                         && unitdecimals.TryGetValue(
                                             item.Unit,
                                           out d
                                           ))
                                    {
                                        decimals =
                                            Convert.ToInt32(
                                             d.Decimals);
                                    }
                                }

                                // The article number is written only for new rows, so an existing
                                // row keeps its original article even if the request names
                                // another.
                                if (row.RowNo.GetValueOrDefault(0) == 0)
                                {
                                    model.rows[openrow].Article_number = row.ArticleNr;
                                }

                                if (!String.IsNullOrWhiteSpace(row.Text))
                                {
                                    // Text is cut to 60 characters before being stored. A blank
                                    // request text leaves the existing text unchanged.
                                    model.rows[openrow].Text =
                                        StringTruncateHelper.Truncate(row.Text, 60);
                                }

                                model.rows[openrow].QuantityOrdered =
                                    Math.Round(
                                        Convert.ToDouble(row.QtyOrdered),
                                        decimals
                                        );

                                if (row.QtyDelivered != null)
                                {
                                    model.rows[openrow].QuantityDelivered =
                                        Math.Round(
                                            Convert.ToDouble(row.QtyDelivered.Value),
                                            decimals
                                            );
                                }
                                else if (Settings.OldConfig.FORCE_DELIVERED_QTY ==
                                         OOMassSrvIni.ForceDeliveredQtyModes.Always)
                                {
                                    model.rows[openrow].QuantityDelivered =
                                        Math.Round(
                                            Convert.ToDouble(row.QtyOrdered.Value),
                                            decimals
                                            );
                                }
                                // Backorder
                                if (Settings.OldConfig.IGNORE_BACKORDER != "1")
                                {
                                    if (row.NoBackOrder != null)
                                    {
                                        model.rows[openrow].Note_of_outstanding_orders = row.NoBackOrder.Value;
                                    }
                                }

                                // Price is resolved in three steps. First an explicit price,
                                // rounded to 2 decimals. Then, for a negative quantity, a
                                // looked-up price. Then the saved price of an existing row. A new
                                // row with none of these gets no unit price here.
                                bool rowpriceundertaken = false;

                                if (row.Price != null)
                                {
                                    if (row.Price.Price != null)
                                    {
                                        model.rows[openrow].Price_each_current_currency =
                                            Math.Round(
                                                Convert.ToDouble(row.Price.Price.Value),
                                                2);

                                        rowpriceundertaken = true;
                                    }
                                    else if (row.QtyOrdered < 0)
                                    {
                                        if (row.QtyOrdered < 0)
                                        {
                                            double price =
                                            BELNOLIO.Adk.AdkUtils.GetPrice(row.ArticleNr, model.Customer_number,
                                                Convert.ToDouble(row.QtyOrdered ?? 0));

                                            model.rows[openrow].Price_each_current_currency =
                                                Math.Round(
                                                price,
                                                2);
                                            rowpriceundertaken = true;
                                        }
                                    }

                                    // A currency discount is rounded to 2 decimals and wins over a
                                    // percentage. A percentage is stored unrounded. The flag tells
                                    // readers which kind Discount holds.
                                    if (row.Price.DiscountCurrency != null)
                                    {
                                        model.rows[openrow].Amount_discount_flag = true;
                                        model.rows[openrow].Discount =
                                        Math.Round(
                                            Convert.ToDouble(row.Price.DiscountCurrency.Value),
                                            2);
                                    }
                                    else if (row.Price.DiscountPercent != null)
                                    {
                                        model.rows[openrow].Amount_discount_flag = false;
                                        model.rows[openrow].Discount = Convert.ToDouble(row.Price.DiscountPercent.Value);
                                    }
                                }
                                if (!rowpriceundertaken)
                                {
                                    if (row.RowNo != null)
                                    {
                                        if (row.RowNo.Value != 0)
                                        {
                                            if (orderLinesBefore != null)
                                            {
                                                if (orderLinesBefore.ContainsKey(row.RowNo.Value))
                                                {
                                                    // Restores the price captured before the model was
                                                    // reset, so an existing row edited without a price
                                                    // keeps its old unit price.
                                                    model.rows[openrow].Price_each_current_currency = orderLinesBefore[row.RowNo.Value].Price;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (row.DeliveryDate != null)
                                {
                                    // A row-level delivery date is written here. For existing rows
                                    // it is written again after the save, further below.
                                    model.rows[openrow].Date2 = row.DeliveryDate.Value;
                                }

                                if (taxredmode != null)
                                {
                                    // Writes one debug entry per process and changes nothing on
                                    // the row.
                                    SetTaxReductionOnRow();
                                }

                                // Only new rows get their ExtraTexts as a following text row, at
                                // the next appended index. Trace: with 3 saved rows, new row X
                                // with extra text and new row Y land at indices 3, 4 (text) and 5.
                                if (row.RowNo.GetValueOrDefault(0) == 0 && !String.IsNullOrWhiteSpace(row.ExtraTexts)
                                    )
                                {
                                    openrow = currentno;
                                    currentno++;
                                    model.rows[openrow].Type_of_row = "T";
                                    model.rows[openrow].Text = row.ExtraTexts;
                                }

                            } // end of main else not emptyrow
                        } // end of loop rows

                        try
                        {
                            // Saves every row change in one write. A failure is logged and
                            // rethrown as "Misslyckades att spara existerande order".
                            model.UpdateRecord();
                        }
                        catch (Exception d)
                        {
                            logger.Error("Failed to store new order", d);
                            throw new Exception("Misslyckades att spara existerande order ", d);
                        }
                        #endregion

                        // Replaces the tax reduction person list for this document. It throws on
                        // failure, which turns into State -1 even though the rows are already
                        // saved.
                        SetTaxReductionPersons(model.Document_number, req);

                        // Spara id för order
                        response.Nr = model.Document_number;

                        // Update deliveryDate if needed
                        if (req.DeliveryWay == "K" && workingDeliveryDate != null && workingDeliveryDate.Value > req.DeliveryDate)
                        {
                            if (workingDeliveryDate != null)
                            {
                                // documentreload
                                if (!model.AdkNavFind(response.Nr.ToString(), true, true))
                                {
                                    throw new Exception("Misslyckades hitta nyskapad order");
                                }

                                model.Document_date2 = workingDeliveryDate.Value;
                            }
                            else
                            {
                                model.Document_date2 = req.DeliveryDate;
                            }
                            model.UpdateRecord();
                        }

                        // Reloads the order and writes each existing row's delivery date again,
                        // indexed by the renumbered RowNo minus one. New rows are skipped because
                        // their RowNo is 0 or null. A failed save here is only logged.
                        if (model.AdkNavFind(model.Document_number.ToString(), true, true))
                        {
                            model.LoadRows();

                            foreach (CreateOrderRequestRows line in req.Rows.Where(w => w.RowNo.GetValueOrDefault(0) != 0))
                            {
                                if (line.DeliveryDate != null)
                                {
                                    var orderRow = model.rows[line.RowNo.GetValueOrDefault(0) - 1];
                                    orderRow.Date2 = line.DeliveryDate.GetValueOrDefault(orderRow.Date2);
                                }
                            }

                            try
                            {
                                model.UpdateRecord();
                            }
                            catch (Exception x)
                            {
                                logger.Error("Failed to write the delivery dates for the lines again", x);
                            }
                        }

                        // The signature is saved to a file whose name comes from the order number.
                        // "as Stream" yields null for anything that is not a Stream.
                        if (req.Signature != null)
                        {
                            CommonsLib.Helpers.SignatureHelper.StoreSignature(
                            CommonsLib.Helpers.SignatureHelper.GetFilename(response.Nr.ToString()),
                            req.Signature as Stream);
                        }

                        #region SetCustomefaults
                        if (!string.IsNullOrWhiteSpace(Settings.OldConfig.RatingMinst) &&
                            "0" != Settings.OldConfig.RatingMinst)
                        {
                            if (customerdata.Rating < Convert.ToDouble(Settings.OldConfig.RatingMinst))
                            {
                                logger.Info("Sätter ej klar eftersom rating är för dålig på order");
                                BELNOLIO.Adk.Models.Order.SetNotDone(response.Nr, true);
                            }
                        }

                        // These three documents take the request value whether it is true or
                        // false. CreateOrder, by contrast, only ever sets them true.
                        BELNOLIO.Adk.Models.Order.SetDeliveryNote(response.Nr, req.DeliveryNote);
                        BELNOLIO.Adk.Models.Order.SetPicklist(response.Nr, req.Picklist);
                        BELNOLIO.Adk.Models.Order.SetExtraDocument(response.Nr, req.ExtraDocument);

                        // Delivered beats Cancelled, which beats Not_Done, so only one of them is
                        // set. The printed flag follows OrderAck in every branch. A not-done mark
                        // set by the rating check above remains even when Delivered is chosen.
                        if (req.Delivered)
                        {
                            BELNOLIO.Adk.Models.Order.SetPrinted(response.Nr, req.OrderAck);
                            BELNOLIO.Adk.Models.Order.SetDelivered(response.Nr, req.Delivered);
                        }
                        else if (req.Cancelled)
                        {
                            BELNOLIO.Adk.Models.Order.SetPrinted(response.Nr, req.OrderAck);
                            BELNOLIO.Adk.Models.Order.SetCancelled(response.Nr, true);
                        }
                        else if (req.Not_Done)
                        {
                            BELNOLIO.Adk.Models.Order.SetNotDone(response.Nr, true);
                            BELNOLIO.Adk.Models.Order.SetPrinted(response.Nr, req.OrderAck);
                        }
                        else
                        {
                            BELNOLIO.Adk.Models.Order.SetPrinted(response.Nr, req.OrderAck);
                        }
                        #endregion

                        // Starts the configured external program if enabled. All of its errors are
                        // logged inside and never reach this method.
                        RunAfterSave(response.Nr, req);

                    }
                    catch (Exception x)
                    {
                        logger.Error("Failed to update order", x);
                        response.ErrorMessage = x.Message;
                        response.State = -1;
                    }
                    return response;
                }
            }
        }

        /// <summary>
        /// Deletes saved rows whose 1-based number no request row carries, and shifts the request's
        /// RowNo values down to match. Deletion runs from the highest number down, so the numbers
        /// still to be deleted stay valid. Trace: four saved rows and request RowNos 1 and 3 delete
        /// row 4, then row 2, and RowNo 3 becomes 2.
        /// </summary>
        private static void RemoveDeletedLines(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            // Remove "deleted" rows
            List<int> RemoveList = new List<int>();

            // Request RowNos other than 0. Nulls pass the filter but never equal a row number, so
            // they keep nothing.
            List<Int32?> xs =
                req.Rows.Where(w => w.RowNo != 0)
                .Select(w => w.RowNo)
                .OrderBy(w => w)
                .Select(w => w)
                .ToList();

            for (int i = 0; i < model.Nrows; i++)
            {
                int wantedRowNum = i + 1;

                // Any saved row not named in the request is marked for deletion. This includes
                // every saved row when all request rows are new.
                if (!xs.Contains(wantedRowNum))
                {
                    RemoveList.Add(wantedRowNum);
                }
            }

            if (RemoveList.Count() > 0)
            {
                logger.DebugFormat("Tar bort {0} rader", RemoveList.Count());
            }

            foreach (var lineno in RemoveList.OrderByDescending(w => w))
            {
                model.DeleteOrderLine(lineno);

                // Update RowNo
                req.Rows.Where(w => w.RowNo > lineno).ToList().ForEach(w => w.RowNo = w.RowNo - 1);
            }



        }

        /// <summary>
        /// Creates a new order for the request's customer. It fills the head through the shared
        /// setters, sizes the row list, writes article and text rows, and saves with AddRecord. It
        /// then sets delivery date, signature and status flags on the saved number. Failures inside
        /// the model block return State -1, while lookup and validation errors thrown before it
        /// reach the caller.
        /// </summary>
        internal CreateOrderResponse CreateOrder(CreateOrderRequest req)
        {
            var response = new CreateOrderResponse
            {
                ErrorMessage = String.Empty,
                Nr = -1,
                State = 0
            };

            // Decimal places for prices, amounts and currency discounts. Quantities use the unit's
            // own decimals instead.
            int roundingdefault = 2;

            // setup of metadata
            object taxredmode = GetTaxReductionMode();

            using (new VismaController(true))
            {
                var ourrefs = GetOurReferences();
                var sellers = GetAllSellers();
                var articlesOnOrder = GetArticlesOnOrder(req);
                var unitdecimals = GetUnits();
                var customerdata = GetCustomer(req);

                ValidateCustomer(customerdata);

                UpdateCustomerWithOrderData(req);

                using (var model = new BELNOLIO.Adk.Models.Order())
                {
                    try
                    {
                        model.Customer_number = req.CustomerNr;

                        #region Header general model information
                        model.DeliveryDate = req.DeliveryDate;

                        SetInvoiceAddress(req, model);
                        SetDeliveryAddress(req, model);

                        SetCustomerReferences(req, model);
                        SetOurReferences(req, ourrefs, model, sellers);

                        SetProject(req, model);
                        SetProfitCentre(req, model);
                        SetTermsAndDispatchers(req, model);

                        // Marks the head for tax reduction from the request. It returns early when
                        // the setting is 0, the request has no tax reduction, or Ignore is set.
                        AddTaxReductionProperties(req, model);

                        SetOther(req, model);
                        #endregion

                        #region Prepare the orderrowcount
                        // One Adk row per request row, plus one per row with ExtraTexts. Trace:
                        // rows A (with ExtraTexts), B and a text row give 3 + 1 = 4 rows.
                        int orderrowsToAdd = req.Rows.Count();
                        int extrarowcount = req.Rows.Where(x =>
                                                          !String.IsNullOrEmpty(x.ExtraTexts)
                                         ).Count();

                        orderrowsToAdd += extrarowcount; //  (text or article)
                        model.AddRows(orderrowsToAdd);

                        // rows exists
                        model.LoadRows();
                        #endregion

                        int openrow = 0;

                        // Update deliveryDate:
                        DateTime? workingDeliveryDate = GetWorstDeliveryDate(req);

                        foreach (CreateOrderRequestRows row in req.Rows)
                        {
                            #region Handle row
                            // Remembers the article row's index. openrow may move on to the extra
                            // text row, and text, price, discount, date and backorder must still
                            // go on the article row.
                            int currentrow = openrow;

                            // A row without an article number becomes a text row holding its text
                            // and an optional amount rounded to 2 decimals, then the index moves
                            // on by one.
                            if (String.IsNullOrWhiteSpace(row.ArticleNr))
                            {
                                model.rows[openrow].Type_of_row =
                                    "T";
                                model.rows[openrow].Text = row.Text;

                                if (row.Price != null)
                                {
                                    if (row.Price.Price != null)
                                    {
                                        model.rows[openrow].Amount_current_currency = Math.Round(
                                            Convert.ToDouble(row.Price.Price.Value),
                                            roundingdefault);
                                    }
                                }
                                openrow++;
                            }
                            else
                            {
                                model.rows[openrow].Article_number = row.ArticleNr;

                                // set rounding
                                int decimals = 2;

                                // The decimals come from the article's unit, upper-cased for the
                                // cache lookup. An unknown article or unit keeps 2. Trace: a unit
                                // with 0 decimals rounds an ordered quantity of 2.5 to 2.
                                if (articlesOnOrder != null)
                                {
                                    var item =
                                        articlesOnOrder
                                        .Where(w => w.ArticleNo == row.ArticleNr)
                                        .FirstOrDefault();

                                    UnitLookupModel u;

                                    if (item != null && unitdecimals != null)
                                    {
                                        if (unitdecimals.TryGetValue((item.Unit ?? string.Empty).ToUpper(), out u))
                                        {
                                            decimals =
                                            Convert.ToInt32(u.Decimals);
                                        }
                                    }
                                }

                                model.rows[openrow].QuantityOrdered =
                                        Math.Round(
                                            Convert.ToDouble(row.QtyOrdered),
                                            decimals);

                                if (row.QtyDelivered != null)
                                {
                                    model.rows[openrow].QuantityDelivered = Math.Round(
                                        Convert.ToDouble(row.QtyDelivered.Value),
                                        decimals);
                                }
                                else if (
                                    Settings.OldConfig.FORCE_DELIVERED_QTY == OOMassSrvIni.ForceDeliveredQtyModes.Always)
                                {
                                    model.rows[openrow].QuantityDelivered =
                                        Math.Round(
                                            Convert.ToDouble(row.QtyOrdered.Value),
                                            decimals);
                                }

                                // OrderGroups/ExtraText 
                                if (!String.IsNullOrEmpty(row.ExtraTexts)
                                )
                                {
                                    openrow++;
                                    model.rows[openrow].Type_of_row =
                                        "T";
                                    model.rows[openrow].Text =
                                        StringTruncateHelper.Truncate(row.ExtraTexts, 60);
                                }

                                // Artikelrad
                                if (!String.IsNullOrWhiteSpace(row.Text))
                                {
                                    model.rows[currentrow].Text =
                                        StringTruncateHelper.Truncate(row.Text, 60);
                                }


                                // An explicit price is rounded to 2 decimals. Without one, a
                                // negative quantity uses the price looked up for article, customer
                                // and quantity. A positive quantity with no price leaves the unit
                                // price unset.
                                if (row.Price != null)
                                {
                                    if (row.Price.Price != null)
                                    {
                                        model.rows[currentrow].Price_each_current_currency = Math.Round(
                                            Convert.ToDouble(row.Price.Price.Value),
                                            roundingdefault);
                                    }
                                    else if (row.QtyOrdered < 0)
                                    {
                                        if (row.QtyOrdered < 0)
                                        {
                                            double price =
                                            BELNOLIO.Adk.AdkUtils.GetPrice(row.ArticleNr, model.Customer_number,
                                                Convert.ToDouble(row.QtyOrdered ?? 0));

                                            model.rows[currentrow].Price_each_current_currency =
                                                Math.Round(
                                                Convert.ToDouble(price), roundingdefault);
                                        }
                                    }

                                    // A currency discount is rounded to 2 decimals and wins over a
                                    // percentage. The percentage is stored unrounded.
                                    if (row.Price.DiscountCurrency != null)
                                    {
                                        model.rows[currentrow].Amount_discount_flag = true;
                                        model.rows[currentrow].Discount = Math.Round(
                                            Convert.ToDouble(row.Price.DiscountCurrency.Value),
                                            roundingdefault);
                                    }
                                    else if (row.Price.DiscountPercent != null)
                                    {
                                        model.rows[currentrow].Amount_discount_flag = false;
                                        model.rows[currentrow].Discount =
                                            Convert.ToDouble(row.Price.DiscountPercent.Value);
                                    }
                                }

                                if (row.DeliveryDate != null)
                                {
                                    model.rows[currentrow].Date2 = row.DeliveryDate.Value;
                                }

                                //Backorder
                                if (Settings.OldConfig.IGNORE_BACKORDER != "1")
                                {
                                    if (row.NoBackOrder != null)
                                    {
                                        model.rows[currentrow].Note_of_outstanding_orders = row.NoBackOrder.Value;
                                    }
                                }

                                if (taxredmode != null)
                                {
                                    // GetTaxReductionMode returned a non-null boxed false, so this
                                    // runs for each article row. It only writes one debug entry
                                    // per process.
                                    SetTaxReductionOnRow();
                                }

                                openrow++; //  end of main else
                            } // end of rows
                            #endregion
                        }

                        try
                        {
                            // AddRecord saves the head and all rows and assigns Document_number. A
                            // failure is logged and rethrown with the inner message appended to
                            // the text.
                            model.AddRecord();
                        }
                        catch (Exception d)
                        {
                            logger.Error("Failed to store new order", d);
                            throw new Exception("Misslyckades att spara ny order " + d.Message, d);
                        }

                        #region Tax reduction additional information
                        // Needs the number assigned by AddRecord. A failure here throws after the
                        // order already exists, so the caller sees State -1 together with a saved
                        // order.
                        SetTaxReductionPersons(model.Document_number, req);
                        #endregion

                        // Info about the new document
                        logger.InfoFormat("Created order {0}", model.Document_number);

                        // Spara id för order
                        response.Nr = model.Document_number;

                        // Update deliveryDate if needed
                        if (req.DeliveryWay == "K" && workingDeliveryDate != null && workingDeliveryDate.Value > req.DeliveryDate)
                        {
                            if (workingDeliveryDate != null)
                            {
                                if (!model.AdkNavFind(response.Nr.ToString(), true, true))
                                {
                                    throw new Exception("Misslyckades hitta nyskapad order");
                                }

                                model.Document_date2 = workingDeliveryDate.Value;
                            }
                            else
                            {
                                model.Document_date2 = req.DeliveryDate;
                            }
                            try
                            {
                                model.UpdateRecord();
                            }
                            catch (Exception x)
                            {
                                logger.Error("Failed to set deliverydate ", x);
                                throw;
                            }
                        }

                        // Sparar signaturen som en bild
                        if (req.Signature != null)
                        {
                            SignatureHelper.StoreSignature(
                                SignatureHelper.GetFilename(response.Nr.ToString()),
                                req.Signature as Stream);
                        }

                        #region SetCustomefaults

                        // Same rating threshold as UpdateOrder. Here a failure to set not done is
                        // only logged.
                        if (!string.IsNullOrWhiteSpace(Settings.OldConfig.RatingMinst) &&
                            "0" != Settings.OldConfig.RatingMinst)
                        {
                            if (customerdata.Rating < Convert.ToDouble(Settings.OldConfig.RatingMinst))
                            {
                                logger.Info("Sätter ej klar eftersom rating är för dålig på order");
                                try
                                {
                                    BELNOLIO.Adk.Models.Order.SetNotDone(response.Nr, true);
                                }
                                catch (Exception x)
                                {
                                    logger.Error("Failed to set not done", x);
                                }
                            }
                        }

                        // On a new order only the true flags are written. False leaves the
                        // record's default.
                        if (req.DeliveryNote)
                        {
                            BELNOLIO.Adk.Models.Order.SetDeliveryNote(response.Nr, true);
                        }

                        if (req.Picklist)
                        {
                            BELNOLIO.Adk.Models.Order.SetPicklist(response.Nr, true);
                        }

                        if (req.OrderAck)
                        {
                            BELNOLIO.Adk.Models.Order.SetPrinted(response.Nr, true);
                        }

                        if (req.ExtraDocument)
                        {
                            BELNOLIO.Adk.Models.Order.SetExtraDocument(response.Nr, true);
                        }

                        // Delivered beats Cancelled, which beats Not_Done, so at most one of them
                        // is set here. A not-done mark set by the rating check can coexist with
                        // Delivered.
                        if (req.Delivered)
                        {
                            BELNOLIO.Adk.Models.Order.SetDelivered(response.Nr, true);
                        }
                        else if (req.Cancelled)
                        {
                            BELNOLIO.Adk.Models.Order.SetCancelled(response.Nr, true);
                        }
                        else if (req.Not_Done)
                        {
                            BELNOLIO.Adk.Models.Order.SetNotDone(response.Nr, true);
                        }
                        #endregion
                        RunAfterSave(response.Nr, req);
                    }
                    catch (Exception x)
                    {
                        logger.Error("Failed to create order ", x);
                        response.ErrorMessage = x.Message;
                        response.State = -1;
                    }
                    return response;
                }
            }
        }


        /// <summary>
        /// Stores the tax reduction persons for a saved document. It does nothing when the setting
        /// is 0, the request has no tax reduction, or its item list is null. Each item becomes a
        /// RutRotCache entry for the whole list written by RutRotHelper.Set. Errors are logged and
        /// rethrown.
        /// </summary>
        private void SetTaxReductionPersons(Int64 documentno, OO4Service.CreateOrderRequest req)
        {
            try
            {
                if (Settings.PdaSettings.ORDER_ALLOW_TAX_REDUCTION == 0)
                {
                    return;
                }

                if (req.TaxReduction == null)
                {
                    return;
                }

                if (req.TaxReduction.Items == null)
                {
                    return;
                }

                var documentno2 = documentno;

                // The Select is lazy and runs at ToArray below. Hyphens are stripped from
                // organisation numbers, so "12-34" is stored as "1234", and a null number becomes
                // empty.
                var taxreductionlist =
                    req.TaxReduction.Items
                    .Select(q => new BeltaVex.Helpers.RutRotCache()
                    {
                        DocumentNo = documentno2,
                        Name = q.Text,
                        OrgNo = (q.OrganisationNo ?? string.Empty).Replace("-", "")
                    });

                BeltaVex.Helpers.RutRotHelper rutrot = new BeltaVex.Helpers.RutRotHelper();

                rutrot.Set(documentno, taxreductionlist.ToArray());
            }
            catch (Exception x)
            {
                logger.Error("Failed to SetTaxReductionPersons", x);
                throw;
            }
        }


        /// <summary>
        /// Starts the configured program after a save when RUN_PROGRAM_ON_SAVE_ENABLED is Yes. Mode
        /// No does nothing. Any other mode throws, and the outer catch logs it. No exception ever
        /// reaches the save methods, so a failure here never changes their result.
        /// </summary>
        private void RunAfterSave(Int64 nr, OO4Service.CreateOrderRequest req)
        {
            try
            {
                switch (Settings.OldConfig.RUN_PROGRAM_ON_SAVE_ENABLED)
                {
                    case OOMassSrvIni.RunProgramOnSaveMode.No:
                        break;

                    case OOMassSrvIni.RunProgramOnSaveMode.Yes:
                        logger.Info("Starting application after save");

                        string app = Settings.OldConfig.RUN_PROGRAM_ON_SAVE_CMD ?? string.Empty;
                        string para = Settings.OldConfig.RUN_PROGRAM_ON_SAVE_PARAMS ?? string.Empty;

                        // Placeholders in the argument template are replaced by text. The order
                        // number is inserted as is. Customer number and email first pass through
                        // ToArgumentValue, so a customer number AB 12" is inserted as AB12.
                        para = para.Replace("$ordernr", nr.ToString());
                        para = para.Replace("$kundnr", ToArgumentValue(req.CustomerNr));
                        para = para.Replace("$epost", ToArgumentValue(req.EmailAddress));

                        // The process runs on a thread-pool task that waits for it to exit. The
                        // save method returns without waiting, and the task logs any launch or run
                        // failure itself.
                        System.Threading.Tasks.Task
                        .Factory
                        .StartNew(() =>
                            {
                                try
                                {
                                    using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                                    {
                                        p.StartInfo.Arguments = para;
                                        p.StartInfo.FileName = app;

                                        // With shell execute on, the shell resolves FileName, so
                                        // the command can be a document or script as well as an
                                        // executable.
                                        p.StartInfo.UseShellExecute = true;
                                        p.Start();

                                        logger.Info("Started to wait");
                                        p.WaitForExit();
                                        logger.Info("Waited");
                                    }
                                }
                                catch (Exception x)
                                {
                                    logger.Error("Failed to execute script", x);
                                }
                            });
                        break;

                    default:
                        throw new NotImplementedException("Run after save not implemented for " + Settings.OldConfig.RUN_PROGRAM_ON_SAVE_ENABLED);
                }
            }
            catch (Exception x)
            {
                logger.Error("Failed to execute application", x);
            }
        }

        /// <summary>
        /// Removes double quotes and all whitespace, and turns null into an empty string. A
        /// substituted value therefore cannot split into several arguments or change quoting in the
        /// argument line.
        /// </summary>
        private static string ToArgumentValue(string value)
        {
            return new string((value ?? string.Empty)
                .Where(c => c != '"' && !char.IsWhiteSpace(c))
                .ToArray());
        }

        /// <summary>
        /// A missing customer throws "Kunden hittades inte". A negative rating throws "Kunden är
        /// spärrad". A rating of 0 or more passes.
        /// </summary>
        private static void ValidateCustomer(CreateOrderCustomerModel customerdata)
        {
            if (customerdata == null)
            {
                throw new Exception("Kunden hittades inte");
            }

            if (customerdata.Rating < 0)
            {
                throw new Exception("Kunden är spärrad");
            }
        }

        /// <summary>
        /// Resolves every distinct, non-blank article number on the order through ArticleHelper. It
        /// throws when Rows is null or when fewer articles come back than were asked for. Trace:
        /// rows A, A, B and a blank ask for [A, B], and getting only A back throws "Artiklar saknas
        /// i Administration". Distinct compares case-sensitively.
        /// </summary>
        private static List<CreateOrderArticleCachekModel> GetArticlesOnOrder(CreateOrderRequest req)
        {
            if (req.Rows == null)
            {
                throw new Exception("Inga rader finns på order");
            }

            string[] articles =
                        req.Rows
                        .Select(w => w.ArticleNr)
                        .Distinct()
                        .Where(q => !String.IsNullOrWhiteSpace(q))
                        .ToArray();

            var articlesOnOrder = ArticleHelper<CreateOrderArticleCachekModel>.Get(articles);

            if (articles.Count() != articlesOnOrder.Count())
            {
                throw new Exception("Artiklar saknas i Administration");
            }
            return articlesOnOrder;
        }

        /// <summary>
        /// Returns the reference list, ordered by name, from a Seller model. SetOurReferences
        /// matches the request's own reference against this list.
        /// </summary>
        private static List<SellerLM> GetOurReferences()
        {
            var testdata = new Seller() { AdkSortOrder = ADK_SORT_ORDER.NAME };

            return testdata.GetAllRefs();
        }

        /// <summary>
        /// Returns the full seller list, ordered by name. SetOurReferences matches the request's
        /// seller code against it.
        /// </summary>
        private static List<SellerLM> GetAllSellers()
        {
            var testdata = new Seller() { AdkSortOrder = ADK_SORT_ORDER.NAME };

            return testdata.GetAllSellers();
        }

        /// <summary>
        /// Returns the shared unit map and rebuilds it through Unit.ToDictCode when it is missing
        /// or its age passes the check. On the first call UnitCacheAge is null, so the measured age
        /// is zero and only the null test triggers the build.
        /// </summary>
        private static Dictionary<String, UnitLookupModel> GetUnits()
        {
            DateTime ct = UnitCacheAge ?? DateTime.Now;
            TimeSpan tsCacheAge = DateTime.Now - ct;

            if (unitcache == null || tsCacheAge.Minutes > 30)
            {
                unitcache =
                        new Unit() { AdkSortOrder = (ADK_SORT_ORDER)41 }
                        .ToDictCode()
                        ;

                UnitCacheAge = DateTime.Now;
            }

            return unitcache;
        }

        /// <summary>
        /// Returns the first customer matching the request's number, or null. ValidateCustomer
        /// turns null into an exception.
        /// </summary>
        private static CreateOrderCustomerModel GetCustomer(CreateOrderRequest req)
        {
            return
                    CustomerHelper<CreateOrderCustomerModel>
                    .Get(new string[] { req.CustomerNr })
                    .FirstOrDefault();
        }

        /// <summary>
        /// Writes the request's email to the customer record only when it is non-blank. Every
        /// failure here, including a customer not being found, is logged and swallowed, so order
        /// saving continues.
        /// </summary>
        private static void UpdateCustomerWithOrderData(CreateOrderRequest req)
        {
            try
            {
                using (Customer cust = new Customer())
                {
                    if (!cust.AdkNavFind(req.CustomerNr, true, true))
                    {
                        throw new Exception("Kunden hittades inte:" + req.CustomerNr);
                    }
                    if (!string.IsNullOrWhiteSpace(req.EmailAddress))
                    {
                        cust.Email = req.EmailAddress;
                        cust.UpdateRecord();
                    }
                }
            }
            catch (Exception x)
            {
                logger.Error("Misslyckades att uppdatera kunden", x);
            }
        }

        /// <summary>
        /// With UseWorstDateAsDeliveryDate set to Yes, returns the latest row delivery date. It
        /// returns null when the setting is off or no row has a date, and then the callers leave
        /// the head date alone.
        /// </summary>
        private static DateTime? GetWorstDeliveryDate(CreateOrderRequest req)
        {
            DateTime? workingDeliveryDate = null;

            if (Settings.OldConfig.UseWorstDateAsDeliveryDate ==
                OOMassSrvIni.UseWorstDateAsDeliveryDateModes.Yes)
            {
                workingDeliveryDate = req.Rows
                    .Where(d => d.DeliveryDate != null)
                    .Select(w => w.DeliveryDate.GetValueOrDefault(req.DeliveryDate))
                    .OrderByDescending(p => p)
                    .FirstOrDefault();
            }

            return workingDeliveryDate;
        }

        /// <summary>
        /// A non-empty local remark replaces the stored one. An empty or null remark leaves it
        /// unchanged.
        /// </summary>
        private static void SetOther(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            if (!String.IsNullOrEmpty(req.LocalRemark))
            {
                model.Local_remark = req.LocalRemark;
            }
        }

        /// <summary>
        /// Address lines, zip code and city are always overwritten, with null turned into an empty
        /// string. Country code and country change only when given, otherwise the existing value is
        /// kept.
        /// </summary>
        private static void SetInvoiceAddress(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            model.Mailing_address1 = req.Address ?? string.Empty;
            model.Mailing_address2 = req.Address2 ?? string.Empty;
            model.Zipcode = req.ZipCode ?? string.Empty;
            model.City = req.City ?? string.Empty;

            if (!String.IsNullOrEmpty(req.CountryCode))
            {
                model.Code_of_country = req.CountryCode;
            }

            if (!String.IsNullOrEmpty(req.Country))
            {
                model.Country = req.Country;
            }
        }

        /// <summary>
        /// Same rule as the invoice address. Name, lines, zip code and city are always written,
        /// with null as empty. The delivery country fields change only when given.
        /// </summary>
        private static void SetDeliveryAddress(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            model.Delivery_name = req.DeliveryName ?? string.Empty;
            model.Delivery_mailing_address1 = req.DeliveryAddress ?? string.Empty;
            model.Delivery_mailing_address2 = req.DeliveryAddress2 ?? string.Empty;
            model.Delivery_zipcode = req.DeliveryZipCode ?? string.Empty;
            model.Delivery_city = req.DeliveryCity ?? string.Empty;

            if (!String.IsNullOrEmpty(req.DeliveryCountryCode))
            {
                model.Delivery_code_of_country = req.DeliveryCountryCode;
            }

            if (!String.IsNullOrEmpty(req.DeliveryCountry))
            {
                model.Delivery_country = req.DeliveryCountry;
            }
        }

        /// <summary>
        /// DeliveryWay and WayOfDelivery both set the same code, and WayOfDelivery is written last.
        /// Trace: "A" and "B" give "B". A blank WayOfDelivery leaves "A".
        /// </summary>
        private static void SetTermsAndDispatchers(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            if (!string.IsNullOrWhiteSpace(req.Dispatcher))
                model.Dispatcher = req.Dispatcher;

            if (!String.IsNullOrEmpty(req.DeliveryWay))
            {
                model.Code_of_way_of_delivery = req.DeliveryWay;
            }

            if (!string.IsNullOrWhiteSpace(req.PaymentTerms))
                model.Code_of_terms_of_payment = req.PaymentTerms;

            if (!string.IsNullOrWhiteSpace(req.WayOfDelivery))
                model.Code_of_way_of_delivery = req.WayOfDelivery;
        }

        private static void SetProfitCentre(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            if (!string.IsNullOrWhiteSpace(req.ProfitCentre))
                model.Profit_centre = req.ProfitCentre;
        }

        /// <summary>
        /// The request's project wins. If it is blank, the configured MassProjekt is used, and if
        /// both are blank the project code is left untouched.
        /// </summary>
        private static void SetProject(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            if (!string.IsNullOrWhiteSpace(req.Project))
                model.Project_code = req.Project;
            else if (!string.IsNullOrWhiteSpace(Settings.OldConfig.MassProjekt))
                model.Project_code = Settings.OldConfig.MassProjekt;
        }

        /// <summary>
        /// Each reference is written only when given. On an update, a missing value keeps what the
        /// order already had.
        /// </summary>
        private static void SetCustomerReferences(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            if (!String.IsNullOrEmpty(req.YourReferens))
            {
                model.Customer_reference_name = req.YourReferens;
            }

            if (!String.IsNullOrEmpty(req.YourOrderNr))
            {
                model.Customer_order_number = req.YourOrderNr;
            }

            if (!string.IsNullOrWhiteSpace(req.YourElectronicReference))
                model.Electronic_reference = req.YourElectronicReference;
        }

        /// <summary>
        /// Request codes are matched case-insensitively against the loaded lists and stored with
        /// the list's spelling. If no match is found, the text is stored as given. Trace: "abc"
        /// matching code "ABC" stores "ABC", while "xyz" with no match stores "xyz".
        /// </summary>
        private static void SetOurReferences(CreateOrderRequest req, List<SellerLM> ourrefs,
            BELNOLIO.Adk.Models.Order model, List<SellerLM> sellers)
        {
            if (!String.IsNullOrEmpty(req.OurReferens))
            {
                var orefrow =
                    ourrefs.FirstOrDefault(w => w.Code.ToUpper() == (req.OurReferens ?? string.Empty).ToUpper());

                if (orefrow != null)
                {
                    if (!string.IsNullOrWhiteSpace(orefrow.Code))
                    {
                        model.Our_reference_name = orefrow.Code;
                    }
                }
                else
                {
                    model.Our_reference_name = req.OurReferens;
                }
            }

            if (!String.IsNullOrEmpty(req.Seller))
            {
                var sellerrow =
                    sellers
                    .FirstOrDefault(
                        w => w.Code.ToUpper() == (req.Seller ?? string.Empty).ToUpper());

                if (sellerrow != null)
                {
                    if (!string.IsNullOrWhiteSpace(sellerrow.Code))
                    {
                        model.Seller_code = sellerrow.Code;
                    }
                }
                else
                {
                    model.Seller_code = req.Seller;
                }
            }
        }

        /// <summary>
        /// Copies a non-empty customer number onto the model. An empty one throws "Fel, kundnr är
        /// tomt".
        /// </summary>
        private static void ValidateCustomerNo(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            if (!String.IsNullOrEmpty(req.CustomerNr))
            {
                model.Customer_number = req.CustomerNr;
            }
            else
            {
                throw new Exception("Fel, kundnr är tomt");
            }
        }

        /// <summary>
        /// Static, so the debug entry in SetTaxReductionOnRow is written once per process, not once
        /// per row or per call.
        /// </summary>
        private static bool HasWarnedForTaxReduction = false;

        [Obsolete("Remove me")]
        private void SetTaxReductionOnRow()
        {
            // Only the first call logs. Every later call returns without doing anything.
            if (!HasWarnedForTaxReduction)
            {
                HasWarnedForTaxReduction = true;
                logger.Debug("Not implemented SetTaxReductionOnRow");
            }
        }

        /// <summary>
        /// Static log-once flag for the debug entry at the start of AddTaxReductionProperties.
        /// </summary>
        private static bool HasWarnedForSetTaxReductionMode = false;

        /// <summary>
        /// Applies the request's tax reduction choice to a new order head. ROT sets both included
        /// and building work, and writes the property designation and cooperative number only when
        /// they are non-blank. Non-ROT sets included and clears building work.
        /// </summary>
        private void AddTaxReductionProperties(CreateOrderRequest req, BELNOLIO.Adk.Models.Order model)
        {
            if (!HasWarnedForSetTaxReductionMode)
            {
                HasWarnedForSetTaxReductionMode = true;
                logger.Debug("Not implemented SetTaxReductionMode");
            }

            if (Settings.PdaSettings.ORDER_ALLOW_TAX_REDUCTION == 0)
            {
                return;
            }

            if (req.TaxReduction == null)
            {
                return;
            }

            if (req.TaxReduction.Ignore)
            {
                return;
            }

            if (req.TaxReduction.IsROT)
            {
                model.Tax_reduction_included = true;
                model.Tax_reduction_building_work = true;

                if (!string.IsNullOrWhiteSpace(req.TaxReduction.FastighetsBeteckning))
                {
                    model.Tax_reduction_description_of_property = req.TaxReduction.FastighetsBeteckning;
                }
                if (!string.IsNullOrWhiteSpace(req.TaxReduction.BostadsrattsOrgNo))
                {
                    model.Tax_reduction_housing_cooperative_identity_number =
                        req.TaxReduction.BostadsrattsOrgNo;
                }
            }
            else
            {
                model.Tax_reduction_included = true;
                model.Tax_reduction_building_work = false;
            }
        }


        /// <summary>
        /// Same rules as AddTaxReductionProperties, without the log-once entry, used on an existing
        /// order. A missing or ignored tax reduction leaves the order's current settings as they
        /// are.
        /// </summary>
        private void EditTaxReductionProperties(BELNOLIO.Adk.Models.Order model, CreateOrderRequest req)
        {
            if (Settings.PdaSettings.ORDER_ALLOW_TAX_REDUCTION == 0)
            {
                return;
            }

            if (req.TaxReduction == null)
            {
                return;
            }

            if (req.TaxReduction.Ignore)
            {
                return;
            }

            if (req.TaxReduction.IsROT)
            {
                model.Tax_reduction_included = true;
                model.Tax_reduction_building_work = true;

                if (!string.IsNullOrWhiteSpace(req.TaxReduction.FastighetsBeteckning))
                {
                    model.Tax_reduction_description_of_property = req.TaxReduction.FastighetsBeteckning;
                }
                if (!string.IsNullOrWhiteSpace(req.TaxReduction.BostadsrattsOrgNo))
                {
                    model.Tax_reduction_housing_cooperative_identity_number = req.TaxReduction.BostadsrattsOrgNo;
                }
            }
            else
            {
                model.Tax_reduction_included = true;
                model.Tax_reduction_building_work = false;
            }
        }

        [Obsolete("Remove me")]
        private void SetTaxReductionMode2(object o)
        {
        }

        [Obsolete("Remove me")]
        private object GetTaxReductionMode()
        {
            // A boxed false is not null, so the callers' null checks on this value always succeed.
            return false;
        }
    }
}
