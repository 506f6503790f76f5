/*
 * Receives goods for several bookings in one session. Fetch_Click loads the bookings that match a
 * search into the bookings list. Each scanned barcode or typed article number then goes through
 * Receive, which asks the server for the matching row of each listed booking in turn and adds a
 * delivery row to received for the first one with quantity left. Each new row's supplier is kept
 * in supplierOf, and Finish_Click groups received by that supplier and sends one incoming delivery
 * note per group. Received rows are removed only once sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Logistik2Client.Gui.Helpers;
using Logistik2Client.abstracts;

namespace Logistik2Client
{
    /// <summary>
    /// Goods receipt against several bookings at once (Inleverans - Mix): fetch the bookings,
    /// scan or type the articles received (each goes to the first listed booking that still
    /// waits for it), and finish with one delivery note per supplier (SkapaInkommandeFS).
    /// </summary>
    public class FrmInleverans2 : AScannerForm
    {
        private MainMenu mainMenu1;
        private MenuItem cancelMenuItem;
        private MenuItem finishMenuItem;
        private ComboBox searchFieldCB;
        private TextBox searchTB;
        private Button fetchButton;
        private DataGrid bookingsGrid;
        private Label articleLabel;
        private TextBox articleTB;
        private TextBox quantityTB;
        private DataGrid receivedGrid;

        /// <summary>
        /// Both lists are the grids' data sources, so adding or removing items here updates the
        /// grids.
        /// </summary>
        private readonly BindingList<TGetBookingsItem> bookings = new BindingList<TGetBookingsItem>();
        private readonly BindingList<TInkommandeFSRad> received = new BindingList<TInkommandeFSRad>();
        /// <summary>
        /// Maps each received row object to its supplier number. Receive adds to this map and to
        /// received together, so every row in received has an entry for Finish_Click.
        /// </summary>
        private readonly Dictionary<TInkommandeFSRad, string> supplierOf = new Dictionary<TInkommandeFSRad, string>();

        public FrmInleverans2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.cancelMenuItem = new MenuItem();
            this.finishMenuItem = new MenuItem();
            this.searchFieldCB = new ComboBox();
            this.searchTB = new TextBox();
            this.fetchButton = new Button();
            this.bookingsGrid = new DataGrid();
            this.articleLabel = new Label();
            this.articleTB = new TextBox();
            this.quantityTB = new TextBox();
            this.receivedGrid = new DataGrid();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.finishMenuItem);
            this.cancelMenuItem.Text = "Avbryt";
            this.cancelMenuItem.Click += new EventHandler(this.Cancel_Click);
            this.finishMenuItem.Text = "Slutför";
            this.finishMenuItem.Click += new EventHandler(this.Finish_Click);
            this.searchFieldCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.searchFieldCB.Location = new System.Drawing.Point(4, 4);
            this.searchFieldCB.Size = new System.Drawing.Size(80, 22);
            this.searchFieldCB.DataSource = Enum.GetValues(typeof(TGetBookingsSearchFields));
            this.searchTB.Location = new System.Drawing.Point(88, 4);
            this.searchTB.Size = new System.Drawing.Size(100, 21);
            this.searchTB.TabIndex = 0;
            this.fetchButton.Location = new System.Drawing.Point(192, 4);
            this.fetchButton.Size = new System.Drawing.Size(44, 21);
            this.fetchButton.Text = "Hämta";
            this.fetchButton.Click += new EventHandler(this.Fetch_Click);
            this.bookingsGrid.Location = new System.Drawing.Point(4, 30);
            this.bookingsGrid.Size = new System.Drawing.Size(232, 90);
            this.bookingsGrid.DataSource = this.bookings;
            this.articleLabel.Location = new System.Drawing.Point(4, 127);
            this.articleLabel.Size = new System.Drawing.Size(60, 20);
            this.articleLabel.Text = "Artikel";
            this.articleTB.Location = new System.Drawing.Point(66, 124);
            this.articleTB.Size = new System.Drawing.Size(122, 21);
            this.articleTB.TabIndex = 1;
            this.articleTB.KeyDown += new KeyEventHandler(this.ArticleTB_KeyDown);
            this.quantityTB.Location = new System.Drawing.Point(192, 124);
            this.quantityTB.Size = new System.Drawing.Size(44, 21);
            this.quantityTB.Text = "1";
            this.quantityTB.TabIndex = 2;
            this.receivedGrid.Location = new System.Drawing.Point(4, 150);
            this.receivedGrid.Size = new System.Drawing.Size(232, 114);
            this.receivedGrid.DataSource = this.received;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.receivedGrid);
            this.Controls.Add(this.quantityTB);
            this.Controls.Add(this.articleTB);
            this.Controls.Add(this.articleLabel);
            this.Controls.Add(this.bookingsGrid);
            this.Controls.Add(this.fetchButton);
            this.Controls.Add(this.searchTB);
            this.Controls.Add(this.searchFieldCB);
            this.Menu = this.mainMenu1;
            this.Name = "FrmInleverans2";
            this.Text = "Inleverans - Mix";
            this.Load += new EventHandler(this.FrmInleverans2_Load);
            this.Closed += new EventHandler(this.FrmInleverans2_Closed);
            this.ResumeLayout(false);
        }

        private void FrmInleverans2_Load(object sender, EventArgs e)
        {
            // The combo box lists every value of the enum; supplier number is selected first.
            searchFieldCB.SelectedItem = TGetBookingsSearchFields.SupplierNo;
            EnableScanner();
        }

        private void FrmInleverans2_Closed(object sender, EventArgs e)
        {
            DisableScanner();
        }

        private void Fetch_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Logistik2ClientI.WaitForNetwork();
                TGetBookingsRequest request = new TGetBookingsRequest();
                request.SearchValue = searchTB.Text;
                request.SearchField = (TGetBookingsSearchFields)searchFieldCB.SelectedItem;
                TGetBookingsResponse response = Logistik2ClientI.theServer.getBookings(request);
                // The list is cleared only after the server call returns, so a failed fetch keeps
                // the bookings shown. A new fetch does not touch received rows.
                bookings.Clear();
                if (response != null && response.Items != null)
                    foreach (TGetBookingsItem item in response.Items)
                        bookings.Add(item);
                if (bookings.Count == 0)
                    MessageBox.Show("Inga beställningar funna.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte hämta beställningar: " + ErrorMessageHelper.CleanMessage(ex.Message));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public override void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            // A scan is looked up as a barcode, while Enter in the article box looks the text up
            // as an article number.
            articleTB.Text = e.BarcodeData;
            Receive(e.BarcodeData, true);
        }

        private void ArticleTB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                Receive(articleTB.Text, false);
            }
        }

        /// <summary>
        /// Receives the quantity of the article (by barcode or article number) on the first
        /// listed booking with a remaining quantity for it.
        /// </summary>
        private void Receive(string code, bool isBarcode)
        {
            double quantity;
            // The quantity must parse as a number above zero; for example, "0" or "abc" stops here
            // before any server call.
            if (!double.TryParse(quantityTB.Text, out quantity) || quantity <= 0)
            {
                MessageBox.Show("Ogiltigt antal.");
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Logistik2ClientI.WaitForNetwork();
                // Bookings are tried in list order with one server call each, and the first usable
                // row ends the loop.
                foreach (TGetBookingsItem booking in bookings)
                {
                    TGetBookingRowForRequest request = new TGetBookingRowForRequest();
                    request.BookingNo = booking.BookingNo;
                    if (isBarcode)
                        request.Barcode = code;
                    else
                        request.ArticleNo = code;
                    TGetBookingRowForResponse row;
                    // The server answers with an error for a booking that does not hold the article.
                    try { row = Logistik2ClientI.theServer.GetBookingRowFor(request); }
                    catch (RemObjects.SDK.Types.ServerException) { continue; }
                    // Quantities already received in this session count against the server's
                    // remaining quantity. Remaining 5 with 3 received leaves 2, so the row is
                    // used; with 5 received it leaves 0 and the next booking is tried.
                    if (row == null || (double)row.QuantityRemaining - ReceivedOn(row) <= 0)
                        continue;
                    TInkommandeFSRad rad = new TInkommandeFSRad();
                    rad.bestnr = row.BookingNo.ToString();
                    rad.ursprradnr = (int)row.BookingRowNo;
                    rad.artnr = row.ArticleNo;
                    rad.levartnr = row.SupplierArticleNo;
                    rad.streckkod = row.Barcode;
                    rad.text = row.ArticleName;
                    rad.lev = quantity;
                    // The new quantity may exceed what is left, and rest then stops at zero;
                    // remaining 5, received 3 and quantity 4 give max(0, -2) = 0.
                    rad.rest = Math.Max(0, (double)row.QuantityRemaining - ReceivedOn(row) - quantity);
                    supplierOf.Add(rad, row.SupplierNo);
                    received.Add(rad);
                    // Resetting to 1 means the next scan receives one unit unless another quantity
                    // is typed.
                    quantityTB.Text = "1";
                    return;
                }
                MessageBox.Show("Ingen av beställningarna väntar på: " + code);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte hämta beställningsrad: " + ErrorMessageHelper.CleanMessage(ex.Message));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sums lev over received rows with the same booking number, compared as text, and the same
        /// booking row number; two scans of 1 and 2 against one row give 3.
        /// </summary>
        private double ReceivedOn(TGetBookingRowForResponse row)
        {
            double sum = 0;
            foreach (TInkommandeFSRad rad in received)
                if (rad.bestnr == row.BookingNo.ToString() && rad.ursprradnr == row.BookingRowNo)
                    sum += rad.lev;
            return sum;
        }

        private void Finish_Click(object sender, EventArgs e)
        {
            if (received.Count == 0)
            {
                MessageBox.Show("Inga rader att leverera in");
                return;
            }
            // Rows are grouped by the supplier recorded when they were received, so rows from
            // different bookings with one supplier share one delivery note.
            Dictionary<string, List<TInkommandeFSRad>> bySupplier = new Dictionary<string, List<TInkommandeFSRad>>();
            foreach (TInkommandeFSRad rad in received)
            {
                string levnr = supplierOf[rad];
                if (!bySupplier.ContainsKey(levnr))
                    bySupplier.Add(levnr, new List<TInkommandeFSRad>());
                bySupplier[levnr].Add(rad);
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Logistik2ClientI.WaitForNetwork();
                foreach (KeyValuePair<string, List<TInkommandeFSRad>> supplier in bySupplier)
                {
                    TInkommandeFS fs = new TInkommandeFS();
                    fs.huvud = new TInkommandeFSHuvud();
                    fs.huvud.levnr = supplier.Key;
                    fs.huvud.foljesedeldatum = DateTime.Now;
                    fs.huvud.ankomstdatum = DateTime.Now;
                    fs.rader = supplier.Value.ToArray();
                    Logistik2ClientI.theServer.SkapaInkommandeFS(Logistik2ClientI.setting.Accesskey, fs);
                    // Sent rows leave received right after their supplier's note is accepted, so
                    // if a later supplier fails, a second Finish sends only what is left.
                    foreach (TInkommandeFSRad rad in supplier.Value)
                        received.Remove(rad);
                }
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Inleveransen är klar.");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Inleveransen misslyckades: " + ErrorMessageHelper.CleanMessage(ex.Message));
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
