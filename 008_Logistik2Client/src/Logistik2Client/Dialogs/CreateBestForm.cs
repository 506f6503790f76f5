/*
 * Builds an order from one BestModel created in the constructor, with the header fields, the row
 * grid and both addresses bound to that model, and rows added, edited or removed through dialogs
 * and CreateBestController. A barcode read stores the scan, turns the scanner off and starts
 * scannerTimer. Its tick matches the barcode against existing rows or searches the article
 * register. A second 500 ms timer then turns the scanner back on. The create mode, set at load or
 * from the menu, decides which panels can be used and is passed to SaveToVisma when saving.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Logistik2Client.Models;
using Logistik2Client.Controllers;
using Logistik2Client.abstracts;
using System.Data;
using System.Drawing;


namespace Logistik2Client.Dialogs
{
    /// <summary>
    /// CreateBestForm
    /// </summary>
    public partial class CreateBestForm : AScannerForm
    {
        /// <summary>
        /// Latest scan, handed from ScannerRead to ScannerTimer_Tick; only ScannerRead sets it, so
        /// each tick works on the most recent read.
        /// </summary>
        BelnolioScannerArgs scannerdata = null;

        /// <summary>
        /// The one order model behind every binding source on the form; its rows live in the
        /// ItemList table.
        /// </summary>
        BestModel themodel = null;
        /// <summary>
        /// Mode last set by SetCreateBestMode; SaveToVisma receives it, so the save follows the
        /// mode ticked in the menu.
        /// </summary>
        TCreateBestMode createmode;

        /// <summary>
        /// Basinitiering
        /// </summary>
        public CreateBestForm()
        {
            InitializeComponent();

            // KeyPreview lets the form see key events before the focused control, so
            // CreateBestForm_KeyDown and KeyUp can forward every key to the BCR handlers.
            this.KeyPreview = true;
            themodel = CreateBestController.CreateNewModel();
            // This replaces the type-only data source set in InitializeComponent, so every bound
            // field now reads and writes this instance.
            this.bestModelBindingSource.DataSource = themodel;
            this.supplierReferencesBindingSource.DataSource = themodel.SupplierReferences;

            TCountryCode[] codes_mail;

            // Each country combo box gets its own copy of the configured country codes; with no
            // codes configured, both get an empty array rather than null.
            if (Logistik2ClientI.setting.CountryCodes != null)
            {
                codes_mail = new TCountryCode[Logistik2ClientI.setting.CountryCodes.Count];
                Logistik2ClientI.setting.CountryCodes.CopyTo(codes_mail, 0);
            }
            else { codes_mail = new TCountryCode[0]; }

            TCountryCode[] codes_delivery;
            if (Logistik2ClientI.setting.CountryCodes != null)
            {
                codes_delivery = new TCountryCode[Logistik2ClientI.setting.CountryCodes.Count];
                Logistik2ClientI.setting.CountryCodes.CopyTo(codes_delivery, 0);
            }
            else { codes_delivery = new TCountryCode[0]; }


            this.mailCountryCodesBindingSource.DataSource = codes_mail;
            this.deliveryCountryCodesBindingSource.DataSource = codes_delivery;

            // The grid goes through a DataView over the row table, which lets ScannerTimer_Tick
            // narrow the shown rows by barcode through the binding source without touching the
            // table itself.
            this.itemsBindingSource.DataSource = new DataView(themodel.ItemList);

            // Must run after the data source is set, because the table style takes its mapping
            // name from the binding source's list name.
            ApplyGridStyles();

        }

        /// <summary>
        /// Anropas vid varje scannerhändelse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void ScannerRead(Object sender, BelnolioScannerArgs e)
        {
            // The scanner stays off until enableScannerTimer fires after the tick has finished, so
            // no second read is taken while this one's dialogs are open.
            DisableScanner();
            scannerdata = e;
            System.Windows.Forms.Application.DoEvents();
            // The real work is left to scannerTimer, so it runs from the form's message loop after
            // this event handler has returned.
            scannerTimer.Enabled = true;
        }

        /// <summary>
        /// Creates styles to be applied to the datagrid
        /// </summary>
        private void ApplyGridStyles()
        {
            // Any failure here is swallowed and the grid keeps its default columns.
            try
            {
                DataGridTableStyle tableStyle = new DataGridTableStyle();
                // The DataGrid applies a table style only when its MappingName equals the name of
                // the bound list, so the name is read from the binding source.
                tableStyle.MappingName = this.itemsBindingSource.GetListName(null);

                DataGridColumnStyle coltxt = new DataGridTextBoxColumn();
                DataGridColumnStyle colint;


                // Only the columns added to the style are shown; the row table's "instance"
                // column, which holds the BestRowModel object, stays hidden.
                coltxt.MappingName = "Artnr";
                coltxt.HeaderText = "Artnr";
                coltxt.NullText = string.Empty;
                coltxt.Width = 80;
                tableStyle.GridColumnStyles.Add(coltxt);
                colint = new DataGridTextBoxColumn();
                colint.MappingName = "BestAntal";
                colint.HeaderText = "Beställt";
                colint.Width = 50;
                tableStyle.GridColumnStyles.Add(colint);

                coltxt = new DataGridTextBoxColumn();
                coltxt.MappingName = "Text";
                coltxt.HeaderText = "Text";
                coltxt.NullText = string.Empty;
                coltxt.Width = 80;
                tableStyle.GridColumnStyles.Add(coltxt);
                coltxt = new DataGridTextBoxColumn();

                coltxt.MappingName = "Annan text";
                coltxt.HeaderText = "AlternativeText";
                coltxt.NullText = string.Empty;
                coltxt.Width = 50;
                tableStyle.GridColumnStyles.Add(coltxt);

                coltxt = new DataGridTextBoxColumn();
                coltxt.MappingName = "MainSupplier";
                coltxt.HeaderText = "Huvudleverantör";
                coltxt.NullText = string.Empty;
                coltxt.Width = 100;
                tableStyle.GridColumnStyles.Add(coltxt);

                coltxt = new DataGridTextBoxColumn();
                coltxt.MappingName = "Unit";
                coltxt.HeaderText = "Enhet";
                coltxt.NullText = string.Empty;
                coltxt.Width = 50;
                tableStyle.GridColumnStyles.Add(coltxt);

                coltxt = new DataGridTextBoxColumn();
                coltxt.MappingName = "Barcode";
                coltxt.HeaderText = "Streckkod";
                coltxt.NullText = string.Empty;
                coltxt.Width = 100;
                tableStyle.GridColumnStyles.Add(coltxt);

                this.dataGrid1.TableStyles.Add(tableStyle);
            }
            catch { }
        }

        private BestRowModel GetSelectedRow()
        {
            // Returns null when nothing is bound or the current row cannot be read; every caller
            // treats null as nothing to do.
            if (this.itemsBindingSource.DataSource == null)
            { return null; }
            // The position comes from the grid's own BindingContext, so it matches the highlighted
            // row, also while a barcode filter is active.
            BindingManagerBase bmb = this.dataGrid1.BindingContext[this.itemsBindingSource];
            try
            {
                DataRowView drv = (DataRowView)bmb.Current;

                // Each row of the item table carries its BestRowModel in the "instance" column; if
                // reading or casting it fails, the message is shown and null returned.
                return (BestRowModel)drv.Row["instance"];
            }
            catch (Exception exc)
            { MessageBox.Show(exc.Message); }
            return null;
        }


        /// <summary>
        /// Denna metod anropas då leverantör ska bytas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeSupplierButton_Click(object sender, EventArgs e)
        {
            // The supplier changes only when the search dialog returns OK; cancelling keeps the
            // current one. CreateBestForm_Load also calls this directly.
            using (SearchSupplierForm frm = new SearchSupplierForm())
            {
                if (DialogResult.OK == frm.ShowDialog())
                {
                    TLeverantor selectedsup = frm.GetSelectedSupplier();
                    CreateBestController.SetSupplier(themodel, selectedsup);
                }
            }
        }

        /// <summary>
        /// Denna metod exekveras då scannertimern håller på
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScannerTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so one scan gives one tick, even though the dialogs below run their
            // own message loops.
            scannerTimer.Enabled = false;

            try
            {

                if (scannerdata != null)
                {

                    string barcode = scannerdata.BarcodeData.ToString();


                    // Single quotes are doubled for DataTable filter syntax; for example, a scan
                    // of 12'3 gives Barcode = '12''3'. The same string becomes the grid filter
                    // when several rows match.
                    string filteraddition = "Barcode = '" + barcode.Replace("'", "''") + "'";
                    DataRow[] modelrows = themodel.ItemList.Select(filteraddition);
                    // Kolla i begär
                    // Om träff i begär redigera raden
                    if (modelrows.Length == 1)
                    {
                        // Exactly one row has this barcode: its model is opened in the edit
                        // dialog, which works on that same object, and on OK it is handed to
                        // Replace as both the new and the old row.
                        BestRowModel origbestrowmodel = (BestRowModel)modelrows[0]["instance"];

                        BestRowModel newbestrowmodel = null;

                        newbestrowmodel = origbestrowmodel;

                        using (EditBestRowForm dlg = new EditBestRowForm())
                        {

                            dlg.SetModel(newbestrowmodel);
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                CreateBestController.Replace(themodel, origbestrowmodel, newbestrowmodel);
                            }
                            else { return; }
                        }
                    }
                    else if (modelrows.Length > 1)
                    {
                        // Filtrera vyn
                        this.itemsBindingSource.Filter = filteraddition;
                        // Several rows match: the grid is narrowed to them and the bar with the
                        // "Visa alla" button appears, which ResetButton_Click removes again.
                        this.panel5.Visible = true;


                    }
                    else
                    // inte i begär, skapa ny rad och ev lägg till i begär
                    {

                        // No row has this barcode, so the article register is searched by barcode
                        // instead.
                        SearchArticleModel searchmodel = null;

                        {
                            TLogArtikel artikel = null;


                            searchmodel = SearchArticleController.Instance.Model;

                            SearchArticleController.Instance.SearchArticle(barcode, TLogArtikelsokFalt.streckkod);

                            // Zero hits shows a message and leaves artikel null; one hit is taken
                            // directly; more than one lets the user choose in SearchArticleForm.
                            if (searchmodel.Items.Count == 0)
                            {
                                MessageBox.Show("Ingen träff för: " + barcode);
                            }
                            else if (searchmodel.Items.Count == 1)
                            {
                                artikel = searchmodel.Items[0];
                            }
                            else
                            {
                                using (SearchArticleForm dlg = new SearchArticleForm())
                                {
                                    if (DialogResult.OK != dlg.ShowDialog())
                                    { return; }
                                    artikel = dlg.GetSelectedArticle();
                                }
                            }

                            // A null article, from no hits or a null choice, ends the tick here;
                            // the finally block still restarts the scanner timer.
                            if (artikel == null)
                                return;

                            {

                                // The new row is built and filled from the article first, but
                                // AddRow is reached only when the edit dialog returns OK.
                                BestRowModel newrowmodel = CreateBestController.CreateNewArticleRow(themodel);
                                newrowmodel.SetArticleData(artikel);

                                using (EditBestRowForm dlg = new EditBestRowForm())
                                {
                                    dlg.SetModel(newrowmodel);
                                    if (DialogResult.OK != dlg.ShowDialog())
                                    { return; }
                                }

                                CreateBestController.AddRow(themodel, newrowmodel);
                            }
                        }


                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are reported, not rethrown, so a failed scan leaves the form open and the
                // scanner still comes back.
                MessageBox.Show("Ett fel uppstod vid scanning: " + ex.Message);
            }
            finally
            {
                // Runs on every exit, early returns included, so EnableScanner_Tick always gets to
                // switch the scanner back on 500 ms later.
                enableScannerTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Denna metod anropas då formulär ska laddas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateBestForm_Load(object sender, EventArgs e)
        {
            // The start mode comes from the settings; an unknown mode throws out of Load before
            // the scanner is ever enabled.
            TCreateBestMode mode = Logistik2ClientI.setting.BestCreateMode;
            switch (mode)
            {
                case TCreateBestMode.ByMainSupplier:
                    SetCreateBestMode(mode);
                    // With the main supplier mode no supplier is chosen, so the user starts on the
                    // rows tab.
                    SetActivePageRader();
                    break;
                case TCreateBestMode.BySupplier:
                    SetCreateBestMode(mode);
                    // With the supplier mode the header tab is shown and the supplier search opens
                    // at once; EnableScanner below runs only after that dialog closes.
                    SetActivePageHuvud();
                    ChangeSupplierButton_Click(null, null);
                    break;
                default:
                    throw new Exception(string.Format("Not yet implemented: {0}", Logistik2ClientI.setting.BestCreateMode.ToString()));

            }
            EnableScanner();
        }

        private void SetActivePageRader()
        {
            try
            {
                // Errors while switching tabs are ignored and the current tab stays selected.
                this.tabControl1.SelectedIndex = this.tabControl1.TabPages.IndexOf(this.tabRader);
            }
            catch { }
        }

        private void SetActivePageHuvud()
        {
            try
            {
                this.tabControl1.SelectedIndex = this.tabControl1.TabPages.IndexOf(this.tabHuvud);
            }
            catch { }
        }


        /// <summary>
        /// Populates the form with behaviors depending on whether this form was initiated with the main
        /// supplier or another supplier
        /// </summary>
        /// <param name="cbm"></param>
        private void SetCreateBestMode(TCreateBestMode cbm)
        {
            // Besides the panels, this moves the check mark between the two "Beställ från" menu
            // items, so they act as a pair of choices.
            switch (cbm)
            {
                case TCreateBestMode.ByMainSupplier:
                    // The main supplier mode locks and tints the supplier panel and hides the
                    // order-recipient address panel; the supplier mode brings both back.
                    this.supplierDataPanel.Enabled = false;
                    this.supplierDataPanel.BackColor = System.Drawing.Color.AliceBlue;
                    this.changeBestModeToSupplier.Checked = false;
                    this.changeBestModeToArticleSupplier.Checked = true;
                    this.orderRecipientAddressPanel.Visible = false;
                    break;
                case TCreateBestMode.BySupplier:
                    this.supplierDataPanel.Enabled = true;
                    this.supplierDataPanel.BackColor = System.Drawing.Color.White;
                    this.changeBestModeToSupplier.Checked = true;
                    this.changeBestModeToArticleSupplier.Checked = false;
                    this.orderRecipientAddressPanel.Visible = true;
                    break;
                default:
                    throw new Exception(string.Format("Not yet implemented: {0}", Logistik2ClientI.setting.BestCreateMode.ToString()));
            }
            // Stored last, so an unknown mode throws before createmode changes.
            createmode = cbm;
        }

        /// <summary>
        /// function for enabling scanner on timer. Useful for timing errors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnableScanner_Tick(object sender, EventArgs e)
        {
            // Stopped first so each start of this timer switches the scanner on once.
            enableScannerTimer.Enabled = false;
            System.Windows.Forms.Application.DoEvents();
            EnableScanner();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Function for adding in visma db
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveToVismaMenuItem_Click(object sender, EventArgs e)
        {
            // Moving focus makes the focused control validate, which is when a data binding writes
            // its typed text into the model, so the last edit is included in the save.
            this.SelectNextControl((Control)this.tabControl1.TabPages[this.tabControl1.TabIndex], true, true, true, true);
            try
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // One save can create several orders; a message is shown for each, with its
                    // order number and supplier.
                    TCreatedBest[] result = Logistik2Client.Controllers.CreateBestController.SaveToVisma(themodel, createmode);
                    foreach (TCreatedBest part in result)
                    {
                        MessageBox.Show(string.Format("Beställning {0:s} / Lev {1:s} skapad.", part.bestnr, part.lev));
                    }

                }
                finally
                {
                    // The cursor is reset even when the save throws.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }

                // OK and Close run only after a successful save; on an error the message is shown
                // and the form stays open with its rows.
                DialogResult = DialogResult.OK;
                this.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när order skulle sparas: " + ex.Message);
            }
        }

        /// <summary>
        /// Function for adding text row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddTextRow_Click(object sender, EventArgs e)
        {
            try
            {
                // The scanner is off while the text-row dialog is open; the finally block restarts
                // it through enableScannerTimer, early return included.
                DisableScanner();
                System.Windows.Forms.Application.DoEvents();

                // skapa ny raad
                BestRowModel newrowmodel = CreateBestController.CreateNewTextRow(themodel);
                // Öppna raden till redigering

                using (EditTextRow dlg = new EditTextRow())
                {
                    // The new text row is filled by the dialog, and AddRow runs only on OK.
                    dlg.SetModel(newrowmodel);
                    if (DialogResult.OK != dlg.ShowDialog())
                    { return; }
                    CreateBestController.AddRow(themodel, newrowmodel);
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
        /// Function for adding row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NyArtradButton_Click(object sender, EventArgs e)
        {
            try
            {

                // The scanner is off during the article search and row edit; it comes back through
                // enableScannerTimer on every exit path.
                DisableScanner();
                System.Windows.Forms.Application.DoEvents();

                // sök artikel och hämta artikeldata
                TLogArtikel artikel = null;
                using (SearchArticleForm dlg = new SearchArticleForm())
                {
                    if (DialogResult.OK != dlg.ShowDialog())
                    { return; }
                    artikel = dlg.GetSelectedArticle();
                }

                // A null selection from the search dialog ends here without creating a row.
                if (artikel == null)
                    return;
                // skapa ny raad
                {
                    BestRowModel newrowmodel = CreateBestController.CreateNewArticleRow(themodel);
                    newrowmodel.SetArticleData(artikel);

                    // Öppna raden till redigering

                    using (EditBestRowForm dlg = new EditBestRowForm())
                    {
                        dlg.SetModel(newrowmodel);
                        if (DialogResult.OK != dlg.ShowDialog())
                        { return; }
                    }

                    // Reached only when both the article search and the row edit returned OK.
                    CreateBestController.AddRow(themodel, newrowmodel);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när raden lades till: " + ex.Message);
            }
            finally
            {
                // Focus goes back to the form after the dialogs have closed.
                this.Focus();
                enableScannerTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Function for modifying a row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyRow_Click(object sender, EventArgs e)
        {
            try
            {
                DisableScanner();
                System.Windows.Forms.Application.DoEvents();
                try
                {

                    // Null when nothing is selected or the current row cannot be read; the outer
                    // finally still restarts the scanner.
                    BestRowModel origrowmodel = GetSelectedRow();

                    if (origrowmodel == null)
                    { return; }

                    BestRowModel newrowmodel = origrowmodel;


                    // Text rows and article rows have separate edit dialogs; both edit the row
                    // object in place, and Replace is reached only on OK.
                    if (origrowmodel.IsTextRow)
                    {
                        // Öppna raden för editering

                        using (EditTextRow dlg = new EditTextRow())
                        {

                            dlg.SetModel(newrowmodel);
                            if (DialogResult.OK != dlg.ShowDialog())
                            { return; }
                        }
                    }
                    else
                    {
                        // Öppna raden för editering

                        using (EditBestRowForm dlg = new EditBestRowForm())
                        {

                            dlg.SetModel(newrowmodel);
                            if (DialogResult.OK != dlg.ShowDialog())
                            { return; }
                        }
                    }

                    CreateBestController.Replace(themodel, origrowmodel, newrowmodel);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ett fel uppstod när raden skulle uppdateras: " + ex.Message);
                }
            }
            finally
            {
                enableScannerTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Function for enabling delivery address edit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox1_CheckStateChanged(object sender, EventArgs e)
        {
            // The delivery address fields are editable only while the box is ticked; the box is
            // also bound to DeliveryAddressChanged on the model, so the state is kept there too.
            this.deliveryAddressPanel.Enabled = this.modifyDeliveryAddress.Checked;
            this.deliveryAddressPanel.BackColor = Color.Wheat;
        }

        /// <summary>
        /// Function for removing filter when identical barcodes are found in best row list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the barcode filter set by ScannerTimer_Tick and hides its bar; any error
                // is ignored.
                this.itemsBindingSource.RemoveFilter();
                this.panel5.Hide();
            }
            catch
            { }
        }

        /// <summary>
        /// Function for removing a row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts on the grid's current row; if none can be read, nothing is removed.
                BestRowModel rowmodel = GetSelectedRow();
                if (rowmodel == null)
                { return; }
                CreateBestController.Remove(themodel, rowmodel);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Ett fel uppstod när raden skulle raderas: {0:s}", ex.Message));
            }
        }

        /// <summary>
        /// Function for closing the order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBestMenuItem_Click(object sender, EventArgs e)
        {
            // Closes without calling SaveToVisma; the caller sees Cancel.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// function for setting behaviour as when order is created without specifying an other supplier 
        /// than the article itself. This is the default behaviour if no suppliers are specific
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeBestModeToArticleSupplier_Click(object sender, EventArgs e)
        {
            // Only the form's mode changes; the rows and supplier already entered stay in the
            // model.
            this.SetCreateBestMode(TCreateBestMode.ByMainSupplier);
        }

        /// <summary>
        /// Function for setting behaviour as when ordering with a selected supplier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeBestModeToSupplier_Click(object sender, EventArgs e)
        {
            // Only the form's mode changes; the supplier is not asked for here, so the one already
            // set stays.
            this.SetCreateBestMode(TCreateBestMode.BySupplier);
        }

        /// <summary>
        /// Function for disabling scanner when this form has been closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateBestForm_Closed(object sender, EventArgs e)
        {
            // Runs however the form was closed: by save, by cancel or otherwise.
            this.DisableScanner();
        }

        /// <summary>
        /// Because KeyPreview is on, keys reach this forwarder even while a child control has
        /// focus.
        /// </summary>
        private void CreateBestForm_KeyDown(object sender, KeyEventArgs e)
        {
            Logistik2Client.Logistik2ClientI.BCR_KeyDown(sender, e);
        }

        private void CreateBestForm_KeyUp(object sender, KeyEventArgs e)
        {
            Logistik2Client.Logistik2ClientI.BCR_KeyUp(sender, e);
        }

    }
}
