/*
 * Searches the kund customer table over ODBC by one chosen field and returns each matching row as
 * a SearchCustomerResponseItem. SearchCustomer hands the request to SearchCustomerODBC, which
 * first looks up the calling user in AuthServiceImpl settings. It then builds an optional SQL
 * filter fragment with the salesman and username placeholders filled in, and picks a query text
 * for the requested SearchField. Next it binds positional parameters, fills a DataTable and maps
 * each row into an item. The mapped items may then be narrowed in memory to the user's salesman
 * code and cut to a configured maximum, with ErrorMessage set to "Delresultat" when that cap is
 * reached.
 */
using BELNOLIO.Adk;
using BELNOLIO.Helpers.ODBC;
using OO4Service;
using OrderOnlineLib.DataTypes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;
using System.Text;

namespace OrderOnlineLib.Controllers
{
    /// <summary>
    /// Holds no per-call state apart from the static logger; each search opens its own connection
    /// through AdkUtils.GetSQLHelper and disposes it before returning.
    /// </summary>
    public class SearchCustomerController
    {
        /// <summary>
        /// Logger named after the declaring class; in this class it writes only the one debug line
        /// after the rows are mapped.
        /// </summary>
        private static log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Entry point for a customer search; the result comes from SearchCustomerODBC. Exceptions
        /// raised there reach the caller, since nothing here catches them: an unsupported
        /// SearchField, a blank exact org number, or a database error.
        /// </summary>
        internal SearchCustomerResponse SearchCustomer(SearchCustomerRequest req)
        {
            SearchCustomerResponse response = new SearchCustomerResponse();
            response.State = -1;
            response.ErrorMessage = string.Empty;

            return SearchCustomerODBC(req);
        }

        /// <summary>
        /// The steps depend on each other in this order. The user lookup feeds both the SQL filter
        /// and the later in-memory salesman filter. The filter text must exist before the query
        /// string is assembled. The parameter list must then match the ? markers of whichever query
        /// was chosen.
        /// </summary>
        private SearchCustomerResponse SearchCustomerODBC(SearchCustomerRequest req)
        {
            // Stays empty unless the configured customer filter applies; an empty value adds
            // nothing to the where clause.
            string userFilter = string.Empty;
            string search = req.SearchValue;
            int userid = req.UserId;
            SearchCustomerResponse returnValue = new SearchCustomerResponse();
            string search1 = string.Empty;
            AuthServiceImpl.User user = null;
            // Find salesman 
            string salesman = "";
            // A userid of -1 means no user, so user stays null and salesman stays empty. An id not
            // found in Users also leaves user null. In both cases neither the SQL filter nor the
            // salesman filter removes anything.
            if (userid != -1)
            {
                user = AuthServiceImpl.Settings.Instance.Users.Where(w => w.Id == userid).FirstOrDefault();

                if (user != null)
                    salesman = user.SalesMan;
            }
            else
                salesman = string.Empty;

            // The SQL filter is used only when the request does not set IgnoreFilter,
            // FILTER_CUSTOMERS is Yes and the user was found. The global KundFilterSQL is the
            // default, and the user's own CustomerFilter replaces it when it is not blank.
            if (!req.IgnoreFilter && OrderOnlineLib.Settings.OldConfig.FILTER_CUSTOMERS == OOMassSrvIni.FilterCustomer.Yes && user != null)
            {
                userFilter = OrderOnlineLib.Settings.OldConfig.KundFilterSQL ?? string.Empty;
                try
                {
                    if (user != null && !string.IsNullOrWhiteSpace(user.CustomerFilter))
                        userFilter = user.CustomerFilter;
                }
                catch { }
            }

            // A non-blank userFilter can only have come from the block above, which requires a
            // found user, so the user.Username access below never meets a null user.
            if (!string.IsNullOrWhiteSpace(userFilter))
            {
                // Single quotes are doubled so the value can stand inside a quoted SQL literal
                // written in the filter text. "$salesman" is replaced before "$sales" because the
                // shorter token is a prefix of the longer one. In the other order, a salesman code
                // S01 would turn "$salesman" into "S01man". The same holds for "$username" before
                // "$user" below.
                string salesmanSql = (salesman ?? string.Empty).Replace("'", "''");
                userFilter = userFilter.Replace("$saljare", salesmanSql);
                userFilter = userFilter.Replace("$salesman", salesmanSql);
                userFilter = userFilter.Replace("$sales", salesmanSql);
                userFilter = userFilter.Replace("$saeljare", salesmanSql);

                string usernameSql = (user.Username ?? string.Empty).Replace("'", "''");
                userFilter = userFilter.Replace("$anvandare", usernameSql);
                userFilter = userFilter.Replace("$username",  usernameSql);
                userFilter = userFilter.Replace("$user",  usernameSql);
            }

            // Create query
            
            StringBuilder stb = new StringBuilder();
            string sql;

            // Every case selects the same kund columns. The cases differ in the where condition,
            // any join, the order by, and how search1 is derived. The filter fragment is spliced
            // in verbatim between the condition and the order by, so it must be text that
            // continues a where clause.
            switch (req.SearchField)
            {
                // Prefix match on customer number: the parameter is later uppercased and gets "%"
                // appended, so "k12" becomes "K12%" and matches every kundnr starting with K12.
                case SearchCustomerField.CustomerNr:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" from kund ");
                    stb.AppendLine("where UPPER(kundnr) like ?  " + userFilter + " order by kundnr ");
                    search1 = search;

                    break;
                // Equality on kundnr with an uppercased parameter and no wildcard. kundnr itself
                // is not uppercased in SQL, so "k12" finds a stored "K12" but not a stored "k12".
                case SearchCustomerField.CustomerExactNr:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" from kund ");
                    stb.AppendLine("where ( kundnr = ? ) " + userFilter + " order by kundnr");
                    search1 = search;
                    break;
                // Prefix match on the uppercased customer name, ordered by name.
                case SearchCustomerField.Name:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" from kund ");
                    stb.AppendLine("where UPPER(kund.namn) like ? " + userFilter + " order by namn");
                    search1 = search;
                    break;
                // The left join yields one row per alternate delivery address, so a customer with
                // several addresses appears several times. A customer with none still appears
                // once, with null avviklevadr columns. The condition holds two ? markers, and both
                // are bound to the same prefix value. The aliased avviklevadr columns are read
                // back when the rows are mapped.
                case SearchCustomerField.ShippingName:
                    //Kund som inehåller ett leveransställe med värdet.
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" , avviklevadr.levnamn as levaddr, avviklevadr.levadr as avlevadr, avviklevadr.levadr2 as avlevadr2, avviklevadr.levpostnr as avlevpostnr, avviklevadr.levort as avlevort, avviklevadr.levlandkod as avlevlandkod, ");
                    stb.AppendLine(" avviklevadr.levland as avlevland, avviklevadr.levadrid as levadrid ");
                    stb.AppendLine(" from kund left join avviklevadr on (kund.kundnr = avviklevadr.kundnr) ");
                    stb.AppendLine(" where (( upper(avviklevadr.levnamn) like ? ) or ( upper(kund.levnamn) like ? )) " + userFilter + " order by avviklevadr.levadr");
                    search1 = search;
                    break;
                // Same shape as the ShippingName query, but it matches on the delivery address
                // line of either the alternate address or the customer.
                case SearchCustomerField.ShippingAddress:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" , avviklevadr.levnamn as levaddr, avviklevadr.levadr as avlevadr, avviklevadr.levadr2 as avlevadr2, avviklevadr.levpostnr as avlevpostnr, avviklevadr.levort as avlevort, avviklevadr.levlandkod as avlevlandkod, ");
                    stb.AppendLine(" avviklevadr.levland as avlevland, avviklevadr.levadrid as levadrid ");
                    stb.AppendLine(" from kund left join avviklevadr on (kund.kundnr = avviklevadr.kundnr) ");
                    stb.AppendLine(" where (( upper(avviklevadr.levadr) like ? ) or ( upper(kund.levadr) like ? )) " + userFilter + " order by avviklevadr.levadr");
                    search1 = search;
                    break;
                // The first marker compares the salesman code exactly; the second matches the
                // salesman's name as a prefix. The left join keeps customers whose code has no
                // saeljare row, so they can still match on the code.
                case SearchCustomerField.SalesPerson:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" from kund ");
                    stb.AppendLine(" left join saeljare on kund.saeljare = saeljare.saeljare ");
                    stb.AppendLine(" where (( upper(kund.saeljare) = ? ) or ( upper(saeljare.namn) like ? )) " + userFilter + " order by kundnr");
                    search1 = search;
                    break;
                // Prefix match on the sorting field sortbegr, ordered by that field.
                case SearchCustomerField.SortingField:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" from kund ");
                    stb.AppendLine("where UPPER(sortbegr) like ? " + userFilter + " order by sortbegr");
                    search1 = search;
                    break;
                // The stored tel value has '+', '-' and spaces removed before comparing.
                // IsSqlVersion chooses between the replace and strtran spellings of that same
                // substitution. The search value is stripped of the same characters when the
                // parameter is built, so "+46 70-12" becomes "467012%" and matches a stored
                // "+46-70 12 34".
                case SearchCustomerField.Telephone:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" from kund ");

                    if (AdkUtils.IsSqlVersion)
                        stb.AppendLine("where UPPER(replace(replace(replace(tel,'+',''),'-',''),' ','')) like ? " + userFilter + " order by tel");
                    else
                        stb.AppendLine("where UPPER(strtran(strtran(strtran(tel,'+',''),'-',''),' ','')) like ? " + userFilter + " order by tel");
                    
                    search1 = search;
                    break;
                // Prefix match on kortnamn; customers sharing a short name are ordered by kundnr.
                case SearchCustomerField.ShortName:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" from kund ");
                    stb.AppendLine(" where UPPER(kortnamn) like ? " + userFilter + " order by kortnamn, kundnr");
                    search1 = search;
                    break;
                // Spaces and dashes are removed from orgnr in SQL and from the search value here,
                // so both sides compare in the same form. For example, "1234-56" becomes "123456",
                // and a "%" is added later for a prefix match.
                case SearchCustomerField.OrgNr:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" from kund ");

                    if (AdkUtils.IsSqlVersion)
                        stb.AppendLine("where UPPER(replace(replace(orgnr,' ',''),'-','')) like ? " + userFilter + " order by orgnr");
                    else
                        stb.AppendLine("where UPPER(strtran(strtran(orgnr,' ',''),'-','')) like ? " + userFilter + " order by orgnr");
                    search1 = (search ?? string.Empty).Replace(" ", "").Replace("-", "");

                    break;
                // Same normalised comparison as OrgNr, but without a wildcard, so the like acts as
                // an exact match on the normalised number. Input that is blank after stripping,
                // such as " - ", throws before any database work.
                case SearchCustomerField.OrgNrExact:
                    stb.AppendLine("select ");
                    stb.AppendLine(" kund.kundnr, kund.namn, kund.kortnamn, kund.postadr, kund.postadr2, kund.postnr, kund.ort, kund.land ");
                    stb.AppendLine(" , kund.tel, kund.tel2, kund.mbtel, kund.fax, kund.levnamn, kund.levadr, kund.levadr2, kund.levpostnr, kund.levort ");
                    stb.AppendLine(" , kund.levland, upper(kund.landkod) as landkod, upper(kund.levlandkod) as levlandkod ");
                    stb.AppendLine(" , kund.ref, kund.orgnr, kund.sortbegr,kund.kreditlim,kund.fordran,kund.prisl, kund.epost, kund.kundrbtnr, valutakod  ");
                    stb.AppendLine(" , kund.betvillk, kund.levvillk, kund.levsaett, kund.saeljare as saeljare_kod, spraakkod, kund.resenhet, kund.projekt, kund.restn_ej, kund.erediref ");
                    stb.AppendLine(" from kund ");
                    if (AdkUtils.IsSqlVersion)
                        stb.AppendLine("where UPPER(replace(replace(orgnr,' ',''),'-','')) like ? " + userFilter + " order by orgnr");
                    else
                        stb.AppendLine("where UPPER(strtran(strtran(orgnr,' ',''),'-','')) like ? " + userFilter + " order by orgnr");
                    search1 = (search ?? string.Empty).Replace(" ", "").Replace("-", "");

                    if (string.IsNullOrWhiteSpace(search1))
                        throw new Exception("Sökbegreppet får inte vara tomt när vi gör en sökning mot organisationsnr");

                    break;
                // A SearchField with no case here throws before a connection is opened.
                default:
                    throw new NotImplementedException(string.Format("Search is not implemented for {0}", req.SearchField.ToString()));
            }

            // SQL
            sql = stb.ToString();

            // Local copy of the search field, read for every row in the mapping loop below.
            SearchCustomerField SearchField = req.SearchField;
            // ODBC binds parameters by position, not by name, so the names below are only labels.
            // The order of the Add calls must follow the ? markers in the chosen SQL, and the
            // two-marker queries need exactly two entries.
            List<OdbcParameter> parameters = new List<OdbcParameter>();

            // Set parameters
            if (req.SearchField == SearchCustomerField.CustomerExactNr)
            {
                parameters.Add(new OdbcParameter("@search", (search1 ?? string.Empty).ToUpper()));
            }
            else if (req.SearchField == SearchCustomerField.ShortName)
            {
                // Short-name search gets a prefix wildcard, like the default branch.
                parameters.Add(new OdbcParameter("@search", (search1 ?? string.Empty).ToUpper() + "%"));
            }
            else if (req.SearchField == SearchCustomerField.ShippingName)
            {
                parameters.Add(new OdbcParameter("@search1", (search1 ?? string.Empty).ToUpper() + "%"));
                parameters.Add(new OdbcParameter("@search2", (search1 ?? string.Empty).ToUpper() + "%"));
            }
            else if (req.SearchField == SearchCustomerField.OrgNrExact)
            {
                // The exact org number gets no "%", so only fully equal normalised numbers match.
                // CustomerExactNr above follows the same rule.
                parameters.Add(new OdbcParameter("@search", (search1 ?? string.Empty).ToUpper()));
            }
            else if (req.SearchField == SearchCustomerField.SalesPerson)
            {
                // The first value is the uppercased code for the exact comparison; the second adds
                // "%" for the name prefix.
                parameters.Add(new OdbcParameter("@search", (search1 ?? string.Empty).ToUpper() ?? ""));
                parameters.Add(new OdbcParameter("@search2", (search1 ?? string.Empty).ToUpper() + "%"));
            }
            else if (req.SearchField == SearchCustomerField.ShippingAddress)
            {
                parameters.Add(new OdbcParameter("@search1", (search1 ?? string.Empty).ToUpper() + "%"));
                parameters.Add(new OdbcParameter("@search2", (search1 ?? string.Empty).ToUpper() + "%"));
            }
            else if (req.SearchField == SearchCustomerField.Telephone)
            {
                // Strips the same characters the SQL expression strips from tel, so the two sides
                // are compared in the same form.
                string phoneSearch = search1.Replace("+", "").Replace("-", "").Replace(" ",""); 
                parameters.Add(new OdbcParameter("@search1", phoneSearch.ToUpper() + "%"));
            }
            else
            {
                // CustomerNr, Name, SortingField and OrgNr land here with one uppercased prefix
                // parameter.
                parameters.Add(new OdbcParameter("@search", (search1 ?? string.Empty).ToUpper() + "%"));
            }

            // Get data
            using (ODBCHelper odbc = AdkUtils.GetSQLHelper(true))
            {
                using (DataTable dt = new DataTable())
                {
                    using (OdbcCommand cmd = new OdbcCommand(sql, odbc.Connection))
                    {
                        if(parameters.Count > 0)
                            cmd.Parameters.AddRange(parameters.ToArray());

                        using (OdbcDataAdapter da = new OdbcDataAdapter(cmd))
                        {
                            dt.TableName = "Customers";
                            // Loads every matching row into memory; the result cap is applied only
                            // later, in code.
                            da.Fill(dt);
                        }
                    }


                    // Fill response
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];
                        SearchCustomerResponseItem item = new SearchCustomerResponseItem();
                        item.orgnr = row["orgnr"] == DBNull.Value ? string.Empty : ((string)row["orgnr"]).Trim();
                        item.kundnr = row["kundnr"] == DBNull.Value ? string.Empty : ((string)row["kundnr"]).Trim();
                        // Nr and Name carry the same values as kundnr and namn.
                        item.Nr = item.kundnr;
                        item.namn = row["namn"] == DBNull.Value ? string.Empty : ((string)row["namn"]).Trim();
                        item.Name = row["namn"] == DBNull.Value ? string.Empty : ((string)row["namn"]).Trim();
                        item.kortnamn = row["kortnamn"] == DBNull.Value ? string.Empty : ((string)row["kortnamn"]).Trim();
                        item.postadress = row["postadr"] == DBNull.Value ? string.Empty : ((string)row["postadr"]).Trim();
                        item.postadress2 = row["postadr2"] == DBNull.Value ? string.Empty : ((string)row["postadr2"]).Trim();
                        item.postnr = row["postnr"] == DBNull.Value ? string.Empty : ((string)row["postnr"]).Trim();
                        item.ort = row["ort"] == DBNull.Value ? string.Empty : ((string)row["ort"]).Trim();
                        item.land = row["land"] == DBNull.Value ? string.Empty : ((string)row["land"]).Trim();
                        item.landkod = row["landkod"] == DBNull.Value ? string.Empty : ((string)row["landkod"]).Trim();
                        item.telefon = row["tel"] == DBNull.Value ? string.Empty : ((string)row["tel"]).Trim();
                        item.telefon2 = row["tel2"] == DBNull.Value ? string.Empty : ((string)row["tel2"]).Trim();
                        item.mobilnr = row["mbtel"] == DBNull.Value ? string.Empty : ((string)row["mbtel"]).Trim();
                        item.fax = row["fax"] == DBNull.Value ? string.Empty : ((string)row["fax"]).Trim();
                        item.levnamn = row["levnamn"] == DBNull.Value ? string.Empty : ((string)row["levnamn"]).Trim();
                        item.levadress = row["levadr"] == DBNull.Value ? string.Empty : ((string)row["levadr"]).Trim();
                        item.levadress2 = row["levadr2"] == DBNull.Value ? string.Empty : ((string)row["levadr2"]).Trim();
                        item.levpostnr = row["levpostnr"] == DBNull.Value ? string.Empty : ((string)row["levpostnr"]).Trim();
                        item.levort = row["levort"] == DBNull.Value ? string.Empty : ((string)row["levort"]).Trim();
                        item.levland = row["levland"] == DBNull.Value ? string.Empty : ((string)row["levland"]).Trim();
                        item.levlandkod = row["levlandkod"] == DBNull.Value ? string.Empty : ((string)row["levlandkod"]).Trim();

                        // For shipping searches, the customer's own delivery fields are swapped
                        // for the alternate address only under two conditions. The row must have
                        // an alternate address with a non-blank name, and the searched column of
                        // that address must start with the search text, compared
                        // case-insensitively after trimming. For example, searching
                        // ShippingAddress for "storg" on a row whose avlevadr is "Storgatan 1"
                        // uses that address. A row that matched only through kund.levadr keeps the
                        // customer's own fields.
                        if (SearchField == SearchCustomerField.ShippingName || SearchField == SearchCustomerField.ShippingAddress)
                        {
                            if (!string.IsNullOrWhiteSpace(row["levaddr"] == DBNull.Value ? string.Empty : row["levaddr"].ToString()))
                            {
                                // The column that the search matched: the delivery address or the delivery name.
                                string matched = SearchField == SearchCustomerField.ShippingAddress ? "avlevadr" : "levaddr";
                                if ((row[matched] == DBNull.Value ? string.Empty : row[matched].ToString()).Trim().ToUpper().StartsWith((search ?? string.Empty).ToUpper()))
                                {
                                    item.levnamn = (row["levaddr"] == DBNull.Value ? string.Empty : row["levaddr"].ToString()).Trim();
                                    item.levadress = (row["avlevadr"] == DBNull.Value ? string.Empty : row["avlevadr"].ToString()).Trim();
                                    item.levadress2 = (row["avlevadr2"] == DBNull.Value ? string.Empty : row["avlevadr2"].ToString()).Trim();
                                    item.levpostnr = (row["avlevpostnr"] == DBNull.Value ? string.Empty : row["avlevpostnr"].ToString()).Trim();
                                    item.levort = (row["avlevort"] == DBNull.Value ? string.Empty : row["avlevort"].ToString()).Trim();
                                    item.levland = (row["avlevland"] == DBNull.Value ? string.Empty : row["avlevland"].ToString()).Trim();
                                    item.levlandkod = (row["avlevlandkod"] == DBNull.Value ? string.Empty : row["avlevlandkod"].ToString()).Trim();
                                }
                            }
                        }

                        item.kontaktperson = row["ref"] == DBNull.Value ? string.Empty : ((string)row["ref"]).Trim();
                        item.epost = row["epost"] == DBNull.Value ? string.Empty : ((string)row["epost"]).Trim();
                        item.sortbegr = row["sortbegr"] == DBNull.Value ? string.Empty : ((string)row["sortbegr"]).Trim();
                        item.prislista = row["prisl"] == DBNull.Value ? string.Empty : ((string)row["prisl"]).Trim();
                        item.rabattavtal = row["kundrbtnr"] == DBNull.Value ? string.Empty : ((string)row["kundrbtnr"]).Trim();
                        // Numeric columns map DBNull to 0; restn_ej maps DBNull to false.
                        item.kreditlimit = row["kreditlim"] == DBNull.Value ? 0 : Convert.ToDouble(row["kreditlim"]);
                        item.fordran = row["fordran"] == DBNull.Value ? 0 : Convert.ToDouble(row["fordran"]);
                        item.restnotera_ej = row["restn_ej"] != DBNull.Value && Convert.ToBoolean(row["restn_ej"]);
                        // ratingnr, avstand and restid are fixed values and are not read from the
                        // database.
                        item.ratingnr = 10;
                        item.levsatt = row["levsaett"] == DBNull.Value ? string.Empty : ((string)row["levsaett"]).Trim();
                        item.saeljare_kod = row["saeljare_kod"] == DBNull.Value ? string.Empty : ((string)row["saeljare_kod"]).Trim();
                        item.valuta = row["valutakod"] == DBNull.Value ? string.Empty : ((string)row["valutakod"]).Trim();
                        item.betvillk = row["betvillk"] == DBNull.Value ? string.Empty : ((string)row["betvillk"]).Trim();
                        item.levvillk = row["levvillk"] == DBNull.Value ? string.Empty : ((string)row["levvillk"]).Trim();
                        item.sprak = row["spraakkod"] == DBNull.Value ? string.Empty : ((string)row["spraakkod"]).Trim();
                        item.orgnr = row["orgnr"] == DBNull.Value ? string.Empty : ((string)row["orgnr"]).Trim();
                        item.projekt = row["projekt"] == DBNull.Value ? string.Empty : ((string)row["projekt"]).Trim();
                        item.resenhet = row["resenhet"] == DBNull.Value ? string.Empty : ((string)row["resenhet"]).Trim();
                        item.erelektronisk_referenskod = row["erediref"] == DBNull.Value ? string.Empty : ((string)row["erediref"]).Trim();
                        item.avstand = 0;
                        item.restid = 0;

                        returnValue.Items.Add(item);
                    }
                }
            }

            // Debug trace naming the user, or the raw userid when no user was found.
            logger.Debug("Filter" + (user != null ? user.Username : userid.ToString()));

            // Apply filter on response
            if (OrderOnlineLib.Settings.OldConfig.FILTER_CUSTOMERS == OOMassSrvIni.FilterCustomer.Yes)
            {
                if (user == null || user.Level != AuthServiceImpl.UserLevel.Administrator)
                {
                    if (user != null && !string.IsNullOrWhiteSpace(user.SalesMan))
                    {
                        // Codes are compared after ToUpper on both sides. With
                        // FilterShowEmptyPosts set to Ja, customers with a blank saeljare_kod are
                        // kept as well.
                        string SalesManFilter = (user.SalesMan ?? string.Empty).ToUpper();

                        if (user.FilterShowEmptyPosts == AuthServiceImpl.ShowEmptyPostsModes.Ja)
                            returnValue.Items = returnValue.Items.Where(w => string.IsNullOrWhiteSpace(w.saeljare_kod) || (w.saeljare_kod ?? string.Empty).ToUpper() == SalesManFilter).ToList();
                        else
                            returnValue.Items = returnValue.Items.Where(w => (w.saeljare_kod ?? string.Empty).ToUpper() == SalesManFilter).ToList();
                    }
                }
            }

            // A null setting means a cap of 100, and -1 disables the cap. The check fires once the
            // count reaches the cap. With max 100, exactly 100 rows gives 101 > 100, so
            // ErrorMessage becomes "Delresultat" and Take(100) keeps all 100 rows; 99 rows are
            // left untouched. The cap counts only the rows left after the salesman filter.
            int max = OrderOnlineLib.Settings.OldConfig.AntalSoktraffarKunder ?? 100;
            if (-1 != max && (1 + returnValue.Items.Count) > max)
            {
                returnValue.ErrorMessage = "Delresultat";
                returnValue.Items = returnValue.Items.Take(max).ToList();

            }


            return returnValue;

        }

        [Obsolete("Not implemented correctly CheckAccessKey")]
        private void CheckAccessKey(GenericRequest req)
        {
        }

    }
}
