/*
 * Sets up a throwaway company for the client call tests. It writes a services host config that
 * points at a fresh temp folder and starts the host. It then seeds a customer, three articles with
 * barcodes and a picklisted order through the ADK. Finally it serves the clients' binary protocol
 * on a second free loopback port. One instance is shared by every test class in the "Server"
 * collection, and Dispose stops both servers before deleting the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using RemObjects.SDK;
using RemObjects.SDK.Server;
using Xunit;

namespace OrderOnlineLibrary.Tests
{
    /// <summary>
    /// A new company folder set up by the services host's start (its database from 002's
    /// company.sql, the sample's ini files), one customer, three articles with barcodes and an order with its
    /// picklist printed, and the clients' server on a free port of 127.0.0.1.
    /// </summary>
    public sealed class Server : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps separate runs from sharing a company folder.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "ool-" + Guid.NewGuid().ToString("N"));
        public string Url { get; }
        public long OrderNo { get; private set; }

        readonly HttpServer server;
        readonly System.Collections.Generic.List<System.ServiceModel.ServiceHost> hosts;

        /// <summary>
        /// Binding to port 0 lets the OS pick a free port; the port is read back and released so
        /// the real server can take it.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public Server()
        {
            string company = Path.Combine(Folder, "company");
            Directory.CreateDirectory(company);
            File.WriteAllText(Path.Combine(company, "Ftg.ini"), "[Company]\r\nExclusive=0\r\nCurrencyClient=0\r\nCurrencySupplier=0\r\n[Byggtjanst]\r\nActive=0\r\n[DataSource]\r\nDBInstance=(local)\r\n");
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");
            string wcf = "http://127.0.0.1:" + FreePort() + "/";
            string config = Path.Combine(Folder, "ServicesHost.config");
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + Setting("CompanyFolder", company) + Setting("CommonFiles", company) + Setting("AdkUser", "") + Setting("AdkPassword", "")
                + Setting("Logistik2sIni", Path.Combine(sample, "Logistik2s.ini")) + Setting("OOPDASettingsIni", Path.Combine(sample, "OOPDASettings.ini"))
                + Setting("OOMassSrvIni", Path.Combine(sample, "OOMassSrv.ini")) + Setting("UsersFile", Path.Combine(sample, "users.dat"))
                + Setting("BaseFolder", Folder) + Setting("SmtpHost", "127.0.0.1") + Setting("SmtpPort", "2525")
                + Setting("OO4ServiceAddress", wcf + "OO4Service/") + Setting("AuthServiceAddress", wcf + "AuthService/") + Setting("LogistikServiceAddress", wcf + "Logistik/")
                + "</appSettings></configuration>");
            // The host is started before seeding, because the seeding below needs the company set
            // up by that start.
            hosts = ServicesHost.Program.Start(config);

            Adk(() =>
            {
                using (var c = new Customer()) { c.Number = "K-1"; c.Name = "Brandt Bygg AB"; c.City = "Umeå"; c.OrgNumber = "556000-1111"; c.AddRecord(); }
                foreach (var art in new[] { ("A-1", "7310000000010"), ("A-2", "7310000000027"), ("A-3", "7310000000034") })
                    using (var a = new Article()) { a.Number = art.Item1; a.Name = "Artikel " + art.Item1; a.Unit_code = "st"; a.Bar_code = art.Item2; a.AddRecord(); }
                using (var o = new Order())
                {
                    o.Customer_number = "K-1";
                    o.Customer_name = "Brandt Bygg AB";
                    o.AddRows(2);
                    // LoadRows comes after AddRows(2) so that rows holds the two new rows before
                    // they are indexed and filled in.
                    o.LoadRows();
                    o.rows[0].Article_number = "A-1"; o.rows[0].QuantityOrdered = 3; o.rows[0].QuantityDelivered = 3;
                    o.rows[1].Article_number = "A-2"; o.rows[1].QuantityOrdered = 5; o.rows[1].QuantityDelivered = 5;
                    o.AddRecord();
                    // Document_number is read only after AddRecord has saved the order, and it is
                    // kept for the tests as OrderNo.
                    OrderNo = o.Document_number;
                }
                Order.SetPicklist(OrderNo, true);
            });

            // This port is separate from the one the WCF services were given above.
            Url = "http://127.0.0.1:" + FreePort() + "/";
            server = new HttpServer(Program.CreateInvoker(), Url);
            server.Start();
        }

        static string Setting(string key, string value)
        {
            // Escape keeps a path that contains &, < or quotes from breaking the XML attribute.
            return "<add key=\"" + key + "\" value=\"" + System.Security.SecurityElement.Escape(value) + "\" />";
        }

        /// <summary>
        /// Each call opens its own ADK connection to the company and closes it in finally, even
        /// when the action throws.
        /// </summary>
        public void Adk(Action a)
        {
            var adk = new AdkUtils();
            adk.ConnectAdk(Path.Combine(Folder, "company"), Path.Combine(Folder, "company"));
            try { a(); }
            finally { adk.DisconnectAdk(); }
        }

        /// <summary>A channel and message as the clients make them (ServerManager, Settings.InitServerConnection).</summary>
        public WinInetHttpClientChannel Channel()
        {
            return new WinInetHttpClientChannel { TargetUrl = Url + "bin" };
        }

        public static BinMessage Message()
        {
            return new BinMessage { UseCompression = true };
        }

        public void Dispose()
        {
            // Both servers stop before the folder is deleted; a delete that fails with IOException
            // is ignored and leaves the folder behind.
            server.Dispose();
            ServicesHost.Program.Stop(hosts);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Ties the collection name to one Server, created once and shared by all test classes in that
    /// collection.
    /// </summary>
    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<Server> { }
}
