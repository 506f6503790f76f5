/*
 * Builds a case-insensitive prefix search over suppliers in the lev table, by supplier number or
 * by name. GetQuery writes the select list, the FROM clause ending in "where", a single condition
 * with one marker, and the matching ORDER BY. GetParameters supplies the one value for that
 * marker. Both methods throw NotImplementedException for any other search field.
 */
using System;
using System.Text;
using System.Collections.Generic;

using System.Data.Odbc;

using LogistikService;

namespace LogistikLib.Helpers
{
    class SearchSupplierHelper
    {
        /// <summary>
        /// The three Fields constants appended after this are single spaces and add only whitespace
        /// to the statement.
        /// </summary>
        private const string SQLKunderSelect = "select levnr, namn, postadr, postadr2,  postnr, ort, land, landskod, tel  ";
        private const string SQLKunderFields1 = " ";
        private const string SQLKunderFields2 = " ";
        private const string SQLKunderFields3 = " ";
        /// <summary>
        /// Ends with "where ", so exactly one condition must follow or the SQL is incomplete.
        /// </summary>
        private const string SQLKunderFrom = "from lev where ";
        /// <summary>
        /// Matches UPPER(levnr) against the single marker; the value is uppercased with % appended.
        /// </summary>
        private const string SQLkundnr = " UPPER(levnr) like ? ";
        private const string SQLnamn = " UPPER(namn) like ? ";


        internal static string GetQuery(SearchSupplierRequest req)
        {
            StringBuilder SQLKunder = new StringBuilder();
                 SQLKunder.Append(SQLKunderSelect);
                         SQLKunder.Append(SQLKunderFields1);
                         SQLKunder.Append(SQLKunderFields2);
                         SQLKunder.Append(SQLKunderFields3);
                // The condition and the ORDER BY go in together, so the sort column always matches
                // the column that was searched.
                SQLKunder.Append(SQLKunderFrom);

            var searchField = (SearchSupplierFields)req.SearchField;
            switch (searchField)
            {
                case SearchSupplierFields.SupplierNo:
                    SQLKunder.Append(SQLkundnr);
                    SQLKunder.Append(" order by levnr ");
                    break;
                case SearchSupplierFields.SupplierName:
                    SQLKunder.Append(SQLnamn);
                    SQLKunder.Append(" order by namn ");
                    break;
                default: throw new NotImplementedException("SearchSupplier is not implemented for " + searchField.ToString());
            }

            return SQLKunder.ToString();
        }
        internal static List<OdbcParameter> GetParameters(SearchSupplierRequest req)
        {
            var val = req.SearchValue ?? string.Empty;

            var ret = new List<OdbcParameter>();
            var searchField = (SearchSupplierFields)req.SearchField;
            switch (searchField)
            {

                case SearchSupplierFields.SupplierNo:
                    // "ab" becomes "AB%", which matches supplier numbers starting with ab in any
                    // case; a null value becomes "%" and matches every supplier.
                    ret.Add(new OdbcParameter("p1", val.ToUpper() + "%"));
                    break;
                case SearchSupplierFields.SupplierName:
                    ret.Add(new OdbcParameter("p1", val.ToUpper() + "%"));
                    break;
                default: throw new NotImplementedException("SearchSupplier is not implemented for " + searchField.ToString());
            }

            return ret;
        }

    }
}
