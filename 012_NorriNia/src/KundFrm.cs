/*
 * Lets the user look up a customer at the server and pick one from the results. Enter in the text
 * box or the search button runs sokBtn_Click, which fills kunder and the list view in the same
 * order, so a row's index is also its index in kunder. Välj, or activating a row, copies that
 * entry to kunden and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace NorriNia
{
    /// <summary>
    /// Searches the customers at the server (Sokkund) and returns the chosen one in Kunden.
    /// </summary>
    public class KundFrm : System.Windows.Forms.Form
    {
        private TextBox sokTB;
        private ComboBox faltCB;
        private Button sokBtn;
        private ListView kundLV;
        private ColumnHeader kundnrCH;
        private ColumnHeader namnCH;
        private ColumnHeader ortCH;
        private MainMenu mainMenu1;
        private MenuItem miAvbryt;
        private MenuItem miValj;

        /// <summary>
        /// Starts empty, not null. Each completed search replaces it together with the list rows,
        /// which mirror it one to one.
        /// </summary>
        private TKund[] kunder = new TKund[0];
        private TKund kunden;

        public KundFrm()
        {
            InitializeComponent();
            faltCB.DataSource = Enum.GetValues(typeof(TKundsokFalt));
        }

        /// <summary>
        /// The chosen customer once the dialog returns OK.
        /// </summary>
        public TKund Kunden
        {
            get { return kunden; }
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
            this.kundLV = new System.Windows.Forms.ListView();
            this.kundnrCH = new System.Windows.Forms.ColumnHeader();
            this.namnCH = new System.Windows.Forms.ColumnHeader();
            this.ortCH = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miAvbryt);
            this.mainMenu1.MenuItems.Add(this.miValj);
            this.miAvbryt.Text = "Avbryt";
            this.miAvbryt.Click += new System.EventHandler(this.miAvbryt_Click);
            this.miValj.Text = "Välj";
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
            // kundLV
            // 
            this.kundLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kundLV.Columns.Add(this.kundnrCH);
            this.kundLV.Columns.Add(this.namnCH);
            this.kundLV.Columns.Add(this.ortCH);
            this.kundLV.FullRowSelect = true;
            this.kundLV.Location = new System.Drawing.Point(0, 58);
            this.kundLV.Name = "kundLV";
            this.kundLV.Size = new System.Drawing.Size(240, 210);
            this.kundLV.TabIndex = 3;
            this.kundLV.View = System.Windows.Forms.View.Details;
            this.kundLV.ItemActivate += new System.EventHandler(this.miValj_Click);
            this.kundnrCH.Text = "Kundnr";
            this.kundnrCH.Width = 60;
            this.namnCH.Text = "Namn";
            this.namnCH.Width = 110;
            this.ortCH.Text = "Ort";
            this.ortCH.Width = 70;
            // 
            // KundFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.kundLV);
            this.Controls.Add(this.sokBtn);
            this.Controls.Add(this.faltCB);
            this.Controls.Add(this.sokTB);
            this.Menu = this.mainMenu1;
            this.Name = "KundFrm";
            this.Text = "Sök kund";
            this.Load += new System.EventHandler(this.KundFrm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void KundFrm_Load(object sender, EventArgs e)
        {
            // Name is the preselected search field each time the dialog opens.
            faltCB.SelectedItem = TKundsokFalt.namn;
            sokTB.Focus();
        }

        private void sokTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Marks Enter as handled so the text box does not also handle the key.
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
                // A null answer becomes an empty array, so the loop below and later indexing need
                // no null check. If the call throws, kunder and the list both keep their previous
                // contents.
                kunder = ServerManager.TheServer.Sokkund(sokTB.Text, (TKundsokFalt)faltCB.SelectedItem, GlobalSettings.AccessKey,
                    FrmMain.settings.UserID, out result, false, string.Empty) ?? new TKund[0];

                kundLV.BeginUpdate();
                kundLV.Items.Clear();
                foreach (TKund k in kunder)
                {
                    kundLV.Items.Add(new ListViewItem(new string[] { k.kundnr, k.namn, k.ort }));
                }
                kundLV.EndUpdate();
                if (kundLV.Items.Count > 0)
                {
                    // Preselecting the first hit lets Välj work at once, without tapping a row.
                    kundLV.Items[0].Selected = true;
                    kundLV.Focus();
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
            if (kundLV.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Du måste markera en kund");
                return;
            }
            // The index matches because the rows were added in kunder's order, and no other method
            // here changes the list.
            kunden = kunder[kundLV.SelectedIndices[0]];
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
