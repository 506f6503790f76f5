/*
 * Lists the orders ready for delivery for one dispatcher and passes a chosen order on to the
 * delivery dialog. On load the grid gets its column styles, the dispatcher box is bound to the
 * settings' dispatcher list and set to the default, and the form subscribes to the shared order
 * list model before it starts a first search. Searches go through OrderForDeliveryListController,
 * and results reach the grid only through OnSearchUpdated. Choosing Leverera fetches the selected
 * order, shows it in DeliverOrderForm and then closes this form with OK, while closing drops both
 * the subscription and the grid binding.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.Models;
using Logistik2Client.Controllers;

namespace Logistik2Client.Dialogs
{
    /// <summary>
    /// Summary description for ListOrderToDeliver.
    /// </summary>
    public class DeliverOrderListForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The dispatcher picker; its selected value is the dispatcher code that SearchOrder sends
        /// with each search.
        /// </summary>
        private System.Windows.Forms.ComboBox SokvardeCB;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Feeds the grid; it starts typed on the model's Items member and is later pointed at the
        /// live item list in SetListItems.
        /// </summary>
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private System.Windows.Forms.MenuItem menuItem4;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGrid orderDataGrid;
        private System.Windows.Forms.Button btnHamtaMark;
        private System.Windows.Forms.Button btnHamta;
        private System.Windows.Forms.BindingSource settingsBindingSource;
        private System.Windows.Forms.BindingSource dispatchersBindingSource;
        /// <summary>
        /// Hidden at start; OnSearchUpdated only shows it when a search yields no items or no
        /// model.
        /// </summary>
        private Panel resultPanel;
        private Label label1;
        private Label resultMessageLabel;
        private Label resultItemCountLabel;
        private System.ComponentModel.IContainer components;

        public DeliverOrderListForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer's components, which include the three
            // binding sources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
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
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dispatchersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SokvardeCB = new System.Windows.Forms.ComboBox();
            this.btnHamta = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.orderDataGrid = new System.Windows.Forms.DataGrid();
            this.btnHamtaMark = new System.Windows.Forms.Button();
            this.resultPanel = new System.Windows.Forms.Panel();
            this.resultMessageLabel = new System.Windows.Forms.Label();
            this.resultItemCountLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.resultPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Avbryt";
            this.menuItem1.Click += new System.EventHandler(this.CancelDialog_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Leverera";
            this.menuItem2.Click += new System.EventHandler(this.HamtaOrder_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "Avbryt";
            // 
            // itemsBindingSource
            // 
            this.itemsBindingSource.DataMember = "Items";
            this.itemsBindingSource.DataSource = typeof(Logistik2Client.Models.DeliveryOrderListModel);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "Fortsätt";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SokvardeCB);
            this.panel1.Controls.Add(this.btnHamta);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 30);
            // 
            // settingsBindingSource
            // 
            this.settingsBindingSource.DataSource = typeof(Logistik2Client.Settings);
            // 
            // dispatchersBindingSource
            // 
            this.dispatchersBindingSource.DataMember = "Dispatchers";
            this.dispatchersBindingSource.DataSource = this.settingsBindingSource;
            // 
            // SokvardeCB
            // 
            this.SokvardeCB.DataSource = this.dispatchersBindingSource;
            this.SokvardeCB.DisplayMember = "name";
            this.SokvardeCB.Location = new System.Drawing.Point(3, 3);
            this.SokvardeCB.Name = "SokvardeCB";
            this.SokvardeCB.Size = new System.Drawing.Size(124, 22);
            this.SokvardeCB.TabIndex = 3;
            this.SokvardeCB.ValueMember = "code";
            // 
            // btnHamta
            // 
            this.btnHamta.Location = new System.Drawing.Point(133, 4);
            this.btnHamta.Name = "btnHamta";
            this.btnHamta.Size = new System.Drawing.Size(106, 21);
            this.btnHamta.TabIndex = 2;
            this.btnHamta.Text = "Uppdatera";
            this.btnHamta.Click += new System.EventHandler(this.btnHamta_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.orderDataGrid);
            this.panel2.Controls.Add(this.btnHamtaMark);
            this.panel2.Controls.Add(this.resultPanel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 238);
            // 
            // orderDataGrid
            // 
            this.orderDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.orderDataGrid.DataSource = this.itemsBindingSource;
            this.orderDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderDataGrid.Location = new System.Drawing.Point(0, 49);
            this.orderDataGrid.Name = "dataGrid1";
            this.orderDataGrid.Size = new System.Drawing.Size(240, 189);
            this.orderDataGrid.TabIndex = 10;
            // 
            // btnHamtaMark
            // 
            this.btnHamtaMark.Location = new System.Drawing.Point(141, 173);
            this.btnHamtaMark.Name = "btnHamtaMark";
            this.btnHamtaMark.Size = new System.Drawing.Size(96, 55);
            this.btnHamtaMark.TabIndex = 7;
            this.btnHamtaMark.Text = "Fortsätt";
            this.btnHamtaMark.Visible = false;
            // 
            // resultPanel
            // 
            this.resultPanel.Controls.Add(this.resultMessageLabel);
            this.resultPanel.Controls.Add(this.resultItemCountLabel);
            this.resultPanel.Controls.Add(this.label1);
            this.resultPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.resultPanel.Location = new System.Drawing.Point(0, 0);
            this.resultPanel.Name = "resultPanel";
            this.resultPanel.Size = new System.Drawing.Size(240, 49);
            this.resultPanel.Visible = false;
            // 
            // resultMessageLabel
            // 
            this.resultMessageLabel.Location = new System.Drawing.Point(3, 23);
            this.resultMessageLabel.Name = "resultMessageLabel";
            this.resultMessageLabel.Size = new System.Drawing.Size(228, 20);
            this.resultMessageLabel.Text = "Sökresultat:";
            // 
            // resultItemCountLabel
            // 
            this.resultItemCountLabel.Location = new System.Drawing.Point(84, 3);
            this.resultItemCountLabel.Name = "resultItemCountLabel";
            this.resultItemCountLabel.Size = new System.Drawing.Size(64, 20);
            this.resultItemCountLabel.Text = "0";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.Text = "Antal träffar:";
            // 
            // DeliverOrderListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Menu = this.mainMenu1;
            this.Name = "DeliverOrderListForm";
            this.Text = "Leverans";
            this.Load += new System.EventHandler(this.ListOrderToDeliver_Load);
            this.Closed += new System.EventHandler(this.ListOrderToDeliver_Closed);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.resultPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Adds one table style with three fixed columns (60 + 120 + 30 = 210 pixels across a 240
        /// pixel grid). Any exception is swallowed, so the grid then keeps its default columns.
        /// </summary>
        private void ApplyGridStyles()
        {
            try
            {
                DataGridTableStyle tableStyle = new DataGridTableStyle();
                // The style is only applied when MappingName equals the list name the bound source
                // reports, so it is taken from the binding source rather than typed in.
                tableStyle.MappingName = this.itemsBindingSource.GetListName(null);

                DataGridColumnStyle colStyle = new DataGridTextBoxColumn();
                colStyle.MappingName = "Ordernr";
                colStyle.HeaderText = "Ordernr";
                // Rows without an order number show blank instead of the grid's null text.
                colStyle.NullText = String.Empty;
                colStyle.Width = 60;
                tableStyle.GridColumnStyles.Add(colStyle);

                colStyle = new DataGridTextBoxColumn();
                colStyle.MappingName = "Kundnamn";
                colStyle.HeaderText = "Kund";
                colStyle.Width = 120;
                tableStyle.GridColumnStyles.Add(colStyle);

                colStyle = new DataGridTextBoxColumn();
                colStyle.MappingName = "Speditor";
                colStyle.HeaderText = "Speditör";
                colStyle.Width = 30;
                tableStyle.GridColumnStyles.Add(colStyle);

                orderDataGrid.TableStyles.Add(tableStyle);
            }
            catch (Exception)
            {
            }
        }

        private void CancelDialog_Click(object sender, EventArgs e)
        {
            // Cancel reaches the caller through ShowDialog's return value.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ListOrderToDeliver_Load(object sender, EventArgs e)
        {
            //---DataGrid---
            ApplyGridStyles();

            // Binds straight to the settings' dispatcher list, replacing the chain through
            // settingsBindingSource set up by the designer.
            dispatchersBindingSource.DataSource = Logistik2ClientI.setting.Dispatchers;
            this.settingsBindingSource.DataSource = Logistik2ClientI.setting;
            
            // lyssna på data
            OrderForDeliveryListController.Instance.Model.ModelUpdated +=
                new DeliveryOrderListModel.DataChangedHandler(OnSearchUpdated);
            //---ComboBox---
            SetDispatcher();
            // Runs after the subscription and the default dispatcher are in place, so the first
            // result reaches OnSearchUpdated and is searched with that dispatcher's code.
            this.SearchOrder();
        }

        private void SetDispatcher()
        {
            try
            {
                // Picks the entry whose code equals the configured default; if that fails, the box
                // is left with no selection.
                this.SokvardeCB.SelectedValue = Logistik2ClientI.setting.OrderLevDefaultDispatcher;
            }
            catch (Exception)
            {
                this.SokvardeCB.SelectedIndex = -1;
            }
        }

        private void ListOrderToDeliver_Closed(object sender, EventArgs e)
        {
            // A new delegate removes the earlier one because delegates compare equal by target and
            // method; without this the shared model would keep calling into a closed form.
            OrderForDeliveryListController.Instance.Model.ModelUpdated -=
                new DeliveryOrderListModel.DataChangedHandler(OnSearchUpdated);
            // The order list is shared too: a closed dialog's grid stays bound to it otherwise.
            itemsBindingSource.DataSource = null;
        }

        // sätt datasource för list control
        void SetListItems(DeliveryOrderListModel appeventmodel)
        {
            // Binds the grid to the model's own item list, so the grid shows whatever that list
            // holds.
            itemsBindingSource.DataSource = appeventmodel.Items;
        }

        /// <summary>
        /// Handler for the shared model's ModelUpdated event, so it runs whenever the model raises
        /// it while this form is open. A null model clears the count and shows the no-hit message,
        /// a model with items shows hit count over total count and the model's message, and an
        /// empty one shows the counts with the no-hit message. Any failure goes to a message box,
        /// not to the caller.
        /// </summary>
        public void OnSearchUpdated(DeliveryOrderListModel appeventmodel, EventArgs eventArgs)
        {
            try
            {
                if (appeventmodel != null)
                {
                    SetListItems(appeventmodel);

                    if (appeventmodel.Items.Count > 0)
                    {
                        // {0:d} needs integer values; for example 25 hits of 140 shows as "25 /
                        // 140".
                        resultItemCountLabel.Text = String.Format("{0:d} / {1:d}", appeventmodel.MetaData.hitcount,
                                                                  appeventmodel.MetaData.totalcount);

                        resultMessageLabel.Text = appeventmodel.MetaData.amsg;
                        // take focus
                        try
                        {
                            // Focus failures are ignored so the list still shows.
                            orderDataGrid.Focus();
                        }
                        catch 
                        {
                        }
                    }
                    else
                    {
                        resultItemCountLabel.Text = String.Format("{0:d} / {1:d}", appeventmodel.MetaData.hitcount,
                                                                  appeventmodel.MetaData.totalcount);
                        resultMessageLabel.Text = "Ingen träff.";
                        resultPanel.Visible = true;
                    }
                }
                else
                {
                    resultItemCountLabel.Text = string.Empty;
                    resultMessageLabel.Text = "Ingen träff.";
                    resultPanel.Visible = true;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Misslyckades att uppdatera vy: " + ex.Message);
            }
        }

        private void OrderList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter acts like the Leverera menu item, and Handled keeps the key from being
            // processed further.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter) 
            {
                e.Handled = true;
                HamtaOrder_Click(null,null);
                return;
            }
        }

        private void btnHamta_Click(object sender, System.EventArgs e)
        {
            this.SearchOrder();
        }

        private void SearchOrder()
        {
            string kundnr = String.Empty;

            try
            {
                // A null selection is passed on as null; a value that is not a string makes the
                // cast throw, and the empty string is sent instead.
                kundnr = (string)this.SokvardeCB.SelectedValue;    
            }
            catch 
            {
            }
            

            try
            {
                // The return value is not used; rows reach the grid only through the ModelUpdated
                // event and OnSearchUpdated.
                OrderForDeliveryListController.Instance.GetOrderList(kundnr);    
            }
            catch(Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när order skulle hämtas: " + ex.Message);
            }
        }

        private TLogOrderinfo GetSelectedRow()
        {
            // Nothing is bound before the first result, or after the form has closed.
            if (itemsBindingSource.DataSource == null) return null; 
  
            // The grid's own BindingContext is used so Current is the row the grid has selected.
            BindingManagerBase bindingmanager = this.orderDataGrid.BindingContext[this.itemsBindingSource];

            try
            {
                // Current throws when the list has no rows, and the cast throws for other item
                // types; both show the message and return null.
                return (TLogOrderinfo)bindingmanager.Current;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Runs in three stages, each with its own message and early return: find the selected row,
        /// build the delivery model for its order number, then show it in DeliverOrderForm. This
        /// form closes with OK only after that dialog has been shown and closed, whatever its own
        /// result.
        /// </summary>
        private void HamtaOrder_Click(object sender, System.EventArgs e)
        {
            string OrderNr = string.Empty;
            TLogOrderinfo orderinfo = null;
            DeliveryOrderModel odata = null;
            
            try
            {
                orderinfo = this.GetSelectedRow();
                
                if (orderinfo == null)
                {
                    // Throwing routes the no-selection case through the same message box and
                    // return as a failed lookup.
                    throw new Exception("Ingen rad är markerad:");
                }
            }
            catch (Exception emerror)
            {
                MessageBox.Show(emerror.Message);
                return;
            }

            try
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    //  hämta order
                    OrderNr = orderinfo.Ordernr.ToString();
                    odata = OrderForDeliveryController.CreateNewFromVisma(OrderNr);
                }
                finally
                {
                    // Restores the cursor even when the fetch throws.
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när data samlades in:\n" + ex.Message);
                return;
            }
            
            try
            {
                // visa det vi hämtat.... 
                using (var frm_main = new DeliverOrderForm())
                {
                    frm_main.SetModel(odata);
                    frm_main.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när dialogen skulle visas: " + ex.Message);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
