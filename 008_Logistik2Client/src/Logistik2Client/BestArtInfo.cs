/*
 * A Windows CE form for viewing and editing one order row (TBestFs): the caller passes the row to
 * SetCurrentRow and then shows the form. OK checks the entered quantity against the row's vantas
 * value, writes lev, rest and explicit_restnotering back to the row, and closes with
 * DialogResult.OK. While the form is active it subscribes to the shared scanner event. Each scan
 * adds to the quantity on the first tab, or fills the barcode field on the second tab. The barcode
 * tab sends a new barcode to the server and then calls cascadeBarcodeChange with the article
 * number and the new code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace Logistik2Client {
	public class BestArtInfo : System.Windows.Forms.Form {
		/// <summary>
		/// The row being edited, set only by SetCurrentRow. OkBtn_Click, ScannerRead and
		/// Updatearticle_Click all read it, so SetCurrentRow must run before the form is shown.
		/// </summary>
		TBestFs currentrow;
		private System.Windows.Forms.Timer timer1;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabpageUpdateBarcode;
		private System.Windows.Forms.TextBox TBKortnamn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox TBAnnanBen;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox BenTb;
		private System.Windows.Forms.Label BenLbl;
		private System.Windows.Forms.Label VantasLblTb;
		private System.Windows.Forms.TextBox ArtnrTB;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox AntalTB;
		private System.Windows.Forms.Label AntalLbl;
		private System.Windows.Forms.Label AntalAttPlockaLbl;
		private System.Windows.Forms.Label ArtnrLbl;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button updatearticle;
		private System.Windows.Forms.Label barcodeLabel;
		private System.Windows.Forms.TextBox StreckkodTB;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.TextBox RestTB;
		private System.Windows.Forms.TextBox bestNrTB;
		private System.Windows.Forms.Label bestNrLabel;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Called after the server has accepted a new barcode. The constructor sets it to
		/// DoNothing, so Updatearticle_Click can call it without a null check.
		/// </summary>
		public CascadeNewBarcodeHandler cascadeBarcodeChange;
		
		
		public BestArtInfo() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.cascadeBarcodeChange= new  CascadeNewBarcodeHandler(DoNothing);
		}
		/// <summary>
		/// Fills every field from the row. AntalTB can be filled in three ways: a scan-driven
		/// increment, the row's vantas value, or the passed an_antal. RestTB shows the stored rest
		/// only when the row was marked as explicitly restnoterad.
		/// </summary>
		public void SetCurrentRow(TBestFs rad, bool invoked_by_scanner, string an_antal, bool plockad, Se.BELNOLIO.Utils.AiCode aicode) {
			currentrow= rad;

			// Only the two lowest bits of ScannermodeBest count: a value of 2 gives 2 & 3 = 2, so
			// scan mode is on; a value of 4 gives 0, so it is off.
			bool scannmode=(0!=(0x0003 & (int)Logistik2ClientI.setting.ScannermodeBest));

			this.bestNrTB.Text= rad.localbest.BestHuvud.bestnr.ToString();

			this.AntalTB.BackColor= System.Drawing.Color.White;
			this.RestTB.BackColor= System.Drawing.Color.White;
			if(invoked_by_scanner && scannmode) {
				try {
					// Each scan counts one unit unless the AI extractor returns a usable number.
					// If extraction or conversion throws, the boost silently stays at 1.
					double antalboost= 1.0;
					try {
						if(aicode!=null)
						{
							string validvalue= GetValueForExtractField(currentrow.localbest.BestRader[currentrow.rowindex]);
							object extractedvalue= Logistik2ClientI.setting.AiExtractor.Get(aicode, validvalue);
							antalboost= System.Convert.ToDouble(extractedvalue);
						}
					} catch {}

					if(an_antal!=null) {
						// Adds the boost to the given quantity, so an_antal "3" with a boost of 1
						// shows 4. If an_antal cannot be parsed, the outer catch leaves AntalTB
						// empty.
						double antal=double.Parse(an_antal);
						antal= antal+antalboost;
						this.AntalTB.Text=antal.ToString();
					}
					else
						this.AntalTB.Text=antalboost.ToString();
				} catch {
					this.AntalTB.Text=string.Empty;
				}
			}
			else {
				// When the property value is 1, a row not yet picked is prefilled with vantas, and
				// a picked row shows an_antal in gray. Any other value shows an_antal, or an empty
				// field when it is null.
				TProperty po= Logistik2ClientI.setting.GetProperty("GUI_FS_POPULATE_TB_VANTAS");
				if(int.Parse(po.values[0])==1)
				{
					if(!plockad)
						this.AntalTB.Text= currentrow.localbest.BestRader[ currentrow.rowindex ].vantas.ToString();
					else
					{
						this.AntalTB.BackColor= System.Drawing.Color.LightGray;
						this.AntalTB.Text=an_antal;
					}
				}
				else
				{
					try {
						this.AntalTB.Text= string.Empty;
						if(an_antal!=null) {
							this.AntalTB.Text= ((object)an_antal).ToString();
						}
					} catch {
						this.AntalTB.Text= string.Empty;
					}
				}
			}
			
			// A blank RestTB makes OkBtn_Click compute or ask for the rest itself.
			if(currentrow.explicit_restnotering)
			{
				this.RestTB.BackColor= System.Drawing.Color.LightGray;
				this.RestTB.Text= currentrow._rad.rest.ToString();
			}
			else
				this.RestTB.Text=string.Empty;
			
			this.StreckkodTB.Text= ((object)currentrow._rad.streckkod).ToString();
			this.ArtnrTB.Text= currentrow._rad.artnr;
			this.BenTb.Text = currentrow._rad.text;
			this.TBAnnanBen.Text = currentrow.localbest.BestRader[ currentrow.rowindex ].annanbenamning;
			this.TBKortnamn.Text = currentrow.localbest.BestRader[ currentrow.rowindex ].kortnamn;
			this.VantasLblTb.Text= currentrow.localbest.BestRader[ currentrow.rowindex ].vantas.ToString();
		}
		/// <summary>
		/// Picks the row field named by AiCodeProps.mappedrowfield and passes it to
		/// AiExtractor.Get. Only unit is mapped, to enhet; every other setting yields an empty
		/// string.
		/// </summary>
		private static string GetValueForExtractField(TBestRad row) {
			TAiMappableFields whatpartoftheaicode= Logistik2ClientI.setting.AiCodeProps.mappedrowfield;
			string validvalue=string.Empty;
			switch(whatpartoftheaicode) {
				case TAiMappableFields.unit:
					validvalue= row.enhet;
					break;
				default:
					validvalue=string.Empty;
					break;
			}
			return validvalue;
		}
		protected override void Dispose( bool disposing ) {
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		/// 
		public void InitializeComponent() {
			this.timer1 = new System.Windows.Forms.Timer();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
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
			this.bestNrTB = new System.Windows.Forms.TextBox();
			this.bestNrLabel = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabpageUpdateBarcode.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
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
			this.menuItem2.Text = "OK";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabpageUpdateBarcode);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 268);
			this.tabControl1.TabIndex = 27;
			// 
			// tabPage1
			// 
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
			// TBKortnamn
			// 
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
			this.TBAnnanBen.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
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
			this.VantasLblTb.Location = new System.Drawing.Point(143, 72);
			this.VantasLblTb.Name = "VantasLblTb";
			this.VantasLblTb.Size = new System.Drawing.Size(84, 20);
			this.VantasLblTb.Text = "3";
			// 
			// ArtnrTB
			// 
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
			this.updatearticle.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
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
			// bestNrTB
			// 
			this.bestNrTB.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.bestNrTB.Location = new System.Drawing.Point(13, 221);
			this.bestNrTB.Name = "textBox1";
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
			// BestArtInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScrollMargin = new System.Drawing.Size(0, 60);
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.tabControl1);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "BestArtInfo";
			this.Text = "Artikelinformation";
			this.Deactivate += new System.EventHandler(this.BestArtInfo_Deactivate);
			this.Load += new System.EventHandler(this.BestArtInfo_Load);
			this.Closed += new System.EventHandler(this.BestArtInfo_Closed);
			this.Activated += new System.EventHandler(this.BestArtInfo_Activated);
			this.GotFocus += new System.EventHandler(this.BestArtInfo_GotFocus);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BestArtInfo_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BestArtInfo_KeyPress);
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

		/// <summary>
		/// Reads the quantity and rest from the form, runs the two over-delivery checks and stores
		/// lev and rest on the row. An early return keeps the form open. Any exception is shown as
		/// a message and also leaves the form open.
		/// </summary>
		private void OkBtn_Click(object sender, System.EventArgs e) {
			try
			{
				System.Windows.Forms.Cursor.Current= System.Windows.Forms.Cursors.WaitCursor;

				try
				{
					double an_art_vantas=0.0;
					double an_rest=0.0;
					double an_lev= 0.0;

					// The text is normalised before parsing, and the normalised text is also what
					// the equality test below compares.
					AntalTB.Text= Gui.Helpers.FormatHelper.GetCorrectDecimal(AntalTB.Text);
					RestTB.Text= Gui.Helpers.FormatHelper.GetCorrectDecimal(RestTB.Text);

					try
					{
						an_lev= double.Parse(AntalTB.Text);
						an_art_vantas= double.Parse(VantasLblTb.Text);
						// An empty or unparsable rest counts as 0 for the checks only. RestTB
						// itself is left unchanged.
						try { an_rest= double.Parse(RestTB.Text); } catch {an_rest= 0.0d;}
					}
					catch(FormatException) {
						// The new exception names the bad quantity and is caught and shown by the
						// handler at the end.
						throw new System.Exception("Ogiltligt antal: "+AntalTB.Text);
					}
					// In the ask mode, Cancel returns and leaves the form open. In the fail mode,
					// the message is shown. Any other mode lets the value through. A quantity over
					// vantas can trigger this prompt and then the next one as well.
					if(an_lev>an_art_vantas) {
						switch(Logistik2ClientI.setting.BestFormWarnOnOverDelivery) {
							case Settings.BestFormWarnOnOverDeliveryMode.WarnIfDeliveredGtBestAsk:
								DialogResult dr= MessageBox.Show("Plockat är större än beställt, fortsätt",
									"Överleverans",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2);
								if(DialogResult.OK!=dr)
									return;
								break;
							case Settings.BestFormWarnOnOverDeliveryMode.FailIfDeliveredGtBest:
								throw new System.Exception("Större antal levererat än väntas");
						}
					}
					// Compares absolute values, so lev 8 with rest 3 against vantas 10 gives 11 >
					// 10 and triggers the check.
					if(Math.Abs(an_lev)+Math.Abs(an_rest)>an_art_vantas) {
						switch(Logistik2ClientI.setting.BestFormWarnOnOverDelivery) {
							case Settings.BestFormWarnOnOverDeliveryMode.WarnIfDeliveredGtBestAsk:
								DialogResult dresult = MessageBox.Show("Större antal levererat + restnoterat än väntas.\nFortsätt?","Överleverans",
									MessageBoxButtons.OKCancel,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2);
								if(DialogResult.OK!=dresult)
									return;
								break;
							case Settings.BestFormWarnOnOverDeliveryMode.FailIfDeliveredGtBest:
								throw new System.Exception("Större antal levererat + restnoterat än väntas.");
						}
					}
					// Compares text, not numbers: "10" against "10" takes this branch, while
					// "10.0" against "10" does not. Here rest is always stored as 0; a typed rest
					// only sets the flag.
					if(AntalTB.Text==VantasLblTb.Text) {
						currentrow._rad.rest=0;
						currentrow._rad.lev=an_lev;
						if(RestTB.Text.Trim()==string.Empty)
							currentrow.explicit_restnotering=false;
						else
							currentrow.explicit_restnotering=true;
					}
					else {
						currentrow._rad.lev=an_lev;
						if(RestTB.Text.Trim()==string.Empty) {
							currentrow.explicit_restnotering=false;
							// For vantas 10 and lev 7 the rest is 3; for lev 12 it would be -2,
							// which is clamped to 0.
							an_rest=an_art_vantas-an_lev;
							if(an_rest<0.0d)
								an_rest= 0.0d;
							// A value of 0 stores the computed rest and 1 stores 0. Any other
							// value asks the user: Yes stores the rest, No stores 0, and Cancel
							// returns without closing.
							TProperty po=Logistik2ClientI.setting.GetProperty("GUI_FS_AUTO_REST");
							int gui_fs_auto_rest=int.Parse(po.values[0]);
							if(gui_fs_auto_rest==0)
							{
								currentrow._rad.rest=an_rest;
							}
							else if(gui_fs_auto_rest==1)
							{
								currentrow._rad.rest=0.0d;
							}
							else
							{
								DialogResult result =MessageBox.Show("Vill du restnotera resten?","Restnotera?",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
								if(DialogResult.Yes == result)
									currentrow._rad.rest=an_rest;
								else if(DialogResult.Cancel == result)
									return;
								else
									currentrow._rad.rest=0.0d;
							}
						}
						else {
							currentrow.explicit_restnotering=true;
							// Unparsable rest text throws here and is reported by the catch below.
							currentrow._rad.rest= double.Parse(RestTB.Text);
						}
					}
					// Setting DialogResult before Close lets a ShowDialog caller see OK.
					this.DialogResult= DialogResult.OK;
					Close();
				}
				catch (Exception err)
				{
					MessageBox.Show(String.Format("Det gick inte att spara raden. {0:s}",Gui.Helpers.ErrorMessageHelper.CleanMessage(err.Message)));
				}
			}
			finally
			{
				// Also runs on the early returns, so the wait cursor is always cleared.
				System.Windows.Forms.Cursor.Current= System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Clears Logistik2ClientI.ArtPlockOK and closes with Cancel, leaving the row untouched.
		/// </summary>
		private void AvbrytLbl_Click(object sender, System.EventArgs e) {
			Logistik2ClientI.ArtPlockOK=false;
			this.DialogResult= DialogResult.Cancel;
			Close();

		}

		/// <summary>
		/// With KeyPreview on, the form sees Enter before its controls and routes it to OK. Every
		/// other key goes to the shared BCR_KeyDown handler.
		/// </summary>
		private void BestArtInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
			if(e.KeyCode==System.Windows.Forms.Keys.Enter)
			{
				e.Handled=true;
				OkBtn_Click(sender, e);
				return;
			}
			if(e.KeyCode==Keys.Enter)
			{
				e.Handled=true;
				OkBtn_Click(sender, e);
				return;
			}
			Logistik2ClientI.BCR_KeyDown(sender, e);
			return;
		}

		/// <summary>
		/// Moves focus to AntalTB and starts the timer, which moves it there once more after the
		/// next tick.
		/// </summary>
		private void BestArtInfo_GotFocus(object sender, System.EventArgs e)
		{
			this.AntalTB.Focus();
			this.AntalTB.SelectAll();
			timer1.Enabled=true;
		}

		private void AntalTB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==System.Windows.Forms.Keys.Enter)
			{
				e.Handled=true;
				OkBtn_Click(sender, e);
				return;
			}
			if(e.KeyCode==Keys.Enter)
			{
				e.Handled=true;
				OkBtn_Click(sender, e);
			}
		}

		private void BestArtInfo_Activated(object sender, System.EventArgs e)
		{
			EnableScanner();
			AntalTB.Focus();
			this.AntalTB.SelectAll();
		}
		private void LagerplTB_GotFocus(object sender, System.EventArgs e)
		{
			AntalTB.Focus();
			AntalTB.SelectAll();
		}

		private void ArtnrTB_GotFocus(object sender, System.EventArgs e)
		{
			AntalTB.Focus();
			AntalTB.SelectAll();
		}

		private void BenTb_GotFocus(object sender, System.EventArgs e)
		{
			AntalTB.Focus();
			AntalTB.SelectAll();
		}

		/// <summary>
		/// Disables itself first, so focus is reset only once per start.
		/// </summary>
		private void Timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Enabled=false;
			AntalTB.Focus();
			AntalTB.SelectAll();
		}

		private void BestArtInfo_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the scanner subscription and the Form_Activated/Form_Deactivate calls from being
		/// doubled when Activated, Deactivate, Closed and ScannerRead all toggle the scanner.
		/// </summary>
		private bool isScannerEnabled =false;
		
		private void EnableScanner() {
			if(!isScannerEnabled) {
				isScannerEnabled=true;
				this.KeyPreview=true;
				// Unsubscribing later with a new delegate for the same method works because
				// delegates for the same target and method compare equal.
				FrmMain.l2c.ScannerHandler +=new BelnolioScannerHandler(ScannerRead);
				Logistik2ClientI.Form_Activated(null,null);
			}
		}
		private void DisableScanner() {
			if(isScannerEnabled) {
				try {
				this.KeyPreview=false;
				FrmMain.l2c.ScannerHandler -= new BelnolioScannerHandler(ScannerRead);
				Logistik2ClientI.Form_Deactivate(null,null);
				}
				finally {
					// The flag is reset even if unsubscribing throws, so the next EnableScanner
					// subscribes again.
					isScannerEnabled=false;
				}
			}
		}
		
		
		public delegate void CascadeNewBarcodeHandler(string artnr,string new_barcode);

		/// <summary>
		/// Unsubscribes while handling a read, so further scans do not reach this method while a
		/// message box is open. It re-subscribes at the end, even after an error.
		/// </summary>
		public void ScannerRead(object sender, BelnolioScannerArgs e) {
			DisableScanner();
			try {
				string data= e.BarcodeData.ToString().Trim();
				Se.BELNOLIO.Utils.AiCode aicode=null;
				// For an AI-coded barcode, only its GTIN or content is used as the barcode text,
				// and the parsed code is kept for the quantity boost.
				if(Logistik2ClientI.BarcodeParserAI.Match(data)) {
					aicode=Logistik2ClientI.BarcodeParserAI.GetAiCode();
					data=aicode.GTINorContent;
				}
				// On the barcode tab, an empty field is filled directly, and a filled one is
				// overwritten only after a Yes, with No as the default.
				if(this.tabControl1.SelectedIndex==this.tabControl1.TabPages.IndexOf(tabpageUpdateBarcode)) {
					if(string.Empty==StreckkodTB.Text.Trim()) {
						StreckkodTB.Text= data;
						this.tabControl1.SelectedIndex=tabControl1.TabPages.IndexOf(tabpageUpdateBarcode);
						tabpageUpdateBarcode.Focus();
					} else if(DialogResult.Yes==MessageBox.Show("Har redan streckkod","Skriva över streckkod?",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)) {
						StreckkodTB.Text= data.Trim();
						this.tabControl1.SelectedIndex=tabControl1.TabPages.IndexOf(tabpageUpdateBarcode);
						tabpageUpdateBarcode.Focus();
					}
				}
				else if(this.tabControl1.SelectedIndex==this.tabControl1.TabPages.IndexOf(tabPage1)) {
					// On the first tab, the scan adds its boost to the current quantity, so "2"
					// becomes 3. Non-numeric text is replaced by the boost alone.
					double antalboost= 1.0;
					try {
						if(aicode!=null)
						{
							string validvalue= GetValueForExtractField(currentrow.localbest.BestRader[currentrow.rowindex]);
							object extractedvalue= Logistik2ClientI.setting.AiExtractor.Get(aicode, validvalue);
							antalboost= System.Convert.ToDouble(extractedvalue);
						}
					} catch {}

					try {
						double antal= double.Parse(this.AntalTB.Text)+antalboost;
						this.AntalTB.Text=antal.ToString();
					} catch {
						this.AntalTB.Text=antalboost.ToString();
					}
				}
			}
			catch(Exception ex) {
				MessageBox.Show("Ett fel uppstod vid scanning: "+ex.Message);
			}
			EnableScanner();
		}

		private void BestArtInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
		}

		private void BestArtInfo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Logistik2ClientI.BCR_KeyUp(sender, e);
		}

		private void BestArtInfo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}
		private void DoNothing(string artnr,string new_barcode) {

		}

		/// <summary>
		/// Blank barcode text does nothing. The cascade delegate runs only if UppdateraStreckkod
		/// returns without throwing, and a failure is shown as a message.
		/// </summary>
		private void Updatearticle_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current= System.Windows.Forms.Cursors.WaitCursor;
			try 
			{
				if(StreckkodTB.Text.Trim()!=string.Empty)
				{
					try
					{
						Logistik2ClientI.theServer.UppdateraStreckkod(Logistik2ClientI.setting.Accesskey, currentrow._rad.artnr, StreckkodTB.Text.Trim(),string.Empty);
						this.cascadeBarcodeChange(currentrow._rad.artnr, StreckkodTB.Text.Trim());
					}
					catch (Exception err)
					{
						MessageBox.Show(String.Format("Ett fel uppstod när streckkoden skulle uppdateras:\n {0:s}",Gui.Helpers.ErrorMessageHelper.CleanMessage(err.Message)));
					}
				}
			}
			finally
			{
				System.Windows.Forms.Cursor.Current= System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Closed and Deactivate can both fire; the flag turns the second DisableScanner into a
		/// no-op.
		/// </summary>
		private void BestArtInfo_Closed(object sender, System.EventArgs e) {
			DisableScanner();
		}

		private void BestArtInfo_Deactivate(object sender, System.EventArgs e) {
			DisableScanner();
		}

		/// <summary>
		/// The menu's first item cancels and its second runs the same path as OK.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			AvbrytLbl_Click(sender,e);
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			OkBtn_Click(sender,e);
		}

	}
}
