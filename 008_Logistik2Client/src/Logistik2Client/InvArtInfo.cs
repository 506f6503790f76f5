/*
 * Shows one inventory article, read from Logistik2ClientI.InvArtikel, in read-only fields and
 * takes a newly counted quantity to send to the server. Activation fills the fields once per
 * showing, because the populated flag is set there and cleared when the form closes. The OK menu
 * item and Enter in the count box both run the same save path. That path normalises the decimal,
 * waits for the network and then picks one of two server calls depending on whether a store ID is
 * configured. The form closes only when that server call returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using Logistik2Client.Gui.Helpers;

namespace Logistik2Client
{
	/// <summary>
	/// Summary description for InvArtInfo.
	/// </summary>
	public class InvArtInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label artnrLbl;
		
		private System.Windows.Forms.Label extraBenLabel;
		private System.Windows.Forms.Label lagerplatsLabel;
		private System.Windows.Forms.Label anm1Label;
		private System.Windows.Forms.Label anm2Label;
		private System.Windows.Forms.TextBox invAntalTb;
		private System.Windows.Forms.Label invAntalLabel;
		private System.Windows.Forms.TextBox lagerplatsTb;
		private System.Windows.Forms.TextBox artnrTb;
		private System.Windows.Forms.TextBox benTb;
		private System.Windows.Forms.TextBox extraBenTb;
		private System.Windows.Forms.TextBox anm1Tb;
		private System.Windows.Forms.TextBox amn2Tb;
    private System.Windows.Forms.Label tidigareInvLabel;
    private System.Windows.Forms.TextBox tidigareInvAntTB;
    private System.Windows.Forms.Panel panel1;
    private InputPanel inputPanel1;
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.MenuItem menuItemCancel;
    private System.Windows.Forms.MenuItem menuItemOK;
    private System.Windows.Forms.Label benLbl;
    /// <summary>
    /// Set by the first Activated of a showing and cleared by Closed, so later activations during
    /// the same showing keep what the user has typed.
    /// </summary>
    private bool populated;

		public InvArtInfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

	public  void Populate()
	{

		this.artnrTb.Text    = Logistik2ClientI.InvArtikel.artnr;
		this.benTb.Text  = Logistik2ClientI.InvArtikel.ben;
		this.lagerplatsTb.Text  = Logistik2ClientI.InvArtikel.lagerplats;
		this.extraBenTb.Text   = Logistik2ClientI.InvArtikel.ext_ben;
		this.anm1Tb.Text  = Logistik2ClientI.InvArtikel.anm1;
		this.amn2Tb.Text  = Logistik2ClientI.InvArtikel.anm2;
    // The count already stored with the article is shown as the earlier count, while the box for
    // the new count starts empty.
    this.tidigareInvAntTB.Text = Logistik2ClientI.InvArtikel.inv_antal.ToString();
		this.invAntalTb.Text = string.Empty;
		this.invAntalTb.Focus();
	}

	    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    public void InitializeComponent()
    {
      this.artnrLbl = new System.Windows.Forms.Label();
      this.benLbl = new System.Windows.Forms.Label();
      this.extraBenLabel = new System.Windows.Forms.Label();
      this.lagerplatsLabel = new System.Windows.Forms.Label();
      this.anm1Label = new System.Windows.Forms.Label();
      this.anm2Label = new System.Windows.Forms.Label();
      this.invAntalTb = new System.Windows.Forms.TextBox();
      this.invAntalLabel = new System.Windows.Forms.Label();
      this.lagerplatsTb = new System.Windows.Forms.TextBox();
      this.artnrTb = new System.Windows.Forms.TextBox();
      this.benTb = new System.Windows.Forms.TextBox();
      this.extraBenTb = new System.Windows.Forms.TextBox();
      this.anm1Tb = new System.Windows.Forms.TextBox();
      this.amn2Tb = new System.Windows.Forms.TextBox();
      this.tidigareInvLabel = new System.Windows.Forms.Label();
      this.tidigareInvAntTB = new System.Windows.Forms.TextBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.menuItemCancel = new System.Windows.Forms.MenuItem();
      this.menuItemOK = new System.Windows.Forms.MenuItem();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // artnrLbl
      // 
      this.artnrLbl.Location = new System.Drawing.Point(3, 50);
      this.artnrLbl.Name = "artnrLbl";
      this.artnrLbl.Size = new System.Drawing.Size(44, 19);
      this.artnrLbl.Text = "Artnr:";
      // 
      // benLbl
      // 
      this.benLbl.Location = new System.Drawing.Point(3, 104);
      this.benLbl.Name = "benLbl";
      this.benLbl.Size = new System.Drawing.Size(81, 30);
      this.benLbl.Text = "Benämning:";
      // 
      // extraBenLabel
      // 
      this.extraBenLabel.Location = new System.Drawing.Point(3, 134);
      this.extraBenLabel.Name = "extraBenLabel";
      this.extraBenLabel.Size = new System.Drawing.Size(100, 20);
      this.extraBenLabel.Text = "Extra ben:";
      // 
      // lagerplatsLabel
      // 
      this.lagerplatsLabel.Location = new System.Drawing.Point(3, 78);
      this.lagerplatsLabel.Name = "lagerplatsLabel";
      this.lagerplatsLabel.Size = new System.Drawing.Size(100, 20);
      this.lagerplatsLabel.Text = "Lagerplats:";
      // 
      // anm1Label
      // 
      this.anm1Label.Location = new System.Drawing.Point(3, 159);
      this.anm1Label.Name = "anm1Label";
      this.anm1Label.Size = new System.Drawing.Size(100, 20);
      this.anm1Label.Text = "Anm1:";
      // 
      // anm2Label
      // 
      this.anm2Label.Location = new System.Drawing.Point(3, 186);
      this.anm2Label.Name = "anm2Label";
      this.anm2Label.Size = new System.Drawing.Size(100, 20);
      this.anm2Label.Text = "Anm2:";
      // 
      // invAntalTb
      // 
      this.invAntalTb.Location = new System.Drawing.Point(76, 7);
      this.invAntalTb.Name = "invAntalTb";
      this.invAntalTb.Size = new System.Drawing.Size(97, 21);
      this.invAntalTb.TabIndex = 0;
      this.invAntalTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvAntalTb_KeyUp);
      // 
      // invAntalLabel
      // 
      this.invAntalLabel.Location = new System.Drawing.Point(2, 7);
      this.invAntalLabel.Name = "invAntalLabel";
      this.invAntalLabel.Size = new System.Drawing.Size(63, 20);
      this.invAntalLabel.Text = "Inv antal";
      // 
      // lagerplatsTb
      // 
      this.lagerplatsTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lagerplatsTb.Location = new System.Drawing.Point(77, 77);
      this.lagerplatsTb.Name = "lagerplatsTb";
      this.lagerplatsTb.ReadOnly = true;
      this.lagerplatsTb.Size = new System.Drawing.Size(163, 21);
      this.lagerplatsTb.TabIndex = 2;
      this.lagerplatsTb.TabStop = false;
      // 
      // artnrTb
      // 
      this.artnrTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.artnrTb.Location = new System.Drawing.Point(77, 50);
      this.artnrTb.Name = "artnrTb";
      this.artnrTb.ReadOnly = true;
      this.artnrTb.Size = new System.Drawing.Size(163, 21);
      this.artnrTb.TabIndex = 1;
      this.artnrTb.TabStop = false;
      // 
      // benTb
      // 
      this.benTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.benTb.Location = new System.Drawing.Point(77, 104);
      this.benTb.Name = "benTb";
      this.benTb.ReadOnly = true;
      this.benTb.Size = new System.Drawing.Size(163, 21);
      this.benTb.TabIndex = 3;
      this.benTb.TabStop = false;
      // 
      // extraBenTb
      // 
      this.extraBenTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.extraBenTb.Location = new System.Drawing.Point(77, 131);
      this.extraBenTb.Name = "extraBenTb";
      this.extraBenTb.ReadOnly = true;
      this.extraBenTb.Size = new System.Drawing.Size(163, 21);
      this.extraBenTb.TabIndex = 4;
      this.extraBenTb.TabStop = false;
      // 
      // anm1Tb
      // 
      this.anm1Tb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.anm1Tb.Location = new System.Drawing.Point(77, 158);
      this.anm1Tb.Name = "anm1Tb";
      this.anm1Tb.ReadOnly = true;
      this.anm1Tb.Size = new System.Drawing.Size(163, 21);
      this.anm1Tb.TabIndex = 5;
      this.anm1Tb.TabStop = false;
      // 
      // amn2Tb
      // 
      this.amn2Tb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.amn2Tb.Location = new System.Drawing.Point(77, 185);
      this.amn2Tb.Name = "amn2Tb";
      this.amn2Tb.ReadOnly = true;
      this.amn2Tb.Size = new System.Drawing.Size(163, 21);
      this.amn2Tb.TabIndex = 6;
      this.amn2Tb.TabStop = false;
      // 
      // tidigareInvLabel
      // 
      this.tidigareInvLabel.Location = new System.Drawing.Point(3, 213);
      this.tidigareInvLabel.Name = "tidigareInvLabel";
      this.tidigareInvLabel.Size = new System.Drawing.Size(109, 20);
      this.tidigareInvLabel.Text = "Tidigare inv antal:";
      // 
      // tidigareInvAntTB
      // 
      this.tidigareInvAntTB.Location = new System.Drawing.Point(109, 212);
      this.tidigareInvAntTB.Name = "tidigareInvAntTB";
      this.tidigareInvAntTB.ReadOnly = true;
      this.tidigareInvAntTB.Size = new System.Drawing.Size(65, 21);
      this.tidigareInvAntTB.TabIndex = 0;
      this.tidigareInvAntTB.TabStop = false;
      // 
      // panel1
      // 
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.Controls.Add(this.invAntalTb);
      this.panel1.Controls.Add(this.invAntalLabel);
      this.panel1.Location = new System.Drawing.Point(1, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(236, 33);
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
      // InvArtInfo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.ControlBox = false;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.tidigareInvAntTB);
      this.Controls.Add(this.tidigareInvLabel);
      this.Controls.Add(this.amn2Tb);
      this.Controls.Add(this.anm1Tb);
      this.Controls.Add(this.extraBenTb);
      this.Controls.Add(this.benTb);
      this.Controls.Add(this.artnrTb);
      this.Controls.Add(this.lagerplatsTb);
      this.Controls.Add(this.anm2Label);
      this.Controls.Add(this.anm1Label);
      this.Controls.Add(this.lagerplatsLabel);
      this.Controls.Add(this.extraBenLabel);
      this.Controls.Add(this.benLbl);
      this.Controls.Add(this.artnrLbl);
      this.KeyPreview = true;
      this.Menu = this.mainMenu1;
      this.Name = "InvArtInfo";
      this.Text = "Inventering Artikel";
      this.Load += new System.EventHandler(this.InvArtInfo_Load);
      this.Activated += new System.EventHandler(this.InvArtInfo_Activated);
      this.Closed += new System.EventHandler(this.InvArtInfo_Closed);
      this.GotFocus += new System.EventHandler(this.InvArtInfo_GotFocus);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InvArtInfo_Load(object sender, System.EventArgs e)
		{
		}

		private void InvArtInfo_GotFocus(object sender, System.EventArgs e)
		{
			this.invAntalTb.Focus();
			// Selecting all lets a typed number replace whatever is already in the box.
			this.invAntalTb.SelectAll();
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The normalised text is written back so the user sees the value that was parsed.
				// Non-numeric input makes double.Parse throw, which lands in the outer catch and
				// leaves the form open.
				this.invAntalTb.Text = FormatHelper.GetCorrectDecimal(this.invAntalTb.Text);
				double invAntal=double.Parse(this.invAntalTb.Text);

				try
				{
					Logistik2ClientI.WaitForNetwork();
				}
				catch(Exception ex)
				{
					// Network failures are rethrown with a cleaned message, falling back to the
					// default network error text, so the outer catch reports them like any other
					// save error.
					throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message,ErrorMessageHelper.DefaultNetworkError));
				}

				// With no store ID configured, only the article number and count are sent;
				// otherwise the name and store ID are sent as well. A false result from either
				// call leaves the form open without showing any message.
				if(Logistik2ClientI.setting.StoreIDInventerory == String.Empty)
				{
					if(Logistik2ClientI.theServer.InventeraArtikel(Logistik2ClientI.setting.Accesskey,this.artnrTb.Text,invAntal))
						this.Close();
				}
				else
				{
					if(Logistik2ClientI.theServer.InventeraArtikelTillDatabas(Logistik2ClientI.setting.Accesskey,this.artnrTb.Text,this.benTb.Text,invAntal,Logistik2ClientI.setting.StoreIDInventerory))
						this.Close();

				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(String.Format("Det gick inte att spara inventering: {0:s} ",ErrorMessageHelper.CleanMessage(ex.Message)));
			}

		}

		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void InvAntalTb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void InvArtInfo_Activated(object sender, System.EventArgs e)
		{
			// Filled once per showing; InvMain shows this same form again for the next article.
			if (!this.populated)
			{
				Populate();
				this.populated = true;
			}

			this.Focus();
			this.invAntalTb.Focus();

		}

		private void InvArtInfo_Closed(object sender, System.EventArgs e)
		{
			// Clearing the flag makes the next showing of this form fill its fields from the
			// current article.
			this.populated = false;
		}

		private void MenuItemOK_Click(object sender, System.EventArgs e)
		{
			OKBtn_Click(sender,e);
		}

		private void MenuItemCancel_Click(object sender, System.EventArgs e)
		{
			CancelBtn_Click(sender, e);
		}

    private void InvAntalTb_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if ((Char)e.KeyCode == (Char)Keys.Enter)
      {
        e.Handled = true; 
        // The save path does not use its sender or args, so passing nulls is harmless here.
        OKBtn_Click(null, null);
      }
    }
	}
}
