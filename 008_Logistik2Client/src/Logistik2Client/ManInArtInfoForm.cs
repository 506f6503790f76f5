/*
 * Runs a form for a manual in-delivery of one article. Populate copies the article's text fields
 * from Logistik2ClientI.InvArtikel into read-only boxes and builds a ModelManInlev, which becomes
 * the only item in alist. Through bindingSource1, the editable boxes and both combos bind to that
 * model's properties. On load, the project and profit-centre lists are built and attached to the
 * combos. OK, or Enter in the quantity, comment or account box, sends the model's fields to
 * theServer.ManuellInleverans and closes the form when the call returns true. Populate must run
 * first, because a null model makes OK stop with an error message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using Logistik2Client.Gui.Helpers;
using Logistik2Client.Controllers;
using Logistik2Client.Models;

namespace Logistik2Client
{
	public class ManInArtInfoForm : System.Windows.Forms.Form
	{
		#region Private Members	
		private System.Windows.Forms.Label artnrLbl;
		private System.Windows.Forms.Label extraBenLbl;
		private System.Windows.Forms.Label lagerplatsLbl;
		private System.Windows.Forms.Label anm2Lbl;
		private System.Windows.Forms.TextBox lagerplatsTb;
		private System.Windows.Forms.TextBox artnrTB;
		private System.Windows.Forms.TextBox benTb;
		private System.Windows.Forms.TextBox extraBenTb;
		private System.Windows.Forms.TextBox amn2Tb;
		private System.Windows.Forms.Label resenhLbl;
		private System.Windows.Forms.Label projectLbl;
		private System.Windows.Forms.TextBox kontoTB;
		private System.Windows.Forms.Label kontoLbl;
		private System.Windows.Forms.TextBox commentTB;
		private System.Windows.Forms.Label kommentarLbl;
		private System.Windows.Forms.TextBox anm1Tb;
		private System.Windows.Forms.Label anmn1Lbl;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private MenuItem menuItemCancel;
		private MenuItem menuItemOK;
		private Label label1;
		private DateTimePicker dateTimePicker1;
		private TextBox fraktTB;
		private TextBox prisTB;
		private Label labelFrakt;
		private Label labelPris;
		private BindingSource bindingSource1;
		private System.ComponentModel.IContainer components;
		private Label benLbl;
		private TextBox inlevAntalTB;
		private Label utlevKvantitetLabel;
		private ContextMenu contextMenu1;
		private MenuItem menuItem1;		

		private ComboBox profitcentrecombo;
		private ComboBox projectCombo;

		/// <summary>
		/// Holds at most one model; the setter of InDeliveryModel keeps it in step, and
		/// bindingSource1 wraps this list so bound controls show its current item.
		/// </summary>
		private BindingList<ModelManInlev> alist = new BindingList<ModelManInlev>();

		private ModelManInlev indeliveryModel;

		private BindingList<ProjectModelItem> items = new BindingList<ProjectModelItem>();
		private BindingList<ProfitCentreModelItem> profitcentres = new BindingList<ProfitCentreModelItem>();
		#endregion
		#region Constructors
		public ManInArtInfoForm()
		{
			InitializeComponent();
			// This replaces the type-only DataSource set inside InitializeComponent, which must
			// run first because it creates bindingSource1.
			bindingSource1.DataSource = alist;
		}
		#endregion
 					
		#region Properties
		public ModelManInlev InDeliveryModel
		{
			get { return indeliveryModel; }
			// The list is cleared and then refilled so the bindings move to the new model; a null
			// value leaves the list empty and the bound controls with no item.
			set
			{
				indeliveryModel = value;
				alist.Clear();
				if (indeliveryModel != null)
				{
					alist.Add(indeliveryModel);
				}
			}
		}
		#endregion

 		#region Methods
		public void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.artnrLbl = new System.Windows.Forms.Label();
			this.benLbl = new System.Windows.Forms.Label();
			this.extraBenLbl = new System.Windows.Forms.Label();
			this.lagerplatsLbl = new System.Windows.Forms.Label();
			this.anm2Lbl = new System.Windows.Forms.Label();
			this.lagerplatsTb = new System.Windows.Forms.TextBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.artnrTB = new System.Windows.Forms.TextBox();
			this.benTb = new System.Windows.Forms.TextBox();
			this.extraBenTb = new System.Windows.Forms.TextBox();
			this.amn2Tb = new System.Windows.Forms.TextBox();
			this.resenhLbl = new System.Windows.Forms.Label();
			this.projectLbl = new System.Windows.Forms.Label();
			this.kontoTB = new System.Windows.Forms.TextBox();
			this.kontoLbl = new System.Windows.Forms.Label();
			this.commentTB = new System.Windows.Forms.TextBox();
			this.kommentarLbl = new System.Windows.Forms.Label();
			this.anm1Tb = new System.Windows.Forms.TextBox();
			this.anmn1Lbl = new System.Windows.Forms.Label();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemCancel = new System.Windows.Forms.MenuItem();
			this.menuItemOK = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.fraktTB = new System.Windows.Forms.TextBox();
			this.prisTB = new System.Windows.Forms.TextBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.labelFrakt = new System.Windows.Forms.Label();
			this.labelPris = new System.Windows.Forms.Label();
			this.inlevAntalTB = new System.Windows.Forms.TextBox();
			this.utlevKvantitetLabel = new System.Windows.Forms.Label();
			this.profitcentrecombo = new System.Windows.Forms.ComboBox();
			this.projectCombo = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// artnrLbl
			// 
			this.artnrLbl.Location = new System.Drawing.Point(3, 36);
			this.artnrLbl.Name = "artnrLbl";
			this.artnrLbl.Size = new System.Drawing.Size(72, 20);
			this.artnrLbl.Text = "Artnr:";
			// 
			// benLbl
			// 
			this.benLbl.Location = new System.Drawing.Point(3, 90);
			this.benLbl.Name = "benLbl";
			this.benLbl.Size = new System.Drawing.Size(72, 20);
			this.benLbl.Text = "Benämning:";
			// 
			// extraBenLbl
			// 
			this.extraBenLbl.Location = new System.Drawing.Point(3, 120);
			this.extraBenLbl.Name = "extraBenLbl";
			this.extraBenLbl.Size = new System.Drawing.Size(72, 20);
			this.extraBenLbl.Text = "Extra ben:";
			// 
			// lagerplatsLbl
			// 
			this.lagerplatsLbl.Location = new System.Drawing.Point(3, 63);
			this.lagerplatsLbl.Name = "lagerplatsLbl";
			this.lagerplatsLbl.Size = new System.Drawing.Size(72, 20);
			this.lagerplatsLbl.Text = "Lagerplats:";
			// 
			// anm2Lbl
			// 
			this.anm2Lbl.Location = new System.Drawing.Point(3, 367);
			this.anm2Lbl.Name = "anm2Lbl";
			this.anm2Lbl.Size = new System.Drawing.Size(65, 20);
			this.anm2Lbl.Text = "Anm2:";
			this.anm2Lbl.Visible = false;
			// 
			// lagerplatsTb
			// 
			this.lagerplatsTb.Location = new System.Drawing.Point(74, 63);
			this.lagerplatsTb.Name = "lagerplatsTb";
			this.lagerplatsTb.ReadOnly = true;
			this.lagerplatsTb.Size = new System.Drawing.Size(150, 21);
			this.lagerplatsTb.TabIndex = 2;
			this.lagerplatsTb.TabStop = false;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Logistik2Client.Models.ModelManInlev);
			// 
			// artnrTB
			// 
			this.artnrTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Artnr", true));
			this.artnrTB.Location = new System.Drawing.Point(74, 36);
			this.artnrTB.Name = "artnrTB";
			this.artnrTB.ReadOnly = true;
			this.artnrTB.Size = new System.Drawing.Size(150, 21);
			this.artnrTB.TabIndex = 1;
			this.artnrTB.TabStop = false;
			// 
			// benTb
			// 
			this.benTb.Location = new System.Drawing.Point(74, 90);
			this.benTb.Name = "benTb";
			this.benTb.ReadOnly = true;
			this.benTb.Size = new System.Drawing.Size(150, 21);
			this.benTb.TabIndex = 3;
			this.benTb.TabStop = false;
			// 
			// extraBenTb
			// 
			this.extraBenTb.Location = new System.Drawing.Point(74, 117);
			this.extraBenTb.Name = "extraBenTb";
			this.extraBenTb.ReadOnly = true;
			this.extraBenTb.Size = new System.Drawing.Size(150, 21);
			this.extraBenTb.TabIndex = 4;
			this.extraBenTb.TabStop = false;
			// 
			// amn2Tb
			// 
			this.amn2Tb.Location = new System.Drawing.Point(74, 367);
			this.amn2Tb.Name = "amn2Tb";
			this.amn2Tb.ReadOnly = true;
			this.amn2Tb.Size = new System.Drawing.Size(150, 21);
			this.amn2Tb.TabIndex = 13;
			this.amn2Tb.TabStop = false;
			this.amn2Tb.Visible = false;
			// 
			// resenhLbl
			// 
			this.resenhLbl.Location = new System.Drawing.Point(3, 256);
			this.resenhLbl.Name = "resenhLbl";
			this.resenhLbl.Size = new System.Drawing.Size(72, 20);
			this.resenhLbl.Text = "Res enhet:";
			// 
			// projectLbl
			// 
			this.projectLbl.Location = new System.Drawing.Point(3, 283);
			this.projectLbl.Name = "projectLbl";
			this.projectLbl.Size = new System.Drawing.Size(72, 20);
			this.projectLbl.Text = "Projekt:";
			// 
			// kontoTB
			// 
			this.kontoTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Account", true));
			this.kontoTB.Location = new System.Drawing.Point(74, 310);
			this.kontoTB.Name = "kontoTB";
			this.kontoTB.Size = new System.Drawing.Size(150, 21);
			this.kontoTB.TabIndex = 11;
			this.kontoTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvAntalTb_KeyUp);
			// 
			// kontoLbl
			// 
			this.kontoLbl.Location = new System.Drawing.Point(3, 311);
			this.kontoLbl.Name = "kontoLbl";
			this.kontoLbl.Size = new System.Drawing.Size(72, 20);
			this.kontoLbl.Text = "Konto:";
			// 
			// commentTB
			// 
			this.commentTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Comment", true));
			this.commentTB.Location = new System.Drawing.Point(74, 229);
			this.commentTB.Name = "commentTB";
			this.commentTB.Size = new System.Drawing.Size(150, 21);
			this.commentTB.TabIndex = 8;
			this.commentTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvAntalTb_KeyUp);
			// 
			// kommentarLbl
			// 
			this.kommentarLbl.Location = new System.Drawing.Point(3, 229);
			this.kommentarLbl.Name = "kommentarLbl";
			this.kommentarLbl.Size = new System.Drawing.Size(72, 20);
			this.kommentarLbl.Text = "Kommentar:";
			// 
			// anm1Tb
			// 
			this.anm1Tb.Location = new System.Drawing.Point(74, 340);
			this.anm1Tb.Name = "anm1Tb";
			this.anm1Tb.ReadOnly = true;
			this.anm1Tb.Size = new System.Drawing.Size(150, 21);
			this.anm1Tb.TabIndex = 12;
			this.anm1Tb.TabStop = false;
			this.anm1Tb.Visible = false;
			// 
			// anmn1Lbl
			// 
			this.anmn1Lbl.Location = new System.Drawing.Point(3, 340);
			this.anmn1Lbl.Name = "anmn1Lbl";
			this.anmn1Lbl.Size = new System.Drawing.Size(65, 20);
			this.anmn1Lbl.Text = "Anm1:";
			this.anmn1Lbl.Visible = false;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemCancel);
			this.mainMenu1.MenuItems.Add(this.menuItemOK);
			// 
			// menuItemCancel
			// 
			this.menuItemCancel.Text = "Avbryt";
			this.menuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
			// 
			// menuItemOK
			// 
			this.menuItemOK.Text = "OK";
			this.menuItemOK.Click += new System.EventHandler(this.MenuItemOK_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 143);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.Text = "Datum:";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TransactionDate", true));
			this.dateTimePicker1.Location = new System.Drawing.Point(74, 143);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(150, 22);
			this.dateTimePicker1.TabIndex = 5;
			// 
			// fraktTB
			// 
			this.fraktTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Shipping", true));
			this.fraktTB.Location = new System.Drawing.Point(74, 199);
			this.fraktTB.Name = "fraktTB";
			this.fraktTB.Size = new System.Drawing.Size(150, 21);
			this.fraktTB.TabIndex = 7;
			// 
			// prisTB
			// 
			this.prisTB.ContextMenu = this.contextMenu1;
			this.prisTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Price", true));
			this.prisTB.Location = new System.Drawing.Point(74, 172);
			this.prisTB.Name = "prisTB";
			this.prisTB.Size = new System.Drawing.Size(150, 21);
			this.prisTB.TabIndex = 6;
			this.prisTB.GotFocus += new System.EventHandler(this.prisTB_GotFocus);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Återställ";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// labelFrakt
			// 
			this.labelFrakt.Location = new System.Drawing.Point(3, 199);
			this.labelFrakt.Name = "labelFrakt";
			this.labelFrakt.Size = new System.Drawing.Size(72, 20);
			this.labelFrakt.Text = "Frakt:";
			// 
			// labelPris
			// 
			this.labelPris.Location = new System.Drawing.Point(3, 172);
			this.labelPris.Name = "labelPris";
			this.labelPris.Size = new System.Drawing.Size(72, 20);
			this.labelPris.Text = "Pris:";
			// 
			// inlevAntalTB
			// 
			this.inlevAntalTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Count", true));
			this.inlevAntalTB.Location = new System.Drawing.Point(111, 8);
			this.inlevAntalTB.Name = "inlevAntalTB";
			this.inlevAntalTB.Size = new System.Drawing.Size(75, 21);
			this.inlevAntalTB.TabIndex = 0;
			this.inlevAntalTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvAntalTb_KeyUp);
			// 
			// utlevKvantitetLabel
			// 
			this.utlevKvantitetLabel.Location = new System.Drawing.Point(3, 9);
			this.utlevKvantitetLabel.Name = "utlevKvantitetLabel";
			this.utlevKvantitetLabel.Size = new System.Drawing.Size(113, 20);
			this.utlevKvantitetLabel.Text = "Leverera in antal";
			// 
			// profitcentrecombo
			// 
			this.profitcentrecombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "ResultUnit", true));
			this.profitcentrecombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.profitcentrecombo.Location = new System.Drawing.Point(74, 254);
			this.profitcentrecombo.Name = "profitcentrecombo";
			this.profitcentrecombo.Size = new System.Drawing.Size(150, 22);
			this.profitcentrecombo.TabIndex = 23;
			this.profitcentrecombo.Validating += new System.ComponentModel.CancelEventHandler(this.Profitcentrecombo_Validating);
			// 
			// projectCombo
			// 
			this.projectCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Project", true));
			this.projectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.projectCombo.Location = new System.Drawing.Point(74, 282);
			this.projectCombo.Name = "projectCombo";
			this.projectCombo.Size = new System.Drawing.Size(150, 22);
			this.projectCombo.TabIndex = 24;
			this.projectCombo.Validating += new System.ComponentModel.CancelEventHandler(this.ProjectCombo_Validating);
			// 
			// ManInArtInfoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(0, 60);
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.projectCombo);
			this.Controls.Add(this.profitcentrecombo);
			this.Controls.Add(this.inlevAntalTB);
			this.Controls.Add(this.utlevKvantitetLabel);
			this.Controls.Add(this.fraktTB);
			this.Controls.Add(this.prisTB);
			this.Controls.Add(this.labelFrakt);
			this.Controls.Add(this.labelPris);
			this.Controls.Add(this.kontoTB);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.commentTB);
			this.Controls.Add(this.kommentarLbl);
			this.Controls.Add(this.kontoLbl);
			this.Controls.Add(this.projectLbl);
			this.Controls.Add(this.resenhLbl);
			this.Controls.Add(this.amn2Tb);
			this.Controls.Add(this.anm1Tb);
			this.Controls.Add(this.extraBenTb);
			this.Controls.Add(this.benTb);
			this.Controls.Add(this.artnrTB);
			this.Controls.Add(this.lagerplatsTb);
			this.Controls.Add(this.anm2Lbl);
			this.Controls.Add(this.anmn1Lbl);
			this.Controls.Add(this.lagerplatsLbl);
			this.Controls.Add(this.extraBenLbl);
			this.Controls.Add(this.benLbl);
			this.Controls.Add(this.artnrLbl);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "ManInArtInfoForm";
			this.Text = "Manuell inleverans";
			this.Load += new System.EventHandler(this.ManInArtInfoForm_Load);
			this.Activated += new System.EventHandler(this.ManInArtInfoForm_Activated);
			this.GotFocus += new System.EventHandler(this.InvArtInfo_GotFocus);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ManInArtInfoForm_KeyDown);
			this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the model empties alist before the controls are disposed.
            this.InDeliveryModel = null;

            base.Dispose(disposing);
        }

		/// <summary>
		/// The five read-only boxes are filled directly because they have no bindings; the article
		/// number reaches its box through the model's Artnr binding.
		/// </summary>
		public void Populate()
		{
            benTb.Text = Logistik2ClientI.InvArtikel.ben;
            lagerplatsTb.Text = Logistik2ClientI.InvArtikel.lagerplats;
            extraBenTb.Text = Logistik2ClientI.InvArtikel.ext_ben;
            anm1Tb.Text = Logistik2ClientI.InvArtikel.anm1;
            amn2Tb.Text = Logistik2ClientI.InvArtikel.anm2;

			this.InDeliveryModel = ManualInDeliveryController.CreateModel(Logistik2ClientI.InvArtikel);
        }
		#endregion
  
		#region Event handling
		private void InvArtInfo_GotFocus(object sender, System.EventArgs e)
		{
			this.inlevAntalTB.Focus();
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (this.indeliveryModel == null)
                {
                    MessageBox.Show("Ett fel uppstod vid insamling av data: Modellen är tom.");
                    return;
                }

                // Moving focus away and back validates the box being edited, which writes its
                // pending text into the model before the fields are read below.
                this.artnrTB.Focus();
                this.inlevAntalTB.Focus();

                try
                {
                    Logistik2ClientI.WaitForNetwork();
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                    // A network failure is rewrapped with the default network message and falls
                    // through to the outer catch, which shows it.
                    throw new Exception(string.Format("{0:s}: {1:s}",
                                                      ErrorMessageHelper.DefaultNetworkError,
                                                      ErrorMessageHelper.CleanMessage(error, string.Empty)));
                }
                bool OK =
                    Logistik2ClientI.theServer.ManuellInleverans(Logistik2ClientI.setting.Accesskey,
                                                                 indeliveryModel.Artnr,
                                                                 indeliveryModel.Count,
                                                                 indeliveryModel.Price,
                                                                 indeliveryModel.Shipping,
                                                                 indeliveryModel.Comment,
                                                                 indeliveryModel.Account,
                                                                 indeliveryModel.Project,
                                                                 indeliveryModel.ResultUnit,
                                                                 indeliveryModel.TransactionDate);
                // A false result leaves the form open, so the user can change the data and try
                // again.
                if (OK)
                    Close();
                else
                {
                    MessageBox.Show("Kunde av okänd anledning inte genomföra inleverans.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Det gick inte att spara inleveransen.\nAnledning: {0:s} ", ErrorMessageHelper.CleanMessage(ex.Message)));
            }
        }

		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Each activation puts the caret in the quantity box with its text selected, so typing
		/// replaces the old count.
		/// </summary>
		private void ManInArtInfoForm_Activated(object sender, System.EventArgs e)
		{
            this.Focus();
            this.inlevAntalTB.Focus();
            this.inlevAntalTB.SelectAll();
		}

		/// <summary>
		/// Up and Down move focus backward and forward through the tab order from the control
		/// FormFocusHelper returns, wrapping at the ends; marking the key handled stops further
		/// processing of the arrow.
		/// </summary>
		private void ManInArtInfoForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Shortcuts for up and down
			if (e.KeyCode == Keys.Up)
			{
				e.Handled = true;
				var focusedControl = FormFocusHelper.FindFocusedControl(this, this.inlevAntalTB);
				this.SelectNextControl(focusedControl, false, true, true, true);
			}

			if (e.KeyCode == Keys.Down)
			{
				e.Handled = true;
				var focusedControl = FormFocusHelper.FindFocusedControl(this, this.inlevAntalTB);
				this.SelectNextControl(focusedControl, true, true, true, true);
			}
		}
		#endregion

		#region Control events
		private void MenuItemCancel_Click(object sender, System.EventArgs e)
		{
			this.CancelBtn_Click(sender, e);
		}

		private void MenuItemOK_Click(object sender, System.EventArgs e)
		{
			this.OKBtn_Click(sender, e);
		}

		/// <summary>
		/// Enter in any box wired to this handler submits like OK, with null passed as the event
		/// args.
		/// </summary>
		private void InvAntalTb_KeyUp(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Enter)
            {
                OKBtn_Click(sender, null);
                return;
            }
		}

		/// <summary>
		/// The combos get their DataSource only after the Setup methods run, because those methods
		/// replace items and profitcentres with new lists; binding earlier would attach the combos
		/// to the discarded lists.
		/// </summary>
		private void ManInArtInfoForm_Load(object sender, System.EventArgs e)
		{
			TextBoxHelper.DisableAutoComplete(this.inlevAntalTB);
			this.inlevAntalTB.Focus();

			SetupProjects();
			SetupProfitCentres();

			this.projectCombo.DataSource = items;
			this.projectCombo.DisplayMember = "Name";
			this.projectCombo.ValueMember = "Code";

			this.profitcentrecombo.DataSource = profitcentres;
			this.profitcentrecombo.DisplayMember = "Name";
			this.profitcentrecombo.ValueMember = "Code";
		}
		#endregion

		private void SetupProfitCentres()
		{
			profitcentres = new BindingList<ProfitCentreModelItem>();

			var unitItems = ProfitCentreController.Instance.Model.ProfitCentres.ToArray();
			Array.Sort(unitItems, (i1, i2) => i1.Name.CompareTo(i2.Name));

			// Add an empty item at the top
			var emptyItem = new ProfitCentreModelItem();
			emptyItem.Code = string.Empty;
			emptyItem.Name = string.Empty;
			profitcentres.Add(emptyItem);

			foreach (ProfitCentreModelItem unitItem in unitItems)
			{
				profitcentres.Add(unitItem);
			}
		}

		/// <summary>
		/// Typed text that matches a name, ignoring case, selects that entry only if nothing is
		/// selected yet. Other text becomes a new entry whose Code and Name are both the uppercased
		/// text; for example, "abc" adds Code "ABC" and Name "ABC", which is then selected.
		/// </summary>
		private void Profitcentrecombo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (profitcentrecombo.Text == null)
				return;

			string s = profitcentrecombo.Text.ToUpper();
			foreach (ProfitCentreModelItem item in profitcentres)
			{
				if (item.Name.ToUpper() == s)
				{
					if (profitcentrecombo.SelectedValue == null)
					{
						this.profitcentrecombo.SelectedValue = item.Code.ToUpper();
					}
					return;
				}
			}

			ProfitCentreModelItem newItem = new ProfitCentreModelItem();
			newItem.Code = s;
			newItem.Name = s;

			this.profitcentres.Add(newItem);

			this.profitcentrecombo.SelectedValue = newItem.Code.ToUpper();
		}

		private void SetupProjects()
		{
			items = new BindingList<ProjectModelItem>();

			var projectItems = ProjectController.Instance.Model.Projects.ToArray();
			Array.Sort(projectItems, (i1, i2) => i1.Name.CompareTo(i2.Name));

			// Add an empty item at the top
			var emptyItem = new ProjectModelItem();
			emptyItem.Code = string.Empty;
			emptyItem.Name = string.Empty;
			items.Add(emptyItem);

			foreach (ProjectModelItem projectItem in projectItems)
			{
				items.Add(projectItem);
			}
		}

		/// <summary>
		/// Unlike the profit-centre handler, this one keeps the Name as typed and uppercases only
		/// the Code; for example, "Bygg1" adds Code "BYGG1" and Name "Bygg1".
		/// </summary>
		private void ProjectCombo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string s = this.projectCombo.Text;
			foreach (ProjectModelItem item in items)
			{
				if (item.Name.ToUpper() == s.ToUpper())
				{
					if (this.projectCombo.SelectedValue == null)
					{
						this.projectCombo.SelectedValue = item.Code.ToUpper();
					}
					return;
				}
			}

			ProjectModelItem newItem = new ProjectModelItem();
			newItem.Code = s.ToUpper();
			newItem.Name = s;

			this.items.Add(newItem);

			this.projectCombo.SelectedValue = newItem.Code.ToUpper();
		}

		/// <summary>
		/// Selecting all means the first keystroke replaces the whole price.
		/// </summary>
		private void prisTB_GotFocus(object sender, EventArgs e)
		{
			(sender as TextBox).SelectAll();
		}

		/// <summary>
		/// The context-menu item resets the model's Price to its DefaultPrice.
		/// </summary>
		private void menuItem1_Click(object sender, EventArgs e)
		{
			this.InDeliveryModel.Price = this.InDeliveryModel.DefaultPrice;
		}
        }
    }
