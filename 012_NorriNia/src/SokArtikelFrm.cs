/*
 * Sends the search text, the chosen search field and the price list in Prislista to the server's
 * Sokartikel call. The articles it returns are shown one row each, in the same order as the
 * artiklar array. Välj, or activating a row, copies the selected article from artiklar into
 * artikeln and closes with OK. The quick search combo only writes into the search field, and Enter
 * in that field starts the search.
 */
using System;
using System.Windows.Forms;

namespace NorriNia
{
    /// <summary>
    /// Searches the articles at the server (Sokartikel) in the customer's price list and returns
    /// the chosen one in artikeln. The quick search texts fill the search field; their second
    /// entry clears it.
    /// </summary>
    public class SokArtikelFrm : System.Windows.Forms.Form
    {
        private TextBox sokTB;
        private ComboBox faltCB;
        private Button sokBtn;
        private ListView artLV;
        private ColumnHeader artnrCH;
        private ColumnHeader benCH;
        private ColumnHeader dispCH;
        private MainMenu mainMenu1;
        private MenuItem miAvbryt;
        private MenuItem miValj;

        private ComboBox snabbSokCB;
        private TArtikel[] artiklar = new TArtikel[0];

        /// <summary>
        /// The chosen article once the dialog returns OK.
        /// </summary>
        public TArtikel artikeln;

        /// <summary>
        /// Price list the prices are searched in (the customer's).
        /// </summary>
        public string Prislista;

        public SokArtikelFrm()
        {
            InitializeComponent();
            // The field combo holds the TArtikelsokFalt values themselves, so SelectedItem can be
            // cast back to the enum when searching.
            faltCB.DataSource = Enum.GetValues(typeof(TArtikelsokFalt));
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
            this.snabbSokCB = new System.Windows.Forms.ComboBox();
            this.artLV = new System.Windows.Forms.ListView();
            this.artnrCH = new System.Windows.Forms.ColumnHeader();
            this.benCH = new System.Windows.Forms.ColumnHeader();
            this.dispCH = new System.Windows.Forms.ColumnHeader();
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
            // snabbSokCB
            // 
            this.snabbSokCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.snabbSokCB.Location = new System.Drawing.Point(4, 56);
            this.snabbSokCB.Name = "snabbSokCB";
            this.snabbSokCB.Size = new System.Drawing.Size(232, 22);
            this.snabbSokCB.TabIndex = 3;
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
            // artLV
            // 
            this.artLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.artLV.Columns.Add(this.artnrCH);
            this.artLV.Columns.Add(this.benCH);
            this.artLV.Columns.Add(this.dispCH);
            this.artLV.FullRowSelect = true;
            this.artLV.Location = new System.Drawing.Point(0, 82);
            this.artLV.Name = "artLV";
            this.artLV.Size = new System.Drawing.Size(240, 186);
            this.artLV.TabIndex = 4;
            this.artLV.View = System.Windows.Forms.View.Details;
            this.artLV.ItemActivate += new System.EventHandler(this.miValj_Click);
            this.artnrCH.Text = "Artnr";
            this.artnrCH.Width = 60;
            this.benCH.Text = "Benämning";
            this.benCH.Width = 110;
            this.dispCH.Text = "Disp.";
            this.dispCH.Width = 70;
            // 
            // SokArtikelFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.artLV);
            this.Controls.Add(this.snabbSokCB);
            this.Controls.Add(this.sokBtn);
            this.Controls.Add(this.faltCB);
            this.Controls.Add(this.sokTB);
            this.Menu = this.mainMenu1;
            this.Name = "SokArtikelFrm";
            this.Text = "Sök artikel";
            this.Load += new System.EventHandler(this.SokArtikelFrm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void SokArtikelFrm_Load(object sender, EventArgs e)
        {
            faltCB.SelectedItem = TArtikelsokFalt.ben;
            if (GlobalSettings.SnabbSokTexterAL != null)
            {
                // The handler is attached after the data is bound, so filling the combo does not
                // change the search field.
                snabbSokCB.DataSource = GlobalSettings.SnabbSokTexterAL.Clone();
                snabbSokCB.DisplayMember = "Text";
            }
            snabbSokCB.SelectedIndexChanged += new EventHandler(snabbSokCB_SelectedIndexChanged);
            sokTB.Focus();
        }

        private void snabbSokCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the caption, index 1 clears the field, the rest are search texts.
            if (snabbSokCB.SelectedIndex == 1)
                sokTB.Text = string.Empty;
            else if (snabbSokCB.SelectedIndex > 1)
                sokTB.Text = snabbSokCB.Text;
            sokTB.Focus();
        }

        private void sokTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts the search; setting Handled stops the text box from processing the key
            // further.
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
                // A null answer becomes an empty array, so the loop below and the index in
                // miValj_Click still work.
                artiklar = ServerManager.TheServer.Sokartikel(sokTB.Text, (TArtikelsokFalt)faltCB.SelectedItem, Prislista,
                    GlobalSettings.AccessKey, out result) ?? new TArtikel[0];

                artLV.BeginUpdate();
                artLV.Items.Clear();
                // Rows are added in array order, so a row's index in the list is also its index in
                // artiklar.
                foreach (TArtikel a in artiklar)
                {
                    artLV.Items.Add(new ListViewItem(new string[] { a.artnr, a.ben, a.disponibelt.ToString() }));
                }
                artLV.EndUpdate();
                // Selecting and focusing the first hit lets Välj take it without the user tapping
                // the list.
                if (artLV.Items.Count > 0)
                {
                    artLV.Items[0].Selected = true;
                    artLV.Focus();
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so the message is not shown with the
                // wait cursor.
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
            if (artLV.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Du måste markera en artikel");
                return;
            }
            // The selected row's index picks the same article from artiklar.
            artikeln = artiklar[artLV.SelectedIndices[0]];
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
