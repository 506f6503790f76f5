/*
 * Two printing paths share this file: PrinterController asks the logistics server for its printer
 * names once the network is up, and RecieptPrinterController drives the handheld's own receipt
 * printer through PrinterCE from one shared instance. Each setup or print call creates a fresh
 * PrinterCE object and shuts it down in a finally block. Print picks the copy count from the order
 * delivery printer settings. For each copy, it renders the header, rows and footer sections
 * through PrintRows and ends the document. PrintRows turns each template row into text, a blank
 * line or a picture fetched from the server.
 */
using System;
using System.IO;
using FieldSoftware.PrinterCE_NetCF;

namespace Logistik2Client.Controllers
{
    /// <summary>
    /// The server's printers (for dispatch notes).
    /// </summary>
    public class PrinterController
    {
        public static string[] GetPrinters()
        {
            Logistik2ClientI.WaitForNetwork();
            return Logistik2ClientI.theServer.getPrinterList();
        }
    }

    /// <summary>
    /// The handheld's receipt printer (PrinterCE).
    /// </summary>
    public class RecieptPrinterController
    {
        private const string LicenseKey = "PRINTERCE-LICENSE-KEY";
        private static RecieptPrinterController instance;

        public static RecieptPrinterController GetInstance()
        {
            if (instance == null)
            {
                instance = new RecieptPrinterController();
            }
            return instance;
        }

        /// <summary>
        /// Lets the user choose the receipt printer.
        /// </summary>
        public void SetupPrinter()
        {
            PrinterCE pc = new PrinterCE(LicenseKey);
            try
            {
                pc.SelectPrinter(true);
            }
            finally
            {
                // Runs in finally, so the PrinterCE object is shut down even when the printer
                // selection throws.
                pc.ShutDown();
            }
        }

        /// <summary>
        /// Prints the template's header, rows and footer, as many copies as the order delivery
        /// printer settings say. Images are fetched from the server by their title.
        /// </summary>
        public void Print(TPrintTemplate template, string orderno)
        {
            if (template == null)
            {
                // A missing template fails before any printer is opened.
                throw new Exception("Ingen kvittoinformation för order " + orderno);
            }
            // Null settings or PrintCopies of 0 or 1 give one copy; PrintCopies 3 gives three full
            // passes of the loop.
            int copies = 1;
            TLogPrinterSettings settings = Logistik2ClientI.setting.OrderDeliveryPrinterSettings;
            if (settings != null && settings.PrintCopies > 1)
            {
                copies = settings.PrintCopies;
            }
            PrinterCE pc = new PrinterCE(LicenseKey);
            try
            {
                // Passes false here, where SetupPrinter passes true to let the user choose.
                pc.SelectPrinter(false);
                for (int copy = 0; copy < copies; copy++)
                {
                    PrintRows(pc, template.header, orderno);
                    PrintRows(pc, template.rows, orderno);
                    PrintRows(pc, template.footer, orderno);
                    // EndDoc closes each copy as its own document, so the copies come out
                    // separately.
                    pc.EndDoc();
                }
            }
            finally
            {
                pc.ShutDown();
            }
        }

        private static void PrintRows(PrinterCE pc, TPrintTemplateRow[] rows, string orderno)
        {
            if (rows == null)
            {
                return;
            }
            foreach (TPrintTemplateRow row in rows)
            {
                // A fontsize of 0 or less keeps the size left by earlier rows, even across
                // sections and copies. Bold, by contrast, is set again on every row.
                if (row.fontsize > 0)
                {
                    pc.FontSize = row.fontsize;
                }
                pc.FontBold = row.fontstyle == TPrintTemplateFontStyle.bold;
                switch (row.rowtype)
                {
                    case TPrintTemplateRowType.linebreak:
                        pc.DrawText(" ");
                        break;
                    case TPrintTemplateRowType.image:
                        // row.data holds the image title. int.Parse throws on a non-numeric order
                        // number, but only once an image row is reached.
                        TPrintTemplateImage image = Logistik2ClientI.theServer.getFoljesedelPrintImage(int.Parse(orderno), row.data);
                        if (image != null && image.image != null)
                        {
                            // Every image goes through the same temp file name, which each write
                            // overwrites.
                            string file = Logistik2ClientI.setting.GetTempFile("receiptimage.bmp");
                            File.WriteAllBytes(file, image.image.ToArray());
                            pc.DrawPicture(file, 0, pc.TextY, image.width, image.height, true);
                            // Moves the text position below the picture so the next row does not
                            // overlap it.
                            pc.TextY += image.height;
                        }
                        break;
                    default:
                        // Joins the row data and its items' data with no separator. For example,
                        // data "Sum: " with items "12" and ",50" prints "Sum: 12,50"; null data
                        // counts as empty.
                        string text = row.data ?? string.Empty;
                        if (row.items != null)
                        {
                            foreach (TPrintTemplateRowItem item in row.items)
                            {
                                text += item.data;
                            }
                        }
                        pc.DrawText(text);
                        break;
                }
            }
        }
    }
}
