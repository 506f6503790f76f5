/*
 * Lets the user search orders and open one. The constructor fills the field box with every
 * TOrderSokFalt value. Load selects the default field and fills in a start date for date fields.
 * Enter or Sök runs SokOrder and rebuilds the list from the returned array. Hämta, or activating a
 * row, fetches the full order with HamtaOrder and shows it modally in a new OrderFrm, registered
 * as FrmMain.frmOrder while open. This form then closes with OK.
 */
using System;
using System.Windows.Forms;

namespace NorriNia
{
    /// <summary>
    /// Searches the orders in Administration (SokOrder) and opens the chosen one, fetched with
    /// HamtaOrder, in a new order form.
    /// </summary>
    public class HamtaOrderFrm : System.Windows.Forms.Form
    {
        private TextBox sokTB;
        private ComboBox faltCB;
        private Button sokBtn;
        private ListView orderLV;
        private ColumnHeader ordernrCH;
        private ColumnHeader kundCH;
        private ColumnHeader datumCH;
        private MainMenu mainMenu1;
        private MenuItem miAvbryt;
        private MenuItem miValj;

        /// <summary>
        /// Parallel to orderLV: row i always shows ordrar[i], because the list is rebuilt from this
        /// array in order. It starts empty so selecting before any search cannot index null.
        /// </summary>
        private TOrderinfo[] ordrar = new TOrderinfo[0];

        public HamtaOrderFrm()
        {
            InitializeComponent();
            faltCB.DataSource = Enum.GetValues(typeof(TOrderSokFalt));
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miAvbryt = new System.Windows.Forms.MenuItem();
            this.miValj = new System.Windows.Forms.MenuItem();
            this.sokTB = new System.Windows.Forms.TextBox();
            this.faltCB = new System.Windows.Forms.ComboBox();
            this.sokBtn = new System.Windows.Forms.Button();
            this.orderLV = new System.Windows.Forms.ListView();
            this.ordernrCH = new System.Windows.Forms.ColumnHeader();
            this.kundCH = new System.Windows.Forms.ColumnHeader();
            this.datumCH = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miAvbryt);
            this.mainMenu1.MenuItems.Add(this.miValj);
            this.miAvbryt.Text = "Avbryt";
            this.miAvbryt.Click += new System.EventHandler(this.miAvbryt_Click);
            this.miValj.Text = "Hämta";
            this.miValj.Click += new System.EventHandler(this.miValj_Click);
            // 
            // sokTB
            // 
            this.sokTB.Location = new System.Drawing.Point(4, 4);
            this.sokTB.Name = "sokTB";
            this.sokTB.Size = new System.Drawing.Size(176, 21);
            this.sokTB.TabIndex = 0;
            this.sokTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sokTB_KeyPress);
            // 
            // faltCB
            // 
            this.faltCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.faltCB.Location = new System.Drawing.Point(4, 30);
            this.faltCB.Name = "faltCB";
            this.faltCB.Size = new System.Drawing.Size(176, 22);
            this.faltCB.TabIndex = 1;
            // 
            // sokBtn
            // 
            this.sokBtn.Location = new System.Drawing.Point(184, 4);
            this.sokBtn.Name = "sokBtn";
            this.sokBtn.Size = new System.Drawing.Size(52, 48);
            this.sokBtn.TabIndex = 2;
            this.sokBtn.Text = "Sök";
            this.sokBtn.Click += new System.EventHandler(this.sokBtn_Click);
            // 
            // orderLV
            // 
            this.orderLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.orderLV.Columns.Add(this.ordernrCH);
            this.orderLV.Columns.Add(this.kundCH);
            this.orderLV.Columns.Add(this.datumCH);
            this.orderLV.FullRowSelect = true;
            this.orderLV.Location = new System.Drawing.Point(0, 58);
            this.orderLV.Name = "orderLV";
            this.orderLV.Size = new System.Drawing.Size(240, 210);
            this.orderLV.TabIndex = 3;
            this.orderLV.View = System.Windows.Forms.View.Details;
            this.orderLV.ItemActivate += new System.EventHandler(this.miValj_Click);
            this.ordernrCH.Text = "Ordernr";
            this.ordernrCH.Width = 60;
            this.kundCH.Text = "Kund";
            this.kundCH.Width = 110;
            this.datumCH.Text = "Datum";
            this.datumCH.Width = 70;
            // 
            // HamtaOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.orderLV);
            this.Controls.Add(this.sokBtn);
            this.Controls.Add(this.faltCB);
            this.Controls.Add(this.sokTB);
            this.Menu = this.mainMenu1;
            this.Name = "HamtaOrderFrm";
            this.Text = "Hämta order";
            this.Load += new System.EventHandler(this.HamtaOrderFrm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void HamtaOrderFrm_Load(object sender, EventArgs e)
        {
            faltCB.SelectedItem = GlobalSettings.DefaultOrderSearchField;
            // The handler is attached only after the default field is set and is then called once
            // by hand, so it runs exactly once with the final selection.
            faltCB.SelectedIndexChanged += new EventHandler(faltCB_SelectedIndexChanged);
            faltCB_SelectedIndexChanged(sender, e);
            sokTB.Focus();
        }

        /// <summary>
        /// A date search starts from the server's default number of days back.
        /// </summary>
        private void faltCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            TOrderSokFalt falt = (TOrderSokFalt)faltCB.SelectedItem;
            // Only an empty box is filled, so typed text is kept. Example: field Orderdatum,
            // DefaultOrderSearchDateDaysToBack 7 gives today minus 7 days in short date form.
            if ((falt == TOrderSokFalt.Orderdatum || falt == TOrderSokFalt.Levdatum) && sokTB.Text.Trim() == string.Empty)
                sokTB.Text = DateTime.Today.AddDays(-GlobalSettings.DefaultOrderSearchDateDaysToBack).ToShortDateString();
        }

        private void sokTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; marking it handled keeps it out of the text box before the
            // search runs.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                sokBtn_Click(sender, e);
            }
        }

        private void sokBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CommonFunctions.waitForNetwork();
                TSearchResult result;
                // A null result becomes an empty array, so the loop below and the later indexing
                // in miValj_Click always have an array.
                ordrar = ServerManager.TheServer.SokOrder(sokTB.Text, (TOrderSokFalt)faltCB.SelectedItem, new TOrderSokData(),
                    GlobalSettings.AccessKey, FrmMain.settings.UserID.ToString(), out result) ?? new TOrderinfo[0];

                // BeginUpdate and EndUpdate keep the list from repainting for every added row.
                orderLV.BeginUpdate();
                orderLV.Items.Clear();
                foreach (TOrderinfo o in ordrar)
                {
                    orderLV.Items.Add(new ListViewItem(new string[] { o.Ordernr.ToString(), o.Kundnamn, o.Orderdatum.ToShortDateString() }));
                }
                orderLV.EndUpdate();
                // The first hit is selected and focused, so Hämta or activating it opens that
                // order at once.
                if (orderLV.Items.Count > 0)
                {
                    orderLV.Items[0].Selected = true;
                    orderLV.Focus();
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Kommunikationsfel: " + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void miValj_Click(object sender, EventArgs e)
        {
            // Also reached through ItemActivate, which uses the same handler.
            if (orderLV.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Du måste markera en order");
                return;
            }
            TOrder order;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CommonFunctions.waitForNetwork();
                // The selected row's index picks the order in ordrar because the rows mirror that
                // array.
                order = ServerManager.TheServer.HamtaOrder(GlobalSettings.AccessKey, ordrar[orderLV.SelectedIndices[0]].Ordernr);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Kunde inte hämta ordern: " + ex.Message);
                return;
            }
            Cursor.Current = Cursors.Default;

            // The form is stored in FrmMain.frmOrder while shown, and is disposed by using and
            // unregistered after the dialog closes.
            using (OrderFrm frmOrder = FrmMain.frmOrder = new OrderFrm())
            {
                frmOrder.Clear();
                // The population state and data are set before ShowDialog; null order rows become
                // an empty list.
                frmOrder.PopState = OrderFrm.OrderPopulationState.PopulateFromVismaOrder;
                frmOrder.orderhuvud = order.Orderhuvud;
                frmOrder.orderrader = new System.Collections.ArrayList(order.Orderrader ?? new TOrderrad[0]);
                frmOrder.ShowDialog();
            }
            FrmMain.frmOrder = null;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void miAvbryt_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
