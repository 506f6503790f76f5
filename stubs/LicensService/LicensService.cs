// Stand-in for the licence server's web-service proxy (BELNOLIO.License.net.belnolio.external), which can't be had here.
// It never contacts a server and always refuses: validateApplication returns no validation, registerUserInformation returns a refusal.
using System;

namespace BELNOLIO.License.net.belnolio.external
{
    public class TApp
    {
        public string appname;
        public string version;
        public string users;
    }

    public class TAuth
    {
        public string orgnr;
        public string ftgname;
        public string serial;
        public string ucid;
    }

    public class TExtraInfo
    {
        public string param;
        public string value;
    }

    public class TRegistrationData
    {
        public string orgnr;
        public string validationkey;
        public string companyname;
        public string address1;
        public string address2;
        public string city;
        public string zip;
        public string telephone;
        public string fax;
    }

    public class TValidationResponse
    {
        public TAuth auth;
        public TApp app;
        public TExtraInfo[] extras;
        public string checksum;
        public DateTime tstamp;
        public int asdemo;
    }

    public class LicensService
    {
        public LicensService(string url)
        {
            Url = url;
        }

        public string Url { get; set; }

        /// <summary>Refuses: no application is licensed by this stand-in.</summary>
        public TValidationResponse validateApplication(TAuth auth, TApp app, TExtraInfo[] extras)
        {
            return null;
        }

        /// <summary>Refuses every registration.</summary>
        public string registerUserInformation(TAuth auth, TApp app, TRegistrationData regdata, bool reregister)
        {
            return "Licensservern är inte tillgänglig: registreringen avvisades.";
        }
    }
}
