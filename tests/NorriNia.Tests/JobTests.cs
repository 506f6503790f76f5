using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OrderOnlineLibrary.Tests;
using Xunit;

namespace NorriNia.Tests
{
    [Collection("Server")]
    public class JobTests : IDisposable
    {
        readonly Server server;
        FrmMain main;

        public JobTests(Server server)
        {
            this.server = server;
            Device.Messages.Clear();
            // The sample's (empty) report templates, for the documents the server prints and mails.
            Directory.CreateDirectory(Path.Combine(server.Folder, "Templates"));
            foreach (string frx in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample"), "*.frx"))
                File.Copy(frx, Path.Combine(server.Folder, "Templates", Path.GetFileName(frx)), true);
            // Payment terms for the customer, which the order documents print.
            using (var db = new System.Data.Odbc.OdbcConnection("Driver=SQLite3;Database=" + Path.Combine(server.Folder, "company", "company.db") + ";"))
            {
                db.Open();
                foreach (string sql in new[] { "INSERT OR IGNORE INTO betvillk (code, text, paymentcode) VALUES ('30', '30 dagar netto', '')", "UPDATE kund SET betvillk = '30' WHERE kundnr = 'K-1'" })
                    using (var cmd = new System.Data.Odbc.OdbcCommand(sql, db))
                        cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            if (FrmMain.frmOrder != null && !FrmMain.frmOrder.IsDisposed) FrmMain.frmOrder.Close();
            if (main != null) main.Close();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Connect: the server's version shows; the licence server refuses, so the user is told
        /// and the order functions stay hidden.
        /// </summary>
        [Fact]
        public void ConnectShowsTheServerAndStopsAtTheLicence()
        {
            main = Device.Start(server);

            Assert.Equal("Enheten saknar giltig licens.\nKontakta administratören.", Device.Messages.Single());
            Assert.Equal("Ansluten.", Device.Get<Label>(main, "serverVerLabel").Text);
            Assert.Contains(new Uri(server.Url).Port.ToString(), Device.Get<Label>(main, "serverVersionLabel").Text);
            Assert.False(Device.Get<Panel>(main, "NyOrderPanel").Visible);
            Assert.True(Device.Get<Panel>(main, "reconnectGroupPanel").Visible);
        }

        /// <summary>The order form as FrmMain opens it once the licence has passed (registers fetched).</summary>
        OrderFrm OpenOrder(OrderFrm.OrderPopulationState state, params string[] registry)
        {
            main = Device.Start(server, registry);
            Device.Messages.Clear();
            Device.Call(main, "getRegistryValues");
            OrderFrm order = FrmMain.frmOrder = new OrderFrm();
            order.PopState = state;
            order.Show();
            System.Windows.Forms.Application.DoEvents();
            return order;
        }

        static void ChooseCustomer(string name)
        {
            Device.Answer<KundFrm>(k =>
            {
                Device.Get<TextBox>(k, "sokTB").Text = name;
                Device.Click(k, "sokBtn_Click");
                Device.Click(k, "miValj_Click");
            });
        }

        static void EnterQuantity(double antal)
        {
            Device.Answer<ArtInfo>(a =>
            {
                Device.Get<TextBox>(a, "AntalTB").Text = antal.ToString();
                Device.Click(a, "OkBtn_Click");
            });
        }

        /// <summary>Takes one mail on the server's SMTP port while the action runs; returns what DATA carried.</summary>
        static string ReceiveMail(Action action)
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            OrderOnlineLib.Settings.DefaultMailSettings.SmtpSettings.SMTPPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            var data = new System.Text.StringBuilder();
            var sink = new System.Threading.Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream(), System.Text.Encoding.ASCII))
                using (var writer = new StreamWriter(client.GetStream(), System.Text.Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                {
                    writer.WriteLine("220 sink");
                    for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                        if (line.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go");
                            for (string l; (l = reader.ReadLine()) != null && l != ".";) data.AppendLine(l);
                            writer.WriteLine("250 ok");
                        }
                        else writer.WriteLine("250 ok");
                    writer.WriteLine("221 bye");
                }
            }) { IsBackground = true };
            sink.Start();
            action();
            sink.Join(10000);
            listener.Stop();
            return data.ToString();
        }

        /// <summary>
        /// New order: customer by search, an article by search, one by scan, a text row; saved
        /// with the order acknowledgement mailed through OOPrintService; the order is in
        /// Administration with its rows.
        /// </summary>
        [Fact]
        public void NewOrderWithSearchedAndScannedArticlesAndTextRowIsSavedAndMailed()
        {
            server.Adk(() =>
            {
                using (var a = new BELNOLIO.Adk.Models.Article()) { a.Number = "S-9"; a.Name = "Skannad"; a.Unit_code = "st"; a.Bar_code = "7310000000099"; a.AddRecord(); }
            });
            ChooseCustomer("Brandt");
            OrderFrm order = OpenOrder(OrderFrm.OrderPopulationState.PopulateFromClean);
            Assert.Equal("K-1", Device.Get<TextBox>(order, "kundnrTb").Text);
            Device.Get<TabControl>(order, "OrderSidor").SelectedTab = Device.Get<TabPage>(order, "OrderraderSida");

            Device.Answer<SokArtikelFrm>(s =>
            {
                Device.Get<TextBox>(s, "sokTB").Text = "A-2";
                Device.Get<ComboBox>(s, "faltCB").SelectedItem = TArtikelsokFalt.artnr;
                Device.Click(s, "sokBtn_Click");
                Device.Click(s, "miValj_Click");
            });
            EnterQuantity(2);
            Device.Click(order, "SokArtBtn_Click");

            EnterQuantity(1);
            var reader = (Symbol.Barcode.Reader)typeof(CommonFunctions).GetField("symbolReader", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Xvfb has no window manager to activate the form (which arms the scanner).
            Device.Call(order, "OnActivated", EventArgs.Empty);
            reader.SimulateScan("7310000000099");
            System.Windows.Forms.Application.DoEvents();

            Device.Answer<TextradFrm>(t =>
            {
                Device.Get<TextBox>(t, "TextradTB").Text = "Leverans efter jul";
                Device.Click(t, "OkBtn_Click");
            });
            Device.Click(order, "TxtBtn_Click");
            Assert.Equal(3, Device.Get<DataTable>(order, "tableArtrader").Rows.Count);

            var model = Device.Get<Models.OrderModel>(order, "ordermodel");
            model.OrderAckSendMail = true;
            model.OrderAckEmailRecipient = "kund@example.com";
            string mail = ReceiveMail(() => Device.Click(order, "SaveBtn_Click"));

            Assert.Equal(new[] { "Antalet överstiger disp + påväg hem. Är du säker?", "Antalet överstiger disp + påväg hem. Är du säker?" }, Device.Messages.ToArray());
            TOrder saved = ServerManager.TheServer.HamtaOrder("key", model.ResultingDocumentNo);
            Assert.Equal("K-1", saved.Orderhuvud.kundnr);
            Assert.Equal(new[] { "A-2:2", "S-9:1", ":0" }, saved.Orderrader.Select(r => r.artnr + ":" + r.antal).ToArray());
            Assert.Equal("Leverans efter jul", saved.Orderrader[2].text);
            Assert.Contains("kund@example.com", mail);
        }
    }
}
