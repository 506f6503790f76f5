/*
 * Builds the SQL text and the matching ODBC parameter list for searching the bst table by one
 * chosen field. GetQuery appends a select, a where clause picked by the search field, a fixed
 * status filter and an order clause. GetParameters returns the values for that where clause. Both
 * must be called with the same field because placeholders bind by position: All has no ? and no
 * parameter, and every other field has exactly one of each.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Text;
using LogistikLib.Models;
using log4net;

namespace LogistikLib.Controllers {
    internal class GetBookingsHelper {

        #region metods and query builders
        /// <summary>
        /// Numeric values outside these members reach the default branches below, which throw
        /// NotImplementedException.
        /// </summary>
        public enum GetBookingsSearchFields : int {
            TGetBookingsSearchFields_BookingNo = 0,
            TGetBookingsSearchFields_SupplierNo = 1,
            TGetBookingsSearchFields_SupplierName = 2,
            TGetBookingsSearchFields_SupplierOrderNo = 3,
            TGetBookingsSearchFields_All = 200,
        }

        private const string SQL_SELECT = " select bstnr, levnr,namn, levordnr, bestdat, levdat, utskr from bst ";
        private const string SQL_WHERE_BOOKINGNO = " where bstnr  = ? ";
        private const string SQL_WHERE_SUPPLIERNAME = " where upper(namn) like ? ";
        private const string SQL_WHERE_SUPPLIERNO = " where upper(levnr) like ? ";
        private const string SQL_WHERE_SUPORDERNO = " where upper(levordnr) like ? ";

        private const string SQL_ORDER_BOOKINGNO = " order by bstnr ";
        private const string SQL_ORDER_SUPPLIERNAME = " order by namn, bstnr ";
        private const string SQL_ORDER_SUPPLIERNO = " order by levnr, bstnr ";
        private const string SQL_ORDER_SUPORDERNO = " order by levordnr, bstnr ";



        internal static string GetQuery(GetBookingsSearchFields sf) {
            StringBuilder result = new StringBuilder();

            result.Append(SQL_SELECT);

            switch (sf) {
                case GetBookingsSearchFields.TGetBookingsSearchFields_All:
                    // A neutral condition lets the fixed filter always begin with " and ".
                    result.Append(" where 1 = 1 ");
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_BookingNo:
                    result.Append(SQL_WHERE_BOOKINGNO);
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_SupplierName:
                    result.Append(SQL_WHERE_SUPPLIERNAME);
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_SupplierNo:
                    result.Append(SQL_WHERE_SUPPLIERNO);
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_SupplierOrderNo:
                    result.Append(SQL_WHERE_SUPORDERNO);
                    break;
                default:
                    throw new NotImplementedException("SearchField has not been implmented: " + sf.ToString());
            }

            // Plocka bort borttagna och borttagbara bookingar
            result.Append(" and (utskr = 1) and ((levererad is null) or( levererad = 0)) and (not ((makul is null) or ( makul = 1))) ");

            // The filter just appended keeps only rows with utskr = 1 and levererad null or 0, and
            // drops rows whose makul is null or 1. Every order clause ends in bstnr, so rows with
            // equal names or numbers come out in booking-number order.
            switch (sf) {
                case GetBookingsSearchFields.TGetBookingsSearchFields_All:
                    result.Append(SQL_ORDER_BOOKINGNO);
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_BookingNo:
                    result.Append(SQL_ORDER_BOOKINGNO);
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_SupplierName:
                    result.Append(SQL_ORDER_SUPPLIERNAME);
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_SupplierNo:
                    result.Append(SQL_ORDER_SUPPLIERNO);
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_SupplierOrderNo:
                    result.Append(SQL_ORDER_SUPORDERNO);
                    break;
                default:
                    throw new NotImplementedException("SearchField has not been implmented: " + sf.ToString());
            }

            return result.ToString();
        }


        internal static List<OdbcParameter> GetParameters(GetBookingsSearchFields sf, string searchvalue) {
            // Null becomes empty, so a name or supplier-order search gives the pattern "%",
            // matching every row whose column is not null, while a booking-number search fails in
            // Convert.ToInt32.
            string searchval = searchvalue ?? string.Empty;
            List<OdbcParameter> parameters = new List<OdbcParameter>();

            // The ODBC provider binds by order of ? marks, so the name "p1" plays no part in
            // matching.
            switch (sf) {
                case GetBookingsSearchFields.TGetBookingsSearchFields_BookingNo:
                    // Text that does not parse as an Int32, such as "12a", throws FormatException
                    // to the caller.
                    parameters.Add(new OdbcParameter("p1", Convert.ToInt32(searchval)));
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_SupplierName:
                    // Upper-casing both sides makes the match case-insensitive, and the trailing %
                    // makes it a prefix search: "ab" becomes "AB%".
                    parameters.Add(new OdbcParameter("p1", searchval.ToUpper() + "%"));
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_SupplierNo:
                    // With no %, the LIKE compares the whole upper-cased supplier number, so
                    // "ab12" finds only AB12, ignoring case.
                    parameters.Add(new OdbcParameter("p1", searchval.ToUpper()));
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_SupplierOrderNo:
                    parameters.Add(new OdbcParameter("p1", searchval.ToUpper() + "%"));
                    break;
                case GetBookingsSearchFields.TGetBookingsSearchFields_All:
                    break;
                default:
                    throw new NotImplementedException("SearchField has not been implemented: " + sf.ToString());
            }

            return parameters;
        }

        #endregion

    }
}
