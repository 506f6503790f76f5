// The services host. It reads one config, sets the libraries' static settings and serves
// OO4Service, AuthService and LogistikService as JSON (WebServiceHost/WebHttpBinding) on the
// addresses the config names.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading;
using System.Xml.Linq;
using BELNOLIO.Adk;
using BELNOLIO.ODBC;
using log4net;
using OrderOnlineLib;
using OrderOnlineLib.DataTypes;
using OrderOnlineLib.DataTypes.Settings;
using OrderOnlineLib.DataTypes.Settings.DocumentSettings;

namespace ServicesHost
{
    public class Program
    {
        static readonly ILog logger = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// ServicesHost.exe [config]: without an argument the exe's own config is read.
        /// </summary>
        public static void Main(string[] args)
        {
            var hosts = Start(args.Length > 0 ? args[0] : AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            Console.WriteLine("Services started, press Enter to stop.");
            // Without a console (stdin closed) the host runs until it is killed.
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            Stop(hosts);
        }

        /// <summary>
        /// Sets up the libraries from the config's appSettings and opens the three services.
        /// Relative paths in the config are taken from the config's own folder.
        /// </summary>
        public static List<ServiceHost> Start(string configFile)
        {
            configFile = Path.GetFullPath(configFile);
            string folder = Path.GetDirectoryName(configFile);
            var appSettings = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = configFile }, ConfigurationUserLevel.None).AppSettings.Settings;
            Func<string, string> value = key => appSettings[key] == null ? string.Empty : appSettings[key].Value;
            Func<string, string> path = key => value(key).Length == 0 ? string.Empty : Path.GetFullPath(Path.Combine(folder, value(key)));

            if (XDocument.Load(configFile).Root.Element("log4net") != null)
                log4net.Config.XmlConfigurator.Configure(new FileInfo(configFile));
            else
                log4net.Config.BasicConfigurator.Configure();

            string company = path("CompanyFolder");
            CreateCompanyDatabase(company, path("CompanyData"));

            Defs.BaseFolder = path("BaseFolder");
            TypeRepository.TypeRepos = new Dictionary<string, Type>();
            OrderOnlineLib.Settings.CompanyPath = company;
            OrderOnlineLib.Settings.CommonFiles = path("CommonFiles");
            OrderOnlineLib.Settings.CompanyUsername = value("AdkUser");
            OrderOnlineLib.Settings.CompanyPassword = value("AdkPassword");
            OrderOnlineLib.Settings.PdaSettings = OOPDASettings.Get(path("OOPDASettingsIni"));
            OrderOnlineLib.Settings.OldConfig = OOMassSrvIni.Get(path("OOMassSrvIni"));
            // Sender and subject come from the OOMassSrv ini's EMAIL_ keys, the SMTP server from the config.
            var oldConfig = OrderOnlineLib.Settings.OldConfig;
            OrderOnlineLib.Settings.DefaultMailSettings = new MailSettings { FromEmail = oldConfig.EMAIL_SENDER_EMAIL, FromName = oldConfig.EMAIL_SENDER_NAME, HiddenCopyEmail = oldConfig.EMAIL_DEFAULT_BCC };
            OrderOnlineLib.Settings.DefaultMailSettings.MailMessageSettings.Subject = oldConfig.EMAIL_ORDERERK_SUBJECT;
            OrderOnlineLib.Settings.DefaultMailSettings.SmtpSettings.SMTPRelayAddress = value("SmtpHost");
            OrderOnlineLib.Settings.DefaultMailSettings.SmtpSettings.SMTPPort = Int32.Parse(value("SmtpPort"));
            OrderOnlineLib.Settings.DefaultExportSettings = new ExportSettings { PdfPath = Path.Combine(Defs.BaseFolder, Defs.PDFFolder) };
            OrderOnlineLib.Settings.DocumentSettings = new List<DocumentSetting>();
            // One default profile per document type (their ids are the ones DocumentHelper looks up).
            OrderOnlineLib.Settings.DocumentSettings.AddRange(new DocumentSetting[] {
                new OrderAckSetting(), new PicklistSetting(), new DeliverNoteSetting(), new InvoiceSetting(), new DeliveryClaimSetting() });

            LogistikLib.Settings.CompanyPath = company;
            LogistikLib.Settings.CommonFiles = path("CommonFiles");
            LogistikLib.Settings.CompanyUsername = value("AdkUser");
            LogistikLib.Settings.CompanyPassword = value("AdkPassword");
            LogistikLib.Settings.LogistikSettings = LogistikLib.Logistik2sConfig.Get(path("Logistik2sIni"));
            LogistikLib.Settings.TemplatesPath = Path.Combine(Defs.BaseFolder, Defs.TemplateFolder);
            LogistikLib.Settings.DelimitedBarcodeSettings = new List<LogistikLib.Models.Settings.BCCodeMapping>();
            LogistikLib.Settings.AiCodesSettings = new List<LogistikLib.Models.Settings.AiCodeMapping>();
            LogistikLib.Settings.UnitConversion = new List<LogistikLib.Models.Settings.UnitConversionMapping>();

            AuthServiceImpl.Settings.UserDataFile = path("UsersFile");
            AuthServiceImpl.Settings.Instance.Load();

            AdkUtils.InitDefaultSQLHelper(company);

            return new List<ServiceHost> {
                Open(typeof(OO4ServiceImpl.OO4ServiceImpl), typeof(OO4Service.IOO4Service), value("OO4ServiceAddress")),
                Open(typeof(AuthServiceImpl.AuthServiceImpl), typeof(AuthService.IAuthService), value("AuthServiceAddress")),
                Open(typeof(LogistikServiceImpl.LogistikServiceImplementation), typeof(LogistikService.ILogistikService), value("LogistikServiceAddress"))
            };
        }

        public static void Stop(IEnumerable<ServiceHost> hosts)
        {
            foreach (var host in hosts)
                host.Close();
        }

        static ServiceHost Open(Type service, Type contract, string address)
        {
            var host = new WebServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(contract, new WebHttpEmptyBodyBinding(), string.Empty);
            host.Description.Behaviors.Add(new WebFaultErrorHandler());
            host.Open();
            logger.InfoFormat("{0} on {1}", contract.Name, address);
            return host;
        }

        /// <summary>
        /// A company folder without its database gets one: 002's sql/company.sql, then the
        /// config's data script (plain statements, each ending in ';' at the end of a line).
        /// </summary>
        static void CreateCompanyDatabase(string company, string data)
        {
            if (File.Exists(Path.Combine(company, AdminConnectionString.COMPANY_DB_FILE)))
                return;
            var scripts = new List<string> { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "company.sql") };
            if (data.Length > 0)
                scripts.Add(data);
            AdminConnectionString.CreateDatabase(company, scripts.ToArray());
            logger.InfoFormat("Company database made in {0}", company);
        }
    }
}
