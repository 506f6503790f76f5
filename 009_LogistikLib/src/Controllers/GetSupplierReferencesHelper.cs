using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using LogistikService;
using BELNOLIO.Sql;

namespace LogistikLib.Controllers
{
    internal class GetSupplierReferencesHelper
    {

        /// <summary>
        /// The request is not used; the query always filters on one supplier number.
        /// </summary>
        internal static string GetQuery(GetSupplierReferenceRequest req) {
            return (" select levnr, sign,namn from ERREFLEV where levnr = ? ");
        }

        internal static List<OleDbParameter> GetParameters(string searchval) {
            string l_searchval = searchval;
            // Null is treated as an empty supplier number so the parameter value is never null.
            if (l_searchval == null) {
                l_searchval = string.Empty;
            }

            List<OleDbParameter> result = new List<OleDbParameter>();

            result.Add(new OleDbParameter("@p1", l_searchval));

            return (result);
        }

    }
}
