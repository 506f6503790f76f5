using System.Windows.Forms;
namespace NorriNia.Dialogs
{
	partial class ExdInformationForm : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private TextBox ownerTB;
        private Label lblGuid;
        private TextBox textBox2;
        private Label lblOwner;
		
		#region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.ownerTB = new System.Windows.Forms.TextBox();
            this.lblGuid = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.lblOwner = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ownerTB
            // 
            this.ownerTB.Location = new System.Drawing.Point(7, 35);
            this.ownerTB.Name = "ownerTB";
            this.ownerTB.Size = new System.Drawing.Size(230, 21);
            this.ownerTB.TabIndex = 0;
            // 
            // lblGuid
            // 
            this.lblGuid.Location = new System.Drawing.Point(7, 76);
            this.lblGuid.Name = "lblGuid";
            this.lblGuid.Size = new System.Drawing.Size(100, 20);
            this.lblGuid.Text = "GUID:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(7, 99);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(230, 21);
            this.textBox2.TabIndex = 3;
            this.textBox2.Text = "textBox2";
            // 
            // lblOwner
            // 
            this.lblOwner.Location = new System.Drawing.Point(7, 12);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(100, 20);
            this.lblOwner.Text = "Ägare:";
            // 
            // ExdInformationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblOwner);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.lblGuid);
            this.Controls.Add(this.ownerTB);
            this.Menu = this.mainMenu1;
            this.Name = "ExdInformationForm";
            this.Text = "Utökad information";
            this.Load += new System.EventHandler(this.ExdInformationForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        public ExdInformationForm()
        {
            InitializeComponent();
        }

        private void ExdInformationForm_Load(object sender, System.EventArgs e)
        {
            ownerTB.Text = GlobalSettings.ComputerOwner;
            textBox2.Text = new DeviceID.DeviceID().ToString();
        }
    }
}
