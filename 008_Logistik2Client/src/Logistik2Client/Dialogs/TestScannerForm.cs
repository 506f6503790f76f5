/*
 * Keeps a log of scans. Each barcode read while the form is open is classified by BarcodeHelper in
 * the test module's mode, and for AI, EAN-13 and delimited codes the matching parser's fields are
 * added. Every entry goes above the earlier ones in one read-only box.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.abstracts;
using Se.BELNOLIO.Utils;

namespace Logistik2Client.Dialogs
{
    /// <summary>
    /// Shows each scan, the barcode type it is taken for with the test module's barcode
    /// settings, and what the parser reads from it.
    /// </summary>
    public class TestScannerForm : AScannerForm
    {
        private MainMenu mainMenu1;
        private MenuItem closeMenuItem;
        private TextBox resultTB;

        public TestScannerForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.closeMenuItem = new MenuItem();
            this.resultTB = new TextBox();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.closeMenuItem);
            this.closeMenuItem.Text = "Stäng";
            this.closeMenuItem.Click += new EventHandler(this.Close_Click);
            this.resultTB.Dock = DockStyle.Fill;
            this.resultTB.Multiline = true;
            this.resultTB.ReadOnly = true;
            this.resultTB.ScrollBars = ScrollBars.Vertical;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.resultTB);
            this.Menu = this.mainMenu1;
            this.Name = "TestScannerForm";
            this.Text = "Testa scanner";
            this.Load += new EventHandler(this.TestScannerForm_Load);
            this.Closed += new EventHandler(this.TestScannerForm_Closed);
            this.ResumeLayout(false);
        }

        private void TestScannerForm_Load(object sender, EventArgs e)
        {
            resultTB.Text = "Scanna en streckkod." + Environment.NewLine;
            EnableScanner();
        }

        private void TestScannerForm_Closed(object sender, EventArgs e)
        {
            DisableScanner();
        }

        public override void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            string text = e.BarcodeData + Environment.NewLine;
            try
            {
                // Set again on every scan, so each guess uses the test module's settings whatever
                // mode the shared BarcodeHelper instance was left in.
                BarcodeHelper.Instance.SetMode(Settings.Modules.Test);
                BarcodeTypes type = BarcodeHelper.Instance.GuessType(e.BarcodeData);
                text += "Typ: " + type + Environment.NewLine;
                // Any other type gets only the type line.
                switch (type)
                {
                    case BarcodeTypes.AiCode:
                        // Unlike the EAN case, the AI and delimited cases pass no barcode to their
                        // parsers.
                        AiCode ai = Logistik2ClientI.BarcodeParserAI.GetAiCode();
                        text += "GTIN/innehåll: " + ai.GTINorContent + Environment.NewLine + "SSCC: " + ai.SSCC + Environment.NewLine
                            + "Batch: " + ai.Batchnr + Environment.NewLine + "Serie: " + ai.Serial + Environment.NewLine
                            + "Bäst före: " + ai.BestByDate + Environment.NewLine + "Antal: " + ai.ItemCount + Environment.NewLine;
                        break;
                    case BarcodeTypes.Ean13:
                        EANParser.EanBarcode ean = Logistik2ClientI.BarcodeParserEAN.GetBarcode(e.BarcodeData);
                        text += "EAN: " + ean.TypeOfBarcode + " " + ean.CompositeArtno + " " + ean.Quantity + Environment.NewLine;
                        break;
                    case BarcodeTypes.Delimited:
                        DelimitedParserInstance d = Logistik2ClientI.BarcodeParserDelimited.GetParserInstance();
                        text += d.Name + ": artnr " + d.ArticleNo + ", streckkod " + d.Barcode + ", batch " + d.BatchNo
                            + ", serie " + d.SerialNo + ", bäst före " + d.BestBeforeDate + Environment.NewLine;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors go into the log instead of a message box, so the form keeps taking scans.
                text += "Fel: " + ex.Message + Environment.NewLine;
            }
            // New text goes first: the entry, a blank line, then everything logged before, so the
            // latest scan is at the top.
            resultTB.Text = text + Environment.NewLine + resultTB.Text;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
