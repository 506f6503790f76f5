/*
 * Shows the rows of a caller-supplied DataTable in a grid so the user can pick one. The caller
 * passes the table to SetDataTable, may replace the grid style, shows the form modally and, after
 * an OK result, reads the chosen row with GetSelectedRow. Both the grid and that method go through
 * the same binding source, so the row the grid shows as current is the row returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace NorriNia.Dialogs
{
	public class MultiHitForm : System.Windows.Forms.Form
	{
        private System.Data.DataTable thedatatable;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label1;

		public MultiHitForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        public void SetDataTable(DataTable table)
        {
            thedatatable = table;
            bindingSource1.DataSource = table;
            dataGrid1.DataSource = bindingSource1;
        }

        public void SetGridStyle(DataGridTableStyle style)
        {
            dataGrid1.TableStyles.Clear();
            dataGrid1.TableStyles.Add(style);
        }

        /// <summary>
        /// Asks the grid's binding context for the currency manager of bindingSource1 and unwraps
        /// its current DataRowView. Any exception, for instance a current item that is not a
        /// DataRowView, makes it return null instead.
        /// </summary>
        public DataRow GetSelectedRow()
        {
            try
            {
                BindingManagerBase bindingManager = this.dataGrid1.BindingContext[bindingSource1];
                DataRowView row = (DataRowView)bindingManager.Current;
                return row.Row;
            }
            catch(Exception)
            {

            }
            return null;
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            BindingManagerBase bindingManager = this.dataGrid1.BindingContext[bindingSource1];
            DataRowView row = (DataRowView)bindingManager.Current;
            // Blocks the OK result while nothing is current, so the dialog stays open.
            if(row==null)
            {
                MessageBox.Show("Ingen rad är markerad");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it, so no Close call is needed
            // here.
            this.DialogResult = DialogResult.Cancel;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = Color.FromArgb(128,128,128);
            this.dataGrid1.Location = new System.Drawing.Point(3, 36);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(234, 220);
            this.dataGrid1.TabIndex = 0;

            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Avbryt";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "OK";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);

            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 20);
            this.label1.Text = "Markera den rad som skall ändras";
            // 
            // MultiHitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGrid1);

            this.Menu = this.mainMenu1;
            this.Name = "MultiHitForm";
            this.Text = "Flera träffar";
            this.ResumeLayout(false);
        }
		#endregion

        private MenuItem menuItem1;
        private MenuItem menuItem2;
    }
}
