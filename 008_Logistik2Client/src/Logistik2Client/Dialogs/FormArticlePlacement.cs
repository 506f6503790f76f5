/*
 * Moves one article to a new stock place in two steps. FindArticle looks the article up through
 * SearchArticleController and keeps it only when there is exactly one hit. Save_Click then sends
 * that article's number and barcode with the typed stock place to
 * ArticlePlacementController.SaveModel. Scans arrive through ScannerRead while the scanner is on,
 * which is from Load until Closed.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.Gui.Helpers;
using Logistik2Client.abstracts;
using Logistik2Client.Controllers;
using Logistik2Client.Models;

namespace Logistik2Client.Dialogs
{
    /// <summary>
    /// Places an article: scan or type the article, then scan or type its new stock place, and
    /// save it (UppdateraLagerplats).
    /// </summary>
    public class FormArticlePlacement : AScannerForm
    {
        private MainMenu mainMenu1;
        private MenuItem cancelMenuItem;
        private MenuItem saveMenuItem;
        private Label articleLabel;
        private TextBox articleTB;
        private Label nameLabel;
        private Label stockPlaceLabel;
        private TextBox stockPlaceTB;
        private TLogArtikel article;

        public FormArticlePlacement()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.cancelMenuItem = new MenuItem();
            this.saveMenuItem = new MenuItem();
            this.articleLabel = new Label();
            this.articleTB = new TextBox();
            this.nameLabel = new Label();
            this.stockPlaceLabel = new Label();
            this.stockPlaceTB = new TextBox();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.saveMenuItem);
            this.cancelMenuItem.Text = "Avbryt";
            this.cancelMenuItem.Click += new EventHandler(this.Cancel_Click);
            this.saveMenuItem.Text = "Spara";
            this.saveMenuItem.Click += new EventHandler(this.Save_Click);
            this.articleLabel.Location = new System.Drawing.Point(4, 8);
            this.articleLabel.Size = new System.Drawing.Size(80, 20);
            this.articleLabel.Text = "Artikel";
            this.articleTB.Location = new System.Drawing.Point(86, 5);
            this.articleTB.Size = new System.Drawing.Size(150, 21);
            this.articleTB.TabIndex = 0;
            this.articleTB.KeyDown += new KeyEventHandler(this.ArticleTB_KeyDown);
            this.nameLabel.Location = new System.Drawing.Point(4, 32);
            this.nameLabel.Size = new System.Drawing.Size(232, 40);
            this.stockPlaceLabel.Location = new System.Drawing.Point(4, 80);
            this.stockPlaceLabel.Size = new System.Drawing.Size(80, 20);
            this.stockPlaceLabel.Text = "Lagerplats";
            this.stockPlaceTB.Location = new System.Drawing.Point(86, 77);
            this.stockPlaceTB.Size = new System.Drawing.Size(150, 21);
            this.stockPlaceTB.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.stockPlaceTB);
            this.Controls.Add(this.stockPlaceLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.articleTB);
            this.Controls.Add(this.articleLabel);
            this.Menu = this.mainMenu1;
            this.Name = "FormArticlePlacement";
            this.Text = "Placera artikel";
            this.Load += new EventHandler(this.FormArticlePlacement_Load);
            this.Closed += new EventHandler(this.FormArticlePlacement_Closed);
            this.ResumeLayout(false);
        }

        private void FormArticlePlacement_Load(object sender, EventArgs e)
        {
            EnableScanner();
        }

        private void FormArticlePlacement_Closed(object sender, EventArgs e)
        {
            DisableScanner();
        }

        /// <summary>
        /// A scan in the stock place box, once an article is chosen, is the stock place;
        /// any other scan is the article's barcode.
        /// </summary>
        public override void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            // Once an article is found the focus moves to the stock place box, so the next scan
            // fills that box. A scan while the article box has focus replaces the article and
            // searches again, even if one was already found.
            if (article != null && stockPlaceTB.Focused)
            {
                stockPlaceTB.Text = e.BarcodeData;
                return;
            }
            articleTB.Text = e.BarcodeData;
            FindArticle(e.BarcodeData, TLogArtikelsokFalt.streckkod);
        }

        private void FindArticle(string value, TLogArtikelsokFalt field)
        {
            // Cleared first, so a search with no single hit, or one that throws, leaves no
            // article, and Save refuses until a new search succeeds.
            article = null;
            nameLabel.Text = string.Empty;
            try
            {
                SearchArticleController.Instance.SearchArticle(value, field);
                if (SearchArticleController.Instance.Model.Items.Count != 1)
                {
                    nameLabel.Text = "Ingen entydig träff för: " + value;
                    return;
                }
                article = SearchArticleController.Instance.Model.Items[0];
                nameLabel.Text = article.artnr + " " + article.ben + Environment.NewLine + "Lagerplats nu: " + article.lagerplats;
                stockPlaceTB.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sökningen misslyckades: " + ErrorMessageHelper.CleanMessage(ex.Message));
            }
        }

        private void ArticleTB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // A typed value is matched as an exact article number, while a scan is searched as
                // a barcode.
                FindArticle(articleTB.Text, TLogArtikelsokFalt.artnr_exakt);
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            if (article == null)
            {
                MessageBox.Show("Ingen artikel vald.");
                return;
            }
            ArticlePlacementModel model = new ArticlePlacementModel();
            model.ArticleNo = article.artnr;
            model.BarCode = article.streckkod;
            // The stock place is sent as it stands in the box.
            model.StockPlace = stockPlaceTB.Text;
            try
            {
                ArticlePlacementController.SaveModel(model);
                // If saving fails, the message is shown and the form stays open, so the user can
                // change the stock place and save again.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Det gick inte att spara lagerplatsen: " + ErrorMessageHelper.CleanMessage(ex.Message));
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
