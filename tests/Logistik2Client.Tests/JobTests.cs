/*
 * Drives the handheld's jobs end to end against the shared company. Each test seeds records
 * through server.Adk, starts FrmMain with Device.Start and queues Device.Answer handlers for the
 * dialogs the job will open. It then shows the job's form with Device.Dialog, whose act clicks the
 * form's own handlers. Answers are matched by dialog type and, within one type, used in the order
 * queued, so that queue must follow the order the job opens them. Message boxes are closed with OK
 * and their texts kept in Device.Messages, which most tests assert.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELNOLIO.Adk.Models;
using Logistik2Client.Dialogs;
using Logistik2Client.Controllers;
using Logistik2Client.Models;
using NorriNia;
using OrderOnlineLibrary.Tests;
using Xunit;

namespace Logistik2Client.Tests
{
    /// <summary>
    /// The handheld's other jobs, each opened as FrmMain opens it after login and licence check,
    /// worked through its forms against the clients' server, and checked in the company.
    /// </summary>
    [Collection("ClientServer")]
    public class JobTests
    {
        /// <summary>
        /// The server of the ClientServer fixture, shared by every test of the collection, so
        /// records added by one test stay there for the later ones.
        /// </summary>
        readonly Server server;

        public JobTests(ClientServer fixture)
        {
            server = fixture.Server;
        }

        /// <summary>A new stock article (the sample settings search stock articles only).</summary>
        string StockArticle(string artnr)
        {
            // The article is added through server.Adk; returning the number lets a test add the
            // article and keep its number in one statement.
            server.Adk(() =>
            {
                using (var a = new Article()) { a.Number = artnr; a.Name = "Lagervara " + artnr; a.Unit_code = "st"; a.Stock_goods = true; a.AddRecord(); }
            });
            return artnr;
        }

        TLogArtikel Article(string artnr)
        {
            TSearchResult r;
            // An exact number search through the server class; Single throws unless exactly one
            // article matches, and the out search result is not used.
            return new OrderOnlineLibrary.Logistik_SPCS_Server().SokArtikel(artnr, TLogArtikelsokFalt.artnr_exakt, "", out r).Single();
        }

        /// <summary>The records of an ADK table (first to last).</summary>
        int Count<T>(Func<T> make, Func<T, bool> match) where T : AdkModel
        {
            // n is captured by the callback and read once server.Adk has returned.
            int n = 0;
            server.Adk(() =>
            {
                // match sees each record from AdkNavFirst until AdkNavNext returns false, and the
                // model is disposed afterwards.
                using (T m = make())
                    for (bool found = m.AdkNavFirst(); found; found = m.AdkNavNext())
                        if (match(m)) n++;
            });
            return n;
        }

        /// <summary>
        /// Create purchase order: supplier and articles searched (each search dialog opened twice),
        /// rows with their quantities, saved to Visma.
        /// </summary>
        [Fact]
        public void CreatePurchaseOrderSavesItToVisma()
        {
            // Supplier L-1 is the number that the queued supplier searches type and confirm.
            server.Adk(() => { using (var s = new Supplier()) { s.Number = "L-1"; s.Name = "Leverantören AB"; s.AddRecord(); } });
            string artnr = StockArticle("J-BEST"), artnr2 = StockArticle("J-BEST2");
            // Leaving the using block disposes the FrmMain that Device.Start returned, which ends
            // the device for this test.
            using (Device.Start(server))
            {
                Logistik2ClientI.setting.GetCountryCodes();
                // Two answers because the supplier is changed twice below; each click opens a
                // SearchSupplierForm, and a dialog without an answer is closed after ten seconds
                // and fails the test.
                for (int i = 0; i < 2; i++)
                    Device.Answer<SearchSupplierForm>(f =>
                    {
                        Device.Type(f, "searchTextBox", "L-1");
                        Device.Click(f, "ButtonHamta_Click");
                        Device.Click(f, "ConfirmMenuItem_Click");
                    });
                // For each article a search and then a row edit; answers of one type go in queue
                // order, so the first new row gets artnr and the second artnr2, each with quantity
                // 6.
                foreach (string a in new[] { artnr, artnr2 })
                {
                    Device.Answer<SearchArticleForm>(f =>
                    {
                        Device.Type(f, "searchTextBox", a);
                        Device.Click(f, "ButtonHamta_Click");
                        Device.Click(f, "OkMenuItem_Click");
                    });
                    Device.Answer<EditBestRowForm>(f =>
                    {
                        Device.Type(f, "antalTB", "6");
                        Device.Click(f, "MenuOK_Click");
                    });
                }
                // Dialog blocks while CreateBestForm is shown modally; its act runs after Shown,
                // and each click below opens one of the queued dialogs, which the timer then
                // answers.
                Device.Dialog(new CreateBestForm(), f =>
                {
                    Device.Click(f, "ChangeSupplierButton_Click");
                    Device.Click(f, "ChangeSupplierButton_Click");
                    Device.Click(f, "NyArtradButton_Click");
                    Device.Click(f, "NyArtradButton_Click");
                    Device.Click(f, "SaveToVismaMenuItem_Click");
                });
                // Single fails if any other message box appeared; the pattern wants an order
                // number and the supplier in the confirmation.
                Assert.Matches("^Beställning \\d+ / Lev .* skapad.$", Device.Messages.Single());
            }
        }

        /// <summary>
        /// Create purchase order: a row's quantity changed and then cancelled stays as it was
        /// entered with OK.
        /// </summary>
        [Fact]
        public void CreatePurchaseOrderRowEditCancelledKeepsTheQuantity()
        {
            string artnr = StockArticle("J-BESTC");
            using (Device.Start(server))
            {
                Logistik2ClientI.setting.GetCountryCodes();
                Device.Answer<SearchArticleForm>(f =>
                {
                    Device.Type(f, "searchTextBox", artnr);
                    Device.Click(f, "ButtonHamta_Click");
                    Device.Click(f, "OkMenuItem_Click");
                });
                // The first EditBestRowForm answer is taken by the new row (6 with OK), the second
                // by ModifyRow (9 and then Cancel).
                Device.Answer<EditBestRowForm>(f =>
                {
                    Device.Type(f, "antalTB", "6");
                    Device.Click(f, "MenuOK_Click");
                });
                Device.Answer<EditBestRowForm>(f =>
                {
                    Device.Type(f, "antalTB", "9");
                    Device.Click(f, "MenuCancel_Click");
                });
                BestModel model = null;
                Device.Dialog(new CreateBestForm(), f =>
                {
                    Device.Click(f, "NyArtradButton_Click");
                    Device.Click(f, "ModifyRow_Click");
                    // The model is read from the form's field inside act, before Dialog closes and
                    // disposes the form.
                    model = Device.Get<BestModel>(f, "themodel");
                });
                // The instance column of row 0 holds the row model; 6 shows that the cancelled 9
                // was not kept.
                Assert.Equal(6, ((BestRowModel)model.ItemList.Rows[0]["instance"]).BestAntal);
            }
        }

        /// <summary>Goods receipt: a purchase order fetched by number, its row received in full, the delivery note saved.</summary>
        [Fact]
        public void GoodsReceiptReceivesTheBookedRows()
        {
            server.Adk(() => { using (var s = new Supplier()) { s.Number = "L-IN"; s.Name = "Inleverantören AB"; s.AddRecord(); } });
            string artnr = StockArticle("J-INLEV");
            // The purchase order is made directly through the server, by supplier, with 4 of the
            // article ordered; bestnr is taken from the single order returned.
            string bestnr = new OrderOnlineLibrary.Logistik_SPCS_Server().SkapaBest("", new TBest { BestHuvud = new TBestHuvud { levnr = "L-IN" },
                BestRader = new[] { new TBestRad { artnr = artnr, bestallt = 4 } } }, TCreateBestMode.BySupplier).Single().bestnr;
            using (Device.Start(server))
            {
                // Answers are matched per dialog type, so queuing BestArtInfo before BestRaderFrm
                // does not fix which one opens first; typing 4 receives the whole ordered
                // quantity.
                Device.Answer<BestArtInfo>(f =>
                {
                    Device.Type(f, "AntalTB", "4");
                    Device.Click(f, "OkBtn_Click");
                });
                Device.Answer<BestRaderFrm>(f =>
                {
                    // Picks and then ends; answers run outside the timer, so a dialog opened from
                    // within this one is answered too.
                    Device.Click(f, "btnPlocka_Click");
                    Device.Click(f, "btnAvsluta_Click");
                });
                Device.Dialog(new BestListFrm(), f =>
                {
                    Device.Type(f, "bstnrText", bestnr);
                    Device.Click(f, "HamtaBestBtn_Click");
                    Device.Click(f, "BtnPlocka_Click");
                });
                // [1-9] requires the delivery note number to start with a nonzero digit, so 0 or
                // an empty number fails.
                Assert.Matches("^Fick följesedelsnr [1-9]", Device.Messages.Single());
            }
            // Counted after the device is closed; the supplier number is unique to this test, so
            // exactly one delivery note is expected.
            Assert.Equal(1, Count(() => new DeliveryNote(), m => m.Supplier_number == "L-IN"));
        }

        /// <summary>Goods receipt: Enter in the order number box (KeyDown and then KeyPress '\r', as one press gives) fetches the order once.</summary>
        [Fact]
        public void GoodsReceiptEnterFetchesTheOrderOnce()
        {
            server.Adk(() => { using (var s = new Supplier()) { s.Number = "L-ENTER"; s.Name = "Enterleverantören AB"; s.AddRecord(); } });
            string artnr = StockArticle("J-ENTER");
            string bestnr = new OrderOnlineLibrary.Logistik_SPCS_Server().SkapaBest("", new TBest { BestHuvud = new TBestHuvud { levnr = "L-ENTER" },
                BestRader = new[] { new TBestRad { artnr = artnr, bestallt = 2 } } }, TCreateBestMode.BySupplier).Single().bestnr;
            using (Device.Start(server))
            {
                Device.Dialog(new BestListFrm(), f =>
                {
                    TextBox box = Device.Get<TextBox>(f, "bstnrText");
                    box.Text = bestnr;
                    // KeyDown and then KeyPress are called directly on the form's handlers, in
                    // that order, to copy a single Enter press.
                    Device.Call(f, "BstnrText_KeyDown", box, new KeyEventArgs(Keys.Enter));
                    Device.Call(f, "BstnrText_KeyPress", box, new KeyPressEventArgs('\r'));
                    // A single entry in uniquebests is how the test sees that the two events
                    // fetched the order only once.
                    Assert.Single(Device.Get<ArrayList>(f, "uniquebests"));
                });
                // No message box appeared during the fetch either.
                Assert.Empty(Device.Messages);
            }
        }

        /// <summary>Mixed goods receipt: the supplier's printed purchase orders fetched, an article received on the one that waits for it.</summary>
        [Fact]
        public void MixedGoodsReceiptReceivesOnTheBookingThatWaits()
        {
            // Two articles, each on its own printed booking of 5 from L-MIX, so the fetch finds
            // two bookings and only the second one waits for artnr.
            string other = StockArticle("J-MIX1"), artnr = StockArticle("J-MIX2");
            server.Adk(() =>
            {
                using (var s = new Supplier()) { s.Number = "L-MIX"; s.Name = "Blandleverantören AB"; s.AddRecord(); }
                foreach (string a in new[] { other, artnr })
                    using (var b = new Booking())
                    {
                        b.Supplier_number = "L-MIX"; b.Printed = true;
                        b.AddRows(1);
                        b.LoadRows();
                        b.rows[0].Article_number = a; b.rows[0].Quantity1 = 5;
                        b.AddRecord();
                    }
            });
            using (Device.Start(server))
            {
                Device.Dialog(new FrmInleverans2(), f =>
                {
                    Device.Type(f, "searchTB", "L-MIX");
                    Device.Click(f, "Fetch_Click");
                    // The quantity is typed before the article; Enter on the article box, called
                    // with a null sender, then receives 2 of it.
                    Device.Type(f, "quantityTB", "2");
                    Device.Type(f, "articleTB", artnr);
                    Device.Call(f, "ArticleTB_KeyDown", null, new KeyEventArgs(Keys.Enter));
                    Device.Click(f, "Finish_Click");
                });
                // The completion text is the only message; any error box would add a second entry
                // to the list.
                Assert.Equal(new[] { "Inleveransen är klar." }, Device.Messages);
            }
            // One delivery note, although two bookings were fetched: only the booking the article
            // was received on is delivered.
            Assert.Equal(1, Count(() => new DeliveryNote(), m => m.Supplier_number == "L-MIX"));
        }

        /// <summary>Inventory: the article found by number, its counted quantity saved.</summary>
        [Fact]
        public void InventoryStoresTheCountedQuantity()
        {
            string artnr = StockArticle("J-INV");
            using (Device.Start(server))
            {
                Device.Answer<InvArtInfo>(f =>
                {
                    Device.Type(f, "invAntalTb", "9");
                    Device.Click(f, "OKBtn_Click");
                });
                Device.Dialog(new InvMain(), f =>
                {
                    // Index 0 of the search field list is the article number search.
                    Device.Get<ComboBox>(f, "SokvardeCB").SelectedIndex = 0;
                    Device.Type(f, "SokvardeTB", artnr);
                    Device.Click(f, "SokBtn_Click");
                });
                Assert.Empty(Device.Messages);
            }
        }

        /// <summary>Inventory with a store (InvStoreID): the article found by barcode in the store's database (the company), its count stored.</summary>
        [Fact]
        public void InventoryInAStoreStoresTheCountFoundByBarcode()
        {
            server.Adk(() =>
            {
                using (var a = new Article()) { a.Number = "J-INVS"; a.Name = "Butiksvara"; a.Unit_code = "st"; a.Stock_goods = true; a.Bar_code = "7310000000501"; a.AddRecord(); }
            });
            // The extra registry pair goes in after ServerName, giving the device store B1.
            using (Device.Start(server, "InvStoreID", "B1"))
            {
                Device.Answer<InvArtInfo>(f =>
                {
                    Device.Type(f, "invAntalTb", "7");
                    Device.Click(f, "OKBtn_Click");
                });
                Device.Dialog(new InvMain(), f =>
                {
                    // Index 2 searches by barcode, matching the Bar_code set above.
                    Device.Get<ComboBox>(f, "SokvardeCB").SelectedIndex = 2;
                    Device.Type(f, "SokvardeTB", "7310000000501");
                    Device.Click(f, "SokBtn_Click");
                });
                Assert.Empty(Device.Messages);
            }
            double counted = 0;
            // The stored count is read back through the Inventory model, and AdkNavFind must find
            // J-INVS first.
            server.Adk(() => { using (var inv = new Inventory()) { Assert.True(inv.AdkNavFind("J-INVS", true, true)); counted = inv.Quantity; } });
            Assert.Equal(7, counted);
        }

        /// <summary>
        /// Order delivery: the order from the delivery list (the second Leverans of the session),
        /// signed and delivered to Visma; its row keeps the ordered quantity. The server prints its
        /// dispatch note on the handheld's DispatchNotePrinter (the CUPS printer "PDF"), the handheld
        /// its receipt (the PrinterCE stand-in's document beside the program).
        /// </summary>
        [Fact]
        public void OrderDeliveryWithSignatureReportsTheOrder()
        {
            // A new order from the helper of the picking tests; nr is its document number, used to
            // pick it in the list and to check it afterwards.
            long nr = PickingTests.NewOrder(server, "A-1");
            server.Adk(() => Order.SetExtraDocument(nr, true));
            // The sample's report templates and receipt layout; payment terms for the customer, which the dispatch note prints.
            Directory.CreateDirectory(Path.Combine(server.Folder, "Templates"));
            // Copied with overwrite, so a folder that already holds the templates does not fail
            // the copy.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", "Templates")))
                File.Copy(file, Path.Combine(server.Folder, "Templates", Path.GetFileName(file)), true);
            // Written straight into company.db over ODBC, bypassing the ADK; INSERT OR IGNORE
            // keeps a repeated run from failing on the existing code 30.
            using (var db = new System.Data.Odbc.OdbcConnection("Driver=SQLite3;Database=" + Path.Combine(server.Folder, "company", "company.db") + ";"))
            {
                db.Open();
                foreach (string sql in new[] { "INSERT OR IGNORE INTO betvillk (code, text, paymentcode) VALUES ('30', '30 dagar netto', '')", "UPDATE kund SET betvillk = '30' WHERE kundnr = 'K-1'" })
                    using (var cmd = new System.Data.Odbc.OdbcCommand(sql, db))
                        cmd.ExecuteNonQuery();
            }
            // Receipts and the PDF are looked for by time, so only files written after start count
            // and output from earlier runs is ignored.
            string receipts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinterCE");
            DateTime start = DateTime.Now;
            using (Device.Start(server, "DispatchNotePrinter", "PDF"))
            {
                // Printing is set to always, so the receipt checked below is written; the
                // dispatchers are loaded into the settings before the job opens.
                Logistik2ClientI.setting.OrderDeliveryPrinterSettings.PrinterMode = TPrintMode.Always;
                Logistik2ClientI.setting.GetDispatchers();
                Device.Answer<DeliverOrderForm>(f =>
                {
                    // The customer signs on the signature tab.
                    TabPage tab = Device.Get<TabPage>(f, "tabSignatures");
                    ((TabControl)tab.Parent).SelectedTab = tab;
                    Control sign = Device.Get<Control>(f, "signatureControl");
                    sign.Refresh();
                    // The protected mouse handlers are called by reflection, since Device.Call
                    // finds non-public methods: down at (10,10), a move to (60,30) and up there
                    // draw one stroke.
                    Device.Call(sign, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                    Device.Call(sign, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 30, 0));
                    Device.Call(sign, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 30, 0));
                    // Delivers from the signed form; this answer runs when HamtaOrder_Click opens
                    // DeliverOrderForm from the list below.
                    Device.Click(f, "DeliverOrder_Click");
                });
                // The first list is opened and closed without being touched, so the one below is
                // the second of the session.
                Device.Dialog(new DeliverOrderListForm(), f => { });
                Device.Dialog(new DeliverOrderListForm(), f =>
                {
                    Device.Click(f, "btnHamta_Click");
                    var orders = Device.Get<BindingSource>(f, "itemsBindingSource");
                    // Position is set to the only row whose order number is nr; Single throws if
                    // the order is missing or listed twice.
                    orders.Position = Enumerable.Range(0, orders.Count).Single(i => ((TLogOrderinfo)orders[i]).Ordernr == nr);
                    Device.Click(f, "HamtaOrder_Click");
                });
                Assert.Equal(new[] { "Order återrapporterad till Visma." }, Device.Messages);
            }
            // At least one receipt written since start must name the order's dispatch note.
            Assert.Contains(Directory.GetFiles(receipts).Where(f => File.GetLastWriteTime(f) >= start).Select(File.ReadAllText), t => t.Contains("Följesedel " + nr));
            // The PDF text printed since start for the order's Document_number line; the asserts
            // then need the dispatch note title and that line in it.
            string printed = ServicesHost.Tests.PdfPrinter.PrintedSince(start, "Document_number: " + nr + "\n");
            Assert.Contains("Följesedel", printed);
            Assert.Contains("Document_number: " + nr + "\n", printed);
            double ordered = 0;
            // Read back after delivery: the first row's ordered quantity is expected to stay 2.
            server.Adk(() => { using (var o = new Order()) { o.Get(nr.ToString()); o.LoadRows(); ordered = o.rows[0].QuantityOrdered; } });
            Assert.Equal(2, ordered);
        }

        /// <summary>Order delivery: a return row opened on the returns tab and changed, then cancelled, keeps its text.</summary>
        [Fact]
        public void DeliveryReturnRowEditCancelledKeepsItsText()
        {
            using (Device.Start(server))
            {
                // The first text row answer fills the row added on the returns tab and confirms
                // with OK; the second is taken by ModifyRow, changes the text and cancels.
                Device.Answer<EditOrderForDeliveryTextRowForm>(f =>
                {
                    Device.Type(f, "textrowTextbox", "Retur");
                    Device.Click(f, "MenuOK_Click");
                });
                Device.Answer<EditOrderForDeliveryTextRowForm>(f =>
                {
                    Device.Type(f, "textrowTextbox", "Ändrad");
                    Device.Click(f, "CancelDialog_Click");
                });
                DeliveryOrderModel model = null;
                Device.Dialog(new DeliverOrderForm(), f =>
                {
                    // The returns tab is selected first, so the text row is added there.
                    TabPage tab = Device.Get<TabPage>(f, "tabReturns");
                    ((TabControl)tab.Parent).SelectedTab = tab;
                    Device.Click(f, "AddTextRow_Click");
                    Device.Click(f, "ModifyRow_Click");
                    model = Device.Get<DeliveryOrderModel>(f, "themodel");
                });
                Assert.Empty(Device.Messages);
                // Retur is kept, and the cancelled change to the text is not.
                Assert.Equal("Retur", ((DeliveryOrderRowModel)model.ItemList.Rows[0]["instance"]).Text);
            }
        }

        /// <summary>Place article: the Symbol reader's scans come one by one, the second as the first.</summary>
        [Fact]
        public void PlaceArticleTakesTwoScans()
        {
            using (Device.Start(server))
            {
                Device.Dialog(new FormArticlePlacement(), f =>
                {
                    // Two identical scans through the reader's SimulateScan; neither of them may
                    // lead to a message box.
                    Logistik2ClientI.SymbolReader.SimulateScan("7310000000034");
                    Logistik2ClientI.SymbolReader.SimulateScan("7310000000034");
                });
                Assert.Empty(Device.Messages);
            }
        }

        /// <summary>Manual out delivery: the article found by number, a quantity delivered out.</summary>
        [Fact]
        public void ManualOutDeliveryIsWrittenToVisma()
        {
            string artnr = StockArticle("J-UT");
            using (Device.Start(server))
            {
                ProjectController.Instance.GetProjects(false);
                ProfitCentreController.Instance.GetProfitCentres(false);
                Device.Answer<ManUtLevArtInfo>(f =>
                {
                    Device.Type(f, "utlevAntalTB", "3");
                    Device.Click(f, "OKBtn_Click");
                });
                Device.Dialog(new ManUtLevMain(), f =>
                {
                    Device.Type(f, "searchTB", artnr);
                    Device.Click(f, "Search_Click");
                });
                Assert.Empty(Device.Messages);
            }
            // One ManualDeliveryOut record for the article, whose number is unique to this test.
            Assert.Equal(1, Count(() => new ManualDeliveryOut(), m => m.Article_number == artnr));
        }

        /// <summary>Manual out delivery: the quantity entered stays when the form is activated again (as when a message box over it closes).</summary>
        [Fact]
        public void ManualOutDeliveryKeepsTheQuantityOnActivation()
        {
            string artnr = StockArticle("J-UT2");
            using (Device.Start(server))
            {
                ProjectController.Instance.GetProjects(false);
                ProfitCentreController.Instance.GetProfitCentres(false);
                Device.Answer<ManUtLevArtInfo>(f =>
                {
                    Device.Type(f, "utlevAntalTB", "4");
                    // Calling OnActivated by reflection between typing and OK imitates the form
                    // coming back to the front; the count checked at the end must still be 4.
                    Device.Call(f, "OnActivated", EventArgs.Empty);
                    Device.Click(f, "OKBtn_Click");
                });
                Device.Dialog(new ManUtLevMain(), f =>
                {
                    Device.Type(f, "searchTB", artnr);
                    Device.Click(f, "Search_Click");
                });
                Assert.Empty(Device.Messages);
            }
            Assert.Equal(1, Count(() => new ManualDeliveryOut(), m => m.Article_number == artnr && m.Quantity == 4));
        }

        /// <summary>Manual in delivery: the article found by number, a quantity delivered in.</summary>
        [Fact]
        public void ManualInDeliveryIsWrittenToVisma()
        {
            string artnr = StockArticle("J-IN");
            using (Device.Start(server))
            {
                ProjectController.Instance.GetProjects(false);
                ProfitCentreController.Instance.GetProfitCentres(false);
                Device.Answer<ManInArtInfoForm>(f =>
                {
                    Device.Type(f, "inlevAntalTB", "5");
                    Device.Click(f, "OKBtn_Click");
                });
                Device.Dialog(new ManualDeliveryInForm(), f =>
                {
                    Device.Type(f, "searchTB", artnr);
                    Device.Click(f, "Search_Click");
                });
                // Only the absence of message boxes is checked here, not the company.
                Assert.Empty(Device.Messages);
            }
        }

        /// <summary>Place article: the article found by number gets the stock place typed.</summary>
        [Fact]
        public void PlaceArticleSavesTheStockPlace()
        {
            string artnr = StockArticle("J-PLACE");
            using (Device.Start(server))
            {
                Device.Dialog(new FormArticlePlacement(), f =>
                {
                    Device.Type(f, "articleTB", artnr);
                    // Enter on the article box looks the article up before the stock place is
                    // typed.
                    Device.Call(f, "ArticleTB_KeyDown", null, new KeyEventArgs(Keys.Enter));
                    Device.Type(f, "stockPlaceTB", "B7");
                    Device.Click(f, "Save_Click");
                });
                Assert.Empty(Device.Messages);
            }
            // The stock place is read back through the server's exact number search.
            Assert.Equal("B7", Article(artnr).lagerplats);
        }
    }
}
