/*
 * Builds the SQL text and ODBC parameters that list orders ready for picking, narrowed by one
 * chosen search field. GetQuery writes the base filter, then at most one search clause with a
 * single marker, then an optional clause taken from settings, and finally an ORDER BY that depends
 * on the field. GetParameters returns the matching zero or one parameter. Both methods cast
 * req.SearchField the same way, so a new search field has to be added to the two switches in
 * GetQuery and to the one in GetParameters, or it throws.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Text;
using LogistikService;

namespace LogistikLib.Helpers
{
    class GetOrdersForPickHelper
    {
        /// <summary>
        /// The select list ends with the table name so that it reads as a FROM clause inside the
        /// format string.
        /// </summary>
        private const string SQL_SELECT = " doknr, datum2, namn, kundnr, totalt, levsaett, speditor, kontraktnr, txt1, txt2, txt3, lokalanm from oof ";
        /// <summary>
        /// Order documents with ej_klar, makul, orderlev and koppl_dok2 null or 0 and orderplock =
        /// 1; every clause appended later begins with " and".
        /// </summary>
        private const string SQL_WHERE_BASE = " doktyp='O' and " +
                " ((ej_klar is null ) or (ej_klar = 0)) and" +
                " ((makul is null ) or (makul = 0)) and" +
                " ((orderlev is null ) or (orderlev = 0)) and" +
                " (orderplock = 1) and" +
                " (koppl_dok2 is null or koppl_dok2=0 ) ";
        /// <summary>
        /// Added only in Ignoring mode; it keeps only orders whose orderfoelj is null or 0.
        /// </summary>
        private const string SQL_KLARAORDER_IGNORE_FOELJ = " and ( (orderfoelj is null ) or (orderfoelj = 0) ) ";
        private const string SQL_WHERE_SPEDITOR = " and ( speditor = ? )";
        private const string SQL_WHERE_ORDERNO = " and ( doknr =  ?  )";
        /// <summary>
        /// Turns the numeric doknr into a trimmed string so that LIKE can match a prefix; the
        /// parameter "12%" matches 12, 123 and 1200.
        /// </summary>
        private const string SQL_WHERE_ORDERNO_PARTIAL = " and ( rtrim(ltrim(str(doknr))) like ? ) ";
        /// <summary>
        /// The column is uppercased and GetParameters uppercases the value, which makes the prefix
        /// match case-insensitive.
        /// </summary>
        private const string SQL_WHERE_CUSTOMER_NO = " and (upper(kundnr) like ? )";
        private const string SQL_WHERE_CUSTOMER_NAME = " and (upper(namn) like ? )";
        private const string SQL_ORDER = " doknr ";
        private const string SQL_ORDER_CUSTOMERNO = " kundnr, doknr ";
        private const string SQL_ORDER_CUSTOMERNAME = " namn, kundnr, doknr ";

        internal static string GetQuery(GetOrdersForPickRequest req)
        {
            var searchField = (GetOrdersForPickSearchFields)req.SearchField;

            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format(" select {0} where {1} ", SQL_SELECT, SQL_WHERE_BASE));

            switch (searchField)
            {
                // All adds no clause and no marker, and GetParameters returns an empty list for
                // it.
                case GetOrdersForPickSearchFields.All: break;
                case GetOrdersForPickSearchFields.Dispatcher: sb.Append(SQL_WHERE_SPEDITOR); break;
                case GetOrdersForPickSearchFields.OrderNo: sb.Append(SQL_WHERE_ORDERNO); break;
                case GetOrdersForPickSearchFields.OrderNoStartsWith: sb.Append(SQL_WHERE_ORDERNO_PARTIAL); break;
                case GetOrdersForPickSearchFields.CustomerNo: sb.Append(SQL_WHERE_CUSTOMER_NO); break;
                case GetOrdersForPickSearchFields.CustomerName: sb.Append(SQL_WHERE_CUSTOMER_NAME); break;
                default: throw new Exception("Not implemented for " + searchField.ToString());
            }

            // This clause comes after the search clause and before ORDER BY; it adds no marker, so
            // the parameter count stays the same.
            if (Settings.LogistikSettings.ORDER_IGNORE_FOELJESEDEL == Logistik2sConfig.IgnoreFoljesedelModes.Ignoring)
            {
                sb.Append(SQL_KLARAORDER_IGNORE_FOELJ);
            }

            // Customer searches sort by the searched column first, with doknr as the tie-breaker;
            // every other field sorts by doknr alone.
            switch (searchField)
            {
                case GetOrdersForPickSearchFields.All: sb.Append(string.Format(" order by {0} ", SQL_ORDER)); break;
                case GetOrdersForPickSearchFields.Dispatcher: sb.Append(string.Format(" order by {0} ", SQL_ORDER)); break;
                case GetOrdersForPickSearchFields.OrderNo: sb.Append(string.Format(" order by {0} ", SQL_ORDER)); break;
                case GetOrdersForPickSearchFields.OrderNoStartsWith: sb.Append(string.Format(" order by {0} ", SQL_ORDER)); break;
                case GetOrdersForPickSearchFields.CustomerNo: sb.Append(string.Format(" order by {0} ", SQL_ORDER_CUSTOMERNO)); break;
                case GetOrdersForPickSearchFields.CustomerName: sb.Append(string.Format(" order by {0} ", SQL_ORDER_CUSTOMERNAME)); break;
                default: throw new Exception("Not implemented for " + searchField.ToString());
            }
            return sb.ToString();
        }

        internal static List<OdbcParameter> GetParameters(GetOrdersForPickRequest req)
        {
            var val = req.SearchValue ?? string.Empty;
            var searchField = (GetOrdersForPickSearchFields)req.SearchField;
            var ret = new List<OdbcParameter>();

            switch (searchField)
            {
                case GetOrdersForPickSearchFields.OrderNo:
                    ret.Add(new OdbcParameter("p1", Convert.ToDouble(val)));
                    break;
                case GetOrdersForPickSearchFields.Dispatcher:
                    ret.Add(new OdbcParameter("p1", val));
                    break;
                case GetOrdersForPickSearchFields.OrderNoStartsWith:
                    // Appending % turns the value into a prefix pattern: "12" becomes "12%".
                    ret.Add(new OdbcParameter("p1", val + "%"));
                    break;
                case GetOrdersForPickSearchFields.CustomerNo:
                    // "ab" becomes "AB%", which matches upper(kundnr) starting with AB.
                    ret.Add(new OdbcParameter("p1", val.ToUpper() + "%"));
                    break;
                case GetOrdersForPickSearchFields.CustomerName:
                    ret.Add(new OdbcParameter("p1", val.ToUpper() + "%"));
                    break;
                // Case order does not matter in a C# switch, so All still reaches its own case
                // below and returns an empty list.
                default: throw new Exception("Query not implemented: " + searchField.ToString());
                case GetOrdersForPickSearchFields.All:
                    break;
            }

            return ret;
        }
    }
}
