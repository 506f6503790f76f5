/*
 * Lets the user check, change and report the delivery of one order. The order's ItemList table is
 * shown twice, through two DataViews filtered on ReturRad: delivery rows on the first tab and
 * return rows on the second. Buttons, double-clicks and barcode scans add or edit rows of the kind
 * that matches the selected tab. A scan is stored by ScannerRead and handled on a later
 * scannerTimer tick; each handler that turns the scanner off arms enableScannerTimer when it
 * finishes, and that timer turns the scanner back on. Delivering checks the order number and the
 * signature, calls SaveToVisma, may print a receipt, and closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Logistik2Client.Controllers;
using Logistik2Client.Models;
using Logistik2Client.abstracts;
using System.Data;
using Logistik2Client.Gui.Helpers;

namespace Logistik2Client.Dialogs
{
    public partial class DeliverOrderForm : AScannerForm
    {
        /// <summary>
        /// Order being edited. It is shared by every handler and replaced by SetModel.
        /// </summary>
        DeliveryOrderModel themodel;
        /// <summary>
        /// Last scan, written by ScannerRead and read on the next scannerTimer tick.
        /// </summary>
        private BelnolioScannerArgs scannerdata;
        /// <summary>
        /// Created in code rather than in the designer, and placed over the hidden areaSignature
        /// panel.
        /// </summary>
        private PocketSignature.SignatureControl signatureControl;

        public DeliverOrderForm()
        {
            InitializeComponent();


            // The control takes the designer panel's bounds, so moving or resizing areaSignature
            // in the designer moves the signature box.
            signatureControl = new PocketSignature.SignatureControl();
            signatureControl.Location = this.areaSignature.Location;
            signatureControl.Size = this.areaSignature.Size;
            this.tabSignatures.Controls.Add(signatureControl);
            themodel = OrderForDeliveryController.CreateNewModel();

            this.deliveryOrderModelBindingSource.DataSource = themodel;

            // Each binding source gets its own DataView over the same table, so the two grids can
            // filter independently. Row changes made through the controller show in both.
            itemsBindingSource.DataSource = new DataView( themodel.ItemList );
            returnItemsBindingsource.DataSource = new DataView( themodel.ItemList );

            // Must run after the DataSource is set, because the table style's mapping name is read
            // from itemsBindingSource.
            ApplyGridStyles();
        }

        /// <summary>
        /// Handles the closed event of the delivery order form
        /// </summary>
        private void DeliverOrderForm_Closed(object sender, EventArgs e)
        {
            DisableScanner();
        }

        /// <summary>
        /// Sets the delivery order model to an existing delivery order model instance
        /// </summary>
        public void SetModel(DeliveryOrderModel amodel)
        {
            // Rebinds the header fields and both grids to the given order. With null, only the
            // delivery grid's source is cleared.
            themodel = amodel;
            this.deliveryOrderModelBindingSource.DataSource = amodel;
            if (themodel != null)
            {
                itemsBindingSource.DataSource = new DataView(themodel.ItemList);
                returnItemsBindingsource.DataSource = new DataView(themodel.ItemList);
            }
            else
                itemsBindingSource.DataSource = null;
        }

        /// <summary>
        /// Turns the scanner off and defers handling to scannerTimer's Tick. The edit and search
        /// dialogs then open from the form's timer event rather than inside the scanner event.
        /// </summary>
        public override void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            DisableScanner();
            scannerdata = e;

            scannerTimer.Enabled = true;
        }

        /// <summary>
        /// StyleSetter
        /// </summary>
        private void ApplyGridStyles()
        {
            // Any exception while the styles are built is swallowed, and the grids are left with
            // whatever styles were added before it.
            try
            {
                foreach (DataGrid grid in new DataGrid[] { dataGrid1, dataGrid2 })
                {
                    DataGridTableStyle style = new DataGridTableStyle();
                    // Both grids show views of the same table, so each gets a style with this
                    // mapping name.
                    style.MappingName = itemsBindingSource.GetListName(null);

                    DataGridColumnStyle c;

                    c = new DataGridTextBoxColumn();
                    c.MappingName = "Artnr";
                    c.HeaderText = "Artnr";
                    // Empty NullText makes DBNull cells show blank instead of the grid's default
                    // null marker.
                    c.NullText = string.Empty;
                    c.Width = 110;
                    style.GridColumnStyles.Add(c);

                    c = new DataGridTextBoxColumn();
                    c.MappingName = "LevAntal";
                    c.HeaderText = "Att leverera";
                    c.Width = 50;
                    style.GridColumnStyles.Add(c);

                    c = new DataGridTextBoxColumn();
                    c.MappingName = "Text";
                    c.HeaderText = "Text";
                    c.NullText = string.Empty;
                    c.Width = 120;
                    style.GridColumnStyles.Add(c);

                    c = new DataGridTextBoxColumn();
                    c.MappingName = "Annan text";
                    c.HeaderText = "AlternativeText";
                    c.NullText = string.Empty;
                    c.Width = 50;
                    style.GridColumnStyles.Add(c);

                    c = new DataGridTextBoxColumn();
                    c.MappingName = "MainSupplier";
                    c.HeaderText = "Huvudleverantör";
                    c.NullText = string.Empty;
                    c.Width = 100;
                    style.GridColumnStyles.Add(c);

                    c = new DataGridTextBoxColumn();
                    c.MappingName = "Unit";
                    c.HeaderText = "Enhet";
                    c.NullText = string.Empty;
                    c.Width = 50;
                    style.GridColumnStyles.Add(c);

                    c = new DataGridTextBoxColumn();
                    c.MappingName = "Barcode";
                    c.HeaderText = "Streckkod";
                    c.NullText = string.Empty;
                    c.Width = 100;
                    style.GridColumnStyles.Add(c);

                    grid.TableStyles.Add(style);
                }
            }
            catch
            { }
        }

        private void DeliverOrderForm_Load(object sender, EventArgs e)
        {
            // The scanner is on from load until close or until a handler turns it off.
            EnableScanner();
        }

        /// <summary>
        /// Shared by the "add row" buttons on both tabs; the selected tab decides the row kind. The
        /// row is created first but is passed to AddRow only after both the article search and the
        /// edit dialog end with OK.
        /// </summary>
        private void NyArtradButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Turns the scanner off and lets pending messages run before a modal dialog opens.
                DisableScanner();
                Application.DoEvents();
                TLogArtikel artRow = null;

                using (var f = new SearchArticleForm())
                {

                    if (DialogResult.OK != f.ShowDialog())
                    {
                        return;
                    }

                    artRow = f.GetSelectedArticle();
                }

                // The search dialog can return OK with no article selected, which adds nothing.
                if (artRow == null)
                    return;

                DeliveryOrderRowModel deliveryOrderRowModel = null;
                bool add_return_row = false;

                add_return_row = this.GetRowTypeBasedOnGui();

                deliveryOrderRowModel = OrderForDeliveryController.CreateNewArticleRow(themodel, add_return_row);
                deliveryOrderRowModel.SetArticleData(artRow);

                using ( EditOrderForDeliveryRowForm editForm = new EditOrderForDeliveryRowForm() )
                {
                    editForm.SetModel(deliveryOrderRowModel);
                    if (DialogResult.OK != editForm.ShowDialog())
                    {
                        return;
                    }
                }

                OrderForDeliveryController.AddRow(themodel, deliveryOrderRowModel);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när raden lades till: " + ex.Message);
            }
            finally
            {
                // Runs on every path, including cancel and error. It gives focus back to this form
                // and arms the one-shot timer that turns the scanner back on.
                this.Focus();
                enableScannerTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true only while the Returns tab is selected. The Delivery and Signature tabs
        /// both give false, so their new rows are delivery rows.
        /// </summary>
        private bool GetRowTypeBasedOnGui()
        {
            bool add_return_row = false;
            if (this.tabControl1.SelectedIndex == tabControl1.TabPages.IndexOf(tabReturns))
            {
                add_return_row = true;
            }
            return add_return_row;
        }

        /// <summary>
        /// Like NyArtradButton_Click, but for a free-text row. No article search is shown, and the
        /// row is added only if the text-row dialog ends with OK.
        /// </summary>
        private void AddTextRow_Click(object sender, EventArgs e)
        {

            try
            {
                DisableScanner();
                Application.DoEvents();

                bool add_return_row = false;

                add_return_row = this.GetRowTypeBasedOnGui();

                DeliveryOrderRowModel deliveryOrderRowModel = OrderForDeliveryController.CreateNewTextRow(themodel, add_return_row);

                using ( EditOrderForDeliveryTextRowForm editForm = new EditOrderForDeliveryTextRowForm() )
                {
                    editForm.SetModel(deliveryOrderRowModel);
                    if (DialogResult.OK != editForm.ShowDialog())
                    {
                        return;
                    }

                    OrderForDeliveryController.AddRow(themodel, deliveryOrderRowModel);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när raden lades till: " + ex.Message);
            }
            finally
            {
                enableScannerTimer.Enabled = true;
            }
        }

        /// <summary>
        /// One-shot: the timer disables itself first, so EnableScanner runs once for each time a
        /// handler arms it.
        /// </summary>
        private void EnableScannerTimer_Tick(object sender, EventArgs e)
        {
            enableScannerTimer.Enabled = false;
            Application.DoEvents();
            EnableScanner();
            Application.DoEvents();
        }

        /// <summary>
        /// Handles a stored scan in three ways, by how many rows of the selected tab's kind carry
        /// the barcode. One row opens that row for editing. More than one narrows both grids to the
        /// barcode. None looks the barcode up as an article and, if one is found, adds a new row
        /// for it.
        /// </summary>
        private void ScannerTimer_Tick_1(object sender, EventArgs e)
        {
            bool add_return_row = false;
            // Cleared first so this tick runs once per scan.
            scannerTimer.Enabled = false;

            try
            {
                if (scannerdata != null)
                {
                    String barcode = scannerdata.BarcodeData.ToString();
                    // Single quotes are doubled so the barcode stays a DataColumn expression
                    // string literal. For example, 12'3 gives the filter ReturRad = 'False' And
                    // Barcode = '12''3'.
                    string filterBarcode = barcode.Replace("'", "''");
                  
                    string selectStringForDeliveryRows = string.Format(GetDefaultFilterDeliveryRows() + " And Barcode = '" + filterBarcode + "'");
                    string selectStringForReturnRows = string.Format(GetDefaultFilterReturnRows() + " And Barcode = '" + filterBarcode + "'");

                    add_return_row = this.GetRowTypeBasedOnGui();

                    string select = selectStringForDeliveryRows;
                    if (add_return_row)
                    {
                        select = selectStringForReturnRows;

                    }

                    // Select searches the whole ItemList, not the grid's filtered view, so the
                    // ReturRad part of the filter keeps delivery and return rows apart.
                    DataRow[] foundRows = themodel.ItemList.Select(select);

                    if (foundRows.Length == 1)
                    {
                        // The "instance" column holds the row model object behind each table row.
                        DeliveryOrderRowModel result = (DeliveryOrderRowModel)foundRows[0]["instance"];
                        DeliveryOrderRowModel tmpOrderRow = null;

                        // tmpOrderRow and result are the same reference, so Replace gets the same
                        // object as both arguments.
                        tmpOrderRow = result;

                        using (EditOrderForDeliveryRowForm editForm = new EditOrderForDeliveryRowForm())
                        {
                            editForm.SetModel(tmpOrderRow);
                            if (DialogResult.OK != editForm.ShowDialog())
                            {
                                return;
                            }

                            OrderForDeliveryController.Replace(themodel, result, tmpOrderRow);
                        }
                    }
                    else if (foundRows.Length > 1)
                    {
                        // Both grids get the barcode filter, and each keeps its own ReturRad part.
                        // The shown panels hold the reset buttons that undo this.
                        itemsBindingSource.Filter = selectStringForDeliveryRows;
                        returnItemsBindingsource.Filter = selectStringForReturnRows;
                        this.filteredPanel.Visible = true;
                        this.returnItemFilter.Visible = true;
                    }
                    else
                    {
                        SearchArticleModel searchModel = null;
                        TLogArtikel artItem = null;

                        // searchModel is taken before the search runs, and its Items are read
                        // after it.
                        searchModel = SearchArticleController.Instance.Model;
                        SearchArticleController.Instance.SearchArticle(barcode, TLogArtikelsokFalt.streckkod);

                        if (searchModel.Items.Count == 0)
                        {
                            // After this message artItem is still null, so the check below ends
                            // the handler.
                            MessageBox.Show("Ingen träff för: " + barcode);
                        }
                        else if (1 == searchModel.Items.Count)
                        {
                            artItem = searchModel.Items[0];
                        }
                        else
                        {
                            // With several matching articles, the user picks one in the search
                            // dialog. Cancel or no selection adds nothing.
                            using (SearchArticleForm formSearchArt = new SearchArticleForm())
                            {
                                if (DialogResult.OK != formSearchArt.ShowDialog())
                                {
                                    return;
                                }
                                artItem = formSearchArt.GetSelectedArticle();
                            }
                        }

                        if (artItem == null)
                            return;

                        {
                            DeliveryOrderRowModel deliveryOrderRowModel = null;
                            deliveryOrderRowModel = OrderForDeliveryController.CreateNewArticleRow(themodel, add_return_row);
                            deliveryOrderRowModel.SetArticleData(artItem);
                            using (EditOrderForDeliveryRowForm editForm = new EditOrderForDeliveryRowForm())
                            {
                                editForm.SetModel(deliveryOrderRowModel);
                                if (DialogResult.OK != editForm.ShowDialog())
                                {
                                    return;
                                }
                            }

                            OrderForDeliveryController.AddRow(themodel, deliveryOrderRowModel);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod vid scanning: " + ex.Message);
            }
            finally
            {
                // Every path, including the early returns inside the using blocks, arms the timer
                // that turns the scanner back on.
                enableScannerTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by the reset buttons on both tabs. It puts back the plain ReturRad filters the
        /// designer set and hides both "more than one hit" panels, whichever tab was used.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            this.GetRowTypeBasedOnGui();
            itemsBindingSource.Filter = GetDefaultFilterDeliveryRows();
            returnItemsBindingsource.Filter = GetDefaultFilterReturnRows();
            filteredPanel.Hide();
            returnItemFilter.Hide();
        }

        private static string GetDefaultFilterReturnRows()
        {
            // Must match the designer's filter for returnItemsBindingsource; the scan filters
            // start from this string.
            return "ReturRad = 'True'";
        }

        private static string GetDefaultFilterDeliveryRows()
        {
            // Must match the designer's filter for itemsBindingSource.
            return "ReturRad = 'False'";
        }

        /// <summary>
        /// Double-click handler for both grids. The row's IsTextRow flag picks the text or article
        /// edit dialog, and Replace runs only after OK.
        /// </summary>
        private void ModifyRow_Click(object sender, EventArgs e)
        {
            try
            {
                DisableScanner();
                Application.DoEvents();

                DeliveryOrderRowModel selRow = this.GetSelectedRow();
                if (selRow == null)
                    return;

                // Same reference as selRow, so Replace receives one object for both arguments.
                DeliveryOrderRowModel tmpRow = selRow;

                if (selRow.IsTextRow)
                {
                    using (EditOrderForDeliveryTextRowForm editForm = new EditOrderForDeliveryTextRowForm())
                    {
                        editForm.SetModel(tmpRow);
                        if (DialogResult.OK != editForm.ShowDialog())
                        {
                            return;
                        }
                    }
                }
                else
                {
                    using (EditOrderForDeliveryRowForm editForm = new EditOrderForDeliveryRowForm())
                    {
                        editForm.SetModel(tmpRow);
                        if (DialogResult.OK != editForm.ShowDialog())
                        {
                            return;
                        }
                    }
                }
                OrderForDeliveryController.Replace(themodel, selRow, tmpRow);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när raden skulle uppdateras: " + ex.Message);
            }
            finally
            {
                enableScannerTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Context-menu handler shared by both grids. GetSelectedRow picks the grid from the
        /// selected tab, not from the grid that opened the menu.
        /// </summary>
        private void RemoveItem_Click(object sender, EventArgs e)
        {
            try
            {
                DeliveryOrderRowModel rm = this.GetSelectedRow();
                if (rm == null)
                    return;

                OrderForDeliveryController.Remove(themodel, rm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Ett fel uppstod när raden skulle raderas: {0:s}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the curently selected order row
        /// </summary>
        private DeliveryOrderRowModel GetSelectedRow()
        {
            // Null after SetModel(null), and then no row can be selected.
            if (itemsBindingSource.DataSource == null)
                return null;

            // Uses the grid's own binding manager for its binding source, so Current is the row
            // highlighted in that grid.
            BindingManagerBase bindingManager = this.GetRowTypeBasedOnGui()
                ? dataGrid2.BindingContext[returnItemsBindingsource]
                : dataGrid1.BindingContext[itemsBindingSource];


            try
            {
                // CurrencyManager.Current throws when the view has no rows. The catch shows the
                // message and returns null.
                DataRowView rowView = (DataRowView)bindingManager.Current;
                return (DeliveryOrderRowModel)rowView.Row["instance"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return null;
        }

        private void CancelDialog_Click(object sender, EventArgs e)
        {
            // Closing with Cancel lets the caller tell an abandoned delivery from one reported
            // with OK.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Steps run in a fixed order, and each failure shows a message and returns with the form
        /// still open. The order is: check the order number, copy the signature, SaveToVisma, then
        /// print. The finally block restores the cursor on every path.
        /// </summary>
        private void DeliverOrder()
        {
            this.Invalidate();
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                System.Threading.Thread.Sleep(50);

                try
                {
                    // Only a check: the parsed value is not used. For example, "12345" passes,
                    // while "12A" or an empty number stops the delivery.
                    int dummy = int.Parse(themodel.OrderNo);
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format("Ogitligt ordernr: [{0:s}]", themodel.OrderNo));
                    return;
                }

                try
                {
                    // The signature is copied into a new bitmap on the model. If this throws, it
                    // is reported as having no signature yet.
                    System.Drawing.Bitmap tmpSignature =
                            new System.Drawing.Bitmap(signatureControl.Signature);
                    themodel.Signature = tmpSignature;
                }
                catch (Exception)
                {
                    MessageBox.Show("Det finns ingen signatur angiven ännu");
                    return;
                }

                try
                {
                    OrderForDeliveryController.SaveToVisma(themodel);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Det gick inte att återrapportera ordern.\n {0:s}", 
                            ErrorMessageHelper.CleanMessage(ex.Message)));

                    return;
                }

                // Set only after a successful SaveToVisma, so this form cannot report the same
                // order twice.
                this.menuItem2.Enabled = false;
                MessageBox.Show("Order återrapporterad till Visma.");

                try
                {
                    bool print = false;
                    // PrinterMode decides whether to print: Always, Never, or a Yes/No question.
                    // Any other value throws, and that exception is caught below like a print
                    // failure.
                    switch (Logistik2ClientI.setting.OrderDeliveryPrinterSettings.PrinterMode)
                    {
                        case TPrintMode.Always:
                            print = true;
                            break;

                        case TPrintMode.Never:
                            print = false;
                            break;

                        case TPrintMode.Ask:
                            print = DialogResult.Yes == MessageBox.Show("Skriv kvitto?", "Skriv kvitto",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            break;

                        default:
                            throw new Exception("Unimplemented choice");
                    }

                    if (print)
                        OrderForDeliveryController.PrintReciept(themodel);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Kunde inte hämta kvittoinformation" + ex.Message);
                    // This return is reached after the order is already reported. The form stays
                    // open with Leverera disabled, and "Skriv kvitto igen" can retry the print.
                    return;
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void DeliverOrder_Click(object sender, EventArgs e)
        {
            DeliverOrder();
        }

        /// <summary>
        /// Prints a receipt for the current model again; it can be used after a failed print in
        /// DeliverOrder.
        /// </summary>
        private void PrintRecieptAgain(object sender, EventArgs e)
        {
            try
            {
                OrderForDeliveryController.PrintReciept(themodel);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte hämta kvittoinformation" + ex.Message);
                return;
            }
        }
    }
}
