using System;
using System.Windows.Forms;

namespace Logistik2Client
{
	public class ManUtLevArtInfo : Form
	{
		private Label artnrLbl;
		private Label extraBenLbl;
		private Label lagerplatsLbl;
		private Label anm2Lbl;
        private TextBox utlevAntalTB;
        private Label utlevKvantitetLabel;
        private TextBox lagerplatsTb;
		private TextBox artnrTb;
		private TextBox benTb;
		private TextBox extraBenTb;
		private TextBox amn2Tb;
		private Label resenhLbl;
		private Label projectLbl;
		private TextBox kontoTB;
        private System.ComponentModel.Container components = null;
        private Label kontoLbl;
		private TextBox commentTB;
		private Label kommentarLbl;
		private Panel panel1;
        private TextBox anm1Tb;
		private Label anmn1Lbl;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private MainMenu mainMenu1;
		private MenuItem menuItemCancel;
		private MenuItem menuItemOK;
        private ComboBox profitcentreCombo;
        private ComboBox projectCombo;
        private Label benLbl;
        private System.ComponentModel.BindingList<Logistik2Client.Controllers.ProjectModelItem> items;
        private BindingSource bindingSource1;
        private DateTimePicker dateTimePicker1;
        private Label label1;
        private System.ComponentModel.BindingList<Logistik2Client.Controllers.ProfitCentreModelItem> profitcentres;
        private bool populated;
        
        private System.ComponentModel.BindingList<Logistik2Client.Models.ModelManUtlev> viewmodels; 

        public ManUtLevArtInfo()
        {
            this.viewmodels = new System.ComponentModel.BindingList<Logistik2Client.Models.ModelManUtlev>();
            this.items = new System.ComponentModel.BindingList<Logistik2Client.Controllers.ProjectModelItem>();
            this.profitcentres = new System.ComponentModel.BindingList<Logistik2Client.Controllers.ProfitCentreModelItem>();
            InitializeComponent();
            this.viewmodels.Add(new Logistik2Client.Models.ModelManUtlev());
            this.bindingSource1.DataSource = this.viewmodels;

            this.profitcentreCombo.DataBindings.Add(new Binding("SelectedValue", this.bindingSource1, "ResultUnit", true));
            this.projectCombo.DataBindings.Add(new Binding("SelectedValue", this.bindingSource1, "Project", true));
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.artnrLbl = new System.Windows.Forms.Label();
            this.benLbl = new System.Windows.Forms.Label();
            this.extraBenLbl = new System.Windows.Forms.Label();
            this.lagerplatsLbl = new System.Windows.Forms.Label();
            this.anm2Lbl = new System.Windows.Forms.Label();
            this.utlevAntalTB = new System.Windows.Forms.TextBox();
            this.utlevKvantitetLabel = new System.Windows.Forms.Label();
            this.lagerplatsTb = new System.Windows.Forms.TextBox();
            this.artnrTb = new System.Windows.Forms.TextBox();
            this.benTb = new System.Windows.Forms.TextBox();
            this.extraBenTb = new System.Windows.Forms.TextBox();
            this.amn2Tb = new System.Windows.Forms.TextBox();
            this.resenhLbl = new System.Windows.Forms.Label();
            this.projectLbl = new System.Windows.Forms.Label();
            this.kontoTB = new System.Windows.Forms.TextBox();
            this.kontoLbl = new System.Windows.Forms.Label();
            this.commentTB = new System.Windows.Forms.TextBox();
            this.kommentarLbl = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.anm1Tb = new System.Windows.Forms.TextBox();
            this.anmn1Lbl = new System.Windows.Forms.Label();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
            this.profitcentreCombo = new System.Windows.Forms.ComboBox();
            this.projectCombo = new System.Windows.Forms.ComboBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // artnrLbl
            // 
            this.artnrLbl.Location = new System.Drawing.Point(3, 62);
            this.artnrLbl.Name = "artnrLbl";
            this.artnrLbl.Size = new System.Drawing.Size(68, 19);
            this.artnrLbl.Text = "Artnr:";
            this.artnrLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // benLbl
            // 
            this.benLbl.Location = new System.Drawing.Point(-10, 107);
            this.benLbl.Name = "benLbl";
            this.benLbl.Size = new System.Drawing.Size(81, 30);
            this.benLbl.Text = "Benämning:";
            this.benLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // extraBenLbl
            // 
            this.extraBenLbl.Location = new System.Drawing.Point(-29, 133);
            this.extraBenLbl.Name = "extraBenLbl";
            this.extraBenLbl.Size = new System.Drawing.Size(100, 20);
            this.extraBenLbl.Text = "Extra ben:";
            this.extraBenLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lagerplatsLbl
            // 
            this.lagerplatsLbl.Location = new System.Drawing.Point(-53, 84);
            this.lagerplatsLbl.Name = "lagerplatsLbl";
            this.lagerplatsLbl.Size = new System.Drawing.Size(124, 20);
            this.lagerplatsLbl.Text = "Lagerplats:";
            this.lagerplatsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // anm2Lbl
            // 
            this.anm2Lbl.Location = new System.Drawing.Point(6, 273);
            this.anm2Lbl.Name = "anm2Lbl";
            this.anm2Lbl.Size = new System.Drawing.Size(65, 20);
            this.anm2Lbl.Text = "Anm2:";
            this.anm2Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.anm2Lbl.Visible = false;
            // 
            // utlevAntalTB
            // 
            this.utlevAntalTB.Location = new System.Drawing.Point(122, 6);
            this.utlevAntalTB.Name = "utlevAntalTB";
            this.utlevAntalTB.Size = new System.Drawing.Size(75, 21);
            this.utlevAntalTB.TabIndex = 0;
            this.utlevAntalTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvAntalTb_KeyUp);
            this.utlevAntalTB.Validating += new System.ComponentModel.CancelEventHandler(this.utlevAntalTB_Validating);
            // 
            // utlevKvantitetLabel
            // 
            this.utlevKvantitetLabel.Location = new System.Drawing.Point(3, 6);
            this.utlevKvantitetLabel.Name = "utlevKvantitetLabel";
            this.utlevKvantitetLabel.Size = new System.Drawing.Size(113, 20);
            this.utlevKvantitetLabel.Text = "Leverera ut antal";
            // 
            // lagerplatsTb
            // 
            this.lagerplatsTb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lagerplatsTb.Location = new System.Drawing.Point(76, 84);
            this.lagerplatsTb.Name = "lagerplatsTb";
            this.lagerplatsTb.ReadOnly = true;
            this.lagerplatsTb.Size = new System.Drawing.Size(148, 21);
            this.lagerplatsTb.TabIndex = 4;
            this.lagerplatsTb.TabStop = false;
            // 
            // artnrTb
            // 
            this.artnrTb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.artnrTb.Location = new System.Drawing.Point(76, 60);
            this.artnrTb.Name = "artnrTb";
            this.artnrTb.ReadOnly = true;
            this.artnrTb.Size = new System.Drawing.Size(148, 21);
            this.artnrTb.TabIndex = 3;
            this.artnrTb.TabStop = false;
            // 
            // benTb
            // 
            this.benTb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.benTb.Location = new System.Drawing.Point(76, 107);
            this.benTb.Name = "benTb";
            this.benTb.ReadOnly = true;
            this.benTb.Size = new System.Drawing.Size(148, 21);
            this.benTb.TabIndex = 5;
            this.benTb.TabStop = false;
            // 
            // extraBenTb
            // 
            this.extraBenTb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extraBenTb.Location = new System.Drawing.Point(76, 130);
            this.extraBenTb.Name = "extraBenTb";
            this.extraBenTb.ReadOnly = true;
            this.extraBenTb.Size = new System.Drawing.Size(148, 21);
            this.extraBenTb.TabIndex = 10;
            this.extraBenTb.TabStop = false;
            // 
            // amn2Tb
            // 
            this.amn2Tb.Location = new System.Drawing.Point(76, 273);
            this.amn2Tb.Name = "amn2Tb";
            this.amn2Tb.ReadOnly = true;
            this.amn2Tb.Size = new System.Drawing.Size(150, 21);
            this.amn2Tb.TabIndex = 8;
            this.amn2Tb.TabStop = false;
            this.amn2Tb.Visible = false;
            // 
            // resenhLbl
            // 
            this.resenhLbl.Location = new System.Drawing.Point(6, 178);
            this.resenhLbl.Name = "resenhLbl";
            this.resenhLbl.Size = new System.Drawing.Size(65, 20);
            this.resenhLbl.Text = "Res enhet:";
            this.resenhLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // projectLbl
            // 
            this.projectLbl.Location = new System.Drawing.Point(6, 202);
            this.projectLbl.Name = "projectLbl";
            this.projectLbl.Size = new System.Drawing.Size(65, 20);
            this.projectLbl.Text = "Projekt:";
            this.projectLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kontoTB
            // 
            this.kontoTB.Location = new System.Drawing.Point(76, 225);
            this.kontoTB.Name = "kontoTB";
            this.kontoTB.Size = new System.Drawing.Size(150, 21);
            this.kontoTB.TabIndex = 2;
            this.kontoTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvAntalTb_KeyUp);
           // 
            // kontoLbl
            // 
            this.kontoLbl.Location = new System.Drawing.Point(6, 226);
            this.kontoLbl.Name = "kontoLbl";
            this.kontoLbl.Size = new System.Drawing.Size(65, 20);
            this.kontoLbl.Text = "Konto:";
            this.kontoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // commentTB
            // 
            this.commentTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commentTB.Location = new System.Drawing.Point(76, 153);
            this.commentTB.Name = "commentTB";
            this.commentTB.Size = new System.Drawing.Size(148, 21);
            this.commentTB.TabIndex = 0;
            this.commentTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvAntalTb_KeyUp);
            // 
            // kommentarLbl
            // 
            this.kommentarLbl.Location = new System.Drawing.Point(-10, 153);
            this.kommentarLbl.Name = "kommentarLbl";
            this.kommentarLbl.Size = new System.Drawing.Size(81, 20);
            this.kommentarLbl.Text = "Kommentar:";
            this.kommentarLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.utlevKvantitetLabel);
            this.panel1.Controls.Add(this.utlevAntalTB);
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 30);
            //
            // anm1Tb
            // 
            this.anm1Tb.Location = new System.Drawing.Point(76, 249);
            this.anm1Tb.Name = "anm1Tb";
            this.anm1Tb.ReadOnly = true;
            this.anm1Tb.Size = new System.Drawing.Size(150, 21);
            this.anm1Tb.TabIndex = 9;
            this.anm1Tb.TabStop = false;
            this.anm1Tb.Visible = false;
            // 
            // anmn1Lbl
            // 
            this.anmn1Lbl.Location = new System.Drawing.Point(6, 249);
            this.anmn1Lbl.Name = "anmn1Lbl";
            this.anmn1Lbl.Size = new System.Drawing.Size(65, 20);
            this.anmn1Lbl.Text = "Anm1:";
            this.anmn1Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // profitcentreCombo
            // 
            this.profitcentreCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profitcentreCombo.Location = new System.Drawing.Point(76, 176);
            this.profitcentreCombo.Name = "profitcentreCombo";
            this.profitcentreCombo.Size = new System.Drawing.Size(150, 22);
            this.profitcentreCombo.TabIndex = 17;
            this.profitcentreCombo.Validating += new System.ComponentModel.CancelEventHandler(this.Profitcentrecombo_Validating);
            // 
            // projectCombo
            // 
            this.projectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.projectCombo.Location = new System.Drawing.Point(76, 200);
            this.projectCombo.Name = "projectCombo";
            this.projectCombo.Size = new System.Drawing.Size(150, 22);
            this.projectCombo.TabIndex = 18;
            this.projectCombo.Validating += new System.ComponentModel.CancelEventHandler(this.ProjectCombo_Validating);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(76, 36);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(150, 22);
            this.dateTimePicker1.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 19);
            this.label1.Text = "Datum:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ManUtLevArtInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(0, 60);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.projectCombo);
            this.Controls.Add(this.profitcentreCombo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.commentTB);
            this.Controls.Add(this.kommentarLbl);
            this.Controls.Add(this.kontoLbl);
            this.Controls.Add(this.kontoTB);
            this.Controls.Add(this.projectLbl);
            this.Controls.Add(this.resenhLbl);
            this.Controls.Add(this.amn2Tb);
            this.Controls.Add(this.anm1Tb);
            this.Controls.Add(this.extraBenTb);
            this.Controls.Add(this.benTb);
            this.Controls.Add(this.artnrTb);
            this.Controls.Add(this.lagerplatsTb);
            this.Controls.Add(this.anm2Lbl);
            this.Controls.Add(this.anmn1Lbl);
            this.Controls.Add(this.lagerplatsLbl);
            this.Controls.Add(this.extraBenLbl);
            this.Controls.Add(this.benLbl);
            this.Controls.Add(this.artnrLbl);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "ManUtLevArtInfo";
            this.Text = "Manuellutleverans Artikel";
            this.Load += new System.EventHandler(this.ManUtLevArtInfo_Load);
            this.Activated += new System.EventHandler(this.ManUtLevArtInfo_Activated);
            this.GotFocus += new System.EventHandler(this.InvArtInfo_GotFocus);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ManUtLevArtInfo_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		
		#endregion

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void Populate()
		{
            this.artnrTb.Text = Logistik2ClientI.InvArtikel.artnr;
            this.benTb.Text = Logistik2ClientI.InvArtikel.ben;
            this.lagerplatsTb.Text = Logistik2ClientI.InvArtikel.lagerplats;
            this.extraBenTb.Text =Logistik2ClientI.InvArtikel.ext_ben;
            this.anm1Tb.Text = Logistik2ClientI.InvArtikel.anm1;
            this.amn2Tb.Text = Logistik2ClientI.InvArtikel.anm2;
            this.utlevAntalTB.Text = string.Empty;
            this.viewmodels[0] = new Logistik2Client.Models.ModelManUtlev();
        }

        private void InvArtInfo_GotFocus(object sender, EventArgs e)
        {
            this.utlevAntalTB.Focus();
        }


		private void OKBtn_Click(object sender, EventArgs e)
		{
            try
            {
                //inventera ut antalet och lägg på uppdatera till databasen
                this.artnrTb.Focus();
                this.utlevAntalTB.Focus();
                this.utlevAntalTB.Text = Gui.Helpers.FormatHelper.GetCorrectDecimal(this.utlevAntalTB.Text);
                double invAntal = double.Parse(this.utlevAntalTB.Text);
                //logga uppdatering på server här
                try
                {
                    Logistik2ClientI.WaitForNetwork();
                }
                catch (Exception ex)
                {
                    throw new Exception(Gui.Helpers.ErrorMessageHelper.CleanMessage(ex.Message, Gui.Helpers.ErrorMessageHelper.DefaultNetworkError));
                }

                ILogistik_SPCS_Server log = Logistik2ClientI.theServer;
                String key = Logistik2ClientI.setting.Accesskey;
                String artnr = artnrTb.Text;
                double invA = invAntal;
                String contact = commentTB.Text;
                String account = kontoTB.Text;
                string resenhet = string.IsNullOrEmpty((this.viewmodels[0].ResultUnit)) ? string.Empty : this.viewmodels[0].ResultUnit;
                string projekt = string.IsNullOrEmpty((this.viewmodels[0].Project)) ? string.Empty : this.viewmodels[0].Project;
                DateTime? dt = this.viewmodels[0].Date;

                if (log.ManuellUtleverans(key, artnr, invA, contact, account, resenhet, projekt, dt ?? DateTime.Now.Date))
                {
                    this.populated = false;
                    Close();
                }
                else
                {
				    MessageBox.Show("Kunde inte genomföra utleverans. Okänd anledning.");
                }
             
            }
            catch (Exception ez)
            {
                
				MessageBox.Show(string.Format("Det gick inte att spara utleveransen.\n: {0:s}.",Gui.Helpers.ErrorMessageHelper.CleanMessage(ez.Message)));
			}
		}


		private void CancelBtn_Click(object sender, EventArgs e)
		{
			this.populated = false;
			Close();
		}

		private void ManUtLevArtInfo_Activated(object sender, EventArgs e)
		{
			if (!this.populated)
			{
				Populate();
				this.populated = true;
			}
			Focus();
			this.utlevAntalTB.Focus();
			this.utlevAntalTB.SelectAll();
		}

		

		private void ManUtLevArtInfo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Up)
			{
				e.Handled = true;
				Control lastControl = Gui.Helpers.FormFocusHelper.FindFocusedControl(this, utlevAntalTB);
				this.SelectNextControl(lastControl, false, true,true, true);
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Down)
			{
				e.Handled = true;
				Control lastControl = Gui.Helpers.FormFocusHelper.FindFocusedControl(this, utlevAntalTB);
				this.SelectNextControl(lastControl, true, true, true, true);
			}
		}

        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            CancelBtn_Click(sender,e);
        }

        private void MenuItemOK_Click(object sender, EventArgs e)
        {
            OKBtn_Click(sender,e);
        }

        private void InvAntalTb_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.OKBtn_Click(sender, null);
                return;
                
            }

        }

        private void ManUtLevArtInfo_Load(object sender, EventArgs e)
        {
            if (this.viewmodels.Count == 0)
            {
                this.viewmodels.Add(new Models.ModelManUtlev());
            }
            SetupProjects();
            SetupProfitCentres();

            if (this.dateTimePicker1.DataBindings.Count == 0)
            {
                this.dateTimePicker1.DataBindings.Add(new Binding("Value", this.bindingSource1, "Date", true));
            }
            this.projectCombo.DataSource = this.items;
            this.projectCombo.DisplayMember = "Name";
            this.projectCombo.ValueMember = "Code";
            this.profitcentreCombo.DataSource = this.profitcentres;
            this.profitcentreCombo.DisplayMember = "Name";
            this.profitcentreCombo.ValueMember = "Code";
            this.utlevAntalTB.Focus();
        }
        private void SetupProfitCentres()
        {
            this.profitcentres = new System.ComponentModel.BindingList<Logistik2Client.Controllers.ProfitCentreModelItem>();
            Logistik2Client.Controllers.ProfitCentreModelItem[] proarr = Logistik2Client.Controllers.ProfitCentreController.Instance.Model.ProfitCentres.ToArray();
            Array.Sort(proarr, delegate(Logistik2Client.Controllers.ProfitCentreModelItem i1, Logistik2Client.Controllers.ProfitCentreModelItem i2) { return (i1.Name.CompareTo(i2.Name)); });
            Logistik2Client.Controllers.ProfitCentreModelItem profit2s = new Logistik2Client.Controllers.ProfitCentreModelItem();
            profit2s.Code = string.Empty;
            profit2s.Name = string.Empty;
            profitcentres.Add(profit2s);
            foreach (Logistik2Client.Controllers.ProfitCentreModelItem projmod in proarr)
            {
                profitcentres.Add(projmod);
            }
        }
        private void Profitcentrecombo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.profitcentreCombo.Text == null)
            {
                return;
            }
            else
            {
                string val = this.profitcentreCombo.Text.ToUpper();
                
                foreach (Logistik2Client.Controllers.ProfitCentreModelItem proj in this.profitcentres)
                {
                    if (proj.Name.ToUpper() == val)
                    {
                        if (this.profitcentreCombo.SelectedValue == null)
                        {
                            this.profitcentreCombo.SelectedValue = proj.Code.ToUpper();
                        }
                        return;
                    }
                }
                Logistik2Client.Controllers.ProfitCentreModelItem profit2s = new Logistik2Client.Controllers.ProfitCentreModelItem();
                profit2s.Code = val;
                profit2s.Name = val;
                profitcentres.Add(profit2s);
                this.profitcentreCombo.SelectedValue = profit2s.Code.ToUpper();
            }
        }
        private void SetupProjects()
        {
            this.items = new System.ComponentModel.BindingList<Logistik2Client.Controllers.ProjectModelItem>();
            Logistik2Client.Controllers.ProjectModelItem[] proarr = Logistik2Client.Controllers.ProjectController.Instance.Model.Projects.ToArray();
            Array.Sort(proarr, delegate(Logistik2Client.Controllers.ProjectModelItem i1, Logistik2Client.Controllers.ProjectModelItem i2) { return (i1.Name.CompareTo(i2.Name)); });
            Logistik2Client.Controllers.ProjectModelItem proj2s = new Logistik2Client.Controllers.ProjectModelItem();
            proj2s.Code = string.Empty;
            proj2s.Name = string.Empty;
            items.Add(proj2s);
            foreach (Logistik2Client.Controllers.ProjectModelItem projmod in proarr)
            {
                items.Add(projmod);
            }
        }
        private void ProjectCombo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string val = this.projectCombo.Text;
            foreach (Logistik2Client.Controllers.ProjectModelItem proj in this.items)
            {
                if (proj.Name.ToUpper() == val.ToUpper())
                {
                    if (this.projectCombo.SelectedValue == null)
                    {
                        this.projectCombo.SelectedValue = proj.Code.ToUpper();
                    }
                    return;
                }
            }
            Logistik2Client.Controllers.ProjectModelItem proj2s = new Logistik2Client.Controllers.ProjectModelItem();
            proj2s.Code = val.ToUpper();
            proj2s.Name = val;
            items.Add(proj2s);
            this.projectCombo.SelectedValue = proj2s.Code.ToUpper();
        }

        private void utlevAntalTB_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
