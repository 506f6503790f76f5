/*
 * Dialog that lets the user search suppliers and pick one. A search runs through the shared
 * SearchSupplierController singleton. The form does not get the hits back from that call; they
 * arrive through the controller model's ModelUpdated event, which the form subscribes to on Load
 * and drops on Closed. OnSearchUpdated then binds the hit list to the grid through bindingSource1.
 * Confirming by menu, double-click or Enter closes with DialogResult.OK only when a row is
 * current, and the caller then reads the choice with GetSelectedSupplier.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Logistik2Client.Datatypes;
using Logistik2Client.Controllers;
using Logistik2Client.Models;
using static Logistik2Client.Settings;
using Logistik2Client.Gui;
using System.Windows.Forms;

using Microsoft.WindowsCE.Forms;

using MessageBox = System.Windows.Forms.MessageBox;

namespace Logistik2Client.Dialogs
{
    public class SearchSupplierForm : Form
    {
        private IContainer components;
        private Panel panel2;
        private DataGrid dataGrid1;
        private Panel resultPanel;
        private Label resultMessageLabel;
        private Label resultItemCountLabel;
        private Label label1;
        private Button btnHamtaMark;
        private PictureBox toggleSearchValuePicture;
        private ComboBox SokvardeCB;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private TextBox searchTextBox;
        private InputPanel inputPanel1;
        private Button btnHamta;
        private Panel panel1;
        private MainMenu mainMenu1;
        private MenuItem menuItem7;
        private MenuItem menuItem8;
        /// <summary>
        /// Holds the latest hit list. The grid binds to it, and GetSelectedSupplier reads the
        /// current row from it, also after the dialog has closed.
        /// </summary>
        private BindingSource bindingSource1;

        /// <summary>
        /// Disposes the designer container, which owns bindingSource1, before the base form is
        /// disposed.
        /// </summary>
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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchSupplierForm));
            panel2 = new Panel();
            bindingSource1 = new BindingSource(components);
            dataGrid1 = new DataGrid();
            btnHamtaMark = new Button();
            resultPanel = new Panel();
            resultMessageLabel = new Label();
            resultItemCountLabel = new Label();
            label1 = new Label();
            toggleSearchValuePicture = new PictureBox();
            SokvardeCB = new ComboBox();
            menuItem1 = new MenuItem();
            menuItem2 = new MenuItem();
            searchTextBox = new TextBox();
            inputPanel1 = new InputPanel();
            btnHamta = new Button();
            panel1 = new Panel();
            mainMenu1 = new MainMenu();
            menuItem7 = new MenuItem();
            menuItem8 = new MenuItem();
            panel2.SuspendLayout();
            resultPanel.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.Controls.Add(dataGrid1);
            panel2.Controls.Add(btnHamtaMark);
            panel2.Controls.Add(resultPanel);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 54);
            panel2.Name = "panel2";
            panel2.Size = new Size(240, 211);
            // 
            // dataGrid1
            // 
            dataGrid1.BackgroundColor = Color.FromArgb(128, 128, 128);
            dataGrid1.DataSource = bindingSource1;
            dataGrid1.Dock = DockStyle.Fill;
            dataGrid1.Location = new Point(0, 49);
            dataGrid1.Name = "dataGrid1";
            dataGrid1.Size = new Size(240, 162);
            dataGrid1.TabIndex = 10;
            dataGrid1.DoubleClick += new EventHandler(DataGrid1_DoubleClick);
            dataGrid1.KeyDown += new KeyEventHandler(DataGrid1_KeyDown);
            // 
            // btnHamtaMark
            // 
            btnHamtaMark.Location = new Point(141, 173);
            btnHamtaMark.Name = "btnHamtaMark";
            btnHamtaMark.Size = new Size(96, 55);
            btnHamtaMark.TabIndex = 7;
            btnHamtaMark.Text = "Fortsätt";
            btnHamtaMark.Visible = false;
            // 
            // resultPanel
            // 
            resultPanel.Controls.Add(resultMessageLabel);
            resultPanel.Controls.Add(resultItemCountLabel);
            resultPanel.Controls.Add(label1);
            resultPanel.Dock = DockStyle.Top;
            resultPanel.Location = new Point(0, 0);
            resultPanel.Name = "resultPanel";
            resultPanel.Size = new Size(240, 49);
            resultPanel.Visible = false;
            // 
            // resultMessageLabel
            // 
            resultMessageLabel.Location = new Point(3, 23);
            resultMessageLabel.Name = "resultMessageLabel";
            resultMessageLabel.Size = new Size(228, 20);
            resultMessageLabel.Text = "Sökresultat:";
            // 
            // resultItemCountLabel
            // 
            resultItemCountLabel.Location = new Point(84, 3);
            resultItemCountLabel.Name = "resultItemCountLabel";
            resultItemCountLabel.Size = new Size(153, 20);
            resultItemCountLabel.Text = "0";
            // 
            // label1
            // 
            label1.Location = new Point(3, 3);
            label1.Name = "label1";
            label1.Size = new Size(75, 20);
            label1.Text = "Antal träffar:";
            // 
            // toggleSearchValuePicture
            // 
            toggleSearchValuePicture.Image = (Image)resources.GetObject("toggleSearchValuePicture.Image");
            toggleSearchValuePicture.Location = new Point(3, 27);
            toggleSearchValuePicture.Name = "toggleSearchValuePicture";
            toggleSearchValuePicture.Size = new Size(24, 23);
            toggleSearchValuePicture.Click += new EventHandler(ToggleSearchValueButton_Click);
            // 
            // SokvardeCB
            // 
            SokvardeCB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            SokvardeCB.DisplayMember = "0";
            SokvardeCB.Items.Add("Artnr");
            SokvardeCB.Items.Add("Ben");
            SokvardeCB.Items.Add("Streckkod");
            SokvardeCB.Location = new Point(133, 3);
            SokvardeCB.Name = "SokvardeCB";
            SokvardeCB.Size = new Size(104, 22);
            SokvardeCB.TabIndex = 1;
            // 
            // menuItem1
            // 
            menuItem1.Text = "Avbryt";
            // 
            // menuItem2
            // 
            menuItem2.Text = "Fortsätt";
            // 
            // searchTextBox
            // 
            searchTextBox.Location = new Point(3, 3);
            searchTextBox.Name = "searchTextBox";
            searchTextBox.Size = new Size(124, 21);
            searchTextBox.TabIndex = 0;
            searchTextBox.KeyDown += new KeyEventHandler(SearchTextBox_KeyDown);
            // 
            // btnHamta
            // 
            btnHamta.Location = new Point(133, 27);
            btnHamta.Name = "btnHamta";
            btnHamta.Size = new Size(104, 21);
            btnHamta.TabIndex = 2;
            btnHamta.Text = "Sök";
            btnHamta.Click += new EventHandler(ButtonHamta_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(toggleSearchValuePicture);
            panel1.Controls.Add(SokvardeCB);
            panel1.Controls.Add(searchTextBox);
            panel1.Controls.Add(btnHamta);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(240, 54);
            // 
            // mainMenu1
            // 
            mainMenu1.MenuItems.Add(menuItem7);
            mainMenu1.MenuItems.Add(menuItem8);
            // 
            // menuItem7
            // 
            menuItem7.Text = "Avbryt";
            menuItem7.Click += new EventHandler(MenuItemCancel_Click);
            // 
            // menuItem8
            // 
            menuItem8.Text = "OK";
            menuItem8.Click += new EventHandler(ConfirmMenuItem_Click);
            // 
            // SearchSupplierForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(240, 268);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Menu = mainMenu1;
            Name = "SearchSupplierForm";
            Text = "Sök leverantör";
            Load += new EventHandler(SearchSupplierForm_Load);
            Closed += new EventHandler(SearchSupplierForm_Closed);
            panel2.ResumeLayout(false);
            resultPanel.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        public SearchSupplierForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null before any search has bound a list. Otherwise the result is the current
        /// item of the grid's binding manager for bindingSource1. An exception from reading or
        /// casting that item is shown in a message box and also yields null.
        /// </summary>
        public TLeverantor GetSelectedSupplier()
        {
            if (bindingSource1.DataSource == null)
                return null;

            BindingManagerBase bm = dataGrid1.BindingContext[bindingSource1];
            {
                try
                {
                    return (TLeverantor)bm.Current;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Handler for the controller model's ModelUpdated event. It rebinds the grid, then writes
        /// the count label as hit count over total count, so 12 hits out of 40 show as "12 / 40".
        /// With hits, the server's message is shown and focus moves to the grid. With none, the
        /// result panel is forced visible and focus returns to the search box for a new query. Any
        /// failure is shown in a message box instead of being thrown back to the code raising the
        /// event.
        /// </summary>
        public void OnSearchUpdated(SearchSupplierModel appeventmodel, EventArgs eventArgs)
        {
            try
            {
                if (appeventmodel != null)
                {
                    SetListItems(appeventmodel);
                    if (appeventmodel.Items.Count > 0)
                    {
                        resultItemCountLabel.Text = string.Format("{0:d} / {1:d}", appeventmodel.MetaData.hitcount, appeventmodel.MetaData.totalcount);
                        resultMessageLabel.Text = appeventmodel.MetaData.amsg;
                        try
                        {
                            // A focus failure is ignored so that the labels already set still
                            // stand.
                            dataGrid1.Focus();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        resultItemCountLabel.Text = string.Format("{0:d} / {1:d}", appeventmodel.MetaData.hitcount, appeventmodel.MetaData.totalcount);
                        resultMessageLabel.Text = "Ingen träff.";
                        resultPanel.Visible = true;
                        searchTextBox.Focus();
                    }

                    // A single hit hides the summary panel, leaving the whole area to the grid.
                    if (appeventmodel.Items.Count == 1)
                        resultPanel.Visible = false;
                }
                else
                {
                    // A null model is treated like an empty result, but with no count shown.
                    resultItemCountLabel.Text = string.Empty;
                    resultMessageLabel.Text = "Ingen träff.";
                    resultPanel.Visible = true;
                    searchTextBox.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Misslyckades att uppdatera vy: " + ex.Message);
            }
        }

        /// <summary>
        /// Only shows or hides the result summary panel; the search itself is not affected.
        /// </summary>
        private void ToggleSearchValueButton_Click(object sender, EventArgs e)
        {
            resultPanel.Visible = !resultPanel.Visible;
        }

        private void ButtonHamta_Click(object sender, EventArgs e)
        {
            SearchSupplier();
        }

        /// <summary>
        /// Starts a search with the box's text and the chosen field. The hits arrive later through
        /// OnSearchUpdated, not as a return value.
        /// </summary>
        private void SearchSupplier()
        {
            string txt = searchTextBox.Text;
            // levnr is used when nothing is selected, or when reading the selection throws,
            // because that exception is swallowed.
            TLevSokFalt supplierSearchField = TLevSokFalt.levnr;
            try
            {
                if (-1 != SokvardeCB.SelectedIndex)
                {
                    supplierSearchField = (TLevSokFalt)SokvardeCB.SelectedItem.GetHashCode();
                }
            }
            catch { }

            try
            {
                SearchSupplierController.Instance.SearchSupplier(txt, supplierSearchField);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SearchSupplierForm_Load(object sender, EventArgs e)
        {
            PopulateSearchCombo();
            ApplyGridStyles();
            // Pairs with the unsubscribe in SearchSupplierForm_Closed. Without that pair, the
            // shared model would keep calling into a closed form.
            SearchSupplierController.Instance.Model.ModelUpdated += OnSearchUpdated;
        }

        /// <summary>
        /// Replaces the designer's fixed items with a key/value list built from TLevSokFalt,
        /// showing Value and keeping Key, and preselects the field stored in the settings. On any
        /// failure the combo is left with no selection, which makes SearchSupplier fall back to
        /// levnr.
        /// </summary>
        private void PopulateSearchCombo()
        {
            try
            {
                SokvardeCB.DataSource = Logistik2Client.Helpers.EnumHelper.ToList((Logistik2Client.Datatypes.EnumWrappers.TLevSokFalt_Wrapper)TLevSokFalt.levnr);
                SokvardeCB.DisplayMember = "Value";
                SokvardeCB.ValueMember = "Key";
                // Set combo default value
                SokvardeCB.SelectedItem = Logistik2ClientI.setting.DefaultSupplierSearchField;
            }
            catch
            {
                SokvardeCB.SelectedIndex = -1;
            }
        }

        private void ApplyGridStyles()
        {

            try
            {
                // The style applies only when its MappingName matches the name the grid gives the
                // bound list. Its columns then pick the levnr, namn and Barcode members by name.
                DataGridTableStyle tableStyle = new DataGridTableStyle();
                tableStyle.MappingName = "TLeverantor";

                // Define auto generated columns
                DataGridColumnStyle levnrColStyle = new DataGridTextBoxColumn();
                levnrColStyle.MappingName = "levnr";
                levnrColStyle.HeaderText = "Levnr";
                // Three columns of 80 pixels each fill the 240-pixel grid width exactly.
                levnrColStyle.Width = 80;
                tableStyle.GridColumnStyles.Add(levnrColStyle);

                DataGridColumnStyle nameColStyle = new DataGridTextBoxColumn();
                nameColStyle.MappingName = "namn";
                nameColStyle.HeaderText = "Namn";
                nameColStyle.Width = 80;
                tableStyle.GridColumnStyles.Add(nameColStyle);

                DataGridColumnStyle nameColStyle2 = new DataGridTextBoxColumn();
                nameColStyle2.MappingName = "Barcode";
                nameColStyle2.HeaderText = "Streckkod";
                nameColStyle2.Width = 80;
                tableStyle.GridColumnStyles.Add(nameColStyle2);
                
                dataGrid1.TableStyles.Add(tableStyle);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AppluGridStyles:" + ex.Message);          
            }
        }

        private void SetListItems(SearchSupplierModel appeventmodel)
        {
            // OnSearchUpdated calls this only after its own null check, so the throw guards other
            // callers.
            if (appeventmodel == null)
                throw new ArgumentNullException("appeventmodel");

            bindingSource1.DataSource = appeventmodel.Items;
        }

        private void SearchSupplierForm_Closed(object sender, EventArgs e)
        {
            SearchSupplierController.Instance.Model.ModelUpdated -= OnSearchUpdated;
            // The hit list is shared too: the closed dialog's grid lets go of it (the binding
            // source keeps the chosen row, which the caller reads after closing).
            dataGrid1.DataSource = null;
        }

        private void ConfirmMenuItem_Click(object sender, EventArgs e)
        {
            TryCloseOK();
        }

        private void DataGrid1_DoubleClick(object sender, EventArgs e)
        {
            TryCloseOK();
        }

        /// <summary>
        /// Enter in the grid confirms like the OK menu. Setting Handled keeps the key from also
        /// reaching the grid's own handling.
        /// </summary>
        private void DataGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                TryCloseOK();
                return;
            }
        }

        /// <summary>
        /// Closes with OK only when a supplier row is current. Otherwise it shows a message and
        /// leaves the dialog open so the user can pick again.
        /// </summary>
        private void TryCloseOK()
        {
            try
            {
                TLeverantor tempSupplier = GetSelectedSupplier();
                if (null == tempSupplier)
                {
                    MessageBox.Show("Ingen leverantör är vald.");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ingen leverantör är vald: " + ex.Message);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Enter in the search box runs the search. Setting Handled keeps the key from being
        /// processed further.
        /// </summary>
        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                SearchSupplier();
                return;
            }
        }
    
    }
}
