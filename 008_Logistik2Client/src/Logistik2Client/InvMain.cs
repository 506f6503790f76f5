/*
 * Inventory article lookup screen where the user types a value or scans a barcode and the server
 * is searched. A single hit goes straight to the InvArtInfo dialog, while several hits fill a grid
 * to pick from. Typed searches run through SokBtn_Click with the criterion picked in SokvardeCB;
 * scans arrive through ScannerRead, which is subscribed only while the form is active. Both paths
 * store the result array in artiklar and its rows in tArt, and InventeraBtn_Click later maps the
 * selected grid row back to an entry of artiklar. After the dialog closes, showing() resets the
 * search fields and empties the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Logistik2Client.Gui.Helpers;
using Se.BELNOLIO.Utils;
using Settings = Logistik2Client.Settings;

namespace Logistik2Client
{
    public class InvMain : System.Windows.Forms.Form
    {
		private System.Windows.Forms.DataGridTableStyle ts1;
		private System.Windows.Forms.DataGrid ArtiklarListaDG;
		private System.Windows.Forms.ComboBox SokvardeCB;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.Button Avbryt;
		private System.Windows.Forms.Button SokBtn;
		private System.Windows.Forms.TextBox SokvardeTB;
		private System.Windows.Forms.Label label1;
		private System.Data.DataTable tArt;
		/// <summary>
		/// Holds the latest search result; tArt rows are built from it in the same order, and
		/// InventeraBtn_Click looks up the chosen artnr here.
		/// </summary>
		private TLogArtikel[] artiklar;
        /// <summary>
        /// One dialog instance is created in the constructor and shown modally again for each
        /// chosen article.
        /// </summary>
        private InvArtInfo frmInvArtInfo;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        /// <summary>
        /// Guards EnableScanner and DisableScanner so the scanner handler is added once per
        /// activation and removed once per deactivation.
        /// </summary>
        private bool isScannerEnabled = false;

		public InvMain()
		{
			InitializeComponent();			

			ts1 = new DataGridTableStyle();
			// The style's MappingName must equal the DataTable name "Artiklar" below, or the grid
			// does not apply the style and shows default columns.
			ts1.MappingName = "Artiklar"; 

			DataGridColumnStyle TsColArtnr = new DataGridTextBoxColumn();
			TsColArtnr.MappingName = "Artnr";
			TsColArtnr.HeaderText = "Artnr";
			// Column widths 68 + 150 = 218 pixels fit within the 231-pixel-wide grid set in
			// InitializeComponent.
			TsColArtnr.Width = 68;
			ts1.GridColumnStyles.Add(TsColArtnr);

			DataGridColumnStyle TsColBen = new DataGridTextBoxColumn();
			TsColBen.MappingName = "Ben";
			TsColBen.HeaderText = "Ben";
			TsColBen.Width = 150;
			ts1.GridColumnStyles.Add(TsColBen);

			// sätt upp en tabell med artiklar
			tArt = new DataTable("Artiklar");
			// These column names are the MappingNames of the grid column styles and the keys used
			// when rows are filled.
			DataColumn artColumn = new DataColumn("Artnr",typeof(string));
			DataColumn benColumn = new DataColumn("Ben",typeof(string));
			tArt.Columns.Add(artColumn);
			tArt.Columns.Add(benColumn);

			frmInvArtInfo = new InvArtInfo();

            // InitForm needs both ts1 and the designer controls, so it runs after both are
            // created.
            InitForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		#region Init standard
      public void InitForm()
      {
         // Attaching the style here ties ts1 to the grid; the table itself is bound later as
         // DataSource when a search fills it.
         ArtiklarListaDG.TableStyles.Add(ts1);

         // Sätt sökfokus på sökvärdetextrutan
         SokvardeCB.SelectedIndex = 0;
         SokvardeTB.Focus();    
      }
		#endregion		

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
            this.ArtiklarListaDG = new System.Windows.Forms.DataGrid();
            this.SokvardeCB = new System.Windows.Forms.ComboBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.Avbryt = new System.Windows.Forms.Button();
            this.SokBtn = new System.Windows.Forms.Button();
            this.SokvardeTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Avbryt";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Inventera";
            this.menuItem2.Click += new System.EventHandler(this.InventeraBtn_Click);
            // 
            // ArtiklarListaDG
            // 
            this.ArtiklarListaDG.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ArtiklarListaDG.BackgroundColor = System.Drawing.Color.FromArgb(((int) (128)), ((int) (128)), ((int) (128)));
            this.ArtiklarListaDG.Location = new System.Drawing.Point(6, 76);
            this.ArtiklarListaDG.Name = "ArtiklarListaDG";
            this.ArtiklarListaDG.Size = new System.Drawing.Size(231, 189);
            this.ArtiklarListaDG.TabIndex = 2;
            this.ArtiklarListaDG.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ArtiklarListaDG_KeyUp);
            // 
            // SokvardeCB
            // 
            this.SokvardeCB.DisplayMember = "0";
            this.SokvardeCB.Items.Add("Artnr");
            this.SokvardeCB.Items.Add("Ben");
            this.SokvardeCB.Items.Add("Streckkod");
            this.SokvardeCB.Location = new System.Drawing.Point(6, 23);
            this.SokvardeCB.Name = "SokvardeCB";
            this.SokvardeCB.Size = new System.Drawing.Size(82, 22);
            this.SokvardeCB.TabIndex = 3;
            // 
            // Avbryt
            // 
            this.Avbryt.Location = new System.Drawing.Point(6, 271);
            this.Avbryt.Name = "Avbryt";
            this.Avbryt.Size = new System.Drawing.Size(72, 20);
            this.Avbryt.TabIndex = 4;
            this.Avbryt.Text = "Avbryt";
            this.Avbryt.Click += new System.EventHandler(this.AvbrytBtn_Click);
            // 
            // SokBtn
            // 
            this.SokBtn.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SokBtn.Location = new System.Drawing.Point(165, 50);
            this.SokBtn.Name = "SokBtn";
            this.SokBtn.Size = new System.Drawing.Size(72, 20);
            this.SokBtn.TabIndex = 1;
            this.SokBtn.Text = "Sök";
            this.SokBtn.Click += new System.EventHandler(this.SokBtn_Click);
            // 
            // SokvardeTB
            // 
            this.SokvardeTB.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SokvardeTB.Location = new System.Drawing.Point(94, 23);
            this.SokvardeTB.Name = "SokvardeTB";
            this.SokvardeTB.Size = new System.Drawing.Size(143, 21);
            this.SokvardeTB.TabIndex = 0;
            this.SokvardeTB.GotFocus += new System.EventHandler(this.SokvardeTB_GotFocus);
            this.SokvardeTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SokvardeTB_KeyUp);
            this.SokvardeTB.LostFocus += new System.EventHandler(this.SokvardeTB_LostFocus);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 20);
            this.label1.Text = "Skanna eller sök artikel nedan";
            // 
            // InvMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ArtiklarListaDG);
            this.Controls.Add(this.SokvardeCB);
            this.Controls.Add(this.Avbryt);
            this.Controls.Add(this.SokBtn);
            this.Controls.Add(this.SokvardeTB);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "InvMain";
            this.Text = "Inventering Artiklar";
            this.Deactivate += new System.EventHandler(this.InvMain_Deactivate);
            this.Activated += new System.EventHandler(this.InvMain_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.InvLagerplats_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvMain_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvMain_KeyDown);
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Empties the grid's table when the form closes, so the next opening starts without old
        /// hits.
        /// </summary>
        private void InvLagerplats_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            tArt.Rows.Clear();
        }

        /// <summary>
        /// Resets the screen after the InvArtInfo dialog returns: clears the hits, empties the
        /// search text, picks Artnr again and focuses the text box; any exception is shown as a
        /// message.
        /// </summary>
        public void showing()
        {
            // Rensa sökfältet
            try
            {
                tArt.Rows.Clear();
                SokvardeTB.Text = string.Empty;
                SokvardeCB.SelectedIndex = 0;
                SokvardeTB.Focus();
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Scanner callback attached in EnableScanner. It waits for the network, lets BarcodeHelper
        /// classify the scanned data in inventory mode, and searches by the value each barcode type
        /// yields.
        /// </summary>
        public void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Clearing first means a failed scan leaves an empty grid rather than the previous
                // hits.
                tArt.Clear();

                // Network check before going further
                try
                {
                    Logistik2ClientI.WaitForNetwork();
                }
                catch (Exception ex)
                {
                    // Network failures are rethrown with a cleaned message, so the outer catch
                    // shows them under the same "Artikelsökning misslyckades" prefix.
                    throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message, ErrorMessageHelper.DefaultNetworkError));
                }

                // Guess type of barcode
                BarcodeHelper.Instance.SetMode(
                    Settings.Modules.Inventory);

                var type = BarcodeHelper.Instance.GuessType(e.BarcodeData.ToString());

                // Parse and search
                string code = string.Empty;
                TSearchResult soktraff;
                switch (type)
                {
                    case BarcodeTypes.Unknown:

                        // Only this branch honours StoreIDInventerory: with an empty store ID it
                        // searches the general barcode field, otherwise the store-specific
                        // database.
                        code = BarcodeHelper.CleanCode(e.BarcodeData);
                        if (Logistik2ClientI.setting.StoreIDInventerory == string.Empty)
                            artiklar = Logistik2ClientI.theServer.SokArtikel(code, TLogArtikelsokFalt.streckkod,
                                Logistik2ClientI.setting.Accesskey, out soktraff);
                        else
                            artiklar = Logistik2ClientI.theServer.SokArtikelDatabas(code, TLogArtikelsokFalt.streckkod,
                                Logistik2ClientI.setting.Accesskey, Logistik2ClientI.setting.StoreIDInventerory);
                        break;

                    case BarcodeTypes.Ean13:

                        // The EAN-13 scan is parsed first and the parsed Barcode is searched; this
                        // path uses SokArtikel whatever the store ID.
                        var barcodeEan = Logistik2ClientI.BarcodeParserEAN.GetBarcode(e.BarcodeData);
                        artiklar = Logistik2ClientI.theServer.SokArtikel(barcodeEan.Barcode, TLogArtikelsokFalt.streckkod,
                                Logistik2ClientI.setting.Accesskey, out soktraff);
                        break;

                    case BarcodeTypes.AiCode:

                        // A null AI code aborts with an error that the outer catch shows;
                        // otherwise its GTINorContent is searched as a barcode.
                        var aiCode = Logistik2ClientI.BarcodeParserAI.GetAiCode();
                        if (aiCode == null)
                            throw new Exception("Ingen ai kod");

                        artiklar = Logistik2ClientI.theServer.SokArtikel(aiCode.GTINorContent, TLogArtikelsokFalt.streckkod,
                                Logistik2ClientI.setting.Accesskey, out soktraff);
                        break;

                    case BarcodeTypes.Delimited:

                        // Article number wins over barcode: an exact artnr search is tried first,
                        // a barcode search only when ArticleNo is empty, and with neither the scan
                        // is rejected.
                        var parser = Logistik2ClientI.BarcodeParserDelimited.GetParserInstance();
                        if (!string.IsNullOrEmpty(parser.ArticleNo))
                            artiklar = Logistik2ClientI.theServer.SokArtikel(parser.ArticleNo, TLogArtikelsokFalt.artnr_exakt,
                                Logistik2ClientI.setting.Accesskey, out soktraff);
                        else if (!string.IsNullOrEmpty(parser.Barcode))
                            artiklar = Logistik2ClientI.theServer.SokArtikel(parser.Barcode, TLogArtikelsokFalt.streckkod,
                                Logistik2ClientI.setting.Accesskey, out soktraff);
                        else
                            throw new Exception("Ogiltlig streckkod");
                        
                        break;
                }

                // Multiple hits
                if (artiklar.Length > 1)
                {
                    // Two or more hits are listed for the user to choose from; the choice then
                    // goes through InventeraBtn_Click.
                    foreach (TLogArtikel artikel in artiklar)
                    {
                        DataRow dRow = tArt.NewRow();
                        dRow["Artnr"] = artikel.artnr;
                        dRow["Ben"] = artikel.ben;
                        tArt.Rows.Add(dRow);
                    }
                    ArtiklarListaDG.DataSource = tArt;
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                // Single hit
                else
                {
                    // Reached with one hit and also with zero: artiklar[0] then throws and the
                    // catch reports the failed search.
                    Logistik2ClientI.InvArtikel = artiklar[0];
                    Cursor.Current = System.Windows.Forms.Cursors.Default;

                    // The dialog is modal, so showing() runs only after it closes, resetting the
                    // screen for the next article.
                    frmInvArtInfo.ShowDialog();
                    showing();
                    return;
                }
            }
            // Something was wrong
            catch (Exception ex)
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                // {0:s} applied to a string just inserts the text, since strings ignore format
                // specifiers.
                MessageBox.Show(string.Format("Artikelsökning misslyckades: {0:s}",
                    ErrorMessageHelper.CleanMessage(ex.Message)));
            }
        }

        /// <summary>
        /// Closes the form directly, unlike menuItem1_Click, which sets DialogResult instead.
        /// </summary>
        private void AvbrytBtn_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Bound to the "Inventera" menu item and to Enter in the grid. With an empty grid it
        /// either reports that no row is chosen or, if search text exists, runs the search instead.
        /// Otherwise it maps the grid's current row back to the matching article by artnr.
        /// </summary>
        private void InventeraBtn_Click(object sender, System.EventArgs e)
        {
            // Hämta den valda artikeln i gridden
            try
            {
                if (tArt.Rows.Count == 0)
                {
                    if (SokvardeTB.Text.ToString() == string.Empty)
                        MessageBox.Show("Ingen rad är vald för inventering");
                    else
                        SokBtn_Click(sender, null);
                    return;
                }

                // CurrentCell.RowNumber indexes tArt directly, relying on the grid showing tArt
                // rows in the order they were added; ItemArray[0] is the Artnr column.
                string valtArtnr = tArt.Rows[ArtiklarListaDG.CurrentCell.RowNumber].ItemArray[0].ToString();

                foreach (TLogArtikel enAr in artiklar)
                {
                    // The first article whose artnr compares equal to the chosen one is taken.
                    if (enAr.artnr.CompareTo(valtArtnr) == 0)
                    {
                        Logistik2ClientI.InvArtikel = enAr;
                        break;
                    }
                }

                frmInvArtInfo.ShowDialog();
                showing();
            }
            catch
            {
                // Any exception ends the handler without a message to the user.
                return;
            }
        }

		/// <summary>
		/// Bound to the Sök button and to Enter in the search box. The selected SokvardeCB index
		/// picks the search field, and StoreIDInventerory picks between SokArtikel and the
		/// store-specific SokArtikelDatabas.
		/// </summary>
		private void SokBtn_Click(object sender, System.EventArgs e)
		{
			// Hämta artiklarna i anknytning till sökningen
			try
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				tArt.Clear();

                // Network check before going further
                try
                {
                    Logistik2ClientI.WaitForNetwork();
                }
                catch (Exception ex)
                {
                    throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message, ErrorMessageHelper.DefaultNetworkError));
                }

				switch(SokvardeCB.SelectedIndex)
				{
					// Indexes follow the combo items added in InitializeComponent: 0 is Artnr
					// (exact match), 1 is Ben, 2 is Streckkod.
					case 0:
                        // Declared inside case 0 but in scope for the whole switch block, so cases
                        // 1 and 2 reuse it as their out argument.
                        TSearchResult soktraff;
                        if (Logistik2ClientI.setting.StoreIDInventerory == string.Empty)
                            artiklar = Logistik2ClientI.theServer.SokArtikel(SokvardeTB.Text, TLogArtikelsokFalt.artnr_exakt,
						        Logistik2ClientI.setting.Accesskey, out soktraff);
                        else
                            artiklar = Logistik2ClientI.theServer.SokArtikelDatabas(SokvardeTB.Text, TLogArtikelsokFalt.artnr_exakt,
                                Logistik2ClientI.setting.Accesskey, Logistik2ClientI.setting.StoreIDInventerory);
						break;
					case 1:
                        if (Logistik2ClientI.setting.StoreIDInventerory == string.Empty)
                            artiklar = Logistik2ClientI.theServer.SokArtikel(SokvardeTB.Text, TLogArtikelsokFalt.ben,
						        Logistik2ClientI.setting.Accesskey, out soktraff);
                        else
                            artiklar = Logistik2ClientI.theServer.SokArtikelDatabas(SokvardeTB.Text, TLogArtikelsokFalt.ben,
                                Logistik2ClientI.setting.Accesskey, Logistik2ClientI.setting.StoreIDInventerory);
						break;
					case 2:
                        if (Logistik2ClientI.setting.StoreIDInventerory == string.Empty)
                            artiklar = Logistik2ClientI.theServer.SokArtikel(SokvardeTB.Text, TLogArtikelsokFalt.streckkod,
						        Logistik2ClientI.setting.Accesskey, out soktraff);
                        else
                            artiklar = Logistik2ClientI.theServer.SokArtikelDatabas(SokvardeTB.Text, TLogArtikelsokFalt.streckkod,
                                Logistik2ClientI.setting.Accesskey, Logistik2ClientI.setting.StoreIDInventerory);
						break;
				}
							
				// Om bara en träff så gå direkt in på motsvarande artikel
				if (artiklar.Length == 1)
				{

                    // A single hit skips the grid and opens the inventory dialog directly; zero
                    // hits fall through and leave an empty grid.
                    Logistik2ClientI.InvArtikel = artiklar[0];
					Cursor.Current = System.Windows.Forms.Cursors.Default;

                    frmInvArtInfo.ShowDialog();
                    this.showing();
					return;
				}

                #region Fyll gridden med artiklar

				foreach (TLogArtikel artikel in artiklar)
				{
					DataRow dRow = tArt.NewRow();
					dRow["Artnr"] = artikel.artnr;
					dRow["Ben"] = artikel.ben;
					tArt.Rows.Add(dRow);
				}
				ArtiklarListaDG.DataSource = tArt;
				// Focus moves to the grid so Enter picks the highlighted row through
				// ArtiklarListaDG_KeyUp.
				ArtiklarListaDG.Focus();
				Cursor.Current = System.Windows.Forms.Cursors.Default;
		
				#endregion
			}
			catch (Exception ex)
			{
				Cursor.Current = System.Windows.Forms.Cursors.Default;
				MessageBox.Show(string.Format("Sökning misslyckades: {0:s}", ErrorMessageHelper.CleanMessage(ex.Message)));
			
                // Flytta focus på sökvärdetextrutan
                SokvardeTB.Focus();

				return;
			}
		}

		private void SokvardeTB_GotFocus(object sender, System.EventArgs e)
		{
			// Shows the soft input panel only while the search box has focus; LostFocus hides it
			// again.
			inputPanel1.Enabled = true;
		}

		private void SokvardeTB_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = false;
		}

        #region Handle scanner

        /// <summary>
        /// Activation and deactivation pair up the scanner subscription, so scans reach ScannerRead
        /// only while this form is active.
        /// </summary>
        private void InvMain_Activated(object sender, System.EventArgs e)
        {
            EnableScanner(sender, e);
        }

        private void EnableScanner(object sender, EventArgs e)
        {
            if (!isScannerEnabled)
            {
                isScannerEnabled = true;
                // KeyPreview lets the form's KeyDown and KeyUp see keys before the controls do,
                // and those handlers forward them to the BCR methods.
                this.KeyPreview = true;

                // Subscribe to scanner
                FrmMain.l2c.ScannerHandler += ScannerRead;

                // Base
                Logistik2ClientI.Form_Activated(sender, e);
            }
        }

        private void InvMain_Deactivate(object sender, System.EventArgs e)
        {
            DisableScanner(sender, e);
        }

        private void DisableScanner(object sender, EventArgs e)
        {
            if (isScannerEnabled)
            {
                try
                {
                    // Turning KeyPreview off stops key forwarding to the BCR methods while the
                    // form is inactive.
                    this.KeyPreview = false;

                    // Unsubscribe to scanner
                    FrmMain.l2c.ScannerHandler -= ScannerRead;

                    // Base
                    Logistik2ClientI.Form_Deactivate(null, null);

                    return;
                }
                finally
                {
                    // The finally resets the flag even if unsubscribing or Form_Deactivate throws,
                    // so the next activation subscribes again.
                    isScannerEnabled = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Forwards every key press to Logistik2ClientI.BCR_KeyDown; KeyUp below does the same for
        /// releases.
        /// </summary>
        private void InvMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Logistik2ClientI.BCR_KeyDown(sender, e);
        }

        private void InvMain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Logistik2ClientI.BCR_KeyUp(sender, e);
        }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog and returns Cancel to the
        /// caller.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            InventeraBtn_Click(sender, e);
        }

        /// <summary>
        /// Enter in the search box runs the same search as the Sök button; Handled stops further
        /// processing of the key.
        /// </summary>
        private void SokvardeTB_KeyUp(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Enter)
            {
                e.Handled = true;
                SokBtn_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                SokBtn_Click(sender, null);                
            }
        }

        /// <summary>
        /// Enter in the grid inventories the current row, just like the Inventera menu item.
        /// </summary>
        private void ArtiklarListaDG_KeyUp(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Enter)
            {
                e.Handled = true;
                InventeraBtn_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                InventeraBtn_Click(sender, null);
            }
        }
    }
}
