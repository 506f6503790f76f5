/*
 * Lets the user collect several orders, typed into bstnrText or read by the barcode scanner, into
 * one grid before picking them together. Each order number is checked to be an integer and fetched
 * from the server with HamtaBest. AddBestToList then adds it in step to tablePlockbest (the grid
 * source), uniquebests and currentBests, and requires every order to share the first order's
 * Levnr. Plocka hands currentBests to BestRaderFrm and clears everything unless that dialog
 * returns Cancel. The scanner handler is registered when the form is activated and removed when it
 * is deactivated, closed or opens the rows dialog, with isScannerEnabled keeping registration
 * single.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Logistik2Client.Gui.Helpers;
using log4net;

#endregion
namespace Logistik2Client
{
	public class BestListFrm : Form
	{

		#region local vars

		private System.Windows.Forms.Label fetchItemsLabel;
		private System.Windows.Forms.DataGrid bestallningarGrid;
		private System.Windows.Forms.Button btnPlocka;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnUppdatera;
		private System.Windows.Forms.DataGridTableStyle ts1;
		/// <summary>
		/// One row per fetched order. Bestnr is the primary key, so adding the same number twice
		/// makes Rows.Add throw, and the callers' catch blocks show that as a message.
		/// </summary>
		private DataTable tablePlockbest;
		private DataColumn[] keys;
		private System.Windows.Forms.Timer updateTimer;
		private System.Windows.Forms.TextBox bstnrText;
		private System.Windows.Forms.Button hamtaBestBtn;
		private BestRaderFrm frmBestRader;
		/// <summary>
		/// TBest objects in the order they were added; the whole list is passed to BestRaderFrm by
		/// Plocka.
		/// </summary>
		private ArrayList currentBests;
		/// <summary>
		/// Levnr of the first order in the list. Null or blank means the list is empty, so the next
		/// order sets it.
		/// </summary>
		private string currentsupplier;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem moreMenuItem;
		private System.Windows.Forms.MenuItem plockaMenuItem;
		private System.Windows.Forms.MenuItem rensaMenuItem;
		private System.Windows.Forms.MenuItem cancelMenuItem;
		private System.Windows.Forms.MenuItem spacerMenuItem;
		private System.Windows.Forms.MenuItem showArtInfoMenuItem;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem cmiArtInfo;
		/// <summary>
		/// Order numbers already added, checked before a server call to skip or reject repeats.
		/// </summary>
		private ArrayList uniquebests;
		/// <summary>
		/// Set by BstnrText_KeyDown when Enter has already started a fetch, so the KeyPress '\r'
		/// from the same press does not fetch a second time.
		/// </summary>
		private bool enterFetched;

		public BestListFrm()
		{
			// Cleared before any event can fire, so the first Activated goes on to register the
			// scanner handler.
			this.isScannerEnabled = false;
			
			this.InitializeComponent();

			// The table name "PlockBest" must match ts1.MappingName in Populate, or the grid
			// ignores the column styles.
			this.tablePlockbest = new DataTable("PlockBest");
			DataColumn Bestnr = new DataColumn("Bestnr", typeof(System.Int32));
			DataColumn Levnamn = new DataColumn("Levnamn");
			DataColumn Levdatum = new DataColumn("Levdatum");
			DataColumn Levnr = new DataColumn("Levnr");
			this.tablePlockbest.Columns.Add(Bestnr);
			this.tablePlockbest.Columns.Add(Levdatum);
			this.tablePlockbest.Columns.Add(Levnamn);
			this.tablePlockbest.Columns.Add(Levnr);
			this.keys = new DataColumn[1];
			this.keys[0] = Bestnr;
			this.tablePlockbest.PrimaryKey = this.keys;

			this.currentBests = new ArrayList();
			currentBests.Clear();
			// Created once and reused for every Plocka; ResetGUI is called before each ShowDialog.
			this.frmBestRader = new BestRaderFrm();
			this.currentsupplier = null;

			this.uniquebests = new ArrayList();
			this.uniquebests.Clear();
		}

		/// <summary>
		/// Runs from Load. It builds a style of four 80-pixel text columns, binds the grid to
		/// tablePlockbest and starts the timer.
		/// </summary>
		public void Populate()
		{
			this.ts1 = new DataGridTableStyle();
			this.ts1.MappingName			= "PlockBest";

			DataGridColumnStyle Bestnr		= new DataGridTextBoxColumn();
			Bestnr.MappingName				= "Bestnr";
			Bestnr.HeaderText				= "Bestnr";
			Bestnr.Width					= 80;
			this.ts1.GridColumnStyles.Add(Bestnr);
          
			DataGridColumnStyle levnamn		= new DataGridTextBoxColumn();
			levnamn.MappingName				= "Levnamn";
			levnamn.HeaderText				= "Levnamn";
			levnamn.Width					= 80;
			this.ts1.GridColumnStyles.Add(levnamn);
           
			DataGridColumnStyle levdatum	= new DataGridTextBoxColumn();
			levdatum.MappingName			= "Levdatum";
			levdatum.HeaderText				= "Lev. dat";
			levdatum.Width					= 80;
			this.ts1.GridColumnStyles.Add(levdatum);
		   
			DataGridColumnStyle levnr		= new DataGridTextBoxColumn();
			levnr.MappingName				= "Levnr";
			levnr.HeaderText				= "Levnr";
			levnr.Width						= 80;
			this.ts1.GridColumnStyles.Add(levnr);
	        
			this.bestallningarGrid.TableStyles.Add(this.ts1);
			this.bestallningarGrid.DataSource	= this.tablePlockbest;
			this.updateTimer.Enabled		= true;
		}

		/// <summary>
		/// Only the lists are cleared here; the scanner handler is removed in Closed and
		/// Deactivate.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			this.currentBests.Clear();
			this.uniquebests.Clear();

			base.Dispose(disposing);
		}
		#endregion

		#region buttons & events
		public void InitializeComponent()
		{
			this.fetchItemsLabel = new System.Windows.Forms.Label();
			this.bestallningarGrid = new System.Windows.Forms.DataGrid();
			this.btnPlocka = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnUppdatera = new System.Windows.Forms.Button();
			this.updateTimer = new System.Windows.Forms.Timer();
			this.bstnrText = new System.Windows.Forms.TextBox();
			this.hamtaBestBtn = new System.Windows.Forms.Button();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.moreMenuItem = new System.Windows.Forms.MenuItem();
			this.rensaMenuItem = new System.Windows.Forms.MenuItem();
			this.cancelMenuItem = new System.Windows.Forms.MenuItem();
			this.spacerMenuItem = new System.Windows.Forms.MenuItem();
			this.showArtInfoMenuItem = new System.Windows.Forms.MenuItem();
			this.plockaMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.cmiArtInfo = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// fetchItemsLabel
			// 
			this.fetchItemsLabel.Location = new System.Drawing.Point(3, 3);
			this.fetchItemsLabel.Name = "label1";
			this.fetchItemsLabel.Size = new System.Drawing.Size(63, 20);
			this.fetchItemsLabel.Text = "Hämta:";
			// 
			// bestallningarGrid
			// 
			this.bestallningarGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.bestallningarGrid.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.bestallningarGrid.Location = new System.Drawing.Point(3, 26);
			this.bestallningarGrid.Name = "Bestallningar";
			this.bestallningarGrid.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			this.bestallningarGrid.Size = new System.Drawing.Size(234, 213);
			this.bestallningarGrid.TabIndex = 5;
			this.bestallningarGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Bestallningar_KeyPress);
			// 
			// btnPlocka
			// 
			this.btnPlocka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPlocka.Location = new System.Drawing.Point(165, 245);
			this.btnPlocka.Name = "btnPlocka";
			this.btnPlocka.Size = new System.Drawing.Size(72, 20);
			this.btnPlocka.TabIndex = 4;
			this.btnPlocka.Text = "Plocka";
			this.btnPlocka.Click += new System.EventHandler(this.BtnPlocka_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(3, 245);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 20);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Avbryt";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// btnUppdatera
			// 
			this.btnUppdatera.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnUppdatera.Location = new System.Drawing.Point(81, 245);
			this.btnUppdatera.Name = "btnUppdatera";
			this.btnUppdatera.Size = new System.Drawing.Size(78, 20);
			this.btnUppdatera.TabIndex = 2;
			this.btnUppdatera.Text = "Rensa";
			this.btnUppdatera.Click += new System.EventHandler(this.BtnUppdatera_Click);
			// 
			// bstnrText
			// 
			this.bstnrText.Location = new System.Drawing.Point(53, 3);
			this.bstnrText.Name = "bstnrText";
			this.bstnrText.Size = new System.Drawing.Size(106, 21);
			this.bstnrText.TabIndex = 1;
			this.bstnrText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BstnrText_KeyDown);
			this.bstnrText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BstnrText_KeyPress);
			// 
			// hamtaBestBtn
			// 
			this.hamtaBestBtn.Location = new System.Drawing.Point(170, 3);
			this.hamtaBestBtn.Name = "hamtaBestBtn";
			this.hamtaBestBtn.Size = new System.Drawing.Size(67, 21);
			this.hamtaBestBtn.TabIndex = 0;
			this.hamtaBestBtn.Text = "Lägg till";
			this.hamtaBestBtn.Click += new System.EventHandler(this.HamtaBestBtn_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.moreMenuItem);
			this.mainMenu1.MenuItems.Add(this.plockaMenuItem);
			// 
			// moreMenuItem
			// 
			this.moreMenuItem.MenuItems.Add(this.rensaMenuItem);
			this.moreMenuItem.MenuItems.Add(this.cancelMenuItem);
			this.moreMenuItem.MenuItems.Add(this.spacerMenuItem);
			this.moreMenuItem.MenuItems.Add(this.showArtInfoMenuItem);
			this.moreMenuItem.Text = "Mer";
			// 
			// rensaMenuItem
			// 
			this.rensaMenuItem.Text = "Rensa";
			this.rensaMenuItem.Click += new System.EventHandler(this.Update_Click);
			// 
			// cancelMenuItem
			// 
			this.cancelMenuItem.Text = "Avbryt";
			this.cancelMenuItem.Click += new System.EventHandler(this.CancelMenuItem_Click);
			// 
			// spacerMenuItem
			// 
			this.spacerMenuItem.Text = "-";
			// 
			// showArtInfoMenuItem
			// 
			this.showArtInfoMenuItem.Text = "Art. Info";
			this.showArtInfoMenuItem.Click += new System.EventHandler(this.ShowArtInfo_Click);
			// 
			// plockaMenuItem
			// 
			this.plockaMenuItem.Text = "Plocka";
			this.plockaMenuItem.Click += new System.EventHandler(this.PlockaMenuItemClick);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.Add(this.cmiArtInfo);
			// 
			// cmiArtInfo
			// 
			this.cmiArtInfo.Text = "Art. Info";
			this.cmiArtInfo.Click += new System.EventHandler(this.ShowSelectedArticle_Click);
			// 
			// BestListFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.hamtaBestBtn);
			this.Controls.Add(this.bstnrText);
			this.Controls.Add(this.btnUppdatera);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPlocka);
			this.Controls.Add(this.bestallningarGrid);
			this.Controls.Add(this.fetchItemsLabel);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "BestListFrm";
			this.Text = "Hämta beställning(ar)";
			this.Deactivate += new System.EventHandler(this.BestListFrm_Deactivate);
			this.Load += new System.EventHandler(this.BestListFrm_Load);
			this.Closed += new System.EventHandler(this.BestListFrm_Closed);
			this.Activated += new System.EventHandler(this.BestListFrm_Activated);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BestListFrm_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BestListFrm_KeyDown);
			this.ResumeLayout(false);
		}

		private void BtnUppdatera_Click(object sender, System.EventArgs e)
		{
			this.ClearDialog();
			this.bstnrText.Focus();
		}


		/// <summary>
		/// Resets the table, both lists and the supplier together so they stay in step. Clearing
		/// currentsupplier lets the next order come from any supplier.
		/// </summary>
		private void ClearDialog()
		{
			this.tablePlockbest.Rows.Clear();
			this.currentBests.Clear();
			this.uniquebests.Clear();
			this.currentsupplier = null;
            this.bstnrText.Text = String.Empty;
		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult	= DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// If the table is empty but text was typed, this fetches that number and returns without
		/// opening the rows dialog, so Plocka must be pressed again. With empty text it prompts and
		/// refocuses.
		/// </summary>
		private void BtnPlocka_Click(object sender, System.EventArgs e)
		{
			if (this.tablePlockbest.Rows.Count == 0)
			{
				if (String.Empty != this.bstnrText.Text.Trim())
				{
					//hämta de använaren angett
					if (sender != this.bstnrText)
					{
						// The sender check means a call with bstnrText as sender throws instead of
						// fetching.
						HamtaBestBtn_Click(sender, e);
						return;
					}
					else throw(new Exception("Rekursivt anrop till knapptryckningar"));
				}
				else
				{
				    MessageBox.Show("Ange ett beställningsnummer först!");
				    this.bstnrText.Focus();
					this.bstnrText.SelectAll();
					return;
				}
			}

			try
			{
				// The scanner is switched off while the modal dialog owns input. Activated
				// switches it back on when this form regains focus.
				this.DisableScanner();
				
				this.frmBestRader.SetRaderForInleverans(currentBests);
				this.frmBestRader.ResetGUI();
				DialogResult dr = this.frmBestRader.ShowDialog();

				// Inleveransen har slutförts.
				if (dr != DialogResult.Cancel)
				{
				    // On Cancel nothing is cleared, so the user can return to the same list.
				    this.uniquebests.Clear();
					this.tablePlockbest.Clear();
					this.ClearDialog();
					this.bstnrText.Focus();
					this.bstnrText.SelectAll();
				}
			}
			catch (Exception ex)
			{
                MessageBox.Show( ex.Message );
			}
		}

		private void BestListFrm_Load(object sender, System.EventArgs e)
		{
			this.Populate();
			this.bstnrText.Focus();
			this.bstnrText.SelectAll();
		}

		/// <summary>
		/// Validates, rejects duplicates, waits for the network, fetches and adds the order, then
		/// beeps. Every failure, including a supplier mismatch from AddBestToList, ends in one
		/// message box. The finally block always restores focus and the cursor.
		/// </summary>
		private void HamtaBestBtn_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			try
			{
				string bestnr = bstnrText.Text;

				try
				{
					// The parse only checks the input. The original text, not the parsed number,
					// is what is sent to the server.
					int.Parse(bestnr);
				}
				catch
				{
					throw new Exception("Angivet beställningsnr är inte ett heltal: " + bestnr);
				}

				//plocka inte bestnr om input redan finns!
				if ( uniquebests.Count > 0 && -1 != uniquebests.IndexOf(bestnr))
					throw(new Exception("Beställningen finns redan i listan"));

				TBest t;
				try
				{
					// Network wait errors are rewrapped, with DefaultNetworkError used as the
					// fallback text.
					Logistik2ClientI.WaitForNetwork();
				}
				catch (Exception ex)
				{
					throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message, ErrorMessageHelper.DefaultNetworkError));
				}

				t =
					Logistik2ClientI.theServer.HamtaBest(
						bestnr,
						Logistik2ClientI.setting.Accesskey);

				this.AddBestToList(t);
				
				Logistik2ClientI.Beep();
				
				return;

			}// try
			catch (Exception ex)
			{
				MessageBox.Show(
						String.Format("Fel vid upphämtning av beställning:\n{0:s}",
						ErrorMessageHelper.CleanMessage(ex.Message)));
			}
			finally
			{
				// Skyddat block
				bstnrText.Focus();
				System.Windows.Forms.Cursor.Current = Cursors.Default;

			}
		}

	    /// <summary>
	    /// A null order is ignored. The supplier check throws before anything is added, so the
	    /// table and both lists stay equal in length. Example: the first order has levnr "100" and
	    /// a second has "200"; the second is refused with "…100 != 200".
	    /// </summary>
	    private void AddBestToList(TBest best)
	    {
	        if (best != null)
	        {
	            if (this.currentsupplier == null || currentsupplier.Trim() == string.Empty)
	            {
	                this.currentsupplier = best.BestHuvud.levnr;
	            }
	            else if (best.BestHuvud.levnr != this.currentsupplier)
	            {
	                throw (new Exception("Beställningarna har olika leverantörer."
	                                     + this.currentsupplier + " != " + best.BestHuvud.levnr));
	            }

	            DataRow row = this.tablePlockbest.NewRow();

	            row["Bestnr"] = best.BestHuvud.bestnr;
	            row["Levnr"] = best.BestHuvud.levnr;
	            row["Levnamn"] = best.BestHuvud.levnamn;
	            row["Levdatum"] = best.BestHuvud.levdatum;
	            // A duplicate key throws here, before uniquebests and currentBests are appended.
	            this.tablePlockbest.Rows.Add(row);
	            this.uniquebests.Add(best.BestHuvud.bestnr);
	            this.currentBests.Add(best);
	        }
	    }

	    private void BstnrText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( Keys.Enter == e.KeyCode)
			{
				// Don't beep!
				e.Handled = true;
				// Enter is handled on KeyDown and KeyPress alike. When both fire for one press,
				// the KeyPress that follows a KeyDown fetch is skipped.
				this.enterFetched = true;
				HamtaBestBtn_Click(sender, e);
				return;
			}
		}

		private void BstnrText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char pressedKey = e.KeyChar;

			// The flag is reset by whatever key comes next, so it suppresses at most one '\r'.
			if (this.enterFetched)
			{
				this.enterFetched = false;
				if (pressedKey == '\r')
				{
					e.Handled = true;
					return;
				}
			}

			// Skriv av enter
			if (pressedKey.ToString() == Keys.Enter.ToString())
			{
				e.Handled = true;
				// The button is passed as sender with null args; HamtaBestBtn_Click uses neither.
				this.HamtaBestBtn_Click(this.hamtaBestBtn, null);
				return;
			}
			else if (e.KeyChar.CompareTo('\r') == 0)
			{
				e.Handled = true;
				this.HamtaBestBtn_Click(this.hamtaBestBtn, null);
			}
		}

		private void PlockaMenuItemClick(object sender, System.EventArgs e)
		{
			// The sender is the menu item, not bstnrText, so BtnPlocka_Click's fetch-first path
			// can run.
			this.BtnPlocka_Click(sender, e);
		}
		private void CancelMenuItem_Click(object sender, System.EventArgs e)
		{
			this.BtnCancel_Click(sender, e);
		}

		/// <summary>
		/// Also runs after BestRaderFrm or the article dialog closes, which restores focus and
		/// scanning.
		/// </summary>
		private void BestListFrm_Activated(object sender, System.EventArgs e)
		{
			this.bstnrText.Focus();
			this.bstnrText.SelectAll();

			this.EnableScanner();
		}

		private void Update_Click(object sender, System.EventArgs e)
		{
			this.BtnUppdatera_Click(sender, e);
		}

		/// <summary>
		/// Seen first because of KeyPreview. Enter in bstnrText returns early and is left to that
		/// box's own handlers. Elsewhere Enter is marked handled, and every key that gets past this
		/// point goes on to the barcode reader's key handling.
		/// </summary>
		private void BestListFrm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Filtrera bort enter från bestnrText.
			if (Keys.Enter == e.KeyCode)
			{
				if (this.bstnrText.Focused) return;
				e.Handled = true;
			}
			Logistik2ClientI.BCR_KeyDown(sender, e);
		}

		private void BestListFrm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Logistik2ClientI.BCR_KeyUp(sender, e);
		}

        #endregion

		#region control av scanner

		/// <summary>
		/// Guards both scanner methods so the handler is added at most once and removed only when
		/// it was added.
		/// </summary>
		private bool isScannerEnabled;

		/// <summary>
		/// Sätt igång skanning med streckkodsläsaren
		/// </summary>
		private void EnableScanner()
		{
			//undvik upprepa registreringar
			if(isScannerEnabled) return;
			isScannerEnabled = true;

			this.KeyPreview = true;

			FrmMain.l2c.ScannerHandler += new BelnolioScannerHandler(ScannerRead);
			Logistik2ClientI.Form_Activated(null, null);
		}

		/// <summary>
		/// Stäng av scanner
		/// </summary>
		private void DisableScanner()
		{
			if (!isScannerEnabled) return;
			try
			{
				// With KeyPreview off, the form-level key handlers no longer see keys before the
				// controls.
				this.KeyPreview = false;

				FrmMain.l2c.ScannerHandler -= new BelnolioScannerHandler(ScannerRead);
				Logistik2ClientI.Form_Deactivate(null, null);
			}
			finally
			{
				// Reset even if unregistering throws, so the next EnableScanner registers again.
				isScannerEnabled = false;
			}
		}

		/// <summary>
		/// Eventhanteraren för BELNOLIO. Utför skanningen
		/// </summary>
		public void ScannerRead(object sender, BelnolioScannerArgs e)
		{
			try
			{
				// Scanning stops while the server call runs, so a second scan cannot start another
				// fetch. It is re-enabled on both the success and failure paths.
				this.DisableScanner();
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				string scanbest = e.BarcodeData.ToString();
				try
				{
					int.Parse(scanbest);
				}
				catch (Exception)
				{
					throw new Exception("Angivet beställningsnr är inte ett heltal: "+scanbest);
				}

				// Hämta bara beställningar som inte redan finns i listan
				if (this.uniquebests.IndexOf(scanbest) == -1)
				{
					TBest t;
					try
					{
						Logistik2ClientI.WaitForNetwork();
					}
					catch (Exception ex)
					{
						throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message, ErrorMessageHelper.DefaultNetworkError));
					}

					t =
						Logistik2ClientI.theServer.HamtaBest(
							scanbest,
							Logistik2ClientI.setting.Accesskey);

					this.AddBestToList(t);
				}

				Logistik2ClientI.Beep();
				this.EnableScanner();
			}
			catch (Exception ex)
			{
				MessageBox.Show(
						String.Format("Misslyckades att hämta beställning:\n{0:s}",
						ErrorMessageHelper.CleanMessage(ex.Message)));
				this.EnableScanner();
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		private void BestListFrm_Closed(object sender, System.EventArgs e)
		{
			this.DisableScanner();
		}

		private void BestListFrm_Deactivate(object sender, System.EventArgs e)
		{
			this.DisableScanner();
		}

		private void ShowArtInfo_Click(object sender, System.EventArgs e)
		{
			Logistik2ClientI.FormGenericArtInfo.ShowDialog();
		}

		/// <summary>
		/// Looks up the article for the current grid row and opens the article dialog. A search
		/// error is shown, and the dialog still opens afterwards.
		/// </summary>
		private void ShowSelectedArticle_Click(object sender, System.EventArgs e)
		{
			// Ingen rad är markerad
			if (this.tablePlockbest.Rows.Count == 0)
			{
				MessageBox.Show("Ingen rad är markerad.");
				return;
			}

            DataGridCell dgc = this.bestallningarGrid.CurrentCell;
			string artnr;

			if (dgc.RowNumber > -1)
			{
				// Skyddat block
				try
				{
					try
					{
						artnr = this.tablePlockbest.Rows[this.bestallningarGrid.CurrentCell.RowNumber]["Artnr"].ToString();

						try
						{
							Logistik2ClientI.WaitForNetwork();
						}
						catch (Exception ex)
						{
							throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message, ErrorMessageHelper.DefaultNetworkError));
						}

						Logistik2ClientI.FormGenericArtInfo.SearchArticle(artnr, TLogArtikelsokFalt.artnr_exakt);
					}
					catch (Exception ex)
					{
						MessageBox.Show(String.Format("Fel vid sökning: {0:s}",ErrorMessageHelper.CleanMessage(ex.Message)));
					}

					Logistik2ClientI.FormGenericArtInfo.ShowDialog();
				}
				catch (Exception ex)
				{
					MessageBox.Show(String.Format( "Ett fel uppstod när dialogen skulle visas: {0:s}", ErrorMessageHelper.CleanMessage(ex.Message) ));
				}
			}
		}

		private void Bestallningar_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char pressedKey = e.KeyChar;

			// Skriv av enter
			if (pressedKey.ToString() == Keys.Enter.ToString())
			{
				e.Handled = true;
				// Enter in the grid starts Plocka, with btnPlocka as sender.
				this.BtnPlocka_Click(this.btnPlocka, null);
				return;
			}
			else if (e.KeyChar.CompareTo('\r') == 0)
			{
				e.Handled = true;
				this.BtnPlocka_Click(this.btnPlocka, null);
			}

		}


	}
}
