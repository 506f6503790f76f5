/*
 * Keeps an application's licence valid by combining a local XML licence file with a remote
 * licensing service. Validate loads the file through LoadLocalData and checks its checksum with
 * CalcChecksum and its age with TimeExpired. If either check fails, it falls back to
 * ValidateSoftware, which asks the service and then rewrites or deletes the file. RegisterSoftware
 * sends the current Auth, App and Regdata to the service and, on an empty answer, validates and
 * raises OnValidLicense. The fields app, auth, regdata and extras are the shared state that
 * loading, validation and the feature getters read or replace, and App.appname must not be empty
 * before any call reaches ValidateSoftware.
 */
namespace BELNOLIO.License
{
    using System;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Security.AccessControl;
    using System.Security.Cryptography;
    using System.Security.Principal;
    using System.Text;
    using System.Xml.Serialization;

    using BELNOLIO.License.net.belnolio.external;

    using Microsoft.Win32;

    public class BELNOLIOLicence
    {
        /// <summary>
        /// Endpoint handed to the service proxy in the constructor; every instance shares it.
        /// </summary>
        private static string serviceUri = "http://licensing.example/licens/service/service.php?Wsdl";

        private TApp app;

        /// <summary>
        /// Sent with every service call; replaced by LoadLocalData and UpdateMeFromLocalData, while
        /// app is replaced only by LoadLocalData, so references to the old objects can go stale.
        /// </summary>
        private TAuth auth;

        /// <summary>
        /// Builds a machine identifier from two registry values under HKEY_LOCAL_MACHINE; a missing
        /// key or value adds an empty string instead of failing.
        /// </summary>
        private class LicenceIdentMiner
        {
            /// <summary>
            /// ProductId comes first and the CPU identifier second, with no separator, so the
            /// result is empty when both are missing; it is recomputed on every call.
            /// </summary>
            public static string GetUniqueIdentifier()
            {
                string Identifier = string.Empty;
                Identifier += BELNOLIO.License.BELNOLIOLicence.LicenceIdentMiner.GetProductKey();
                Identifier += BELNOLIO.License.BELNOLIOLicence.LicenceIdentMiner.GetCPUIdentifier();
                return Identifier;
            }

            private static string GetCPUIdentifier()
            {
                // Only processor 0 is read.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey("Hardware\\Description\\System\\CentralProcessor\\0");
                if ((rk != null) && (rk.GetValue("Identifier") != null))
                {
                    return rk.GetValue("Identifier").ToString();
                }
                return string.Empty;
            }

            private static string GetProductKey()
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion");
                if ((rk != null) && (rk.GetValue("ProductId") != null))
                {
                    return rk.GetValue("ProductId").ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Feature name/value pairs from the last load or service answer; it starts as a one-slot
        /// array whose only entry is null, which GetFeature skips.
        /// </summary>
        private TExtraInfo[] extras;

        private TRegistrationData regdata;

        /// <summary>
        /// Used as the full path of the XML licence file, exactly as passed to the constructor.
        /// </summary>
        private string licensefilename;

        private BELNOLIO.License.net.belnolio.external.LicensService licencingService;

        /// <summary>
        /// Only builds empty state and the service proxy; the licence file is not read here.
        /// </summary>
        public BELNOLIOLicence(string folder)
        {
            this.app = new TApp();
            this.auth = new TAuth();
            this.extras = new TExtraInfo[1];
            this.regdata = new TRegistrationData();
            this.licensefilename = folder;
           
            this.licencingService = new BELNOLIO.License.net.belnolio.external.LicensService(BELNOLIO.License.BELNOLIOLicence.serviceUri);
        }

        public TApp App
        {
            get { return this.app; }
        }

        public TAuth Auth
        {
            get { return this.auth; }
        }

        public TExtraInfo[] Extras
        {
            get { return this.extras; }
        }

        public TRegistrationData Regdata
        {
            get { return this.regdata; }
        }

        public string LicenceFilename
        {
            get
            {
                return licensefilename;
            }
        }

        public delegate void OnSuccessFulValidation(object sender, EventArgs e);

        /// <summary>
        /// Raised by RegisterSoftware once the service returns no error text; handlers run inside
        /// its try block, so an exception in a handler is rethrown as a registration failure.
        /// </summary>
        public event OnSuccessFulValidation OnValidLicense;

        /// <summary>
        /// Returns true from the file alone when its checksum matches and it is not expired;
        /// otherwise it asks the service. A file that cannot be parsed gives false without
        /// contacting the service, while a missing file yields a null response, a failed checksum
        /// and then a service call. Exceptions from ValidateSoftware and CalcChecksum reach the
        /// caller.
        /// </summary>
        public bool Validate()
        {
            TValidationResponse tvr;

            try
            {
                LoadLocalData(out tvr);
            }
            catch (System.Exception ex)
            {
                return false;
            }

            // Kolla om tiden har gått ut
            // Kolla checksumman. Om felaktig checksumma, försök uppdatera direkt från servern,
            // annars uppdatera minnet från lokal data.
            if (ValidateLocalCheckSum(tvr))
            {
                // A demo licence always counts as expired here, so it is rechecked with the
                // service on every Validate.
                if (TimeExpired(tvr))
                {
                    return (ValidateSoftware());
                }
                else
                {
                    this.extras = tvr.extras;
                    UpdateMeFromLocalData(tvr);
                    return (true);
                }
            }
            else
            {
                return (ValidateSoftware());
            }
        }

        /// <summary>
        /// Stamps this machine's identifier into Auth before sending. A null or empty reply means
        /// success and leads to ValidateSoftware, after which OnValidLicense is raised whatever
        /// that call returns; any other reply is used as the error text. Every failure is rethrown
        /// as a new Exception carrying only the inner message.
        /// </summary>
        public void RegisterSoftware(bool reregister)
        {
            
            try
            {
                // Validera om funktionen är korrekt, vid felaktigheter läs dessa tillbaka
                this.auth.ucid = BELNOLIOLicence.LicenceIdentMiner.GetUniqueIdentifier();
                string response = this.licencingService.registerUserInformation(this.Auth, this.App, this.Regdata, reregister);
                if (response == null)
                    ValidateSoftware();
                else if (String.Empty == response)
                    ValidateSoftware();
                else
                    throw new Exception(response);

                if (OnValidLicense != null)
                {
                    OnValidLicense(this, new EventArgs());
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(String.Format("Det gick inte att registrera produkten p.g.a. följande fel:\n {0:s}", ex.Message));
            }

           
        }
        /// <summary>
        /// Builds "orgnr:appname:asdemo", appends ":value" for each extra in order, hashes that,
        /// appends orgnr characters 9 then 8, and hashes again. For example, orgnr "0123456789",
        /// appname "App", asdemo 0 and one extra "1" give "0123456789:App:0:1", whose hash plus
        /// "98" is hashed. orgnr needs at least 10 characters or the indexing throws.
        /// </summary>
        public string CalcChecksum(TValidationResponse aresult)
        {
            string chkta = string.Format("{0:s}:{1:s}:{2:d}", aresult.auth.orgnr, aresult.app.appname, aresult.asdemo);
            
            // Calc checksum from strings available
            if (aresult.extras != null)
            {
                StringBuilder strb = new StringBuilder(chkta);
                for (int i= 0; i < aresult.extras.Length; i++)
                {
                    strb.Append(":");
                    strb.Append(aresult.extras[i].value);
                }
                chkta = strb.ToString();
            }

            return BELNOLIO.License.BELNOLIOLicence.HashMd5String(BELNOLIO.License.BELNOLIOLicence.HashMd5String(chkta) 
                + aresult.auth.orgnr[9].ToString() 
                + aresult.auth.orgnr[8].ToString());
        }

        /// <summary>
        /// Null and demo licences count as expired. Otherwise a licence lasts 30 days from tstamp:
        /// a tstamp of day 1 at noon stays valid until day 31 at noon, comparing against local
        /// time.
        /// </summary>
        public bool TimeExpired(TValidationResponse res)
        {
            if (res != null)
            {
                if (res.asdemo == 1)
                {
                    return true;
                }

                DateTime tc = res.tstamp.AddDays(30);
                return (0 > tc.CompareTo(DateTime.Now));
            }
            return (true);
        }

        /// <summary>
        /// For callers that only want the instance state refreshed; the parsed response is
        /// discarded.
        /// </summary>
        public void LoadLocalData()
        {
            TValidationResponse tmp;
            LoadLocalData(out tmp);
           
        }

        /// <summary>
        /// With no file, res stays null and instance state is untouched; malformed XML or an
        /// unparsable asdemo or tstamp throws. On success app, auth, regdata and extras are all
        /// replaced, so the file overrides earlier in-memory edits.
        /// </summary>
        public void LoadLocalData(out TValidationResponse res)
        {
            res = null;

            if (!File.Exists(LicenceFilename))
            {
                return;
            }

            licenseinformation li = null;
            XmlSerializer serial = new XmlSerializer(typeof(licenseinformation));
            using (TextReader tr = new StreamReader(LicenceFilename))
            {
                li = (licenseinformation)serial.Deserialize(tr);
                tr.Close();
            }

            if (li == null)
            {
                return;
            }

            res = new TValidationResponse();
            res.checksum = li.tvalidationresponse.checksum;
            res.asdemo = Int32.Parse(li.tvalidationresponse.asdemo);
            // tstamp was written with DateTime.ToString in StoreLocalData and both use the current
            // culture, so a culture change between writing and reading can make this throw.
            res.tstamp = DateTime.Parse(li.tvalidationresponse.tstamp);
            res.auth = new TAuth();
            res.auth.ftgname = li.tvalidationresponse.auth.ftgname;
            res.auth.orgnr = li.tvalidationresponse.auth.orgnr;
            // serial is not read from the file but regenerated from orgnr, so the stored regkey is
            // ignored on load.
            res.auth.serial = GenRegKey(res.auth.orgnr);
            // ucid comes from this machine at load time, not from the file.
            res.auth.ucid = BELNOLIOLicence.LicenceIdentMiner.GetUniqueIdentifier();
            
            res.app = new TApp();
            res.app.appname = li.tvalidationresponse.app.appname;
            res.app.users = li.tvalidationresponse.app.users;
            res.app.version = li.tvalidationresponse.app.version;
            // Extras stay null when the file has none, which GetFeature treats as no features.
            if (li.tvalidationresponse.extras != null)
            {
                res.extras = new TExtraInfo[li.tvalidationresponse.extras.Length];
                for (int i = 0; i < li.tvalidationresponse.extras.Length; i++)
                {
                    res.extras[i] = new TExtraInfo();
                    res.extras[i].param = li.tvalidationresponse.extras[i].name;
                    res.extras[i].value = li.tvalidationresponse.extras[i].value;
                }
            }

            TRegistrationData td = new TRegistrationData();
            td.address1 = li.tregistrationdata.address1;
            td.address2 = li.tregistrationdata.address2;
            td.city = li.tregistrationdata.city;
            td.companyname = li.tregistrationdata.companyname;
            td.fax = li.tregistrationdata.fax;
            td.orgnr = li.tregistrationdata.orgnr;
            td.telephone = li.tregistrationdata.telephone;
            td.validationkey = li.tregistrationdata.validationkey;
            td.zip = li.tregistrationdata.zip;

            this.app = res.app;
            this.auth = res.auth;
            this.regdata = td;
            this.extras = res.extras;
        }
        
        /// <summary>
        /// File.Delete raises no error for a missing file, though a missing directory does.
        /// </summary>
        public void RemoveLocalData()
        {
            File.Delete(LicenceFilename);
        }
        /// <summary>
        /// Merges the service response with the address fields held in Regdata and writes them as
        /// XML to the licence file, creating its folder first. It then widens the file's access
        /// rules. Company name and orgnr in the registration block come from the response, not from
        /// Regdata. Each stage wraps its error in a new Exception with the original as inner, and
        /// instance state is not changed here.
        /// </summary>
        public void StoreLocalData(TValidationResponse res)
        {
            licenseinformation lix = new licenseinformation();
            try
            {
                tvalidationresponse tvr = new tvalidationresponse();
                tvr.app = new Application();
                tvr.app.appname = res.app.appname;
                tvr.app.users = res.app.users;
                tvr.app.version = res.app.version;
                tvr.asdemo = res.asdemo.ToString();
                tvr.checksum = res.checksum;
                tvr.tstamp = res.tstamp.ToString();
                // An empty extras array is stored as absent, so it reloads as null rather than
                // empty.
                if ((res.extras != null) && (res.extras.Length > 0))
                {
                    tvr.extras = new param[res.extras.Length];
                    for (int ai = 0; ai < res.extras.Length; ai++)
                    {
                        tvr.extras[ai] = new param();
                        tvr.extras[ai].name = res.extras[ai].param;
                        tvr.extras[ai].value = res.extras[ai].value;
                    }
                }
                tvr.auth = new Authorization();
                tvr.auth.ftgname = res.auth.ftgname;
                tvr.auth.orgnr = res.auth.orgnr;
                tvr.auth.regkey = res.auth.serial;
                tvr.auth.ucid = BELNOLIOLicence.LicenceIdentMiner.GetUniqueIdentifier();
                tregistrationdata trd = new tregistrationdata();
                trd.address1 = this.Regdata.address1;
                trd.address2 = this.Regdata.address2;
                trd.city = this.Regdata.city;
                trd.companyname = res.auth.ftgname;
                trd.fax = this.Regdata.fax;
                trd.orgnr = res.auth.orgnr;
                trd.telephone = this.Regdata.telephone;
                trd.validationkey = this.Regdata.validationkey;
                trd.zip = this.Regdata.zip;

                lix.tregistrationdata = trd;
                lix.tvalidationresponse = tvr;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Ett fel uppstod när XML data samlades in", ex);
            }

            try
            {
                FileInfo fi = new FileInfo(LicenceFilename);
                DirectoryInfo di = fi.Directory;
                if (!di.Exists)
                {
                    di.Create();
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Kunde skapa mapp!", ex);
            }
            
            {
                try
                {

                    XmlSerializer serializer = new XmlSerializer(typeof(licenseinformation));
                    // StreamWriter overwrites any earlier file at this path.
                    using (TextWriter tw = new StreamWriter(LicenceFilename))
                    {

                        serializer.Serialize(tw, lix);
                    }

                    // Runs after the writer is disposed, so the file is closed when its access
                    // rules change.
                    ModifyLicenceFileOwnership();
                }
                catch (System.Exception exx)
                {
                    throw new System.Exception("Kunde inte skriva XML data", exx);
                }
            }
        }
        /// <summary>
        /// Replaces only auth and extras; app and regdata keep their current values.
        /// </summary>
        public void UpdateMeFromLocalData(TValidationResponse localData)
        {
            this.auth = localData.auth;
            this.extras = localData.extras;
        }

        /// <summary>
        /// Sends the current Auth, App and Extras to the service. A null answer deletes the licence
        /// file and returns false; any other answer is written to the file and becomes the new auth
        /// and extras. Transport errors are rethrown with only their message, while StoreLocalData
        /// errors propagate as thrown.
        /// </summary>
        public bool ValidateSoftware()
        {
            TValidationResponse res = null;
            // Only the empty string is rejected here; a null appname passes this check.
            if (App.appname == string.Empty)
            {
                throw new System.Exception("Unnamed application");
            }

            try
            {
               res = this.licencingService.validateApplication(Auth, App, this.Extras); 
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(String.Format("Det gick inte att kontrollera licensen p.g.a. följande fel {0:s}", ex.Message));
            }
            

            if (res == null)
            {
                RemoveLocalData();
                return false;
            }

            StoreLocalData(res);
            UpdateMeFromLocalData(res);
            return true;

        }

        /// <summary>
        /// Hashes the ASCII bytes of value, so every non-ASCII character becomes '?' first, and
        /// returns 32 lowercase hex digits.
        /// </summary>
        private static string HashMd5String(string value)
        {
            MD5 cryp = new MD5CryptoServiceProvider();
            byte[] retVal = System.Text.Encoding.ASCII.GetBytes(value);
            retVal = cryp.ComputeHash(retVal);
            
            string hashString = string.Empty;
            for (int i = 0; i < retVal.Length; i++)
            {
                hashString += retVal[i].ToString("x2").ToLower();
            }
            return hashString;
        }

        /// <summary>
        /// Adds an allow rule giving the Everyone account full control of the licence file. Any
        /// exception is swallowed, so a failure leaves the default permissions and StoreLocalData
        /// still succeeds.
        /// </summary>
        private void ModifyLicenceFileOwnership()
        {
            try
            {
                FileSecurity fs;
                FileInfo fi = new FileInfo(LicenceFilename);
                fs = fi.GetAccessControl();
                fs.GetAccessRules(true, true, typeof(NTAccount));
                bool modified = false;

                FileSystemAccessRule rule = new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow);
                fs.ModifyAccessRule(AccessControlModification.Add, rule, out modified);

                fi.SetAccessControl(fs);
             }
            catch
            {

            }
        }

        /// <summary>
        /// Null counts as invalid; a short or null orgnr makes CalcChecksum throw, and Validate
        /// does not catch that.
        /// </summary>
        private bool ValidateLocalCheckSum(TValidationResponse res)
        {
            if (res != null)
            {
                string localCheckSum = CalcChecksum(res);
                return (String.Compare(localCheckSum, res.checksum) == 0);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Derives a six-character key: hash data, append data[9] then data[8], hash again and take
        /// characters 10 to 15. For "0123456789" the second hash input is the first hash followed
        /// by "98"; data needs at least 10 characters.
        /// </summary>
        private string GenRegKey(string data)
        {
            string team = string.Empty;
            team = BELNOLIO.License.BELNOLIOLicence.HashMd5String(data);
            StringBuilder teh = new StringBuilder(team);
            teh.Append(data[9]);
            teh.Append(data[8]);
            
            string omlufit = BELNOLIO.License.BELNOLIOLicence.HashMd5String(teh.ToString());
           
            return (omlufit.Substring(10, 6));
        }

        
            
        /// <summary>
        /// Upper-cases both sides with the current culture and returns the value of the first
        /// matching extra. It returns empty for no match, no extras or a null value. A null feat
        /// matches an extra whose param is null or empty.
        /// </summary>
        public string GetFeature (string feat)
        {
            string ufither = feat != null ? feat : string.Empty;
            ufither = ufither.ToUpper();
            if (this.regdata==null)
            {
                throw new System.Exception("No local data loaded");
            }

            if (this.extras == null)
            {
                return string.Empty;
            }
            else if (this.extras.Length ==0)
            {
                return string.Empty;
            }

            foreach (TExtraInfo ti in this.extras)
            {
                if (ti != null)
                {
                    string urka = ti.param ?? string.Empty;
                    urka = urka.ToUpper();
                    if (urka == ufither)
                    {
                        return ti.value ?? string.Empty;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Only the exact string "1" is true; "true", "yes" or " 1" give false.
        /// </summary>
        public bool GetFeatureAsBool(string feat)
        {
            string omres = this.GetFeature(feat);

            if (omres == "1")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Missing, empty or whitespace values give def; other text must parse as Int64, so "12"
        /// gives 12 but "1.5" throws FormatException.
        /// </summary>
        public long GetFeatureAsLong(string feat, long def=0)
        {
            string omres = this.GetFeature(feat);

            if (string.IsNullOrWhiteSpace(omres))
            {
                return def;
            }
            
            return Convert.ToInt64(omres);
        }

    }

}
