/*
 * A window that, when the "Ladda" menu item is clicked, fetches the server's properties as
 * KeyValue pairs and shows them in a data grid, with a wait cursor shown during the call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Logistik2Client
{
	/// <summary>
	///  Fönster som visar serverns distribuerade inställningar
	/// </summary>
	public class FrmDistrServerSettings : System.Windows.Forms.Form
	{
		#region Auto gen code

		private System.ComponentModel.IContainer components;
  		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.MenuItem menuItem1;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		
		private void InitializeComponent()
		{
			mainMenu1 = new System.Windows.Forms.MainMenu();
			dataGrid1 = new System.Windows.Forms.DataGrid();
			menuItem1 = new System.Windows.Forms.MenuItem();
			SuspendLayout();
			// 
			// mainMenu1
			// 
			mainMenu1.MenuItems.Add(menuItem1);
			// 
			// dataGrid1
			// 
			dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			dataGrid1.Location = new System.Drawing.Point(3, 3);
			dataGrid1.Name = "dataGrid1";
			dataGrid1.Size = new System.Drawing.Size(234, 262);
			dataGrid1.TabIndex = 0;
			// 
			// menuItem1
			// 
			menuItem1.Text = "Ladda";
			menuItem1.Click += menuItem1_Click;
			// 
			// FrmDistrServerSettings
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new System.Drawing.Size(240, 268);
			Controls.Add(dataGrid1);
			Menu = mainMenu1;
			Name = "FrmDistrServerSettings";
			Text = "Distribuerade inställningar";
			ResumeLayout(false);
		}
		#endregion //auto gen code

		#region Form
		public FrmDistrServerSettings()
		{
			InitializeComponent();
		}
		#endregion // Form

		#region Methods
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// The grid is cleared first, so a failed load leaves it empty instead of showing stale
			// values.
			this.dataGrid1.DataSource = null;
			KeyValue[] ko;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				Logistik2ClientI.WaitForNetwork();
				ko = Logistik2ClientI.setting.GetServerProperties();
			}
			catch(System.Exception er)
			{
				MessageBox.Show(er.Message);
				return;
			}
			finally
			{
				// This runs even after the catch block returns, so the cursor is always restored.
				Cursor.Current = Cursors.Default;
			}
			this.dataGrid1.DataSource = ko;
		}
		#endregion
	}
}
