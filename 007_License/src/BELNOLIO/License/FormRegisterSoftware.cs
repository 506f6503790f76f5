/*
 * Dialog that collects organisation number, registration key and company name and registers them
 * through the BELNOLIOLicence set in Lizzie before the form is shown. Load fills the boxes from
 * the licence file and subscribes to OnValidLicense, OK copies the boxes into Auth and calls
 * RegisterSoftware, and closing unsubscribes. A failed registration shows a message box and leaves
 * the form open.
 */
namespace BELNOLIO.License {
    using System;
    using System.Drawing;
    using System.IO.IsolatedStorage;
    using System.Windows.Forms;

    public class FormRegisterSoftware : System.Windows.Forms.Form {

        /// <summary>
        /// Constructor.  The initialized the form components
        /// </summary>
        ///        
        public FormRegisterSoftware() {
            InitializeComponent();
        }

        /// <summary>
        /// Writes straight into the licence's Auth object, so the typed values stay there even when
        /// registration fails; the check box decides whether this is a reregistration.
        /// </summary>
        private void BtnOk_click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                this.lizzie.Auth.ftgname = this.TBCompanyName.Text;
                this.lizzie.Auth.orgnr = this.TBOrgnr.Text;
                this.lizzie.Auth.serial = this.TBKey.Text;
                this.lizzie.RegisterSoftware(this.checkBox1.Checked);
               
                // Reached only when RegisterSoftware returns without throwing.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Ett fel uppstod: " + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        private BELNOLIOLicence lizzie;
        public  BELNOLIOLicence Lizzie
        {
            get
            {
                return this.lizzie;
            }
            set
            {
                this.lizzie = value;
            }
        }

        /// <summary>
        /// Handler for OnValidLicense; it runs inside RegisterSoftware, so the message appears
        /// before the form closes.
        /// </summary>
        private void ValidatedOk(object sender, EventArgs e)
        {
            MessageBox.Show("Din programvara är nu registrerad.");
        }

        private void FormRegisterSoftware_Load(object sender, EventArgs e)
        {
            if (this.lizzie != null)
            {
                this.lizzie.OnValidLicense += new BELNOLIO.License.BELNOLIOLicence.OnSuccessFulValidation(this.ValidatedOk);
                
                BELNOLIOLicence omh = this.lizzie;
                // Reloading replaces Auth, so the boxes show the file's orgnr and company name and
                // the serial regenerated from orgnr; with no file, Auth keeps its earlier values.
                // A bad file throws here uncaught.
                omh.LoadLocalData();
                if (omh.Auth != null)
                {
                    this.TBOrgnr.Text = omh.Auth.orgnr;
                    this.TBKey.Text = omh.Auth.serial;
                    this.TBCompanyName.Text = omh.Auth.ftgname;  
                }
            }

        }

        private void CancelButton_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Unsubscribes so a licence object that outlives the form keeps no reference to it; a null
        /// Lizzie throws and the exception is ignored.
        /// </summary>
        private void FormRegisterSoftware_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                lizzie.OnValidLicense -= new BELNOLIO.License.BELNOLIOLicence.OnSuccessFulValidation(this.ValidatedOk);
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// dispose object
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private System.Windows.Forms.TextBox TBOrgnr;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox TBKey;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox TBCompanyName;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFormCaption;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblRegKey;
        private System.Windows.Forms.CheckBox checkBox1;

        private void InitializeComponent()
        {
            this.TBOrgnr = new System.Windows.Forms.TextBox();
            this.TBKey = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.TBCompanyName = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFormCaption = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblRegKey = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBOrgnr
            // 
            this.TBOrgnr.Location = new System.Drawing.Point(18, 88);
            this.TBOrgnr.Name = "TBOrgnr";
            this.TBOrgnr.Size = new System.Drawing.Size(240, 20);
            this.TBOrgnr.TabIndex = 0;
            // 
            // TBKey
            // 
            this.TBKey.Location = new System.Drawing.Point(274, 88);
            this.TBKey.Name = "TBKey";
            this.TBKey.Size = new System.Drawing.Size(85, 20);
            this.TBKey.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(280, 273);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_click);
            // 
            // TBCompanyName
            // 
            this.TBCompanyName.Location = new System.Drawing.Point(18, 146);
            this.TBCompanyName.Name = "TBCompanyName";
            this.TBCompanyName.Size = new System.Drawing.Size(208, 20);
            this.TBCompanyName.TabIndex = 2;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(361, 273);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "&Avbryt";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblFormCaption);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 55);
            this.panel1.TabIndex = 5;
            // 
            // lblFormCaption
            // 
            this.lblFormCaption.AutoSize = true;
            this.lblFormCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormCaption.Location = new System.Drawing.Point(11, 17);
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(160, 13);
            this.lblFormCaption.TabIndex = 0;
            this.lblFormCaption.Text = "Registrera din programvara";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(15, 72);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(80, 13);
            this.lblCompanyName.TabIndex = 6;
            this.lblCompanyName.Text = "Organisationsnr";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(15, 130);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(43, 13);
            this.lblCompany.TabIndex = 7;
            this.lblCompany.Text = "Företag";
            // 
            // lblRegKey
            // 
            this.lblRegKey.AutoSize = true;
            this.lblRegKey.Location = new System.Drawing.Point(271, 72);
            this.lblRegKey.Name = "lblRegKey";
            this.lblRegKey.Size = new System.Drawing.Size(77, 13);
            this.lblRegKey.TabIndex = 8;
            this.lblRegKey.Text = "Registernyckel";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(18, 185);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(93, 17);
            this.checkBox1.TabIndex = 9;
            this.checkBox1.Text = "Omregistrering";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // FormRegisterSoftware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 308);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.lblRegKey);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.TBCompanyName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.TBKey);
            this.Controls.Add(this.TBOrgnr);
            this.Name = "FormRegisterSoftware";
            this.Text = "Registrera din programvara";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormRegisterSoftware_FormClosed);
            this.Load += new System.EventHandler(this.FormRegisterSoftware_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
