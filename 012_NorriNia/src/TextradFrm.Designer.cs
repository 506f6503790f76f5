using System.Windows.Forms;
namespace NorriNia
{
	partial class TextradFrm : System.Windows.Forms.Form
	{
        private Label TextLbl;
        private TextBox TextradTB;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private ComboBox TexterCB;
        private Button RensaBtn;
        private Button LaggTillBtn;
        private MainMenu mainMenu2;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private CheckBox ArbetskostnadCB;

        public string TextRad
        {
            get { return this.TextradTB.Text; }
            set { this.TextradTB.Text = value; }
        }

        public bool ArbetsKostnad
        {
            get { return this.ArbetskostnadCB.Checked; }
            set { this.ArbetskostnadCB.Checked = value; }
        }
	
		public TextradFrm()
		{
			InitializeComponent();
		}
		
		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
            base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextradFrm));
            this.TextLbl = new System.Windows.Forms.Label();
            this.TextradTB = new System.Windows.Forms.TextBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.TexterCB = new System.Windows.Forms.ComboBox();
            this.RensaBtn = new System.Windows.Forms.Button();
            this.LaggTillBtn = new System.Windows.Forms.Button();
            this.mainMenu2 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.ArbetskostnadCB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // TextLbl
            // 
            this.TextLbl.Location = new System.Drawing.Point(8, 16);
            this.TextLbl.Name = "TextLbl";
            this.TextLbl.Size = new System.Drawing.Size(32, 16);
            this.TextLbl.Text = "Text";
            // 
            // TextradTB
            // 
            this.TextradTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextradTB.Location = new System.Drawing.Point(8, 32);
            this.TextradTB.MaxLength = 60;
            this.TextradTB.Name = "TextradTB";
            this.TextradTB.Size = new System.Drawing.Size(216, 21);
            this.TextradTB.TabIndex = 5;
            this.TextradTB.GotFocus += new System.EventHandler(this.TextradTB_GotFocus);
            this.TextradTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextradTB_KeyPress);
            this.TextradTB.LostFocus += new System.EventHandler(this.TextradTB_LostFocus);
            // 
            // TexterCB
            // 
            this.TexterCB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TexterCB.Location = new System.Drawing.Point(8, 98);
            this.TexterCB.Name = "TexterCB";
            this.TexterCB.Size = new System.Drawing.Size(216, 22);
            this.TexterCB.TabIndex = 2;
            this.TexterCB.SelectedIndexChanged += new System.EventHandler(this.TexterCB_SelectedIndexChanged);
            // 
            // RensaBtn
            // 
            this.RensaBtn.Location = new System.Drawing.Point(128, 59);
            this.RensaBtn.Name = "RensaBtn";
            this.RensaBtn.Size = new System.Drawing.Size(96, 24);
            this.RensaBtn.TabIndex = 1;
            this.RensaBtn.Text = "Rensa";
            this.RensaBtn.Click += new System.EventHandler(this.RensaBtn_Click);
            // 
            // LaggTillBtn
            // 
            this.LaggTillBtn.Location = new System.Drawing.Point(128, 126);
            this.LaggTillBtn.Name = "LaggTillBtn";
            this.LaggTillBtn.Size = new System.Drawing.Size(96, 24);
            this.LaggTillBtn.TabIndex = 0;
            this.LaggTillBtn.Text = "Lägg till text";
            this.LaggTillBtn.Click += new System.EventHandler(this.LaggTillBtn_Click);
            // 
            // mainMenu2
            // 
            this.mainMenu2.MenuItems.Add(this.menuItem1);
            this.mainMenu2.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Avbryt";
            this.menuItem1.Click += new System.EventHandler(this.AvbrytBtn_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "OK";
            this.menuItem2.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // ArbetskostnadCB
            // 
            this.ArbetskostnadCB.Location = new System.Drawing.Point(8, 169);
            this.ArbetskostnadCB.Name = "ArbetskostnadCB";
            this.ArbetskostnadCB.Size = new System.Drawing.Size(216, 20);
            this.ArbetskostnadCB.TabIndex = 7;
            this.ArbetskostnadCB.Text = "Arbetskostnad";
            // 
            // TextradFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.ArbetskostnadCB);
            this.Controls.Add(this.LaggTillBtn);
            this.Controls.Add(this.RensaBtn);
            this.Controls.Add(this.TexterCB);
            this.Controls.Add(this.TextradTB);
            this.Controls.Add(this.TextLbl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu2;
            this.MinimizeBox = false;
            this.Name = "TextradFrm";
            this.Text = "Lägg till textrad";
            this.Load += new System.EventHandler(this.TextradFrm_Load);
            this.GotFocus += new System.EventHandler(this.TextradFrm_GotFocus);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
