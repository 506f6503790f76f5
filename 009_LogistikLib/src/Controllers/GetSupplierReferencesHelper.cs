/*
 * Supplies the SQL and its single parameter for reading reference rows (levnr, sign, namn) from
 * ERREFLEV by exact supplier number; GetParameters turns a null search value into empty text so
 * exactly one value always binds to the ?.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using LogistikService;

namespace LogistikLib.Controllers
{
    internal class GetSupplierReferencesHelper
    {

        internal static string GetQuery(GetSupplierReferenceRequest req) {
            return (" select levnr, sign,namn from ERREFLEV where levnr = ? ");
        }

        internal static List<OdbcParameter> GetParameters(string searchval) {
            string l_searchval = searchval;
            if (l_searchval == null) {
                l_searchval = string.Empty;
            }

            List<OdbcParameter> result = new List<OdbcParameter>();

            result.Add(new OdbcParameter("@p1", l_searchval));

            return (result);
        }

    }
}
