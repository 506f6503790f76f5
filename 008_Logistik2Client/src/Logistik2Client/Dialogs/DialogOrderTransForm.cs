using System;
using System.Drawing;
using System.Windows.Forms;

using Logistik2Client.Models;
using Logistik2Client.Gui.Helpers;

namespace Logistik2Client.Dialogs
{
	/// <summary>
	/// Summary description for DialogOrderTransForm.
	/// </summary>
	public class DialogOrderTransForm : System.Windows.Forms.Form
	{
		private Logistik2Client.Models.ModelTransaction model;
		private double antalkvar;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TextBox artnrTB;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.BindingSource modelTransactionBindingSource;
		private System.Windows.Forms.TextBox antalTB;
		private System.Windows.Forms.TextBox serienrTB;
		private System.Windows.Forms.TextBox batchnrTB;
		private System.Windows.Forms.Label labelBatchnr;
		private System.Windows.Forms.Label labelSerienr;
		private System.Windows.Forms.Label labelAntal;
		private System.Windows.Forms.Label labelBastFore;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.Label labelArtnr;
		private System.Windows.Forms.TextBox bastforeTB;
		private System.Windows.Forms.DateTimePicker bastForeDateTimePicker;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox kolliTB;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;

		public DialogOrderTransForm()
		{
			InitializeComponent();
		}

		#region Properties

		/// <summary>
		/// Rounded to two decimals for display only, e.g. 12.3456 shows as 12.35.
		/// </summary>
		public double AntalKvar
		{
			set
			{
				this.antalkvar=Math.Round(value,2);
				this.textBox2.Text=this.antalkvar.ToString();
			}

		}

		/// <summary>
		/// Set this before the form loads, because Load reads the bound best-before text to seed
		/// the date picker.
		/// </summary>
		public ModelTransaction Model
		{
			set
			{
				this.model = value;
				this.modelTransactionBindingSource.DataSource=this.model;
			}

			get
			{
				return this.model;
			}
		}

		#endregion

		#region GUI
		//------------------------------------Menu till vänster, till vald tranaktion
		private void MenuItemOK_Click(object sender, System.EventArgs e)
		{
			this.OKButton_Click(sender, e);
		}
		private void MenuItemCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close ();
		}

		private void ViewOrderTransForm_Load(object sender, System.EventArgs e)
		{
			TextBoxHelper.DisableAutoComplete(this.antalTB);
			TextBoxHelper.DisableAutoComplete(this.batchnrTB);
			TextBoxHelper.DisableAutoComplete(this.bastforeTB);
			TextBoxHelper.DisableAutoComplete(this.serienrTB);
			TextBoxHelper.DisableAutoComplete(this.kolliTB);


            // Each optional field is shown only when its setting is exactly Enabled. Any other
            // mode hides it.
            bool bastfore_enabled = (Logistik2ClientI.setting.OrderBastForeMode == TGenericFeatureMode.Enabled);

			this.labelBastFore.Visible=bastfore_enabled;
            this.bastforeTB.Visible = bastfore_enabled;
            this.bastForeDateTimePicker.Visible = bastfore_enabled;
            // Setting the picker's Value raises ValueChanged, which writes the date back to the
            // model as a short date string. A best-before text that does not parse can therefore
            // be replaced by today's date.
            try
            {
                if (bastfore_enabled && this.bastforeTB.Text != string.Empty)
                {
                    this.bastForeDateTimePicker.Value = System.DateTime.Parse(this.bastforeTB.Text);
                }
            }
            catch
            {
                this.bastForeDateTimePicker.Value = DateTime.Now;
            }

            bool batchnr_enabled = (Logistik2ClientI.setting.OrderBatchnrMode == TGenericFeatureMode.Enabled);
			this.labelBatchnr.Visible=batchnr_enabled;
			this.batchnrTB.Visible=batchnr_enabled;

            bool serienr_enabled = (Logistik2ClientI.setting.OrderSerienrMode == TGenericFeatureMode.Enabled);
			this.labelSerienr.Visible=serienr_enabled;
			this.serienrTB.Visible=serienr_enabled;
		}
		/// <summary>
		/// Runs on every activation, so the quantity is always reselected and new typing replaces
		/// it.
		/// </summary>
		private void DialogOrderTransForm_Activated(object sender, System.EventArgs e)
		{
			this.antalTB.Focus();
			this.antalTB.SelectAll();
		}
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                MakeSureDataBindingIsOK();
                // Lets the focus and validation messages queued by the focus changes run before
                // the dialog closes.
                Application.DoEvents();
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
		#endregion

		#region Internal Methods
		/// <summary>
		/// Moving focus off the quantity box and back makes the box being edited push its text into
		/// the bound model, so the model holds the last edit before the dialog closes. artnrTB is
		/// read-only, so the detour changes nothing there.
		/// </summary>
		private void MakeSureDataBindingIsOK()
		{
			// set focus ends the enter action
			// this is a hack. the controls needs
			// to update correctly
			this.artnrTB.Focus();
			this.antalTB.Focus();
		}

		#endregion

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			this.model.BastFore=this.bastForeDateTimePicker.Value.ToShortDateString();
			this.modelTransactionBindingSource.ResetBindings(false);
		}

		/// <summary>
		/// Text that does not parse as a number is left as it is, and no message is shown.
		/// </summary>
		private void DialogOrderTransForm_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				double d=double.Parse((sender as TextBox).Text);
				d=Math.Round(d,2);
				(sender as TextBox).Text=d.ToString();
			}
			catch (System.Exception )
			{
				//säg inte till..
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.modelTransactionBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.artnrTB = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelArtnr = new System.Windows.Forms.Label();
			this.antalTB = new System.Windows.Forms.TextBox();
			this.serienrTB = new System.Windows.Forms.TextBox();
			this.batchnrTB = new System.Windows.Forms.TextBox();
			this.labelBatchnr = new System.Windows.Forms.Label();
			this.labelSerienr = new System.Windows.Forms.Label();
			this.labelAntal = new System.Windows.Forms.Label();
			this.labelBastFore = new System.Windows.Forms.Label();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.bastforeTB = new System.Windows.Forms.TextBox();
			this.bastForeDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.kolliTB = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Avbryt";
			this.menuItem1.Click += new System.EventHandler(this.MenuItemCancel_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "OK";
			this.menuItem2.Click += new System.EventHandler(this.MenuItemOK_Click);
			// 
			// modelTransactionBindingSource
			// 
			this.modelTransactionBindingSource.DataSource = typeof(Logistik2Client.Models.ModelTransaction);
			// 
			// artnrTB
			// 
			this.artnrTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelTransactionBindingSource, "Artnr", true));
			this.artnrTB.Location = new System.Drawing.Point(82, 11);
			this.artnrTB.Name = "artnrTB";
			this.artnrTB.ReadOnly = true;
			this.artnrTB.Size = new System.Drawing.Size(84, 21);
			this.artnrTB.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelArtnr);
			this.panel1.Controls.Add(this.artnrTB);
			this.panel1.Location = new System.Drawing.Point(0, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(239, 44);
			// 
			// labelArtnr
			// 
			this.labelArtnr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.labelArtnr.Location = new System.Drawing.Point(5, 12);
			this.labelArtnr.Name = "labelArtnr";
			this.labelArtnr.Size = new System.Drawing.Size(58, 20);
			this.labelArtnr.Text = "Artnr";
			// 
			// antalTB
			// 
			this.antalTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelTransactionBindingSource, "Antal", true));
			this.antalTB.Location = new System.Drawing.Point(82, 52);
			this.antalTB.Name = "antalTB";
			this.antalTB.Size = new System.Drawing.Size(84, 21);
			this.antalTB.TabIndex = 0;
			// 
			// serienrTB
			// 
			this.serienrTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelTransactionBindingSource, "Serienr", true));
			this.serienrTB.Location = new System.Drawing.Point(82, 106);
			this.serienrTB.Name = "serienrTB";
			this.serienrTB.Size = new System.Drawing.Size(155, 21);
			this.serienrTB.TabIndex = 2;
			// 
			// batchnrTB
			// 
			this.batchnrTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelTransactionBindingSource, "Batchnr", true));
			this.batchnrTB.Location = new System.Drawing.Point(82, 79);
			this.batchnrTB.Name = "batchnrTB";
			this.batchnrTB.Size = new System.Drawing.Size(155, 21);
			this.batchnrTB.TabIndex = 1;
			// 
			// labelBatchnr
			// 
			this.labelBatchnr.Location = new System.Drawing.Point(5, 80);
			this.labelBatchnr.Name = "labelBatchnr";
			this.labelBatchnr.Size = new System.Drawing.Size(58, 20);
			this.labelBatchnr.Text = "Batchnr";
			// 
			// labelSerienr
			// 
			this.labelSerienr.Location = new System.Drawing.Point(5, 107);
			this.labelSerienr.Name = "labelSerienr";
			this.labelSerienr.Size = new System.Drawing.Size(58, 20);
			this.labelSerienr.Text = "Serienr";
			// 
			// labelAntal
			// 
			this.labelAntal.Location = new System.Drawing.Point(5, 53);
			this.labelAntal.Name = "labelAntal";
			this.labelAntal.Size = new System.Drawing.Size(58, 20);
			this.labelAntal.Text = "Antal";
			// 
			// labelBastFore
			// 
			this.labelBastFore.Location = new System.Drawing.Point(5, 134);
			this.labelBastFore.Name = "labelBastFore";
			this.labelBastFore.Size = new System.Drawing.Size(58, 20);
			this.labelBastFore.Text = "Bäst-före";
			// 
			// bastforeTB
			// 
			this.bastforeTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelTransactionBindingSource, "BastFore", true));
			this.bastforeTB.Location = new System.Drawing.Point(82, 133);
			this.bastforeTB.Name = "bastforeTB";
			this.bastforeTB.Size = new System.Drawing.Size(155, 21);
			this.bastforeTB.TabIndex = 3;
			// 
			// bastForeDateTimePicker
			// 
			this.bastForeDateTimePicker.Location = new System.Drawing.Point(82, 160);
			this.bastForeDateTimePicker.Name = "bastForeDateTimePicker";
			this.bastForeDateTimePicker.Size = new System.Drawing.Size(155, 22);
			this.bastForeDateTimePicker.TabIndex = 4;
			this.bastForeDateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 188);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 20);
			this.label1.Text = "Tillhör kolli:";
			// 
			// kolliTB
			// 
			this.kolliTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelTransactionBindingSource, "KolliNr", true));
			this.kolliTB.Location = new System.Drawing.Point(82, 187);
			this.kolliTB.Name = "kolliTB";
			this.kolliTB.Size = new System.Drawing.Size(90, 21);
			this.kolliTB.TabIndex = 11;
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(172, 52);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(65, 21);
			this.textBox2.TabIndex = 17;
			// 
			// textBox1
			// 
			this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelTransactionBindingSource, "SSCCNr", true));
			this.textBox1.Location = new System.Drawing.Point(82, 214);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(155, 21);
			this.textBox1.TabIndex = 24;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(5, 215);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 20);
			this.label2.Text = "SSCC:";
			// 
			// DialogOrderTransForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.kolliTB);
			this.Controls.Add(this.bastForeDateTimePicker);
			this.Controls.Add(this.bastforeTB);
			this.Controls.Add(this.labelBastFore);
			this.Controls.Add(this.labelAntal);
			this.Controls.Add(this.labelSerienr);
			this.Controls.Add(this.labelBatchnr);
			this.Controls.Add(this.batchnrTB);
			this.Controls.Add(this.serienrTB);
			this.Controls.Add(this.antalTB);
			this.Controls.Add(this.panel1);
			this.Menu = this.mainMenu1;
			this.Name = "DialogOrderTransForm";
			this.Text = "Utökad information";
			this.Load += new System.EventHandler(this.ViewOrderTransForm_Load);
			this.Activated += new System.EventHandler(this.DialogOrderTransForm_Activated);
			this.TextChanged += new System.EventHandler(this.DialogOrderTransForm_TextChanged);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);

		}

		#endregion
	}
}
