/*
 * Builds the SQL text and ODBC parameters that list orders ready for delivery from the oof table,
 * filtered by dispatcher. GetQuery and GetParameters are used as a pair: the query always carries
 * the two positional markers of SQL_WHERE_SPEDITOR, and GetParameters returns two parameters
 * holding the same value, in that order. Which order filter is used depends on
 * Settings.LogistikSettings.DELIVERY_LIST_FILTER. Only the Dispatcher search field is handled, and
 * any other field throws in both methods.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using LogistikService;

namespace LogistikLib.Helpers
{
    class GetOrdersForDeliveryHelper
    {
        /// <summary>
        /// The select list ends with the table name, so the format " select {0} where ..." yields a
        /// complete FROM clause.
        /// </summary>
        private const string SQL_SELECT = " doknr, datum2, namn, kundnr, totalt, levsaett, speditor from oof ";
        /// <summary>
        /// Takes order documents (doktyp 'O') whose ej_klar, makul, orderlev and koppl_dok2 flags
        /// are null or 0, and requires orderfoelj = 1.
        /// </summary>
        private const string SQL_WHERE_BASE = " doktyp='O' and " +
                " ((ej_klar is null) or (ej_klar = 0)) and" +
                " ((makul is null) or (makul = 0)) and " +
                " ((orderlev is null) or (orderlev = 0)) and" +
                " ((orderfoelj = 1)) and"+
                " ((koppl_dok2 is null) or (koppl_dok2 = 0) ) ";
        /// <summary>
        /// Same checks as SQL_WHERE_BASE, but both utskextra and orderfoelj must be 1.
        /// </summary>
        private const string SQL_WHERE_PGROSS_BASE = " doktyp='O' and " +
                " ((ej_klar is null) or (ej_klar = 0)) and" +
                " ((makul is null) or (makul = 0)) and " +
                " ((orderlev is null) or (orderlev = 0)) and" +
                " (utskextra = 1) and (orderfoelj = 1) and"+
                " (koppl_dok2 is null or koppl_dok2=0) ";
        /// <summary>
        /// Requires utskextra = 1 and does not test orderfoelj at all.
        /// </summary>
        private const string SQL_WHERE_EXTRADOC = " doktyp='O' and " +
                " ((ej_klar is null) or (ej_klar = 0)) and" +
                " ((makul is null) or (makul = 0)) and " +
                " ((orderlev is null) or (orderlev = 0)) and" +
                " ((utskextra = 1)) and" +
                " ((koppl_dok2 is null) or (koppl_dok2 = 0) ) ";
        
        /// <summary>
        /// Both markers receive the same value, so an empty value makes "? = ''" true and every
        /// dispatcher matches; for example, "" lists all orders, while "DHL" lists only rows whose
        /// speditor is "DHL".
        /// </summary>
        private const string SQL_WHERE_SPEDITOR = " and ( speditor = ? or ? = '' )";
        private const string SQL_ORDER = " doknr ";

        internal static string GetQuery(GetOrdersForDeliveryRequest req)
        {
            var searchField = (GetOrdersForDeliverySearchField)req.SearchField;

            switch (searchField)
            {
                case GetOrdersForDeliverySearchField.Dispatcher:
                        // When the settings are null or the mode is not one of the three cases,
                        // control reaches the break and the base filter at the end of the method
                        // is used.
                        if ( Settings.LogistikSettings != null)
                        {
                            switch (Settings.LogistikSettings.DELIVERY_LIST_FILTER)
                            {
                                case Logistik2sConfig.DeliveryListFilterMode.Extradocument:
                                    return string.Format(" select {0} where {1} {2} order by {3} ", SQL_SELECT, SQL_WHERE_EXTRADOC, SQL_WHERE_SPEDITOR, SQL_ORDER);
                                case Logistik2sConfig.DeliveryListFilterMode.DeliveryNote:
                                    return  string.Format(" select {0} where {1} {2} order by {3} ", SQL_SELECT, SQL_WHERE_BASE, SQL_WHERE_SPEDITOR, SQL_ORDER);
                                case Logistik2sConfig.DeliveryListFilterMode.DeliveryNotAndExtraDoc:
                                    return string.Format(" select {0} where {1} {2} order by {3} ", SQL_SELECT, SQL_WHERE_PGROSS_BASE, SQL_WHERE_SPEDITOR, SQL_ORDER);
                            }
                        }
                    break;

                default: throw new Exception("Query not implemented: " + searchField.ToString());
            }

            // Fallback query, identical to the DeliveryNote case.
            return string.Format(" select {0} where {1} {2} order by {3} ", SQL_SELECT, SQL_WHERE_BASE, SQL_WHERE_SPEDITOR, SQL_ORDER);
        }

        internal static List<OdbcParameter> GetParameters(GetOrdersForDeliveryRequest req)
        {
            // A null search value becomes empty, which through SQL_WHERE_SPEDITOR turns off the
            // dispatcher filter.
            var val = req.SearchValue ?? string.Empty;
            var searchField = (GetOrdersForDeliverySearchField)req.SearchField;
            var ret = new List<OdbcParameter>();

            switch (searchField)
            {
                case GetOrdersForDeliverySearchField.Dispatcher:
                    // ODBC binds by position rather than by name, so these two entries must stay
                    // in the same order and number as the two markers in the query.
                    ret.Add(new OdbcParameter("p1",val));
                    ret.Add(new OdbcParameter("p2", val));
                    break;
                default: throw new Exception("Query not implemented: " + searchField.ToString());
            }

            return ret;
        }
    }

}
