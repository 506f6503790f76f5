/*
 * Shows one received-delivery row on a Windows CE form and lets the user confirm or edit the
 * received quantity, or register a new barcode for the article on a second tab. SetModel binds a
 * ReceiveDeliveryItemModel to the text boxes, and SetCurrentRow fills the same fields from a
 * TBestFs row and its order, deciding the starting quantity. OK (menu or Enter) checks the bound
 * model's quantity against the expected quantity using the configured over- and under-delivery
 * modes before closing with DialogResult.OK. While the form is active, ScannerRead is subscribed
 * to FrmMain.l2c.ScannerHandler, and each scan either raises the quantity or fills the barcode
 * field, depending on the selected tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Logistik2Client.Models;
using Se.BELNOLIO.Utils;
using log4net;


namespace Logistik2Client.Dialogs
{
    public class ReceiveDeliveryDetailsForm : Form
    {
			  /// <summary>
			  /// Row set by SetCurrentRow; ScannerRead and Updatearticle_Click read it, so
			  /// SetCurrentRow must have run before a scan or barcode update.
			  /// </summary>
			  private TBestFs currentrow;
				private Timer timer1;
				private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
				private MainMenu mainMenu1;
				private TabControl tabControl1;
				private TabPage tabPage1;
				private TabPage tabpageUpdateBarcode;
        private TextBox TBKortnamn;
        private Label label2;
        private TextBox TBAnnanBen;
        private Label label1;
        private TextBox BenTb;
        private Label BenLbl;
				private Label VantasLblTb;
        private TextBox ArtnrTB;
        private Panel panel1;
        private TextBox AntalTB;
        private Label AntalLbl;
        private Label AntalAttPlockaLbl;
        private Label ArtnrLbl;
				private Panel panel2;
				private Button updatearticle;
				private Label barcodeLabel;
				private TextBox StreckkodTB;
				private Label label3;
				private MenuItem menuItem1;
				private MenuItem menuItem2;
        private TextBox RestTB;
        private TextBox bestNrTB;
        private Label bestNrLabel;
        private System.ComponentModel.IContainer components;
				private BindingSource receiveDeliveryItemModelBindingSource;
        private Label label4;
        /// <summary>
        /// Model stored by SetModel and returned by the Model property.
        /// </summary>
        private ReceiveDeliveryItemModel currentModel;
        /// <summary>
        /// Guards EnableScanner and DisableScanner so ScannerRead is subscribed to the scanner
        /// event at most once at a time.
        /// </summary>
        private bool isScannerEnabled = false;

        #region Callback methods

        /// <summary>
        /// Callback invoked after the server accepted a new barcode, with the article number and
        /// the trimmed barcode.
        /// </summary>
        public delegate void CascadeNewBarcodeHandler(string artnr, string new_barcode);
        public CascadeNewBarcodeHandler cascadeBarcodeChange;

        #endregion

        #region Public methods

        public ReceiveDeliveryDetailsForm()
        {
            InitializeComponent();

            // A no-op default lets Updatearticle_Click invoke the callback without a null check
            // when the caller sets no handler.
            cascadeBarcodeChange = new CascadeNewBarcodeHandler(DoNothing);
        }

        public ReceiveDeliveryItemModel Model
        {
            get { return currentModel; }
        }
        /// <summary>
        /// Chooses the starting quantity in one of three ways. A scan with autoincrement allowed
        /// adds to an_antal; otherwise GUI_FS_POPULATE_TB_VANTAS decides between the expected
        /// quantity and an_antal. The rest, barcode and article fields are then filled from the
        /// row.
        /// </summary>
        public void SetCurrentRow(TBestFs rad, bool invoked_by_scanner, string an_antal, bool plockad, AiCode aicode)
        {
        		currentrow = rad;
						// Any of the two low bits of ScannermodeBest allows autoincrement: mode 2
						// gives 3 & 2 = 2, so it is allowed; mode 4 gives 0, so it is not.
						bool allow_scanner_autoincrement = ((3 & (int)Logistik2ClientI.setting.ScannermodeBest) != 0);

            bestNrTB.Text = rad.localbest.BestHuvud.bestnr.ToString();

            // Instead of setting the following settings in code we could also use a datatrigger.
            // unfortunalety this is not currently supported on the compact framework.
            AntalTB.BackColor = Color.White;
            RestTB.BackColor = Color.White;

            if (invoked_by_scanner && allow_scanner_autoincrement)
            {
                try
                {
	                double add_value = 1;
	                
	                // Extraction failures are swallowed here so a bad AI value only falls back to
	                // adding 1 instead of clearing the quantity.
	                try 
	                {
	                	if (aicode != null)
                	  {
								     	string extract_field = GetValueForExtractField( currentrow.localbest.BestRader[currentrow.rowindex] );
								      object o = Logistik2ClientI.setting.AiExtractor.Get(aicode, extract_field);
								      add_value = Convert.ToDouble(o);	
								   }
	                } catch
	                {
	                	// add_value remains default
	                }

                    if (an_antal != null)
                    {
                        // A non-numeric an_antal throws here and the outer catch empties AntalTB.
                        // For example, an_antal "4" with no AI code gives 4 + 1 = "5".
                        double an_antal_double = double.Parse(an_antal);
                        double summa_an_antal = an_antal_double + add_value;
                        AntalTB.Text = summa_an_antal.ToString();
                    }
                    else
                    {
                        AntalTB.Text = add_value.ToString();
                    }

                }
                catch
                {
                    AntalTB.Text = string.Empty;
                }
            }
            else
            {
                TProperty prop = Logistik2ClientI.setting.GetProperty("GUI_FS_POPULATE_TB_VANTAS");

                // Only the value 1 turns on pre-filling with the expected quantity. A non-numeric
                // first value throws, and nothing in this method catches it.
                if (int.Parse(prop.values[0]) == 1)
                {
                    if (!plockad)
                    {
                        AntalTB.Text = currentrow.localbest.BestRader[currentrow.rowindex].vantas.ToString();
                    }
                    else
                    {
                        // Grey marks a row that is already picked; it keeps the previously entered
                        // count instead of the expected one.
                        AntalTB.BackColor = Color.LightGray;
                        AntalTB.Text = an_antal;
                    }
                }
                else
                {
                    try
                    {
                        AntalTB.Text = string.Empty;
                        if (an_antal != null)
                        {
                            AntalTB.Text = an_antal.ToString();
                        }

                    }
                    catch
                    {
                        AntalTB.Text = string.Empty;
                    }
                }
            }

            // Display rest if explicitly noted.

            if (currentrow.explicit_restnotering == true)
            {
                // Grey marks a rest that was recorded explicitly on the row; otherwise the rest
                // field is left empty.
                RestTB.BackColor = Color.LightGray;
                RestTB.Text = currentrow._rad.rest.ToString();
            }
            else
            {
                RestTB.Text = string.Empty;
            }

            // Fill input fields.

            StreckkodTB.Text = currentrow._rad.streckkod.ToString();
            ArtnrTB.Text = currentrow._rad.artnr;
            BenTb.Text = currentrow._rad.text;
            TBAnnanBen.Text = currentrow.localbest.BestRader[currentrow.rowindex].annanbenamning;
            TBKortnamn.Text = currentrow.localbest.BestRader[currentrow.rowindex].kortnamn;
            // Expected quantity is shown as label text taken from the order's row at rowindex.
            VantasLblTb.Text = currentrow.localbest.BestRader[currentrow.rowindex].vantas.ToString();
        }

        /// <summary>
        /// Picks the row value that AiExtractor.Get uses together with the AI code, based on the
        /// configured mappedrowfield. Only the unit field is mapped (to row.enhet); every other
        /// setting yields an empty string.
        /// </summary>
        private static string GetValueForExtractField(TBestRad row) 
        {
        	TAiMappableFields field = Logistik2ClientI.setting.AiCodeProps.mappedrowfield;
			string s = string.Empty;
			
			switch (field)
			{
				case TAiMappableFields.unit:
				s = row.enhet;
				break;
				
				default:
				s = string.Empty;
				break;
			}
			return s;	
        }
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

        /// <summary>
        /// Lays out the main tab and the barcode tab. Most text boxes are bound through the binding
        /// source to model properties, while RestTB and StreckkodTB are set only in code. The
        /// Avbryt and OK menu items route to the cancel and OK handlers, and KeyPreview lets the
        /// form see keys before its controls.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.receiveDeliveryItemModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bestNrTB = new System.Windows.Forms.TextBox();
            this.bestNrLabel = new System.Windows.Forms.Label();
            this.TBKortnamn = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TBAnnanBen = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BenTb = new System.Windows.Forms.TextBox();
            this.BenLbl = new System.Windows.Forms.Label();
            this.VantasLblTb = new System.Windows.Forms.Label();
            this.ArtnrTB = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RestTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.AntalTB = new System.Windows.Forms.TextBox();
            this.AntalLbl = new System.Windows.Forms.Label();
            this.AntalAttPlockaLbl = new System.Windows.Forms.Label();
            this.ArtnrLbl = new System.Windows.Forms.Label();
            this.tabpageUpdateBarcode = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.updatearticle = new System.Windows.Forms.Button();
            this.barcodeLabel = new System.Windows.Forms.Label();
            this.StreckkodTB = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabpageUpdateBarcode.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            this.menuItem1.Text = "Avbryt";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            this.menuItem2.Text = "OK";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabpageUpdateBarcode);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 268);
            this.tabControl1.TabIndex = 27;
            this.tabPage1.Controls.Add(this.bestNrTB);
            this.tabPage1.Controls.Add(this.bestNrLabel);
            this.tabPage1.Controls.Add(this.TBKortnamn);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.TBAnnanBen);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.BenTb);
            this.tabPage1.Controls.Add(this.BenLbl);
            this.tabPage1.Controls.Add(this.VantasLblTb);
            this.tabPage1.Controls.Add(this.ArtnrTB);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.AntalAttPlockaLbl);
            this.tabPage1.Controls.Add(this.ArtnrLbl);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 245);
            this.tabPage1.Text = "Inlev";
            // 
            // receiveDeliveryItemModelBindingSource
            // 
            this.receiveDeliveryItemModelBindingSource.DataSource = typeof(Logistik2Client.Models.ReceiveDeliveryItemModel);
            // 
            // bestNrTB
            // 
            this.bestNrTB.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bestNrTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.receiveDeliveryItemModelBindingSource, "BookingNo", true));
            this.bestNrTB.Location = new System.Drawing.Point(13, 221);
            this.bestNrTB.Name = "bestNrTB";
            this.bestNrTB.ReadOnly = true;
            this.bestNrTB.Size = new System.Drawing.Size(215, 21);
            this.bestNrTB.TabIndex = 51;
            // 
            // bestNrLabel
            // 
            this.bestNrLabel.Location = new System.Drawing.Point(12, 207);
            this.bestNrLabel.Name = "bestNrLabel";
            this.bestNrLabel.Size = new System.Drawing.Size(215, 20);
            this.bestNrLabel.Text = "Beställning";
            // 
            // TBKortnamn
            // 
            this.TBKortnamn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.receiveDeliveryItemModelBindingSource, "ArticleShortName", true));
            this.TBKortnamn.Location = new System.Drawing.Point(12, 185);
            this.TBKortnamn.Name = "TBKortnamn";
            this.TBKortnamn.ReadOnly = true;
            this.TBKortnamn.Size = new System.Drawing.Size(216, 21);
            this.TBKortnamn.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 171);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 20);
            this.label2.Text = "Kortnamn";
            // 
            // TBAnnanBen
            // 
            this.TBAnnanBen.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TBAnnanBen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.receiveDeliveryItemModelBindingSource, "ArticleName2", true));
            this.TBAnnanBen.Location = new System.Drawing.Point(12, 147);
            this.TBAnnanBen.Name = "TBAnnanBen";
            this.TBAnnanBen.ReadOnly = true;
            this.TBAnnanBen.Size = new System.Drawing.Size(216, 21);
            this.TBAnnanBen.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 20);
            this.label1.Text = "Annan benämning";
            // 
            // BenTb
            // 
            this.BenTb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.receiveDeliveryItemModelBindingSource, "Text", true));
            this.BenTb.Location = new System.Drawing.Point(11, 109);
            this.BenTb.Name = "BenTb";
            this.BenTb.ReadOnly = true;
            this.BenTb.Size = new System.Drawing.Size(217, 21);
            this.BenTb.TabIndex = 40;
            // 
            // BenLbl
            // 
            this.BenLbl.Location = new System.Drawing.Point(12, 95);
            this.BenLbl.Name = "BenLbl";
            this.BenLbl.Size = new System.Drawing.Size(100, 20);
            this.BenLbl.Text = "Ben";
            // 
            // VantasLblTb
            // 
            this.VantasLblTb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.receiveDeliveryItemModelBindingSource, "ExpectedQuantity", true));
            this.VantasLblTb.Location = new System.Drawing.Point(143, 72);
            this.VantasLblTb.Name = "VantasLblTb";
            this.VantasLblTb.Size = new System.Drawing.Size(84, 20);
            this.VantasLblTb.Text = "3";
            // 
            // ArtnrTB
            // 
            this.ArtnrTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.receiveDeliveryItemModelBindingSource, "Artno", true));
            this.ArtnrTB.Location = new System.Drawing.Point(11, 71);
            this.ArtnrTB.Name = "ArtnrTB";
            this.ArtnrTB.ReadOnly = true;
            this.ArtnrTB.Size = new System.Drawing.Size(115, 21);
            this.ArtnrTB.TabIndex = 33;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.RestTB);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.AntalTB);
            this.panel1.Controls.Add(this.AntalLbl);
            this.panel1.Location = new System.Drawing.Point(9, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(219, 47);
            // 
            // RestTB
            // 
            this.RestTB.Location = new System.Drawing.Point(109, 23);
            this.RestTB.Name = "RestTB";
            this.RestTB.Size = new System.Drawing.Size(100, 21);
            this.RestTB.TabIndex = 7;
            this.RestTB.Text = "N/A";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(109, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.Text = "Rest";
            // 
            // AntalTB
            // 
            this.AntalTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.receiveDeliveryItemModelBindingSource, "Quantity", true));
            this.AntalTB.Location = new System.Drawing.Point(3, 23);
            this.AntalTB.Name = "AntalTB";
            this.AntalTB.Size = new System.Drawing.Size(100, 21);
            this.AntalTB.TabIndex = 4;
            // 
            // AntalLbl
            // 
            this.AntalLbl.Location = new System.Drawing.Point(3, 0);
            this.AntalLbl.Name = "AntalLbl";
            this.AntalLbl.Size = new System.Drawing.Size(100, 20);
            this.AntalLbl.Text = "Antal";
            // 
            // AntalAttPlockaLbl
            // 
            this.AntalAttPlockaLbl.Location = new System.Drawing.Point(143, 57);
            this.AntalAttPlockaLbl.Name = "AntalAttPlockaLbl";
            this.AntalAttPlockaLbl.Size = new System.Drawing.Size(84, 20);
            this.AntalAttPlockaLbl.Text = "Väntas";
            // 
            // ArtnrLbl
            // 
            this.ArtnrLbl.Location = new System.Drawing.Point(9, 57);
            this.ArtnrLbl.Name = "ArtnrLbl";
            this.ArtnrLbl.Size = new System.Drawing.Size(39, 20);
            this.ArtnrLbl.Text = "Artnr";
            // 
            // tabpageUpdateBarcode
            // 
            this.tabpageUpdateBarcode.AutoScroll = true;
            this.tabpageUpdateBarcode.Controls.Add(this.label3);
            this.tabpageUpdateBarcode.Controls.Add(this.panel2);
            this.tabpageUpdateBarcode.Location = new System.Drawing.Point(0, 0);
            this.tabpageUpdateBarcode.Name = "tabpageUpdateBarcode";
            this.tabpageUpdateBarcode.Size = new System.Drawing.Size(232, 242);
            this.tabpageUpdateBarcode.Text = "Ny streckkod";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(223, 110);
            this.label3.Text = "Tips: Använd scannern så uppdateras fältet automatiskt";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.updatearticle);
            this.panel2.Controls.Add(this.barcodeLabel);
            this.panel2.Controls.Add(this.StreckkodTB);
            this.panel2.Location = new System.Drawing.Point(7, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 99);
            // 
            // updatearticle
            // 
            this.updatearticle.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.updatearticle.Location = new System.Drawing.Point(49, 57);
            this.updatearticle.Name = "updatearticle";
            this.updatearticle.Size = new System.Drawing.Size(129, 28);
            this.updatearticle.TabIndex = 13;
            this.updatearticle.Text = "Uppdatera Visma";
            this.updatearticle.Click += new System.EventHandler(this.Updatearticle_Click);
            // 
            // barcodeLabel
            // 
            this.barcodeLabel.Location = new System.Drawing.Point(3, 7);
            this.barcodeLabel.Name = "barcodeLabel";
            this.barcodeLabel.Size = new System.Drawing.Size(100, 20);
            this.barcodeLabel.Text = "Ny streckkod";
            // 
            // StreckkodTB
            // 
            this.StreckkodTB.Location = new System.Drawing.Point(3, 30);
            this.StreckkodTB.Name = "StreckkodTB";
            this.StreckkodTB.Size = new System.Drawing.Size(220, 21);
            this.StreckkodTB.TabIndex = 12;
            //
            // ReceiveDeliveryDetailsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScrollMargin = new System.Drawing.Size(0, 60);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "ReceiveDeliveryDetailsForm";
            this.Text = "Artikelinformation";
            this.Deactivate += new System.EventHandler(this.BestArtInfo_Deactivate);
            this.Load += new System.EventHandler(this.BestArtInfo_Load);
            this.Closed += new System.EventHandler(this.BestArtInfo_Closed);
            this.Activated += new System.EventHandler(this.BestArtInfo_Activated);
            this.GotFocus += new System.EventHandler(this.BestArtInfo_GotFocus);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.BestArtInfo_Closing);
            this.KeyPress += new KeyPressEventHandler(this.BestArtInfo_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BestArtInfo_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BestArtInfo_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabpageUpdateBarcode.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Moving focus off AntalTB and pumping events first gives its binding a chance to write
        /// the typed quantity into the model before the model is read. Validation errors and
        /// rejected quantities are shown by the outer catch, and the form stays open.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    ArtnrTB.Focus();
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;

                    // Current is the object SetModel assigned as DataSource, so edits made through
                    // the bound fields are already in it.
                    var clone = (ReceiveDeliveryItemModel)receiveDeliveryItemModelBindingSource.Current;
                    clone.Validate();

                    // Example: Quantity 12 against ExpectedQuantity 10. In ask mode, Cancel
                    // returns with the form still open; in fail mode, the thrown message is shown;
                    // any other mode continues.
                    if (clone.Quantity > clone.ExpectedQuantity)
                    {
                        switch (Logistik2ClientI.setting.BestFormWarnOnOverDelivery)
                        {
                            case Settings.BestFormWarnOnOverDeliveryMode.WarnIfDeliveredGtBestAsk:
                                DialogResult dr = MessageBox.Show("Plockat är större än beställt, fortsätt", "Överleverans",
                                                                  MessageBoxButtons.OKCancel,
                                                                  MessageBoxIcon.Warning,
                                                                  MessageBoxDefaultButton.Button1);
                                if (dr != DialogResult.OK)
                                    return;

                                break;
                            case Settings.BestFormWarnOnOverDeliveryMode.FailIfDeliveredGtBest:
                                throw new Exception("Större antal levererat än väntas");
                            default:
                                break;
                        }
                    }

                    // Same pattern for short deliveries; a mode not listed here continues without
                    // a prompt.
                    if (clone.Quantity < clone.ExpectedQuantity)
                    {
                        switch (Logistik2ClientI.setting.BestFormWarnOnUnderDelivery)
                        {
                            case Settings.BestFormWarnOnUnderDeliveryMode.ValidateDeliveredBest:
                                DialogResult dr = MessageBox.Show("Plockat är mindre än beställt, fortsätt", "Underleverans",
                                                                  MessageBoxButtons.OKCancel,
                                                                  MessageBoxIcon.Warning,
                                                                  MessageBoxDefaultButton.Button1);
                                if (dr != DialogResult.OK)
                                    return;
                                break;
                            case Settings.BestFormWarnOnUnderDeliveryMode.FailIfDeliveredLtBest:
                                throw new Exception("Antal levererat är färre än väntas");
                        }
                    }

                    // Reached only when neither quantity check cancelled or threw.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                finally
                {
                    // Runs on the early returns and on exceptions too, so the wait cursor never
                    // stays on.
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears the shared ArtPlockOK flag before closing with Cancel.
        /// </summary>
        private void AvbrytLbl_Click(object sender, EventArgs e)
        {
            Logistik2ClientI.ArtPlockOK = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Enter acts as OK and is marked handled; all other keys are passed on to the shared
        /// barcode-reader key handling.
        /// </summary>
        private void BestArtInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                OkBtn_Click(sender, e);
            }
            else
            {
                Logistik2ClientI.BCR_KeyDown(sender, e);
            }
        }

        /// <summary>
        /// Places the cursor in the quantity field with its text selected so a typed number
        /// replaces it.
        /// </summary>
        private void BestArtInfo_GotFocus(object sender, EventArgs e)
        {
            AntalTB.Focus();
            AntalTB.SelectAll();
            timer1.Enabled = true;
        }

        private void AntalTB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                OkBtn_Click(sender, e);
            }

        }

        /// <summary>
        /// Resubscribes to scans each time the form becomes active; Deactivate and Closed undo
        /// this.
        /// </summary>
        private void BestArtInfo_Activated(object sender, EventArgs e)
        {
            EnableScanner();
            AntalTB.Focus();
            AntalTB.SelectAll();

        }

        private void LagerplTB_GotFocus(object sender, EventArgs e)
        {
            AntalTB.Focus();
            AntalTB.SelectAll();
        }

        private void ArtnrTB_GotFocus(object sender, EventArgs e)
        {
            AntalTB.Focus();
            AntalTB.SelectAll();
        }

        private void BenTb_GotFocus(object sender, EventArgs e)
        {
            AntalTB.Focus();
            AntalTB.SelectAll();
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
        }

        private void BestArtInfo_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns on KeyPreview, hooks ScannerRead, and notifies the shared client that a form was
        /// activated.
        /// </summary>
        private void EnableScanner()
        {
            if (!isScannerEnabled)
            {
                isScannerEnabled = true;

                this.KeyPreview = true;
                FrmMain.l2c.ScannerHandler += new Logistik2Client.BelnolioScannerHandler(ScannerRead);
                Logistik2ClientI.Form_Activated(null, null);
            }
        }

        /// <summary>
        /// Clears the flag in finally, so a failed unsubscribe still lets a later EnableScanner
        /// subscribe again.
        /// </summary>
        private void DisableScanner()
        {
            if (isScannerEnabled)
            {
                try
                {
                    this.KeyPreview = false;
                    // Removing a new delegate instance works because C# delegates compare equal by
                    // target and method.
                    FrmMain.l2c.ScannerHandler -= new Logistik2Client.BelnolioScannerHandler(ScannerRead);
                    Logistik2ClientI.Form_Deactivate(null, null);

                }
                finally
                {
                    isScannerEnabled = false;
                }
            }
        }

        /// <summary>
        /// The scanner is unhooked while a scan is handled and hooked again at the end, so a dialog
        /// shown here does not receive further scans. AI-formatted data is reduced to its GTIN or
        /// content. Example on the main tab: AntalTB "3" with a plain scan becomes "4"; an empty
        /// AntalTB becomes "1".
        /// </summary>
        public void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            DisableScanner();
            try
            {
                var dataScanned = e.BarcodeData.ToString().Trim();
                AiCode aiScanned = null;

                if (Logistik2ClientI.BarcodeParserAI.Match(dataScanned)) 
                {
                    aiScanned = Logistik2ClientI.BarcodeParserAI.GetAiCode();
                    dataScanned = aiScanned.GTINorContent;
                }

                // On the barcode tab an empty field is filled directly, while an existing barcode
                // is replaced only after the user answers Yes.
                if (tabControl1.SelectedIndex == tabControl1.TabPages.IndexOf(tabpageUpdateBarcode))
                {
                    if (string.Empty == StreckkodTB.Text.Trim())
                    {
                        StreckkodTB.Text = dataScanned;
                        tabControl1.SelectedIndex = tabControl1.TabPages.IndexOf(tabpageUpdateBarcode);
                        tabpageUpdateBarcode.Focus();
                    }
                    else if (DialogResult.Yes == MessageBox.Show("Har redan streckkod", "Skriva över streckkod?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        StreckkodTB.Text = dataScanned.Trim();
                        tabControl1.SelectedIndex = tabControl1.TabPages.IndexOf(tabpageUpdateBarcode);
                        tabpageUpdateBarcode.Focus();
                    }
                }
                else if (tabControl1.SelectedIndex == tabControl1.TabPages.IndexOf(tabPage1))
                {
                    double add_value = 1;

                    try
                    {
                        if (aiScanned != null) {

                            string extract_field = GetValueForExtractField(currentrow.localbest.BestRader[currentrow.rowindex]);

                            object o = Logistik2ClientI.setting.AiExtractor.Get(aiScanned, extract_field);
                            add_value = Convert.ToDouble(o);
                        }
                    }
                    catch // Could not read data as ai.
                    {
                        // Default add_value.
                    }

                    // A non-numeric quantity makes the parse throw, so the field restarts at the
                    // scanned increment.
                    try
                    {
                        double double_an_antal = double.Parse(AntalTB.Text) + add_value;
                        AntalTB.Text = double_an_antal.ToString();
                    }
                    catch
                    {
                        AntalTB.Text = add_value.ToString();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Ett fel uppstod vid scanning: " + err.Message);
            }
            // Runs after both success and a reported error, so scanning continues in either case.
            EnableScanner();
        }


        private void BestArtInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Key-up events go to the same shared barcode-reader handling as key-down.
        /// </summary>
        private void BestArtInfo_KeyUp(object sender, KeyEventArgs e)
        {
            Logistik2ClientI.BCR_KeyUp(sender, e);
        }

        private void BestArtInfo_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        private void DoNothing(string artnr, string new_barcode) {}

        /// <summary>
        /// Blank input does nothing. Otherwise the trimmed barcode is sent for the row's article,
        /// and the callback runs only if the server call did not throw. Errors are shown with the
        /// message passed through CleanMessage.
        /// </summary>
        private void Updatearticle_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (StreckkodTB.Text.Trim() != string.Empty)
                {
                    try
                    {
                        Logistik2ClientI.theServer.UppdateraStreckkod(Logistik2ClientI.setting.Accesskey, currentrow._rad.artnr, StreckkodTB.Text.Trim(), string.Empty);
                        cascadeBarcodeChange(currentrow._rad.artnr, StreckkodTB.Text.Trim());
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(string.Format("Ett fel uppstod när streckkoden skulle uppdateras:\n {0:s}", Logistik2Client.Gui.Helpers.ErrorMessageHelper.CleanMessage(err.Message)));
                    }

                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Unhooks scans so a closed form no longer reacts to the scanner.
        /// </summary>
        private void BestArtInfo_Closed(object sender, EventArgs e)
        {
            DisableScanner();
        }

        /// <summary>
        /// A form that is not active stops consuming scans; Activated hooks them up again.
        /// </summary>
        private void BestArtInfo_Deactivate(object sender, EventArgs e)
        {
            DisableScanner();
        }

        /// <summary>
        /// The Avbryt menu item cancels exactly like the cancel handler.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            AvbrytLbl_Click(sender, e);
        }

        /// <summary>
        /// The OK menu item runs the same checks as pressing Enter.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            OkBtn_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// Assigning the model as DataSource makes it the binding source's Current item, which
        /// OkBtn_Click validates.
        /// </summary>
        internal void SetModel(ReceiveDeliveryItemModel clone)
        {
            currentModel = clone;
            receiveDeliveryItemModelBindingSource.DataSource = clone;
        }
    }
}
