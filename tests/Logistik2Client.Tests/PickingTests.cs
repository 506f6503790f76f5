using System.Data;
using System.Linq;
using System.Windows.Forms;
using BELNOLIO.Adk.Models;
using Logistik2Client.Dialogs;
using OrderOnlineLibrary.Tests;
using Xunit;

namespace Logistik2Client.Tests
{
    /// <summary>
    /// Order picking (Orderplockning) as FrmMain opens it after login and licence check: the
    /// order list, Plocka, the picklist finished to Visma with kolli in the three kolli modes;
    /// the kolli reach the company (the sample writes them there, SERVER_KOLLI_MODE=2).
    /// </summary>
    [Collection("ClientServer")]
    public class PickingTests
    {
        readonly Server server;

        public PickingTests(ClientServer fixture)
        {
            server = fixture.Server;
        }

        internal static long NewOrder(Server server, params string[] articles)
        {
            long nr = 0;
            server.Adk(() =>
            {
                using (var o = new Order())
                {
                    o.Customer_number = "K-1";
                    o.AddRows(articles.Length);
                    o.LoadRows();
                    for (int i = 0; i < articles.Length; i++)
                    {
                        o.rows[i].Article_number = articles[i]; o.rows[i].QuantityOrdered = 2 + i; o.rows[i].QuantityDelivered = 2 + i;
                    }
                    o.AddRecord();
                    nr = o.Document_number;
                }
                Order.SetPicklist(nr, true);
            });
            return nr;
        }

        /// <summary>The order list shows the order, Plocka opens its picklist, worked by pick.</summary>
        static void Pick(long nr, Logistik2ClientI.KolliMode mode, System.Action<OrderPickListFrm> pick)
        {
            // GUI_ORDER_ENABLE_KOLLI as the server would give it.
            Logistik2ClientI.setting.KolliMode = mode;
            Logistik2ClientI.setting.GetDispatchers();
            Logistik2ClientI.setting.GetPackageCodes();
            Device.Answer(pick);
            Device.Dialog(new OrderListFrm { updateOnActive = true }, list =>
            {
                var rows = Device.Get<BindingSource>(list, "bindingSource1");
                rows.Position = Enumerable.Range(0, rows.Count).Single(i => ((DataRowView)rows[i])["Ordernr"].ToString() == nr.ToString());
                Device.Click(list, "btnPlocka_Click");
            });
        }

        static OO4Service.GetPackageResponseItem[] Packages(long nr)
        {
            var res = new OrderOnlineLib.OrderOnlineService().GetPackagesForOrder(new OO4Service.GetPackageForOrderRequest { Ordernr = nr.ToString() });
            Assert.True(res.State == 0, res.ErrorMessage);
            return res.Packages.ToArray();
        }

        static void KolliDialog(DialogKolliFrm k, string quantity, string weight)
        {
            Device.Type(k, "quantityTB", quantity);
            Device.Type(k, "grossWeightTB", weight);
            Device.Click(k, "OK_Click");
        }

        [Fact]
        public void PickingWithBasicKolliReportsTheOrderWithItsKolli()
        {
            long nr = NewOrder(server, "A-1", "A-2");
            using (Device.Start(server))
            {
                Device.Answer<DialogKolliFrm>(k => KolliDialog(k, "2", "3,5"));
                Pick(nr, Logistik2ClientI.KolliMode.Basic, p => Device.Click(p, "ToVisma_Click"));

                Assert.Empty(Device.Messages);
            }
            var package = Packages(nr).Single();
            Assert.Equal(2m, package.NrOfPackages);
            Assert.Equal(3.5m, package.BruttoWeight);
        }

        [Fact]
        public void PickingWithAdvancedKolliReportsEveryKolliListed()
        {
            long nr = NewOrder(server, "A-1");
            using (Device.Start(server))
            {
                Device.Answer<DialogKollisForm>(list =>
                {
                    Device.Click(list, "Add_Click");
                    Device.Click(list, "Add_Click");
                    Device.Click(list, "OK_Click");
                });
                Device.Answer<DialogKolliFrm>(k => KolliDialog(k, "1", "2"));
                Device.Answer<DialogKolliFrm>(k => KolliDialog(k, "1", "7"));
                Pick(nr, Logistik2ClientI.KolliMode.Advanced, p => Device.Click(p, "ToVisma_Click"));

                Assert.Empty(Device.Messages);
            }
            Assert.Equal(new[] { 2m, 7m }, Packages(nr).Select(p => p.BruttoWeight).OrderBy(w => w));
        }

        /// <summary>
        /// Rows picked in the row dialog, the current row by Plocka and one by scanning its article's barcode, go into the
        /// current kolli; finishing reports that kolli with its rows.
        /// </summary>
        [Fact]
        public void PickingWithKolliFromTransactionsReportsThePickedRows()
        {
            long nr = NewOrder(server, "A-1", "A-3");
            using (Device.Start(server))
            {
                bool scanned = false;
                Device.Answer<OrderArtInfo>(row =>
                {
                    Device.Type(row, "antalTB", "2");
                    Device.Click(row, "OkBtn_Click");
                });
                Device.Answer<OrderArtInfo>(row =>
                {
                    Device.Type(row, "antalTB", "3");
                    Device.Click(row, "OkBtn_Click");
                    scanned = true;
                });
                Pick(nr, Logistik2ClientI.KolliMode.FromTransactions, p =>
                {
                    Device.Click(p, "PlockaBtn_Click");
                    // On the device the row dialog deactivates the list and its closing activates it again (which arms the
                    // scanner); Xvfb has no window manager to do so. The Intermec reader is made with each FrmMain (the Symbol one once a process).
                    Device.Call(p, "OnDeactivate", System.EventArgs.Empty);
                    Device.Call(p, "OnActivated", System.EventArgs.Empty);
                    Logistik2ClientI.intermecBarcodeReader.SimulateScan("7310000000034"); // A-3's barcode
                    Device.WaitFor(() => scanned);
                    Device.Click(p, "ToVisma_Click");
                });

                Assert.Empty(Device.Messages);
            }
            Assert.Equal(new[] { "1 2", "2 3" }, Packages(nr).Single().PackageRows.Select(l => l.Order_Row_Nr + " " + l.Quantity).OrderBy(l => l));
        }

        /// <summary>
        /// Under a sort (a stored one or a header clicked) the order list's dispatch note and the picklist's article
        /// information take the row the user selected.
        /// </summary>
        [Fact]
        public void SortedListsTakeTheSelectedRow()
        {
            NewOrder(server, "A-1");
            long nr = NewOrder(server, "A-1", "A-3");
            using (Device.Start(server))
            {
                string dispatchNote = null, info = null;
                Device.Answer<PrintFSForm>(f => dispatchNote = f.Ordernr);
                Device.Dialog(new OrderListFrm { updateOnActive = true }, list =>
                {
                    Device.Get<DataTable>(list, "tPlockorder").DefaultView.Sort = "Ordernr DESC";
                    Device.Get<BindingSource>(list, "bindingSource1").Position = 0;
                    Device.Click(list, "menuItem4_Click");
                });
                Assert.Equal(nr.ToString(), dispatchNote);

                Device.Answer<FormGenericArtikelInformation>(f => info = Device.Get<TextBox>(f, "searchTB").Text);
                Pick(nr, Logistik2ClientI.KolliMode.Basic, p =>
                {
                    Device.Get<DataTable>(p, "tOrderrader").DefaultView.Sort = "Artnr DESC";
                    Device.Get<DataGrid>(p, "orderraderLista").CurrentCell = new DataGridCell(0, 0);
                    Device.Click(p, "CmiArtInfo_Click");
                });
                Assert.Equal("A-3", info);
            }
        }

        /// <summary>A code on several rows asks for another scan; the next code scanned opens its own row.</summary>
        [Fact]
        public void ScanAfterSeveralMatchesOpensTheRowScanned()
        {
            long nr = NewOrder(server, "A-1", "A-1", "A-3");
            using (Device.Start(server))
            {
                string opened = null;
                Device.Answer<OrderArtInfo>(row => opened = Device.Get<TextBox>(row, "artnrTB").Text);
                Pick(nr, Logistik2ClientI.KolliMode.Basic, p =>
                {
                    Device.Call(p, "OnDeactivate", System.EventArgs.Empty);
                    Device.Call(p, "OnActivated", System.EventArgs.Empty);
                    Logistik2ClientI.intermecBarcodeReader.SimulateScan("7310000000010"); // A-1's barcode, on two rows
                    Device.WaitFor(() => Device.Messages.Count > 0);
                    Logistik2ClientI.intermecBarcodeReader.SimulateScan("7310000000034"); // A-3's barcode
                    Device.WaitFor(() => opened != null);
                });

                Assert.Single(Device.Messages, m => m.StartsWith("Det fanns mer än en rad"));
                Assert.Equal("A-3", opened);
            }
        }
    }
}
