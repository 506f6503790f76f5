/*
 * Lets a handheld user find an article by scanning or typing, then hands the chosen article to a
 * subclass form. Scans are classified by barcode type and turned into a search value and search
 * field, while typed text uses the configured default field. Each search goes to the server and
 * fills the grid; exactly one hit opens the article at once, and with several the user picks a
 * row. The scanner is on only while this form is active and is switched off while the article form
 * is shown.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.abstracts;
using Logistik2Client.Gui.Helpers;
using Se.BELNOLIO.Utils;

namespace Logistik2Client
{
    /// <summary>
    /// Start form of the manual stock-out and stock-in: scan or search an article; a single hit
    /// (or the row picked among several) becomes Logistik2ClientI.InvArtikel and opens the
    /// article's form.
    /// </summary>
    public abstract class ArticleSearchMainForm : AScannerForm
    {
        private MainMenu mainMenu1;
        private MenuItem closeMenuItem;
        private MenuItem chooseMenuItem;
        private TextBox searchTB;
        private Button searchButton;
        private DataGrid articlesGrid;
        /// <summary>
        /// Starts empty and is never set to null, so the length checks in Search and Choose_Click
        /// need no null test.
        /// </summary>
        private TLogArtikel[] articles = new TLogArtikel[0];
        /// <summary>
        /// Passed to BarcodeHelper before each scan is classified, so the barcode is classified in
        /// this form's module mode.
        /// </summary>
        private readonly Settings.Modules module;

        protected ArticleSearchMainForm(string title, Settings.Modules module)
        {
            this.module = module;
            InitializeComponent();
            this.Text = title;
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.closeMenuItem = new MenuItem();
            this.chooseMenuItem = new MenuItem();
            this.searchTB = new TextBox();
            this.searchButton = new Button();
            this.articlesGrid = new DataGrid();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.closeMenuItem);
            this.mainMenu1.MenuItems.Add(this.chooseMenuItem);
            this.closeMenuItem.Text = "Stäng";
            this.closeMenuItem.Click += new EventHandler(this.Close_Click);
            this.chooseMenuItem.Text = "Välj";
            this.chooseMenuItem.Click += new EventHandler(this.Choose_Click);
            this.searchTB.Location = new System.Drawing.Point(4, 4);
            this.searchTB.Size = new System.Drawing.Size(172, 21);
            this.searchTB.TabIndex = 0;
            this.searchTB.KeyDown += new KeyEventHandler(this.SearchTB_KeyDown);
            this.searchButton.Location = new System.Drawing.Point(180, 4);
            this.searchButton.Size = new System.Drawing.Size(56, 21);
            this.searchButton.Text = "Sök";
            this.searchButton.Click += new EventHandler(this.Search_Click);
            this.articlesGrid.Location = new System.Drawing.Point(4, 30);
            this.articlesGrid.Size = new System.Drawing.Size(232, 234);
            this.articlesGrid.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.articlesGrid);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.searchTB);
            this.Menu = this.mainMenu1;
            this.Activated += new EventHandler(this.Form_Activated);
            this.Deactivate += new EventHandler(this.Form_Deactivate);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens the form for Logistik2ClientI.InvArtikel.
        /// </summary>
        protected abstract void ShowArticle();

        public override void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            BarcodeHelper.Instance.SetMode(module);
            // Ean13, AI and unrecognised codes are searched as barcodes. A delimited code is
            // searched by exact article number when it carries one, and by its barcode part
            // otherwise.
            switch (BarcodeHelper.Instance.GuessType(e.BarcodeData))
            {
                case BarcodeTypes.Ean13:
                    Search(Logistik2ClientI.BarcodeParserEAN.GetBarcode(e.BarcodeData).Barcode, TLogArtikelsokFalt.streckkod);
                    break;
                case BarcodeTypes.AiCode:
                    Search(Logistik2ClientI.BarcodeParserAI.GetAiCode().GTINorContent, TLogArtikelsokFalt.streckkod);
                    break;
                case BarcodeTypes.Delimited:
                    DelimitedParserInstance d = Logistik2ClientI.BarcodeParserDelimited.GetParserInstance();
                    if (!string.IsNullOrEmpty(d.ArticleNo))
                        Search(d.ArticleNo, TLogArtikelsokFalt.artnr_exakt);
                    else
                        Search(d.Barcode, TLogArtikelsokFalt.streckkod);
                    break;
                default:
                    Search(BarcodeHelper.CleanCode(e.BarcodeData), TLogArtikelsokFalt.streckkod);
                    break;
            }
        }

        private void Search(string value, TLogArtikelsokFalt field)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Logistik2ClientI.WaitForNetwork();
                TSearchResult result;
                // A null result is replaced by an empty array. If the call throws, articles and
                // the grid keep the rows of the previous search.
                articles = Logistik2ClientI.theServer.SokArtikel(value, field, Logistik2ClientI.setting.Accesskey, out result) ?? new TLogArtikel[0];
                articlesGrid.DataSource = articles;
                Cursor.Current = Cursors.Default;
                // No hit shows a message and one hit opens directly; several hits stay in the grid
                // for Choose_Click.
                if (articles.Length == 0)
                    MessageBox.Show("Ingen träff för: " + value);
                else if (articles.Length == 1)
                    Open(articles[0]);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format("Artikelsökning misslyckades: {0:s}", ErrorMessageHelper.CleanMessage(ex.Message)));
            }
        }

        private void Open(TLogArtikel article)
        {
            // The scanner stays off while the article form is open, since both subclasses show it
            // as a modal dialog, and it is turned back on once the dialog closes.
            DisableScanner();
            Logistik2ClientI.InvArtikel = article;
            ShowArticle();
            EnableScanner();
        }

        private void Search_Click(object sender, EventArgs e)
        {
            // Typed searches use the configured DefaultArticleSearchField, unlike scans, whose
            // search field follows from the barcode type.
            Search(searchTB.Text, Logistik2ClientI.setting.DefaultArticleSearchField);
        }

        private void SearchTB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking Enter as handled keeps the text box from acting on the key itself after
                // the search.
                e.Handled = true;
                Search_Click(sender, e);
            }
        }

        private void Choose_Click(object sender, EventArgs e)
        {
            int row = articlesGrid.CurrentRowIndex;
            // The row index is checked against the current list, so a negative index or an empty
            // grid opens nothing.
            if (row >= 0 && row < articles.Length)
                Open(articles[row]);
        }

        private void Form_Activated(object sender, EventArgs e)
        {
            EnableScanner();
        }

        private void Form_Deactivate(object sender, EventArgs e)
        {
            DisableScanner();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// Manual stock-out (Manuell utleverans).
    /// </summary>
    public class ManUtLevMain : ArticleSearchMainForm
    {
        public ManUtLevMain() : base("Manuell utleverans", Settings.Modules.ManUt) { }

        protected override void ShowArticle()
        {
            using (ManUtLevArtInfo f = new ManUtLevArtInfo())
                f.ShowDialog();
        }
    }

    /// <summary>
    /// Manual stock-in (Manuell inleverans).
    /// </summary>
    public class ManualDeliveryInForm : ArticleSearchMainForm
    {
        public ManualDeliveryInForm() : base("Manuell inleverans", Settings.Modules.ManIn) { }

        protected override void ShowArticle()
        {
            using (ManInArtInfoForm f = new ManInArtInfoForm())
            {
                // Populate runs before the dialog is shown, so the stock-in form is filled for
                // Logistik2ClientI.InvArtikel first.
                f.Populate();
                f.ShowDialog();
            }
        }
    }
}
