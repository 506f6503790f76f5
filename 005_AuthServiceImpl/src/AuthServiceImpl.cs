/*
 * Checks a login against the users held in settings, returning that user's details or a failure
 * state; also echoes a heartbeat value.
 */
using System;
using System.ServiceModel.Web;
using AuthService;
using log4net;
using System.Linq;

namespace AuthServiceImpl
{
    public class AuthServiceImpl : IAuthService
    {
        public string HeartBeat(int value)
        {
            return string.Format("You entered: {0}", value);
        }

        public AuthorizeResponse Authorize(AuthorizeRequest req)
        {
            var compareusername = (req.Username ?? string.Empty).ToUpper();
            // Names are compared uppercased, so case is ignored; null names count as empty, and
            // the first match wins.
            var user = Settings.Instance.Users.FirstOrDefault(w => (w.Username ?? string.Empty).ToUpper() == compareusername);

            // Passwords must match exactly, with null treated as empty.
            if (user == null || (user.Password ?? string.Empty) != (req.Password ?? string.Empty))
            {
                return new AuthorizeResponse() { State = -100 };
            }
            // Success returns State 0.
            return new AuthorizeResponse() { Email = user.Email, Id = user.Id, Ourref = user.OurRef, Salesman = user.SalesMan, State = 0 };
        }
    }
}
