/*
 * Shows a searchable list of orders available for picking and lets the user pick or report one. A
 * search sends the text box contents and the combo's search method to getOrdersForPick, then
 * copies each returned order into the PlockOrder DataTable, which the grid shows through
 * bindingSource1; hit counts and the server message go to the result panel. Load builds the grid's
 * column styles from settings, binds the table, fills the search controls, applies saved grid
 * properties and sort, and runs the first search. Picking stores the selected order in shared
 * Logistik2ClientI state and opens the pick-list form modally, while direct picking collects
 * package (kolli) data and reports the order back before the list is reloaded.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Logistik2Client.Controllers;
using Logistik2Client.Datatypes.EnumWrappers;
using Logistik2Client.Dialogs;
using Logistik2Client.Gui.Helpers;
using Logistik2Client.Helpers;
using Logistik2Client.Models;
using Microsoft.WindowsCE.Forms;

#endregion

namespace Logistik2Client
{
    /// <summary>
    /// Form whose table, binding source and grid stay wired together for its whole life; every
    /// search refills the same tPlockorder instance instead of creating a new one.
    /// </summary>
    public class OrderListFrm : Form
    {
        /// <summary>
        /// Array from the most recent getOrdersForPick call, overwritten by each search; null means
        /// the server returned no orders.
        /// </summary>
        private TLogOrderinfo[] orders;
        private DataGridTableStyle ts1;
        private DataGridTableStyle ts2;
        /// <summary>
        /// Rows shown in the grid, keyed on Ordernr; searches clear and refill it, and both
        /// GetCurrentOrdernr and GetSelectedOrdernr read order numbers from its first column.
        /// </summary>
        private DataTable tPlockorder;
        private DataColumn[] keys;
        private System.Windows.Forms.Timer updateTimer;
        /// <summary>
        /// Scratch row reused while copying orders in; it only holds the last row added.
        /// </summary>
        private DataRow newRow1;
        /// <summary>
        /// Created once in the constructor and reused for every pick, so each pick reconfigures it
        /// before showing it.
        /// </summary>
        private OrderPickListFrm frmOrderPickList;
        private InputPanel inputPanel1;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private Panel panel1;
        private PictureBox toggleSearchValuePicture;
        private ComboBox SokvardeCB;
        private TextBox searchTextBox;
        private Button btnHamta;
        private Panel resultPanel;
        private Label resultMessageLabel;
        private Label resultItemCountLabel;
        private Label hitcountLabel;
        private DataGrid Orderlista;
        /// <summary>
        /// When set by other code, the next Activated event runs one search and clears the flag.
        /// </summary>
        public bool updateOnActive;
        private BindingSource bindingSource1;
        private System.ComponentModel.IContainer components;
        private MenuItem menuItem4;
        private MenuItem menuItem3;
        /// <summary>
        /// DataView sort expression taken from the saved grid properties; stays empty when there
        /// are none.
        /// </summary>
        private String defaultSort = String.Empty;

        public OrderListFrm()
        {
            InitializeComponent();
            // The table name must match the MappingName given to ts1 and ts2 in OrderListFrm_Load,
            // or the grid ignores those column styles.
            tPlockorder = new DataTable("PlockOrder");
            var Ordernr = new DataColumn("Ordernr", typeof(int));
            var Kundnr = new DataColumn("Kundnr", typeof(string));
            var Kundnamn = new DataColumn("Kundnamn", typeof(string));
            var Levdatum = new DataColumn("Levdatum", typeof(string));
            var Ordertotal = new DataColumn("OrderTotal", typeof(string));
            var Levsatt = new DataColumn("LevSatt", typeof(string));
            var Speditor = new DataColumn("Speditor", typeof(string));

            tPlockorder.Columns.Add(Ordernr);
            tPlockorder.Columns.Add(Kundnr);
            tPlockorder.Columns.Add(Kundnamn);
            tPlockorder.Columns.Add(Levdatum);
            tPlockorder.Columns.Add(Ordertotal);
            tPlockorder.Columns.Add(Levsatt);
            tPlockorder.Columns.Add(Speditor);

            keys = new DataColumn[1];
            keys[0] = Ordernr;

            // With Ordernr as primary key, adding two orders with the same number throws a
            // ConstraintException; the search's catch block then clears the whole table.
            tPlockorder.PrimaryKey = keys;

            frmOrderPickList = new OrderPickListFrm();
            updateOnActive = false;
        }

        /// <summary>
        /// Loads orders with an empty search string and appends them to tPlockorder without
        /// clearing it first, so it can add to rows already present. Any failure, network or
        /// server, ends in one message box.
        /// </summary>
        public void DataThread()
        {
            try
            {
                try
                {
                    Logistik2ClientI.WaitForNetwork();
                }
                catch (Exception ex)
                {
                    // Rewrapped so the outer catch shows a cleaned message, using the default
                    // network text when the wait fails.
                    throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message,
                        ErrorMessageHelper.DefaultNetworkError));
                }

                try
                {
                    var sender = new TSearchResult();
                    TSearchOrderForPick sendtype = GetSelectedSearchMethod();

                    // The TSearchResult returned through out is not used here, unlike in
                    // btnUppdatera_Click.
                    orders = Logistik2ClientI.theServer.getOrdersForPick(
                        Logistik2ClientI.setting.Accesskey, String.Empty,
                        sendtype, out sender);
                }
                catch (Exception ex)
                {
                    throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message));
                }

                if (orders != null)
                {
                    foreach (TLogOrderinfo order in orders)
                    {
                        newRow1 = tPlockorder.NewRow();
                        newRow1["Ordernr"] = order.Ordernr;
                        newRow1["Kundnamn"] = order.Kundnamn;
                        newRow1["Levdatum"] = order.LevDatum;
                        newRow1["Kundnr"] = order.Kundnr;
                        newRow1["OrderTotal"] = order.Ordertotal;
                        newRow1["Speditor"] = order.Speditor;
                        newRow1["LevSatt"] = order.LevSatt;
                        tPlockorder.Rows.Add(newRow1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the enum from the combo's SelectedValue. When nothing is selected the null value
        /// fails the unboxing cast, and a value of another type fails the cast too; both cases fall
        /// back to All.
        /// </summary>
        private TSearchOrderForPick GetSelectedSearchMethod()
        {
            var retval = TSearchOrderForPick.All;
            try
            {
                retval = (TSearchOrderForPick) SokvardeCB.SelectedValue;
            }
            catch
            {
            }

            return retval;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (OrderListFrm));
            this.updateTimer = new System.Windows.Forms.Timer();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toggleSearchValuePicture = new System.Windows.Forms.PictureBox();
            this.SokvardeCB = new System.Windows.Forms.ComboBox();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.btnHamta = new System.Windows.Forms.Button();
            this.resultPanel = new System.Windows.Forms.Panel();
            this.resultMessageLabel = new System.Windows.Forms.Label();
            this.resultItemCountLabel = new System.Windows.Forms.Label();
            this.hitcountLabel = new System.Windows.Forms.Label();
            this.Orderlista = new System.Windows.Forms.DataGrid();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.resultPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // updateTimer
            //
            this.updateTimer.Interval = 30000;
            this.updateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            //
            // mainMenu1
            //
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            //
            // menuItem1
            //
            this.menuItem1.MenuItems.Add(this.menuItem4);
            this.menuItem1.MenuItems.Add(this.menuItem3);
            this.menuItem1.Text = "Alternativ";
            //
            // menuItem4
            //
            this.menuItem4.Text = "Skriv följesedel";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            //
            // menuItem3
            //
            this.menuItem3.Text = "Avbryt";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            //
            // menuItem2
            //
            this.menuItem2.Text = "Plocka";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.toggleSearchValuePicture);
            this.panel1.Controls.Add(this.SokvardeCB);
            this.panel1.Controls.Add(this.searchTextBox);
            this.panel1.Controls.Add(this.btnHamta);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 54);
            //
            // toggleSearchValuePicture
            //
            this.toggleSearchValuePicture.Image = ((System.Drawing.Image) (resources.GetObject("toggleSearchValuePicture.Image")));
            this.toggleSearchValuePicture.Location = new System.Drawing.Point(3, 27);
            this.toggleSearchValuePicture.Name = "toggleSearchValuePicture";
            this.toggleSearchValuePicture.Size = new System.Drawing.Size(24, 23);
            this.toggleSearchValuePicture.Click += new System.EventHandler(this.toggleSearchValuePicture_Click);
            //
            // SokvardeCB
            //
            this.SokvardeCB.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SokvardeCB.DisplayMember = "0";
            this.SokvardeCB.Items.Add("Artnr");
            this.SokvardeCB.Items.Add("Ben");
            this.SokvardeCB.Items.Add("Streckkod");
            this.SokvardeCB.Location = new System.Drawing.Point(133, 3);
            this.SokvardeCB.Name = "SokvardeCB";
            this.SokvardeCB.Size = new System.Drawing.Size(104, 22);
            this.SokvardeCB.TabIndex = 1;
            //
            // searchTextBox
            //
            this.searchTextBox.Location = new System.Drawing.Point(3, 3);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(124, 21);
            this.searchTextBox.TabIndex = 0;
            //
            // btnHamta
            //
            this.btnHamta.Location = new System.Drawing.Point(133, 27);
            this.btnHamta.Name = "btnHamta";
            this.btnHamta.Size = new System.Drawing.Size(104, 21);
            this.btnHamta.TabIndex = 2;
            this.btnHamta.Text = "Sök";
            this.btnHamta.Click += new System.EventHandler(this.btnUppdatera_Click);
            //
            // resultPanel
            //
            this.resultPanel.Controls.Add(this.resultMessageLabel);
            this.resultPanel.Controls.Add(this.resultItemCountLabel);
            this.resultPanel.Controls.Add(this.hitcountLabel);
            this.resultPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.resultPanel.Location = new System.Drawing.Point(0, 54);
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
            this.resultItemCountLabel.Size = new System.Drawing.Size(135, 20);
            this.resultItemCountLabel.Text = "0";
            //
            // hitcountLabel
            //
            this.hitcountLabel.Location = new System.Drawing.Point(3, 3);
            this.hitcountLabel.Name = "hitcountLabel";
            this.hitcountLabel.Size = new System.Drawing.Size(75, 20);
            this.hitcountLabel.Text = "Antal träffar:";
            //
            // Orderlista
            //
            this.Orderlista.BackgroundColor = System.Drawing.Color.FromArgb(((int) (((byte) (128)))), ((int) (((byte) (128)))), ((int) (((byte) (128)))));
            this.Orderlista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Orderlista.Location = new System.Drawing.Point(0, 103);
            this.Orderlista.Name = "Orderlista";
            this.Orderlista.Size = new System.Drawing.Size(240, 165);
            this.Orderlista.TabIndex = 7;
            this.Orderlista.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Orderlista_KeyUp);
            //
            // OrderListFrm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.Orderlista);
            this.Controls.Add(this.resultPanel);
            this.Controls.Add(this.panel1);
            this.Menu = this.mainMenu1;
            this.Name = "OrderListFrm";
            this.Text = "Orderlista";
            this.Load += new System.EventHandler(this.OrderListFrm_Load);
            this.Activated += new System.EventHandler(this.OrderListFrm_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderListFrm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.resultPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Runs a search: records the old row count, clears the table, waits for the network,
        /// queries the server, refills the rows and beeps when the count changed. The cursor shows
        /// busy for the whole call and is restored in the finally block on every exit path.
        /// </summary>
        private void btnUppdatera_Click(object sender, EventArgs e)
        {
            int antalrader = 0;
            int antalraderNy = 0;

            Cursor.Current = Cursors.WaitCursor;

            // Taken before clearing, so the later comparison is against the list as it was shown.
            antalrader = tPlockorder.Rows.Count;

            try
            {
                //Töm tabbeln
                try
                {
                    tPlockorder.Rows.Clear();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Kunde inte tömma raderna: {0:s}", ex.Message));
                }

                // Kontrollera nätverk
                try
                {
                    Logistik2ClientI.WaitForNetwork();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ErrorMessageHelper.CleanMessage(ex.Message, ErrorMessageHelper.DefaultNetworkError));
                    // Returning here leaves the table empty. No beep sounds, and the finally block
                    // still resets the cursor.
                    return;
                }

                //Hämta aktuell söksträng
                string sok = this.GetFormattedSearchText();

                // fyll data i datagriden
                try
                {
                    var Tsr = new TSearchResult();

                    TSearchOrderForPick sendtype = GetSelectedSearchMethod();

                    orders =
                        Logistik2ClientI.theServer.getOrdersForPick(
                            Logistik2ClientI.setting.Accesskey,
                            sok, sendtype, out Tsr);

                    // On hits the labels are updated but resultPanel keeps its current visibility;
                    // only the no-hit branch forces it open.
                    if (orders != null) // Har hittat order
                    {
                        // Uppdatera träffcount
                        resultItemCountLabel.Text = string.Format("{0:d} / {1:d}", Tsr.hitcount, Tsr.totalcount);
                        resultMessageLabel.Text = Tsr.amsg;

                        foreach (TLogOrderinfo order in orders)
                        {
                            newRow1 = tPlockorder.NewRow();
                            newRow1["Ordernr"] = order.Ordernr;
                            newRow1["Kundnamn"] = order.Kundnamn;
                            newRow1["Levdatum"] = order.LevDatum;
                            newRow1["Kundnr"] = order.Kundnr;
                            newRow1["OrderTotal"] = order.Ordertotal;
                            newRow1["Speditor"] = order.Speditor;
                            newRow1["LevSatt"] = order.LevSatt;
                            tPlockorder.Rows.Add(newRow1);
                        }
                    }
                    else // Fann ingen order
                    {
                        // Shows hits over total, for example 0 hits out of 120 gives "0 / 120".
                        resultItemCountLabel.Text = string.Format("{0:d} / {1:d}", Tsr.hitcount, Tsr.totalcount);
                        resultMessageLabel.Text = "Ingen träff.";
                        resultPanel.Visible = true;
                        searchTextBox.Focus();
                    }

                    // Only reached when the query and all row adds succeed; otherwise antalraderNy
                    // stays 0.
                    antalraderNy = tPlockorder.Rows.Count;
                }
                catch (Exception ex)
                {
                    // Discards rows already added before the failure, such as those before a
                    // duplicate order number.
                    tPlockorder.Clear();
                    MessageBox.Show(ErrorMessageHelper.CleanMessage(ex.Message));
                }

                // Beeps whenever the size of the list changes, e.g. 4 rows before and 6 after, or
                // 4 before and 0 after a failed query; an equal count stays silent.
                if (antalraderNy != antalrader)
                {
                    Logistik2ClientI.Beep();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the text box contents unchanged, including an empty string.
        /// </summary>
        private string GetFormattedSearchText()
        {
            string sok = searchTextBox.Text;
            return sok;
        }

        /// <summary>
        /// Refreshes the list, restarts the timer and gives the grid focus; btnPlocka_Click calls
        /// this after the pick dialog closes.
        /// </summary>
        public void Showing()
        {
            btnUppdatera_Click(null, null);
            updateTimer.Enabled = true;
            Orderlista.Focus();
        }

        /// <summary>
        /// Stops the timer before closing so it no longer ticks on this form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            updateTimer.Enabled = false;
            Close();
        }

        /// <summary>
        /// Picks the order on the current row. The timer stops first, and an empty list returns at
        /// once. On success the order header is fetched into shared Logistik2ClientI fields, the
        /// pick form is prepared and shown modally, and Showing then searches again.
        /// </summary>
        private void btnPlocka_Click(object sender, EventArgs e)
        {
            updateTimer.Enabled = false;

            if (tPlockorder.Rows.Count == 0)
            {
                return;
            }

            try
            {
                try
                {
                    Logistik2ClientI.WaitForNetwork();
                }
                catch (Exception ex)
                {
                    throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message,
                        ErrorMessageHelper.DefaultNetworkError));
                }

                // Order number of the BindingSource's current row; the row count check above keeps
                // this from running on an empty list.
                string retval = GetCurrentOrdernr();

                // The fetched header is stored globally, and Ordernr is then taken from the
                // server's header rather than from the grid string.
                Logistik2ClientI.Orderhuvud = Logistik2ClientI.theServer.HamtaOrder(retval,
                    Logistik2ClientI.setting.Accesskey);
                Logistik2ClientI.Ordernr = Logistik2ClientI.Orderhuvud.Orderhuvud.ordernr.ToString();
                // Today's date with the time part removed; btnDirektPlocka_Click also sends this
                // value as the ship date.
                Logistik2ClientI.OrderShipDate = DateTime.Now.Date;

                frmOrderPickList.FirstCall = true;
                // The pick form caption is order number and customer number separated by a slash,
                // for example 1234/567.
                frmOrderPickList.Text = string.Format("{0:s}/{1:s}", Logistik2ClientI.Orderhuvud.Orderhuvud.ordernr.ToString(), Logistik2ClientI.Orderhuvud.Orderhuvud.kundnr.ToString());
                frmOrderPickList.UpdateFromOrder();
                // Blocks until the pick form closes; only after that does Showing reload the list.
                frmOrderPickList.ShowDialog();

                Showing();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ErrorMessageHelper.CleanMessage(ex.Message));
            }
        }

        /// <summary>
        /// Reads column 0 (Ordernr) of the BindingSource's current row view as text. On an empty
        /// list, reading Current throws, and callers handle that: btnPlocka_Click returns before
        /// calling, and btnDirektPlocka_Click turns the exception into its retry prompt.
        /// </summary>
        private string GetCurrentOrdernr()
        {
            var row = (DataRowView) bindingSource1.CurrencyManager.Current;
            string ordernr = row[0].ToString();
            return ordernr;
        }

        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the grid styles and binds the data, then fills the search controls and applies
        /// saved grid settings and sort before the first search. The search must come last so it
        /// uses the default search text and method.
        /// </summary>
        private void OrderListFrm_Load(object sender, EventArgs e)
        {
            ts1 = new DataGridTableStyle();
            ts1.MappingName = "PlockOrder";

            ts2 = new DataGridTableStyle();
            ts2.MappingName = "PlockOrder";

            // Initierar och sätter grundstorlek
            var col1 = new DataGridTextBoxColumn();
            col1.MappingName = "Ordernr";
            col1.HeaderText = "Ordernr";
            col1.Width = 80;
            ts1.GridColumnStyles.Add(col1);
            // The same column style object is added to both ts1 and ts2; ts1 alone receives the
            // configurable columns.
            ts2.GridColumnStyles.Add(col1);

            col1 = new DataGridTextBoxColumn();

            col1.MappingName = "Kundnr";
            col1.HeaderText = "Kundnr";

            // Om parametern finns, se till att visa / gömma rätt

            TProperty prop = Logistik2ClientI.setting.GetProperty("GUI_ORDER_SHOW_KUNDNR");

            // A property value of "true" (any case) gives width 80, and "false" gives width 0,
            // which hides the column. Any failure, such as a missing property, no values or text
            // that is not a boolean, falls back to a visible width of 80.
            try
            {
                if (bool.Parse(prop.values[0]))
                {
                    col1.Width = 80;
                }
                else
                {
                    col1.Width = 0;
                }
            }
            catch
            {
                col1.Width = 80;
            }
            ts1.GridColumnStyles.Add(col1);

            col1 = new DataGridTextBoxColumn();

            col1.MappingName = "Kundnamn";
            col1.HeaderText = "Kund";

            // Same visibility rule as for Kundnr: parsed true or any failure shows the column,
            // false hides it.
            prop = Logistik2ClientI.setting.GetProperty("GUI_ORDER_SHOW_KUNDNAMN");

            try
            {
                if (bool.Parse(prop.values[0]))
                {
                    col1.Width = 80;
                }
                else
                {
                    col1.Width = 0;
                }
            }
            catch
            {
                col1.Width = 80;
            }

            ts1.GridColumnStyles.Add(col1);

            col1 = new DataGridTextBoxColumn();

            col1.MappingName = "OrderTotal";
            col1.HeaderText = "Total";

            // Same rule controls whether the order total is visible.
            prop = Logistik2ClientI.setting.GetProperty("GUI_ORDER_SHOW_PRICE");

            try
            {
                if (bool.Parse(prop.values[0]))
                {
                    col1.Width = 80;
                }
                else
                {
                    col1.Width = 0;
                }
            }
            catch
            {
                col1.Width = 80;
            }

            ts1.GridColumnStyles.Add(col1);

            col1 = new DataGridTextBoxColumn();

            col1.MappingName = "Levdatum";
            col1.HeaderText = "Lev. dat";
            col1.Width = 80;
            ts1.GridColumnStyles.Add(col1);
            ts2.GridColumnStyles.Add(col1);

            col1 = new DataGridTextBoxColumn();

            col1.MappingName = "LevSatt";
            col1.HeaderText = "Lev. sätt";
            col1.Width = 60;
            ts1.GridColumnStyles.Add(col1);
            ts2.GridColumnStyles.Add(col1);

            col1 = new DataGridTextBoxColumn();

            col1.MappingName = "Speditor";
            col1.HeaderText = "Speditör";
            col1.Width = 60;
            ts1.GridColumnStyles.Add(col1);
            ts2.GridColumnStyles.Add(col1);

            // Only ts1 is attached to the grid, so the grid shows its seven columns.
            Orderlista.TableStyles.Add(ts1);

            // Table, then BindingSource, then grid: GetCurrentOrdernr reads the selection through
            // bindingSource1's CurrencyManager.
            bindingSource1.DataSource = tPlockorder;
            Orderlista.DataSource = bindingSource1;

            PopulateSearchCombo();
            PopulateSearchTextBox();

            TGridProperty lProp = Logistik2ClientI.setting.GetGridProp("OrderLista");
            // Saved properties for the grid named OrderLista are applied to ts1 and the table
            // before the sort is taken from the same property object.
            Logistik2ClientI.setting.ApplyGridProperties(ref ts1, lProp, ref tPlockorder);

            SetDefaultSort(lProp);

            btnUppdatera_Click(null, null);

            updateTimer.Enabled = true;
            Orderlista.Focus();
        }

        /// <summary>
        /// A null property object leaves defaultSort empty and the view in table order.
        /// </summary>
        private void SetDefaultSort(TGridProperty prop)
        {
            if (prop != null)
            {
                defaultSort = prop.gridsort;
                SetDefaultSort();
            }
        }

        private void SetDefaultSort()
        {
            try
            {
                // Takes a DataView sort expression such as "Ordernr DESC"; an unknown column name
                // throws and is reported instead of stopping the load.
                tPlockorder.DefaultView.Sort = defaultSort;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Inställningarna för sorteringsordning stämmer inte {0:s}", ex.Message));
            }
        }

        private void PopulateSearchTextBox()
        {
            searchTextBox.Text = Logistik2ClientI.setting.OrderDefaultSearchValue;
        }

        /// <summary>
        /// Replaces the combo contents with key/value pairs from the enum wrapper, shows Value and
        /// returns Key, then selects the configured default. On failure the selection is cleared,
        /// so GetSelectedSearchMethod falls back to All.
        /// </summary>
        private void PopulateSearchCombo()
        {
            try
            {
                var wrapper = TSearchOrderForPick_Wrapper.dispatcher;
                SokvardeCB.DataSource = EnumHelper.ToList(wrapper);
                SokvardeCB.DisplayMember = "Value";
                SokvardeCB.ValueMember = "Key";
                SokvardeCB.SelectedValue = (TSearchOrderForPick_Wrapper) Logistik2ClientI.setting.DefaultOrderForPickSearchField;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SokvardeCB.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// One-shot refresh: the flag is cleared before the search so later activations do not
        /// repeat it.
        /// </summary>
        private void OrderListFrm_Activated(object sender, EventArgs e)
        {
            if (updateOnActive)
            {
                updateOnActive = false;
                btnUppdatera_Click(sender, e);
            }
        }

        private void OrderListFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Enter and Keys.Return have the same value, so this branch handles the key and
            // starts a pick.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                btnPlocka_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                btnPlocka_Click(sender, null);
            }
        }

        /// <summary>
        /// The "Plocka" menu entry runs the same pick as the Enter key.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            btnPlocka_Click(sender, e);
        }

        /// <summary>
        /// Reports the current order as picked without the pick form. Each attempt gathers kolli
        /// data according to KolliMode and calls AterrapporteraOrder with the packages, dispatch
        /// note printer and ship date. A failure asks whether to retry: Yes repeats the whole
        /// attempt, including kolli entry, and No returns without reloading. After success the list
        /// is searched again after a 500 ms pause.
        /// </summary>
        private void btnDirektPlocka_Click(object sender, EventArgs e)
        {
            List<TKolli> allKolliInformation = null;
            DialogResult dagain = DialogResult.Yes;
            while (DialogResult.Yes == dagain)
            {
                try
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        Logistik2ClientI.WaitForNetwork();

                        // Basic mode asks for one kolli; a null result leaves the list null, so no
                        // packages are sent.
                        if (Logistik2ClientI.setting.KolliMode == Logistik2ClientI.KolliMode.Basic)
                        {
                            KolliModel kolli = Logistik2ClientI.GetKolliFromDialog();
                            if (kolli != null)
                            {
                                allKolliInformation = new List<TKolli>();
                                allKolliInformation.Add(kolli.GetRawItem());
                            }
                        }
                        else if (Logistik2ClientI.setting.KolliMode == Logistik2ClientI.KolliMode.Advanced)
                        {
                            // Advanced mode clears the shared kolli model once per attempt, then
                            // reopens the dialog until kolli are given or the user chooses to
                            // skip.
                            bool kolliDone = false;
                            using (var dlg = new DialogKollisForm())
                            {
                                KolliListController.Clear(KolliListController.Instance.Model);
                                while (!kolliDone)
                                {
                                    dlg.Ordernr = GetSelectedOrdernr();
                                    DialogResult result = dlg.ShowDialog();

                                    // Nothing was given if the dialog was cancelled, or confirmed
                                    // with an empty kolli list.
                                    bool noKolliGiven = result == DialogResult.Cancel ||
                                                        (result == DialogResult.OK &&
                                                         KolliListController.Instance.Model.Items.Count == 0);

                                    if (!noKolliGiven)
                                    {
                                        kolliDone = true;
                                    }
                                    else if (Logistik2ClientI.KolliDialogBehaviour != Settings.AFormBehaviour.Persistent)
                                    {
                                        // Outside Persistent behaviour the user chooses: Yes
                                        // reopens the dialog, No continues without kolli, Cancel
                                        // leaves the method. With Persistent behaviour the loop
                                        // simply reopens the dialog.
                                        DialogResult answer = MessageBox.Show(
                                            "Ingen kolliinformation angiven.\n Ja. Ange kolli på nytt.\nNej. Hoppa över kolli.",
                                            "Ingen kolliinformation",
                                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button1);

                                        if (answer == DialogResult.Cancel)
                                        {
                                            // Leaves from inside the loop: the using block
                                            // disposes the dialog, the finally block resets the
                                            // cursor, and the list is not reloaded.
                                            return;
                                        }

                                        kolliDone = answer != DialogResult.Yes;
                                    }
                                }

                                // Whatever items the model holds when the loop ends are sent, even
                                // if the last dialog result was Cancel.
                                if (KolliListController.Instance.Model.Items.Count > 0)
                                {
                                    allKolliInformation = new List<TKolli>();
                                    foreach (KolliModel kolli in KolliListController.Instance.Model.Items)
                                    {
                                        allKolliInformation.Add(kolli.GetRawItem());
                                    }
                                }
                            }
                        }
                        else if (Logistik2ClientI.setting.KolliMode == Logistik2ClientI.KolliMode.FromTransactions)
                        {
                            // Thrown inside the try, so it reaches the user as the retry prompt.
                            throw new Exception("Kan inte direktplocka med Transaktionsbaserad kollihantering");
                        }

                        // Taken from the BindingSource current row, while the kolli dialog was
                        // given GetSelectedOrdernr, which reads the grid's current cell through
                        // DefaultView.
                        string orderNr = GetCurrentOrdernr();
                        Logistik2ClientI.theServer.AterrapporteraOrder(Logistik2ClientI.setting.Accesskey, orderNr,
                            (allKolliInformation == null) ? null : allKolliInformation.ToArray(),
                            Logistik2ClientI.setting.DispatchNotePrinter,
                            Logistik2ClientI.OrderShipDate);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }

                    Logistik2ClientI.Beep();

                    MessageBox.Show("Återrapporterad");
                }
                catch (Exception ex)
                {
                    // Yes keeps dagain at Yes, so the loop runs the next attempt.
                    dagain =
                        MessageBox.Show(
                            string.Format("Fel vid återrapportering: {0:s}\nFörsök igen? ",
                                ErrorMessageHelper.CleanMessage(ex.Message)), "Försök igen?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (DialogResult.No == dagain)
                    {
                        return;
                    }

                    continue;
                }
                // Reached only after a successful report, ending the retry loop.
                break;
            }

            Thread.Sleep(500);

            try
            {
                // Uppdatera Orderlistan.
                btnUppdatera_Click(sender, null);
            }
            catch (Exception ex)
            {
                // btnUppdatera_Click catches most errors itself; this covers anything that still
                // escapes it.
                MessageBox.Show(string.Format("Fel: {0:s}", ErrorMessageHelper.CleanMessage(ex.Message)));
            }
        }

        /// <summary>
        /// Callers get an empty string rather than an exception; menuItem4_Click passes the value
        /// straight to PrintFSForm.
        /// </summary>
        private string GetSelectedOrdernr()
        {
            var retval = string.Empty;
            try
            {
                // This indexes tPlockorder.DefaultView by the grid row number, so it follows any
                // sort applied through DefaultView; any failure, including no current cell,
                // leaves the empty string.
                retval = tPlockorder.DefaultView[Orderlista.CurrentCell.RowNumber][0].ToString();
            }
            catch
            {
            }
            return retval;
        }

        private void Orderlista_KeyUp(object sender, KeyEventArgs e)
        {
            // As in the form's KeyDown handler, Enter and Return are the same key value, so Enter
            // on the grid starts a pick.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                btnPlocka_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                btnPlocka_Click(sender, e);
            }
        }

        private void toggleSearchValuePicture_Click(object sender, EventArgs e)
        {
            ToggleResultPanelVisibilty();
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ButtonHamta_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Flips the panel manually; a search with no hits also forces it visible.
        /// </summary>
        private void ToggleResultPanelVisibilty()
        {
            resultPanel.Visible = !resultPanel.Visible;
        }

        /// <summary>
        /// The "Avbryt" menu entry stops the timer and closes the form.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            btnCancel_Click(sender, e);
        }

        /// <summary>
        /// Opens the dispatch note print dialog for the order on the grid's current row; with no
        /// row selected the dialog gets an empty order number.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            using (var dlg = new PrintFSForm())
            {
                var retval = string.Empty;

                try
                {
                    retval = GetSelectedOrdernr();
                }
                catch (Exception)
                {
                }

                dlg.Ordernr = retval;
                dlg.ShowDialog();
            }
        }
    }
}
