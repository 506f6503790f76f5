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
    /// <summary>
    /// Placed in one xUnit collection with the Server fixture, so these tests do not run in
    /// parallel with each other, which the shared static forms and settings need.
    /// </summary>
    [Collection("Server")]
    public class JobTests : IDisposable
    {
        readonly Server server;
        /// <summary>
        /// Set by whichever test starts the program and closed in Dispose; it stays null in tests
        /// that never start it.
        /// </summary>
        FrmMain main;

        public JobTests(Server server)
        {
            this.server = server;
            // xUnit builds a new instance for each test, so messages are cleared here and
            // assertions can count exact messages.
            Device.Messages.Clear();
            // The sample's (empty) report templates, for the documents the server prints and mails.
            Directory.CreateDirectory(Path.Combine(server.Folder, "Templates"));
            foreach (string frx in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample"), "*.frx"))
                File.Copy(frx, Path.Combine(server.Folder, "Templates", Path.GetFileName(frx)), true);
            // Payment terms for the customer, which the order documents print.
            using (var db = new System.Data.Odbc.OdbcConnection("Driver=SQLite3;Database=" + Path.Combine(server.Folder, "company", "company.db") + ";"))
            {
                db.Open();
                // INSERT OR IGNORE skips a row that would duplicate an existing one, so this
                // constructor can run again for every test without failing; the update then points
                // customer K-1 at term 30.
                foreach (string sql in new[] { "INSERT OR IGNORE INTO betvillk (code, text, paymentcode) VALUES ('30', '30 dagar netto', '')", "UPDATE kund SET betvillk = '30' WHERE kundnr = 'K-1'" })
                    using (var cmd = new System.Data.Odbc.OdbcCommand(sql, db))
                        cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // Closes the order form first and then the main form, and pumps messages so the
            // closing runs before the message check.
            if (FrmMain.frmOrder != null && !FrmMain.frmOrder.IsDisposed) FrmMain.frmOrder.Close();
            if (main != null) main.Close();
            System.Windows.Forms.Application.DoEvents();
            Assert.DoesNotContain(Device.Messages, m => m.StartsWith("Answer to"));
        }

        /// <summary>
        /// Connect: the server's version shows; the licence server refuses, so the user is told
        /// and the order functions stay hidden.
        /// </summary>
        [Fact]
        public void ConnectShowsTheServerAndStopsAtTheLicence()
        {
            // Started without registry values, the program meets the licence refusal, which must
            // be its only message.
            main = Device.Start(server);

            Assert.Equal("Enheten saknar giltig licens.\nKontakta administratören.", Device.Messages.Single());
            Assert.Equal("Ansluten.", Device.Get<Label>(main, "serverVerLabel").Text);
            // The version label is expected to carry the server's port, taken from its URL.
            Assert.Contains(new Uri(server.Url).Port.ToString(), Device.Get<Label>(main, "serverVersionLabel").Text);
            Assert.False(Device.Get<Panel>(main, "NyOrderPanel").Visible);
            Assert.True(Device.Get<Panel>(main, "reconnectGroupPanel").Visible);
        }

        /// <summary>The order form as FrmMain opens it once the licence has passed (registers fetched).</summary>
        OrderFrm OpenOrder(OrderFrm.OrderPopulationState state, params string[] registry)
        {
            // Messages from the start are dropped so that a test counts only those its own steps
            // produce.
            main = Device.Start(server, registry);
            Device.Messages.Clear();
            // The registers are fetched directly, before the order form is created and shown.
            Device.Call(main, "getRegistryValues");
            // Assigned to the static FrmMain.frmOrder so Dispose can close it. PopState is set
            // before Show, and DoEvents lets the form's loading run before it is returned.
            OrderFrm order = FrmMain.frmOrder = new OrderFrm();
            order.PopState = state;
            order.Show();
            System.Windows.Forms.Application.DoEvents();
            return order;
        }

        static void ChooseCustomer(string name)
        {
            // Only sets up the answer for the next KundFrm, which runs when that dialog opens, for
            // example while OpenOrder starts a clean order; the tests then expect K-1 on the
            // order.
            Device.Answer<KundFrm>(k =>
            {
                Device.Get<TextBox>(k, "sokTB").Text = name;
                Device.Click(k, "sokBtn_Click");
                Device.Click(k, "miValj_Click");
            });
        }

        static void SearchArticle(string artnr)
        {
            Device.Answer<SokArtikelFrm>(s =>
            {
                Device.Get<TextBox>(s, "sokTB").Text = artnr;
                // The search field is set to the article number, so the text is searched as a
                // number.
                Device.Get<ComboBox>(s, "faltCB").SelectedItem = TArtikelsokFalt.artnr;
                Device.Click(s, "sokBtn_Click");
                Device.Click(s, "miValj_Click");
            });
        }

        static void EnterQuantity(double antal)
        {
            Device.Answer<ArtInfo>(a =>
            {
                // Written with the current culture's number format.
                Device.Get<TextBox>(a, "AntalTB").Text = antal.ToString();
                Device.Click(a, "OkBtn_Click");
            });
        }

        /// <summary>The documents the handheld's printer (the PrinterCE stand-in, beside the program) wrote since start.</summary>
        static System.Collections.Generic.IEnumerable<string> HandheldPrintsSince(DateTime start)
        {
            // GetLastWriteTime is local time like DateTime.Now, so a start taken before the action
            // keeps only the files written since and skips older prints in the folder.
            return Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinterCE")).Where(f => File.GetLastWriteTime(f) >= start).Select(File.ReadAllText);
        }

        /// <summary>Takes one mail on the server's SMTP port while the action runs; returns what DATA carried.</summary>
        static string ReceiveMail(Action action)
        {
            // Port 0 lets the system choose a free loopback port, which is then set as the SMTP
            // port the program sends to.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            OrderOnlineLib.Settings.DefaultMailSettings.SmtpSettings.SMTPPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            var data = new System.Text.StringBuilder();
            // A minimal SMTP exchange on one connection. It greets with 220 and answers 250 to
            // each command. On DATA it answers 354, collects lines up to the lone "." and answers
            // 250. QUIT or a closed stream ends it with 221.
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
            // Waits at most 10 seconds; if no mail arrives, the listener is stopped and whatever
            // DATA collected is returned, possibly an empty string.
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
                // Article S-9 gets a barcode so that the simulated scan below can find it.
                using (var a = new BELNOLIO.Adk.Models.Article()) { a.Number = "S-9"; a.Name = "Skannad"; a.Unit_code = "st"; a.Bar_code = "7310000000099"; a.AddRecord(); }
            });
            ChooseCustomer("Brandt");
            OrderFrm order = OpenOrder(OrderFrm.OrderPopulationState.PopulateFromClean);
            Assert.Equal("K-1", Device.Get<TextBox>(order, "kundnrTb").Text);
            Device.Get<TabControl>(order, "OrderSidor").SelectedTab = Device.Get<TabPage>(order, "OrderraderSida");

            // Both answers are set before the search button is clicked: the article search picks
            // A-2 and the quantity dialog enters 2.
            SearchArticle("A-2");
            EnterQuantity(2);
            Device.Click(order, "SokArtBtn_Click");

            // The quantity answer for the scanned article is set up before the scan brings up the
            // dialog.
            EnterQuantity(1);
            // The scanner sits in a private static field of CommonFunctions and is read by
            // reflection so the test can simulate a scan on it.
            var reader = (Symbol.Barcode.Reader)typeof(CommonFunctions).GetField("symbolReader", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Xvfb has no window manager to activate the form (which arms the scanner).
            Device.Call(order, "OnActivated", EventArgs.Empty);
            reader.SimulateScan("7310000000099");
            System.Windows.Forms.Application.DoEvents();

            // The text row's answer is set before its button opens the dialog; the three rows are
            // then A-2, S-9 and the text row.
            Device.Answer<TextradFrm>(t =>
            {
                Device.Get<TextBox>(t, "TextradTB").Text = "Leverans efter jul";
                Device.Click(t, "OkBtn_Click");
            });
            Device.Click(order, "TxtBtn_Click");
            Assert.Equal(3, Device.Get<DataTable>(order, "tableArtrader").Rows.Count);

            var model = Device.Get<Models.OrderModel>(order, "ordermodel");
            // Asks for the order acknowledgement to be mailed to this recipient; ReceiveMail
            // catches what the save sends.
            model.OrderAckSendMail = true;
            model.OrderAckEmailRecipient = "kund@example.com";
            // The handheld prints the order on its own printer too (the PrinterCE stand-in's document beside the program).
            GlobalSettings.MiscSettings.PrinterSettings.PrinterEnabled = true;
            GlobalSettings.MiscSettings.PrinterSettings.PrinterMode = TPrintMode.Always;
            // Taken before the save so HandheldPrintsSince returns only the print this save makes.
            DateTime start = DateTime.Now;
            string mail = ReceiveMail(() => Device.Click(order, "SaveBtn_Click"));

            // The save is expected to show exactly two messages, the same quantity question twice.
            Assert.Equal(new[] { "Antalet överstiger disp + påväg hem. Är du säker?", "Antalet överstiger disp + påväg hem. Är du säker?" }, Device.Messages.ToArray());
            // Fetched back with the number the save stored in the model; the text row has no
            // article and quantity 0, hence ":0".
            TOrder saved = ServerManager.TheServer.HamtaOrder("key", model.ResultingDocumentNo);
            Assert.Equal("K-1", saved.Orderhuvud.kundnr);
            Assert.Equal(new[] { "A-2:2", "S-9:1", ":0" }, saved.Orderrader.Select(r => r.artnr + ":" + r.antal).ToArray());
            Assert.Equal("Leverans efter jul", saved.Orderrader[2].text);
            Assert.Contains("kund@example.com", mail);
            Assert.Contains(HandheldPrintsSince(start), t => t.Contains("Ordernr: " + model.ResultingDocumentNo));
        }
    
        /// <summary>A logged in user (REQUIRE_LOGON set on the server), as the program's CheckLogin asks.</summary>
        void LogIn(string user, string password)
        {
            // Demanded only for this start and put back to No in finally, so later tests start
            // without the login even if this one fails.
            OrderOnlineLib.Settings.PdaSettings.REQUIRE_LOGON = OrderOnlineLib.DataTypes.OOPDASettings.RequireLogonMode.Yes;
            try
            {
                main = Device.Start(server);
                // The login answer is set up before CheckLogin, which is called directly after the
                // start.
                Device.Answer<LoginFrm>(l =>
                {
                    Device.Get<TextBox>(l, "userTB").Text = user;
                    Device.Get<TextBox>(l, "passwordTB").Text = password;
                    Device.Click(l, "miLogin_Click");
                });
                Device.Call(main, "CheckLogin");
            }
            finally
            {
                OrderOnlineLib.Settings.PdaSettings.REQUIRE_LOGON = OrderOnlineLib.DataTypes.OOPDASettings.RequireLogonMode.No;
            }
        }

        /// <summary>Login: the users file's user is logged in, with the e-mail and references the server gives.</summary>
        [Fact]
        public void LoginTakesTheUserFromTheServer()
        {
            LogIn("Bo", "bo2");

            // The id 2 and the e-mail come from the server's users file, not from anything typed
            // here.
            Assert.Equal(2, FrmMain.settings.UserID);
            Assert.Equal("Bo", FrmMain.settings.Username);
            Assert.Equal("bo@example.com", GlobalSettings.UserEmail);
            Assert.True(Device.Get<MenuItem>(main, "miLogout").Enabled);
        }

        /// <summary>Log out: the user is forgotten and logging out is offered no more.</summary>
        [Fact]
        public void LogoutForgetsTheUser()
        {
            LogIn("Bo", "bo2");
            Device.Click(main, "miLogout_Click");

            // -1 and an empty name are the values for no user.
            Assert.Equal(-1, FrmMain.settings.UserID);
            Assert.Equal(string.Empty, FrmMain.settings.Username);
            Assert.False(Device.Get<MenuItem>(main, "miLogout").Enabled);
        }

        /// <summary>Clear caches: the registers are fetched again for the next order, and the stored orders are deleted.</summary>
        [Fact]
        public void ClearCachesEmptiesRegistersAndStoredOrders()
        {
            main = Device.Start(server);
            Device.Call(main, "getRegistryValues");
            // A stored order is planted in the order folder so that clearing can be seen to delete
            // it.
            string stored = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "order", "x.xml");
            File.WriteAllText(stored, "<order/>");

            // Two menu handlers, clicked in this order. The asserts then expect the VarRefAL and
            // CountryCodesAL registers to be null and the planted file to be gone.
            Device.Click(main, "menuItem5_Click");
            Device.Click(main, "menuItem4_Click_1");

            Assert.Null(GlobalSettings.VarRefAL);
            Assert.Null(GlobalSettings.CountryCodesAL);
            Assert.False(File.Exists(stored));
            // A new order, as NyOrderBtn_Click opens it: its form loads with the registers fetched again.
            Device.Call(main, "getRegistryValues");
            (FrmMain.frmOrder = new OrderFrm()).Show();
        }

        /// <summary>
        /// Opens a clean order for the chosen customer, runs first on it, then adds one article
        /// row. info replaces the plain quantity answer when a test needs more of the article
        /// dialog, and antal is then unused.
        /// </summary>
        OrderFrm OrderWithRow(string kund, string artnr, double antal, Action<ArtInfo> info = null, Action<OrderFrm> first = null)
        {
            ChooseCustomer(kund);
            OrderFrm order = OpenOrder(OrderFrm.OrderPopulationState.PopulateFromClean);
            if (first != null) first(order);
            Device.Get<TabControl>(order, "OrderSidor").SelectedTab = Device.Get<TabPage>(order, "OrderraderSida");
            SearchArticle(artnr);
            if (info == null) EnterQuantity(antal); else Device.Answer(info);
            Device.Click(order, "SokArtBtn_Click");
            return order;
        }

        /// <summary>
        /// Store an order and fetch it again: the stored order opens with its customer and rows,
        /// and saving it makes the order and removes the stored file.
        /// </summary>
        [Fact]
        public void StoredOrderIsFetchedAndSaved()
        {
            OrderFrm order = OrderWithRow("Brandt", "A-1", 4);
            // The stored file is named after the order's UNIQUE_ORDER_ID, inside the order folder.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "order", order.UNIQUE_ORDER_ID + ".xml");
            Device.Click(order, "miTempStorage_Click");
            order.Close();
            Assert.True(File.Exists(file));

            // A fresh order form goes into frmOrder. Both answers below are set up before
            // ShowDialog, which opens the list and then the stored order.
            FrmMain.frmOrder = new OrderFrm();
            OrderFrm fetched = null;
            Device.Answer<frmTempOrder>(t =>
            {
                ListView list = Device.Get<ListView>(t, "listView1");
                // The row is matched by the file name that ends its second column.
                list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text.EndsWith(Path.GetFileName(file))).Selected = true;
                Device.Click(t, "miOppna_Click");
            });
            Device.Answer<OrderFrm>(o =>
            {
                fetched = o;
                Assert.Equal("K-1", Device.Get<TextBox>(o, "kundnrTb").Text);
                Assert.Equal("A-1", Device.Get<DataTable>(o, "tableArtrader").Rows[0]["Artnr"]);
                Device.Click(o, "SaveBtn_Click");
                o.Close();
            });
            new frmTempOrder().ShowDialog();

            // The fetched form was captured in the answer, so its model's number can be read after
            // ShowDialog returns.
            int nr = Device.Get<Models.OrderModel>(fetched, "ordermodel").ResultingDocumentNo;
            Assert.Equal(new[] { "A-1:4" }, ServerManager.TheServer.HamtaOrder("key", nr).Orderrader.Select(r => r.artnr + ":" + r.antal).ToArray());
            // Saving a fetched stored order is expected to remove its file.
            Assert.False(File.Exists(file));
        }

        /// <summary>The order printed on the handheld's printer without its rows (PrintRows off): the total printed is the order's value.</summary>
        [Fact]
        public void PrintedOrderWithoutRowsShowsItsTotal()
        {
            // Quantity 4 is entered at a new price of 12.
            OrderFrm order = OrderWithRow("Brandt", "A-1", 0, a =>
            {
                Device.Get<TextBox>(a, "AntalTB").Text = "4";
                Device.Get<TextBox>(a, "NyttPrisTB").Text = "12";
                Device.Click(a, "OkBtn_Click");
            });
            TPrinterSettings printer = GlobalSettings.MiscSettings.PrinterSettings;
            printer.PrinterEnabled = true;
            printer.PrinterMode = TPrintMode.Always;
            printer.PrintRows = false;
            printer.PrintTotal = true;
            DateTime start = DateTime.Now;
            Device.Click(order, "SaveBtn_Click");

            // The printed total is matched against the saved row's price times quantity, e.g. 12 ×
            // 4 = 48.
            TOrderrad row = ServerManager.TheServer.HamtaOrder("key", Device.Get<Models.OrderModel>(order, "ordermodel").ResultingDocumentNo).Orderrader.Single();
            // Swedish culture (LCID 1053) with the currency symbol blanked, then ":-" appended, is
            // the form the print is expected to use.
            var sv = new System.Globalization.CultureInfo(1053);
            sv.NumberFormat.CurrencySymbol = string.Empty;
            Assert.Contains(HandheldPrintsSince(start), t => t.Contains((row.pris * row.antal).ToString("C", sv) + ":-"));
        }

        /// <summary>Save as template, then a new order from the template: the template's rows come into the order.</summary>
        [Fact]
        public void OrderFromSavedTemplateHasItsRows()
        {
            OrderFrm order = OrderWithRow("Brandt", "A-3", 6);
            // The name prompt is a plain Form: its first text box gets the template name and its
            // first button is pressed. The answer is set up before the menu click that brings it
            // up.
            Device.Answer<Form>(f => { f.Controls.OfType<TextBox>().First().Text = "Mall A-3"; f.Controls.OfType<Button>().First().PerformClick(); });
            Device.Click(order, "menuItem2_Click");
            order.Close();

            FrmMain.frmOrder = new OrderFrm();
            TOrderrad[] rows = null;
            Device.Answer<NyOrderFrMall>(m =>
            {
                ListView list = m.Controls.Find("listView1", true).OfType<ListView>().First();
                list.Items.Cast<ListViewItem>().First(i => i.Text == "Mall A-3").Selected = true;
                Device.Click(m, "NyorderfrmallBtn_Click");
            });
            ChooseCustomer("Brandt");
            // The rows are copied out of the form's orderrader list before it closes;
            // ChooseCustomer above serves the customer search in between.
            Device.Answer<OrderFrm>(o => { rows = Device.Get<System.Collections.ArrayList>(o, "orderrader").Cast<TOrderrad>().ToArray(); o.Close(); });
            // ShowDialog drives the three answers in turn: the template list, the customer search
            // and the order form.
            new NyOrderFrMall().ShowDialog();

            Assert.Equal(new[] { "A-3:6" }, rows.Select(r => r.artnr + ":" + r.antal).ToArray());
        }

        /// <summary>Fetch an order from Administration by number: it opens with its customer and rows.</summary>
        [Fact]
        public void OrderFromAdministrationOpensWithItsRows()
        {
            main = Device.Start(server);
            Device.Call(main, "getRegistryValues");
            DataTable rows = null;
            Device.Answer<HamtaOrderFrm>(h =>
            {
                // server.OrderNo is the fixture's order, searched by order number.
                Device.Get<TextBox>(h, "sokTB").Text = server.OrderNo.ToString();
                Device.Get<ComboBox>(h, "faltCB").SelectedItem = TOrderSokFalt.Ordernr;
                Device.Click(h, "sokBtn_Click");
                Device.Click(h, "miValj_Click");
            });
            // Copy keeps the rows after the form is closed.
            Device.Answer<OrderFrm>(o => { rows = Device.Get<DataTable>(o, "tableArtrader").Copy(); Assert.Equal("K-1", Device.Get<TextBox>(o, "kundnrTb").Text); o.Close(); });
            new HamtaOrderFrm().ShowDialog();

            // The fixture's order is expected to hold A-1 × 3 and A-2 × 5.
            Assert.Equal(new[] { "A-1:3", "A-2:5" }, rows.Rows.Cast<DataRow>().Select(r => r["Artnr"] + ":" + r["Antal"]).ToArray());
        }

        /// <summary>New customer from the order (Kund › Ny): the org-nr check tells of a number no customer has; stored in the register and set on the order.</summary>
        [Fact]
        public void NewCustomerIsStoredAndSetOnTheOrder()
        {
            ChooseCustomer("Brandt");
            OrderFrm order = OpenOrder(OrderFrm.OrderPopulationState.PopulateFromClean);
            string checkedName = null;
            Device.Answer<NykundFrm>(n =>
            {
                // The first org number matches no customer and brings up the message checked
                // below. The second, written without a dash, fills in the existing customer's
                // name.
                Device.Get<TextBox>(n, "TBOrgnr").Text = "556999-0001";
                Device.Click(n, "btnRecheck_Click");
                Device.Get<TextBox>(n, "TBOrgnr").Text = "5560001111";
                Device.Click(n, "btnRecheck_Click");
                checkedName = Device.Get<TextBox>(n, "TBNamn").Text;
                // Name and org number are then overwritten with the new customer's before saving.
                Device.Get<TextBox>(n, "TBNamn").Text = "Nya Kunden AB";
                Device.Get<TextBox>(n, "TBOrgnr").Text = "556677-8899";
                Device.Get<TextBox>(n, "TBOrt").Text = "Luleå";
                Device.Click(n, "SparaBtn_Click");
            });
            // The answer is set up before this click opens the new customer dialog.
            Device.Click(order, "btnAddCustomer_Click");

            Assert.Equal(new[] { "Ingen kund kunde hittas" }, Device.Messages);
            Assert.Equal("Brandt Bygg AB", checkedName);
            string kundnr = Device.Get<TextBox>(order, "kundnrTb").Text;
            Assert.NotEqual("K-1", kundnr);
            TSearchResult result;
            // Exact search for the new customer number; Assert.Single fails unless exactly one
            // customer matches.
            TKund kund = Assert.Single(ServerManager.TheServer.Sokkund(kundnr, TKundsokFalt.kundnr_exakt, "key", -1, out result, true, string.Empty));
            Assert.Equal("Nya Kunden AB", kund.namn);
            Assert.Equal("556677-8899", kund.orgnr);
        }

        /// <summary>New customer from the order, cancelled: the order keeps its customer, so an article can still be searched and added.</summary>
        [Fact]
        public void CancelledNewCustomerKeepsTheOrdersCustomer()
        {
            // The dialog is cancelled before the rows tab is opened, so the article row added
            // afterwards shows the order still has its customer.
            OrderFrm order = OrderWithRow("Brandt", "A-1", 4, first: o =>
            {
                Device.Answer<NykundFrm>(n => Device.Click(n, "AvbrytBtn_Click"));
                Device.Click(o, "btnAddCustomer_Click");
            });

            Assert.Equal("K-1", Device.Get<TextBox>(order, "kundnrTb").Text);
            Assert.Equal(new[] { "A-1:4" }, Device.Get<DataTable>(order, "tableArtrader").Rows.Cast<DataRow>().Select(r => r["Artnr"] + ":" + r["Antal"]).ToArray());
        }

        /// <summary>Save as offer (the menu item behind the licence's FEATURE_OFFERT): the offer is in the company with its rows.</summary>
        [Fact]
        public void SaveAsOfferCreatesTheOfferWithItsRows()
        {
            OrderFrm order = OrderWithRow("Brandt", "A-2", 4);
            Device.Click(order, "MiSaveOffer_Click");

            // The number is the second word of the last message; the whole message is then checked
            // against it.
            string nr = Device.Messages.Last().Split(' ')[1];
            Assert.Equal("Offertnr " + nr + " skapades", Device.Messages.Last());
            server.Adk(() =>
            {
                using (var offer = new BELNOLIO.Adk.Models.Offer())
                {
                    // Walked to, as the ADK stand-in finds no offer by its number (a text key over the number column).
                    for (bool found = offer.Get(); found && offer.Document_number != nr; found = offer.AdkNavNext()) { }
                    Assert.Equal(nr, offer.Document_number);
                    Assert.Equal("K-1", offer.Customer_number);
                    offer.LoadRows();
                    Assert.Equal(new[] { "A-2:4" }, offer.rows.Select(r => r.Article_number + ":" + r.QuantityOffered).ToArray());
                }
            });
        }

        /// <summary>Uppdatera beside the credit box: the rating service's stand-in answers the stored rating, which the box shows.</summary>
        [Fact]
        public void CreditButtonShowsTheStoredRating()
        {
            // A customer with credit limit 25000, which the box is expected to show after the
            // update.
            server.Adk(() => { using (var c = new BELNOLIO.Adk.Models.Customer()) { c.Number = "K-KR"; c.Name = "Kreditkunden AB"; c.Credit_Limit = 25000; c.AddRecord(); } });
            ChooseCustomer("Kreditkunden");
            OrderFrm order = OpenOrder(OrderFrm.OrderPopulationState.PopulateFromClean);
            Device.Click(order, "btnUppdateraKredit_Click");

            Assert.Empty(Device.Messages);
            // Compared with 25000 in the current culture's format.
            Assert.Equal(25000d.ToString(), Device.Get<TextBox>(order, "KreditTB").Text);
        }

        /// <summary>
        /// A row marked "Restnotera ej" and labour cost keeps both marks when the same article is
        /// added again onto it, and when it is changed with the change button.
        /// </summary>
        [Fact]
        public void EditedArticleRowKeepsItsBackOrderAndLabourCostMarks()
        {
            Action<ArtInfo> marked = a =>
            {
                Device.Get<TextBox>(a, "AntalTB").Text = "2";
                Device.Get<CheckBox>(a, "CHERestnoteraEj").Checked = true;
                Device.Get<CheckBox>(a, "checkbox1").Checked = true;
                Device.Click(a, "OkBtn_Click");
            };
            // The first row is entered with quantity 2 and both marks set.
            OrderFrm order = OrderWithRow("Brandt", "A-1", 0, marked);
            DataTable rows = Device.Get<DataTable>(order, "tableArtrader");
            // EditOrAdd is set after the first row. Adding A-1 again with 3 then replaces the
            // quantity: the row holds 3, not 2 + 3 = 5, and keeps both marks.
            GlobalSettings.MiscSettings.OrderDuplicateArticleMode = TOrderDuplicateArticleMode.EditOrAdd;

            SearchArticle("A-1");
            EnterQuantity(3);
            Device.Click(order, "SokArtBtn_Click");
            Assert.Equal(new object[] { 3d, true, true }, new[] { rows.Rows[0]["Antal"], rows.Rows[0]["RestnoteraEj"], rows.Rows[0]["Arbetskostnad"] });

            EnterQuantity(4);
            // The change button with quantity 4 sets the row to 4, with both marks kept.
            Device.Click(order, "AndraBtn_Click");
            Assert.Equal(new object[] { 4d, true, true }, new[] { rows.Rows[0]["Antal"], rows.Rows[0]["RestnoteraEj"], rows.Rows[0]["Arbetskostnad"] });
        }

        /// <summary>Article info: its bookings (open purchase orders) are fetched and shown.</summary>
        [Fact]
        public void ArticleInfoShowsTheBookings()
        {
            server.Adk(() =>
            {
                // A booking for supplier L-1 with one row for B-1, 7 in both quantities, then the
                // article itself.
                using (var b = new BELNOLIO.Adk.Models.Booking())
                {
                    b.Supplier_number = "L-1"; b.Supplier_name = "Leverantören";
                    b.AddRows(1);
                    b.LoadRows();
                    b.rows[0].Article_number = "B-1"; b.rows[0].Quantity1 = 7; b.rows[0].Quantity2 = 7;
                    b.AddRecord();
                }
                using (var a = new BELNOLIO.Adk.Models.Article()) { a.Number = "B-1"; a.Name = "Beställd"; a.Unit_code = "st"; a.AddRecord(); }
            });
            object shown = null;
            OrderWithRow("Brandt", "B-1", 0, a =>
            {
                // The bookings are fetched inside the article dialog and the grid's source is
                // kept; the dialog is then cancelled.
                Device.Click(a, "getBookingsBest_Click");
                shown = Device.Get<DataGrid>(a, "dvInkommandeBest").DataSource;
                Device.Click(a, "AvbrytLbl_Click");
            });

            // A single booking is expected, with Antal 7 as booked.
            TBestallning booking = Assert.Single(((System.Collections.IEnumerable)shown).Cast<TBestallning>());
            Assert.Equal(7, booking.Antal);
        }
    }
}
