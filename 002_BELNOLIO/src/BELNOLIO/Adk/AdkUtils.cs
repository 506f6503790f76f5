/*
 * Locates the ADK installation folders, opens and closes an ADK session for a company folder, and
 * edits the dynamic menu XML in the common files folder. Most of the state is static and shared by
 * every instance. ConnectAdk stores the company path and reads company flags from Ftg.ini, and
 * DisconnectAdk, also reached through Dispose, clears them again. The folder lookups return a
 * value assigned to ProgramPath or CommonFiles when it is non-blank, and otherwise read the App
 * Paths registry key. The ODBC helper getters need InitDefaultSQLHelper or InitCommonFilesHelper
 * to have stored a connection string first, or they throw.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using AdkNet4Wrapper;
using BELNOLIO.Adk.Models;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Runtime.CompilerServices;
using BELNOLIO.ODBC;
using System.Runtime.ExceptionServices;
using System.Data.SqlClient;
using log4net;

namespace BELNOLIO.Adk {
    public class AdkUtils : IDisposable {

        private const string ADMIN_INFO_FILE_NAME = "ADM_INFO.INI";
        private const string ADMIN_INI_FILE_NAME = "SPCSAdm.ini";

        private static readonly string vismakeypp = "Path";

        private static readonly string vismakeydll = "AdkDll";
        private static readonly string vismakeycf = "CommonFiles";
        /// <summary>
        /// Opened under HKEY_LOCAL_MACHINE. GetProgramPath reads its "Path" value and
        /// GetCommonFiles reads its "CommonFiles" value.
        /// </summary>
        private static readonly string vismaregkey = @"Software\Microsoft\Windows\CurrentVersion\App Paths\SpcsAdm.exe";


        /// <summary>
        /// This flag is static, so the informational log line is written at most once per process.
        /// Whichever ConnectAdk branch logs first also suppresses the message of the other branch.
        /// </summary>
        static bool hasWarnedForLegacyAdkOpen = false;

        //Settings
        static bool? preferlegacyopen = null;
        /// <summary>
        /// A value assigned here overrides the application setting for the rest of the process.
        /// While nothing has been assigned, the getter reads Settings.Default.PreferAdkOpen on
        /// every access.
        /// </summary>
        public static bool PreferAdkOpen {
            get {
                return preferlegacyopen ?? BeltaVex.Properties.Settings.Default.PreferAdkOpen;
            }
            set {
                preferlegacyopen = value;
            }
        }


        public string ODBCConnectionString { get; set; }

        /// <summary>
        /// An empty or blank value makes GetProgramPath fall back to the registry.
        /// </summary>
        static string programpath = String.Empty;
        public static string ProgramPath {
            get { return programpath; }
            set { programpath = value; }
        }

        static string commonfiles = String.Empty;
        public static string CommonFiles {
            get { return AdkUtils.commonfiles; }
            set { AdkUtils.commonfiles = value; }
        }

        /// <summary>
        /// This flag and the three flags below are set by ConnectAdk from Ftg.ini and reset to
        /// false by DisconnectAdk.
        /// </summary>
        static bool buildserviceactive = false;
        public static bool BuildServiceActive {
            get { return AdkUtils.buildserviceactive; }
        }

        static bool isexclusive = false;
        public static bool IsExclusive {
            get { return isexclusive; }
        }

        static bool currencyclientactive = false;
        public static bool CurrencyClientActive {
            get { return currencyclientactive; }
        }

        static bool currencysupplieractive = false;
        public static bool CurrencySupplierActive {
            get { return AdkUtils.currencysupplieractive; }
        }

        /// <summary>
        /// Set only by InitDefaultSQLHelper, from the company folder passed to it.
        /// </summary>
        public static bool IsSqlVersion { get; private set; }

        /// <summary>
        /// These two strings are written only by InitCommonFilesHelper and InitDefaultSQLHelper.
        /// The matching Get*SQLHelper methods throw while they are blank.
        /// </summary>
        static string ODBCCommonFilesString { get; set; }
        static string ODBConnectionString { get; set; }

        static string companypath = String.Empty;
        public static string CompanyPath {
            get { return companypath; }
            set { companypath = value; }
        }

        static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SqlSettings SQLSettings { get; set; }

        /// <summary>
        /// Copies timeout, database, password, username and the trusted-connection flag into a new
        /// SqlSettings. Later changes to the template therefore do not reach this instance. A null
        /// template leaves the defaults of a new SqlSettings.
        /// </summary>
        public AdkUtils(SqlSettings sqltemplate = null) {
            this.SQLSettings = new SqlSettings();
            if (sqltemplate != null) {
                this.SQLSettings.ConnectionTimeout = sqltemplate.ConnectionTimeout;
                this.SQLSettings.Database = sqltemplate.Database;
                this.SQLSettings.Password = sqltemplate.Password;
                this.SQLSettings.Username = sqltemplate.Username;
                this.SQLSettings.UseTrustedConnection = sqltemplate.UseTrustedConnection;
            }
        }

        public static string VISMAKEYCF {
            get {
                return AdkUtils.vismakeycf;
            }
        }

        public static string VISMAKEYDLL {
            get {
                return AdkUtils.vismakeydll;
            }
        }

        public static string VISMAKEYPP {
            get {
                return AdkUtils.vismakeypp;
            }
        }

        public static string VISMAREGKEY {
            get {
                return AdkUtils.vismaregkey;
            }
        }

        /// <summary>
        /// Alias of GetCommonFiles, marked obsolete so that callers get a compile warning.
        /// </summary>
        [Obsolete("Använd GetCommonFilesFolder eller GetProgramFolder istället.")]
        public static string GetAdkDLL() {
            return GetCommonFiles();
        }

        /// <summary>
        /// Returnerar sökvägen till adk.dll, null om ej installerat.
        /// </summary> 
        /// <returns></returns>
        public static string GetCommonFiles() {
            // A non-blank cached value wins. If the cache is null, Trim throws, and the empty
            // catch turns that into a registry lookup.
            try {
                String adktmp = commonfiles;
                if (adktmp.Trim() != String.Empty) {
                    return adktmp;
                }
            }
            catch {
            }

            // Returns null when the key is absent or has no CommonFiles value.
            using (RegistryKey adkreg = Registry.LocalMachine.OpenSubKey(AdkUtils.VISMAREGKEY)) {
                if ((adkreg != null) && (adkreg.GetValue(AdkUtils.VISMAKEYCF) != null)) {
                    return adkreg.GetValue(AdkUtils.VISMAKEYCF).ToString();
                }
                return null;
            }
        }

        public static string GetCompanyName() {
            // Moves to the first record and returns field 0 as a string. The using block disposes
            // the Prm object afterwards.
            using (var prm = new Prm()) {
                prm.AdkNavFirst();
                return prm.AsString(0);
            }
        }

        /// <summary>
        /// Each call builds a new ODBCHelper from the stored string and passes the connect flag
        /// through.
        /// </summary>
        public static BELNOLIO.Helpers.ODBC.ODBCHelper GetCommonFilesSQLHelper(bool connect = false) {
            if (String.IsNullOrWhiteSpace(ODBCCommonFilesString)) {
                throw new Exception("This method requires InitCommonFilesHelper");
            }
    
            return new BELNOLIO.Helpers.ODBC.ODBCHelper(ODBCCommonFilesString, connect);
        }

        /// <summary>
        /// Returns a ODBCHelper based upon a previously initiated connection string.
        /// </summary>
        /// <param name="connect"></param>
        /// <returns></returns>
        public static BELNOLIO.Helpers.ODBC.ODBCHelper GetSQLHelper(bool connect = false) {
            if (String.IsNullOrWhiteSpace(ODBConnectionString)) {
                throw new Exception("This method requires InitDefaultSQLHelper");
            }

            return new BELNOLIO.Helpers.ODBC.ODBCHelper(ODBConnectionString, connect);
        }

        public static double GetPrice(string articleno, string customerno, double qty) {

            double price = 0.0;
            // price starts at 0.0 and is passed by reference, so the method returns whatever the
            // ADK call writes into it, or 0.0 if nothing is written.
            AdkNet4Wrapper.Api.AdkGetCustomerPrice(ref customerno, ref articleno, qty, 1, 1, 0, 0, ref price);
            return price;
        }

        public static string GetProgramPath() {

            // Same cache-then-registry order as GetCommonFiles, but it reads the "Path" value.
            // Returns null when neither source has a value.
            try {
                String adktmp = programpath;
                if (adktmp.Trim() != String.Empty) {
                    return adktmp;
                }
            }
            catch {
            }


            using (RegistryKey adkreg = Registry.LocalMachine.OpenSubKey(AdkUtils.VISMAREGKEY)) {
                if ((adkreg != null) && (adkreg.GetValue(AdkUtils.VISMAKEYPP) != null)) {
                    return adkreg.GetValue(AdkUtils.VISMAKEYPP).ToString();
                }
                return null;
            }
        }

        public static void InitCommonFilesHelper(String commonfiles, string ftg, bool forceodbc = false) {
            String constr = AdminConnectionString.FromCommonFilesPath(commonfiles, ftg, forceodbc);
            ODBCCommonFilesString = constr;
        }

        /// <summary>
        /// Also sets IsSqlVersion from the same company folder, so the two stay consistent for that
        /// folder.
        /// </summary>
        public static void InitDefaultSQLHelper(String ftg) {
            String constr = AdminConnectionString.FromPath(ftg, false);
            ODBConnectionString = constr;
            IsSqlVersion = GetIsSqlVersion(ftg);
        }

        /// <summary>
        /// Finds or creates DynamicMenu.xml in the common files folder. Under the root, or under a
        /// Menu element when subfolder is not empty, it finds or creates a MenuItem whose text
        /// equals title, then sets its Path and Parameters attributes. Running it again with the
        /// same appname and title updates the existing entry instead of adding a duplicate. The
        /// method returns true on completion and throws on a missing folder.
        /// </summary>
        public static bool InstallVismaIntegrationKey(string appname, string subfolder, string path, string parameters, string title) {
            XmlDocument doc = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities.
            doc.XmlResolver = null;
            string commonfiles = AdkUtils.GetCommonFiles();

            if (commonfiles == null) {
                throw new Exception("Kan inte hitta Gemensamma filer: 'null'");
            }

            if (!Directory.Exists(commonfiles)) {
                throw new Exception(String.Format("Kan inte hitta Gemensamma filer: {0:s}", commonfiles));
            }

            commonfiles = String.Format(@"{0:s}\DynamicMenu.xml", commonfiles);
            if (!File.Exists(commonfiles)) {
                // A missing file starts as a document with only an empty DynamicMenuSetup root.
                XmlNode setup = doc.CreateNode(XmlNodeType.Element, "DynamicMenuSetup", String.Empty);
                doc.AppendChild(setup);
            }
            else {
                doc.Load(commonfiles);
            }

            XmlNode m_localNode = doc.DocumentElement;
            // Only the empty string skips this branch, so a null subfolder also searches for or
            // creates the application Menu.
            if (string.Empty != subfolder) {
                XmlNodeList dpvismenus = m_localNode.SelectNodes(String.Format("descendant::Menu[@App='{0:s}']", appname));
                if (dpvismenus.Count > 0) {
                    m_localNode = dpvismenus[0];
                }
                else {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, "Menu", string.Empty);
                    doc.DocumentElement.AppendChild(node);
                    m_localNode = node;

                    // A new Menu element gets appname both as its text and in its Name and App
                    // attributes, plus fixed Company and empty Description attributes.
                    m_localNode.InnerText = appname;
                    XmlAttribute nameattrib = (XmlAttribute)doc.CreateNode(XmlNodeType.Attribute, "Name", String.Empty);
                    nameattrib.Value = appname;
                    m_localNode.Attributes.Append(nameattrib);

                    XmlAttribute appattrib = (XmlAttribute)doc.CreateNode(XmlNodeType.Attribute, "App", String.Empty);
                    appattrib.Value = appname;
                    m_localNode.Attributes.Append(appattrib);

                    XmlAttribute companyattrib = (XmlAttribute)doc.CreateNode(XmlNodeType.Attribute, "Company", String.Empty);
                    companyattrib.Value = @"DraraLix";
                    m_localNode.Attributes.Append(companyattrib);

                    XmlAttribute descattrib = (XmlAttribute)doc.CreateNode(XmlNodeType.Attribute, "Description", String.Empty);
                    descattrib.Value = string.Empty;
                    m_localNode.Attributes.Append(descattrib);
                }
            }
            // Searches all descendants of the chosen node, and the first match is reused. With an
            // empty subfolder the search covers the whole document.
            XmlNodeList menuList = m_localNode.SelectNodes(String.Format("descendant::MenuItem[ text() = '{0:s}' ]", title));
            XmlNode menuItem = null;
            if (menuList.Count > 0) {
                menuItem = menuList[0];
            }
            else {
                menuItem = doc.CreateNode(XmlNodeType.Element, "MenuItem", String.Empty);
                m_localNode.AppendChild(menuItem);
                (menuItem as XmlElement).InnerText = title;
            }

            // An existing attribute is reused, so repeated installs overwrite Path and Parameters
            // in place.
            XmlAttribute pathattrib = (XmlAttribute)menuItem.SelectSingleNode("@Path");
            if (pathattrib == null) {
                pathattrib = doc.CreateAttribute("Path");
                menuItem.Attributes.Append(pathattrib);
            }
            pathattrib.Value = path;

            XmlAttribute paramsattrib = (XmlAttribute)menuItem.SelectSingleNode("@Parameters");
            if (paramsattrib == null) {
                paramsattrib = doc.CreateAttribute("Parameters");
                menuItem.Attributes.Append(paramsattrib);
            }
            paramsattrib.Value = parameters;
            doc.Save(commonfiles);
            return true;
        }

        /// <summary>
        /// Returns true only when the company ini file exists and its DataSource/DBInstance setting
        /// is non-blank. For example, DBInstance set to "  " gives false.
        /// </summary>
        public static bool GetIsSqlVersion(string companyFolder) {
            string includedFilename = BeltaVex.Adk.FtgIni.GetFtgIniFile(companyFolder);

            if (!File.Exists(includedFilename)) {
                return false;
            }

            var oldini = new BELNOLIO.Helpers.IniParser(includedFilename);
            if (oldini == null) {
                return false;
            }
            string instance = oldini.GetSetting("DataSource", "DBInstance") ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(instance.Trim())) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Synchronized serialises calls on the same instance.
        /// HandleProcessCorruptedStateExceptions lets the catch below see corrupted-state
        /// exceptions raised by native ADK calls, so they are logged before being rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [HandleProcessCorruptedStateExceptions]
        public void ConnectAdk(string adkPath, string companyPath, string username = null, string password = null) {


            try {
                Api.ADKERROR err;
                string cfpath = adkPath;
                string compath = companyPath;

                // A null or empty adkPath falls back to GetCommonFiles, which can itself return
                // null.
                if (String.IsNullOrEmpty(cfpath)) {
                    cfpath = AdkUtils.GetCommonFiles();
                }

                // PreferAdkOpen already falls back to the setting when the property was never set.
                if (PreferAdkOpen) {
                    if (!hasWarnedForLegacyAdkOpen) {
                        logger.Info("This connection has been forced with AdkOpen(). Set <setting name=\"PreferAdkOpen\" serializeAs=\"String\">< value >False</ value ></ setting > in the App.config");
                        hasWarnedForLegacyAdkOpen = true;

                    }
                    err = BeltaVex.Adk.AdkConnect1.Open(cfpath, compath);
                }
                else {
                    // The credentialed open is used only when the ADK reports version 2017.1 or
                    // later and a non-blank username is given. For example, version 2016.9 with a
                    // username still takes the legacy open.
                    if (IsVersionAtLeast(2017, 1) && !string.IsNullOrWhiteSpace(username)) {
                        var user = username ?? string.Empty;
                        // username is already known to be non-blank here, so only a null password
                        // is actually replaced with an empty string.
                        var pass = password ?? string.Empty;

                        err = BeltaVex.Adk.AdkConnect2.Open(cfpath, compath, user, pass);
                    }
                    else {

                        if (!hasWarnedForLegacyAdkOpen) {
                            logger.Info("This connection has been opened with ADKOpen()");
                            hasWarnedForLegacyAdkOpen = true;

                        }
                        err = BeltaVex.Adk.AdkConnect1.Open(cfpath, compath);
                    }


                }

                // A non-zero return code is turned into text through a 200-character buffer. The
                // exception reports the adkPath and companyPath arguments as passed, not the
                // common files fallback.
                if (err.lRc != 0) {
                    string errtxt = new string(' ', 200);
                    int sqlerror = 0;
                    Api.AdkGetErrorText(ref err, sqlerror, ref errtxt, 200);
                    throw new AdkConnectionException($"{adkPath}\r\n{companyPath}\r\n:{errtxt}");
                }

                // The static company path is set only after a successful open.
                companypath = compath;


                var ftgPath = Path.Combine(compath, @"Ftg.ini");
                // Each flag is true only when its trimmed value is exactly "1". If any read
                // throws, the empty catch skips the remaining assignments, and those flags keep
                // their previous values.
                if (File.Exists(ftgPath)) {

                    var oldini = new BELNOLIO.Helpers.IniParser(ftgPath);
                    if (oldini != null) {
                        try {
                            isexclusive = ("1" == oldini.GetSetting("Company", "Exclusive").Trim());
                            currencyclientactive = ("1" == oldini.GetSetting("Company", "CurrencyClient").Trim());
                            currencysupplieractive = ("1" == oldini.GetSetting("Company", "CurrencySupplier").Trim());
                            buildserviceactive = ("1" == oldini.GetSetting("Byggtjanst", "Active").Trim());
                        }
                        catch {
                        }
                    }
                }
            }
            catch (Exception oEx) {
                // Logs the failure, then rethrows with the original stack trace.
                logger.Error($"Failed to connect", oEx);
                throw;
            }

           
        }

        /// <summary>
        /// Compares major first and uses minor only on an equal major. Against (2017, 1): 2018.0
        /// gives true, 2017.0 gives false and 2017.3 gives true.
        /// </summary>
        private bool IsVersionAtLeast(int v1, int v2)
        {
            int major = 0;
            int minor = 0;
            AdkNet4Wrapper.Api.AdkGetVersion(ref major, ref minor);

            if (major > v1) {
                return true;
            }
            if (major < v1) {
                return false;
            }
            if (minor >= v2) {
                return true;
            }
            return false;

        }

        /// <summary>
        /// retrieve Variant parameters from the ADK library
        /// 
        /// </summary>
        /// <exception cref="AdkConnectionException">if fail to retrieve variant parameters</exception>
        /// <returns></returns>
        /// 
        public BeltaVex.Adk.Models.VariantModel GetVariant() {

            Api.ADKERROR err;
            int variant = 0, outvariant = 0;
            int outlen = 50;
            string outstr = new string(' ', outlen);
            string password = string.Empty;

            // The variant name comes back in a 50-character buffer. An outvariant of 1 becomes the
            // boolean passed to VariantModel.
            err = Api.AdkGetVariant(ref variant, ref outvariant, ref outstr, outlen, ref password);

            if (err.lRc != 0) {
                string errtxt = new string(' ', 200);
                int sqlerror = 0;
                Api.AdkGetErrorText(ref err, sqlerror, ref errtxt, 200);
                throw new AdkConnectionException($"AdkGetVariant: {errtxt}");
            }

            return new BeltaVex.Adk.Models.VariantModel(outstr, outvariant == 1, variant);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void DisconnectAdk() {
            // Closes the ADK session and resets the static company path and flags. IsSqlVersion
            // and the stored ODBC strings are left as they were.
            Api.AdkClose();
            companypath = "";
            isexclusive = false;
            currencyclientactive = false;
            currencysupplieractive = false;
            buildserviceactive = false;
        }

        /// <summary>
        /// Because the reset state is static, disposing any instance clears the shared company path
        /// and flags.
        /// </summary>
        public void Dispose() {
            Dispose(true);
        }

        protected virtual void Dispose(bool managed) {
            // Exceptions from DisconnectAdk are swallowed so that disposal itself never throws.
            try {
                DisconnectAdk();
            }
            catch {
            }
        }

    }
}
