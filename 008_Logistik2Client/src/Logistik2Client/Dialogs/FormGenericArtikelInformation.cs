/*
 * Shows the details of one article. A scan is searched as a barcode, and a typed value, from the
 * Search menu item or Enter, as a fuzzy article number; both go through Search, which turns any
 * exception into a message box. SearchArticle runs the query on SearchArticleController, lets the
 * user pick when there are several hits, and writes the chosen article's fields as lines of text.
 * The scanner is on only while the form is active.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.Gui.Helpers;
using Logistik2Client.abstracts;
using Logistik2Client.Controllers;

namespace Logistik2Client.Dialogs
{
    /// <summary>
    /// Article information: search by article number or scan a barcode; with several hits the
    /// user picks one in the article search.
    /// </summary>
    public class FormGenericArtikelInformation : AScannerForm
    {
        private MainMenu mainMenu1;
        private MenuItem closeMenuItem;
        private MenuItem searchMenuItem;
        private TextBox searchTB;
        private TextBox infoTB;

        public FormGenericArtikelInformation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.closeMenuItem = new MenuItem();
            this.searchMenuItem = new MenuItem();
            this.searchTB = new TextBox();
            this.infoTB = new TextBox();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.closeMenuItem);
            this.mainMenu1.MenuItems.Add(this.searchMenuItem);
            this.closeMenuItem.Text = "Stäng";
            this.closeMenuItem.Click += new EventHandler(this.Close_Click);
            this.searchMenuItem.Text = "Sök";
            this.searchMenuItem.Click += new EventHandler(this.Search_Click);
            this.searchTB.Location = new System.Drawing.Point(4, 4);
            this.searchTB.Size = new System.Drawing.Size(232, 21);
            this.searchTB.TabIndex = 0;
            this.searchTB.KeyDown += new KeyEventHandler(this.SearchTB_KeyDown);
            this.infoTB.Location = new System.Drawing.Point(4, 30);
            this.infoTB.Name = "infoTB";
            this.infoTB.Multiline = true;
            this.infoTB.ReadOnly = true;
            this.infoTB.ScrollBars = ScrollBars.Vertical;
            this.infoTB.Size = new System.Drawing.Size(232, 234);
            this.infoTB.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.infoTB);
            this.Controls.Add(this.searchTB);
            this.Menu = this.mainMenu1;
            this.Name = "FormGenericArtikelInformation";
            this.Text = "Artikelinformation";
            this.Activated += new EventHandler(this.Form_Activated);
            this.Deactivate += new EventHandler(this.Form_Deactivate);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Searches the server and shows the article found; the form keeps it for the next
        /// showing.
        /// </summary>
        public void SearchArticle(string value, TLogArtikelsokFalt field)
        {
            searchTB.Text = value;
            infoTB.Text = string.Empty;
            // The finally block restores the cursor before any pick dialog opens, even if the
            // server call throws; SearchArticle itself does not catch that exception.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                SearchArticleController.Instance.SearchArticle(value, field);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            TLogArtikel article = null;
            // Zero hits, or several hits where the pick dialog is not closed with OK, leave
            // article null and give the no-hit text.
            if (SearchArticleController.Instance.Model.Items.Count == 1)
            {
                article = SearchArticleController.Instance.Model.Items[0];
            }
            else if (SearchArticleController.Instance.Model.Items.Count > 1)
            {
                // The using block disposes the pick dialog once the selection has been read.
                using (SearchArticleForm dlg = new SearchArticleForm())
                {
                    if (DialogResult.OK == dlg.ShowDialog())
                        article = dlg.GetSelectedArticle();
                }
            }
            if (article == null)
            {
                infoTB.Text = "Ingen träff för: " + value;
                return;
            }
            // The fields become one line each in the multiline, read-only box, starting with
            // "Artnr: " and "Benämning: " followed by their values.
            infoTB.Text = string.Join(Environment.NewLine, new string[] {
                "Artnr: " + article.artnr,
                "Benämning: " + article.ben,
                "Extra benämning: " + article.ext_ben,
                "Streckkod: " + article.streckkod,
                "Enhet: " + article.enhet,
                "Lagerplats: " + article.lagerplats,
                "I lager: " + article.ilager,
                "Disponibelt: " + article.disponibelt,
                "På väg hem: " + article.pa_vag_hem,
                "Huvudleverantör: " + article.huvudlev,
                "Anm 1: " + article.anm1,
                "Anm 2: " + article.anm2 });
        }

        public override void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            Search(e.BarcodeData, TLogArtikelsokFalt.streckkod);
        }

        private void Search(string value, TLogArtikelsokFalt field)
        {
            try
            {
                SearchArticle(value, field);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sökningen misslyckades: " + ErrorMessageHelper.CleanMessage(ex.Message));
            }
        }

        private void Search_Click(object sender, EventArgs e)
        {
            Search(searchTB.Text, TLogArtikelsokFalt.artnr_fuzzy);
        }

        private void SearchTB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                Search_Click(sender, e);
            }
        }

        private void Form_Activated(object sender, EventArgs e)
        {
            EnableScanner();
        }

        /// <summary>
        /// Deactivate also fires when the pick dialog opens over this form, so the scanner stays
        /// off until the form is active again.
        /// </summary>
        private void Form_Deactivate(object sender, EventArgs e)
        {
            DisableScanner();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
