/*
 * Starts the services host from a temporary copy of the sample folder and calls its WCF services
 * over plain HTTP with JSON bodies. The service addresses and SMTP port in the copy are rewritten
 * onto free loopback ports first. Host is the class fixture shared by the tests in ServicesTests.
 * Its ReceiveMail acts as a minimal SMTP server for one mail, and Post serializes a request and
 * still reads the answer on error statuses. The tests cover authorization, the heartbeat, article
 * search, order creation and reading, picklist printing and mailing, and the picking flow, each
 * against the sample data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace ServicesHost.Tests
{
    /// <summary>
    /// The services host started through its own start code on a temp copy of sample/, on a free
    /// port of 127.0.0.1.
    /// </summary>
    public sealed class Host : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "serviceshost-" + Guid.NewGuid().ToString("N"));
        readonly List<ServiceHost> hosts;
        public readonly string Address;
        /// <summary>
        /// Picked once per host and written into the config, so the mail sink in ReceiveMail
        /// listens on the port the services send to.
        /// </summary>
        public readonly int SmtpPort = FreePort();

        public Host()
        {
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                // The file's path relative to sample, without its leading separator, is rebuilt
                // under the temp folder so that subfolders are kept.
                string target = Path.Combine(folder, file.Substring(sample.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }

            Address = "http://127.0.0.1:" + FreePort() + "/";
            string config = Path.Combine(folder, "ServicesHost.config");
            var doc = XDocument.Load(config);
            // Every setting whose key ends in ServiceAddress keeps its path but moves to Address;
            // for example, a value ending in /OO4Service/ becomes Address + "OO4Service/".
            // SmtpPort is set to the sink's port.
            foreach (var add in doc.Root.Element("appSettings").Elements("add"))
                if (add.Attribute("key").Value.EndsWith("ServiceAddress"))
                    add.SetAttributeValue("value", Address + new Uri(add.Attribute("value").Value).AbsolutePath.TrimStart('/'));
                else if (add.Attribute("key").Value == "SmtpPort")
                    add.SetAttributeValue("value", SmtpPort);
            doc.Save(config);

            // Start reads the rewritten config, so it has to run after Save.
            hosts = Program.Start(config);
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Takes one mail on SmtpPort while the action runs; returns what DATA carried.
        /// </summary>
        public string ReceiveMail(Action action)
        {
            // The listener starts before the action runs, so a mail sent during the action finds
            // the port open.
            var listener = new TcpListener(IPAddress.Loopback, SmtpPort);
            listener.Start();
            var data = new StringBuilder();
            var sink = new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                {
                    // Apart from the greeting, DATA's 354 and the closing 221, every command gets
                    // 250, which is enough for one mail to go through.
                    writer.WriteLine("220 sink");
                    for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                        if (line.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go");
                            // Body lines are collected until the lone "." that ends DATA; the dot
                            // itself is not kept.
                            for (string l; (l = reader.ReadLine()) != null && l != ".";) data.AppendLine(l);
                            writer.WriteLine("250 ok");
                        }
                        else writer.WriteLine("250 ok");
                    writer.WriteLine("221 bye");
                }
            });
            sink.Start();
            action();
            // Waits at most ten seconds for the sink, then stops the listener and returns whatever
            // DATA was gathered.
            sink.Join(10000);
            listener.Stop();
            return data.ToString();
        }

        /// <summary>
        /// POSTs the request as JSON; returns the status and the body read as T.
        /// </summary>
        public HttpStatusCode Post<T>(string operation, object request, out T response)
        {
            var http = (HttpWebRequest)WebRequest.Create(Address + operation);
            http.Method = "POST";
            http.ContentType = "application/json";
            using (var body = http.GetRequestStream())
                new DataContractJsonSerializer(request.GetType()).WriteObject(body, request);
            HttpWebResponse answer;
            // An error status makes GetResponse throw; the exception's response is used instead,
            // so a 500's JSON body is still read as T.
            try { answer = (HttpWebResponse)http.GetResponse(); }
            catch (WebException e) when (e.Response != null) { answer = (HttpWebResponse)e.Response; }
            using (answer)
            using (var stream = answer.GetResponseStream())
                response = (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            return answer.StatusCode;
        }

        public T Post<T>(string operation, object request)
        {
            T response;
            // This overload asserts 200 OK before returning the body.
            Assert.Equal(HttpStatusCode.OK, Post(operation, request, out response));
            return response;
        }

        public void Dispose()
        {
            Program.Stop(hosts);
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }

    public partial class ServicesTests : IClassFixture<Host>
    {
        readonly Host host;

        public ServicesTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public void Authorize_returns_the_users_data_from_the_users_file()
        {
            // The user, id and salesman expected here come from the sample's users file.
            var res = host.Post<AuthService.AuthorizeResponse>("AuthService/Authorize", new AuthService.AuthorizeRequest { Username = "BO", Password = "bo2" });

            Assert.Equal(0, res.State);
            Assert.Equal(2, res.Id);
            Assert.Equal("BB", res.Salesman);
        }

        [Fact]
        public void HeartBeat_answers_a_get()
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                Assert.Equal("\"pulse, nah\"", client.DownloadString(host.Address + "OO4Service/heartbeat/pulse"));
        }

        [Fact]
        public void SearchArticle_finds_articles_with_their_price()
        {
            var res = host.Post<OO4Service.SearchArticleResponse>("OO4Service/SearchArticle",
                new OO4Service.SearchArticleRequest { SearchField = OO4Service.SearchArticleFields.ARTICLE_PARTIAL, SearchValue = "100", Pricelist = "A" });

            Assert.Equal(0, res.State);
            // ARTICLE_PARTIAL with "100" is expected to give the sample articles 1001 to 1003 in
            // that order; the first one's price in list A and its available quantity come from the
            // sample data.
            Assert.Equal(new[] { "1001", "1002", "1003" }, res.Items.Select(i => i.Nr));
            Assert.Equal(2.5m, (decimal)res.Items[0].Price);
            Assert.Equal(490m, (decimal)res.Items[0].Available);
        }

        [Fact]
        public void CreateOrder_then_GetOrder_reads_it_back()
        {
            var created = host.Post<OO4Service.CreateOrderResponse>("OO4Service/CreateOrder", new OO4Service.CreateOrderRequest
            {
                CustomerNr = "1002",
                YourReferens = "Åsa Åkesson",
                Seller = "AA",
                DeliveryDate = new DateTime(2026, 12, 30),
                Rows = new[] { new OO4Service.CreateOrderRequestRows { ArticleNr = "1003", QtyOrdered = 25 } }
            });
            Assert.Equal(0, created.State);

            // The number returned by the create call is the one read back.
            var order = host.Post<OO4Service.GetOrderResponse>("OO4Service/GetOrder", new OO4Service.GetOrderRequest { OrderNr = created.Nr });

            Assert.Equal(0, order.State);
            Assert.Equal("1002", order.OrderHead.kundnr);
            Assert.Equal("Åsa Åkesson", order.OrderHead.erref);
            Assert.Equal("1003", order.OrderRows.Single().artnr);
        }

        [Fact]
        public void CreateOrder_for_an_unknown_customer_answers_500_with_the_message()
        {
            string message;
            // T is inferred as string here, so the 500's body is read as a plain JSON string.
            var status = host.Post("OO4Service/CreateOrder", new OO4Service.CreateOrderRequest
            {
                CustomerNr = "9999",
                Rows = new[] { new OO4Service.CreateOrderRequestRows { ArticleNr = "1003", QtyOrdered = 1 } }
            }, out message);

            Assert.Equal(HttpStatusCode.InternalServerError, status);
            Assert.Equal("Kunden hittades inte", message);
        }

        /// <summary>Printed to the CUPS PDF printer "PDF" (.ci/run adds it; its PDFs land in ~/PDF) and mailed.</summary>
        [Fact]
        public void PrintPickList_prints_and_mails_the_picklist()
        {
            // Taken before the call, so a PDF written during or after it has a write time at or
            // after start.
            DateTime start = DateTime.Now;
            OO4Service.PrintPickListResponse res = null;
            // The post runs inside ReceiveMail, so the sink is already listening when the service
            // mails the picklist.
            string mail = host.ReceiveMail(() => res = host.Post<OO4Service.PrintPickListResponse>("OO4Service/PrintPickList",
                new OO4Service.PrintPicklistRequest { DocumentNo = 1, PrintDocument = true, PrinterName = "PDF", SendEmail = true, MailTo = "per@example.com" }));

            Assert.True(res.PrintSuccess && res.EmailSuccess, res.ErrorMessage);
            Assert.Contains("To: per@example.com", mail);
            Assert.Contains("filename=Plocklista.pdf", mail);
            // Polls the printed PDFs until they hold "Mutter M6" or the wait runs out; both
            // article names are then checked in that text.
            string printed = PdfPrinter.PrintedSince(start, "Mutter M6");
            Assert.Contains("Skruv M6x20", printed);
            Assert.Contains("Mutter M6", printed);
        }

        [Fact]
        public void GetOrdersForPick_then_GetSinglePicklist_gives_the_rows_to_pick()
        {
            var list = host.Post<LogistikService.GetOrdersForPickResponse>("Logistik/GetOrdersForPick", new LogistikService.GetOrdersForPickRequest());
            // Sample order 1 must be among the orders offered for picking before its picklist is
            // fetched.
            Assert.Contains(list.Items, i => i.OrderNo == 1);

            var pick = host.Post<LogistikService.GetSinglePicklistResponse>("Logistik/GetSinglePicklist", new LogistikService.GetSinglePicklistRequest { OrderNo = 1 });

            Assert.Equal(0, pick.State);
            // The rows are expected as 1001 then 1002, and the first one has stock place A-01 in
            // the sample data.
            Assert.Equal(new[] { "1001", "1002" }, pick.Items.Select(i => i.ArticleNo));
            Assert.Equal("A-01", pick.Items[0].StockPlace);
        }
    }
}
