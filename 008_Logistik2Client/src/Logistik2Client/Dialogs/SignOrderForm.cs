using System;
using System.Drawing;
using System.Windows.Forms;
using PocketSignature;

namespace Logistik2Client.Dialogs
{
	/// <summary>
	/// Summary description for SignOrderForm.
	/// </summary>
	public class SignOrderForm : System.Windows.Forms.Form
	{

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem cancelMenuItem;
		private System.Windows.Forms.MenuItem okMenuItem;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label readabilityLabel;
		private System.Windows.Forms.TextBox textDetails;
		private System.Windows.Forms.Panel areaSignature;
		private System.Windows.Forms.TabPage tabPage2;
		private PocketSignature.SignatureControl signatureControl;
		private Bitmap bm;
		
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.cancelMenuItem = new System.Windows.Forms.MenuItem();
			this.okMenuItem = new System.Windows.Forms.MenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.readabilityLabel = new System.Windows.Forms.Label();
			this.textDetails = new System.Windows.Forms.TextBox();
			this.areaSignature = new System.Windows.Forms.Panel();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			base.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(cancelMenuItem);
			this.mainMenu1.MenuItems.Add(okMenuItem);
			// 
			// cancelMenuItem
			// 
			this.cancelMenuItem.Text = "Avbryt";
			this.cancelMenuItem.Click += new System.EventHandler(this.CancelMenu_Click);
			// 
			// okMenuItem
			// 
			this.okMenuItem.Text = "OK";
			this.okMenuItem.Click += new System.EventHandler(BtnOK_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 265);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.readabilityLabel);
			this.tabPage1.Controls.Add(this.textDetails);
			this.tabPage1.Controls.Add(this.areaSignature);
			this.tabPage1.Location = new System.Drawing.Point(0, 0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(240, 242);
			this.tabPage1.Text = "tabPage1";
			// 
			// tabPage2
			// 
			this.tabPage2.Location = new System.Drawing.Point(0, 0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(240, 77);
			this.tabPage2.Text = "tabPage2";
			// 
			// readabilityLabel
			// 
			this.readabilityLabel.Location = new System.Drawing.Point(8, 139);
			this.readabilityLabel.Name = "readabilityLabel";
			this.readabilityLabel.Size = new System.Drawing.Size(224, 20);
			this.readabilityLabel.Text = "Namnförtydligande";
			// 
			// textDetails
			// 
			this.textDetails.Location = new System.Drawing.Point(8, 162);
			this.textDetails.Multiline = true;
			this.textDetails.Name = "textDetails";
			this.textDetails.Size = new System.Drawing.Size(224, 70);
			this.textDetails.TabIndex = 7;
			// 
			// areaSignature
			// 
			this.areaSignature.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.areaSignature.Location = new System.Drawing.Point(8, 11);
			this.areaSignature.Name = "areaSignature";
			this.areaSignature.Size = new System.Drawing.Size(224, 120);
			this.areaSignature.Visible = false;
			// 
			// SignOrderForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tabControl1);
			this.Menu = this.mainMenu1;
			this.Name = "SignOrderForm";
			this.Text = "Underskrift";
			this.Load += new System.EventHandler(this.SignOrderFrm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			base.ResumeLayout(false);

		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#endregion

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The signature control is created here, not in the designer. It takes the hidden
		/// placeholder panel's position and size, so moving the panel in the designer moves the
		/// signature area.
		/// </summary>
		public SignOrderForm()
		{
			InitializeComponent();
			this.signatureControl = new SignatureControl();
			signatureControl.Location = areaSignature.Location; 
			signatureControl.Size = areaSignature.Size; 
			tabPage1.Controls.Add(signatureControl);
		}

		private void SignOrderFrm_Load(object sender, System.EventArgs e)
		{
			signatureControl.SignatureUpdate += new EventHandler(SignatureUpdate);
		}
		
		private void SignatureUpdate(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// Copies the signature into a new bitmap before the form closes and its controls go away.
		/// </summary>
		private void BtnOK_Click(object sender, System.EventArgs e)
		{
			bm = new Bitmap(this.signatureControl.Signature);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelMenu_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

	}
}
