/*
 * Rewrites a service address so its last path segment names a sibling service.
 */
using System.Text.RegularExpressions;

namespace AuthService.Helpers
{
    public class UrlHelper
    {
        public static string CreateAuthorizeUrlFromBaseService(string address)
        {
            Regex serviceNameRegex = new Regex(@"[^\/]+" + @"\/" + @"$");
            return serviceNameRegex.Replace(address, "AuthService" + "/");
        }

        public static string CreateLogistikUrlFromBaseService(string address)
        {
            Regex serviceNameRegex = new Regex(@"[^\/]+" + @"\/" + @"$");
            return serviceNameRegex.Replace(address, "Logistik" + "/");
        }
    }
}
