using System;

namespace OrderOnlineLib.Models.Document.Properties
{
    /// <summary>
    /// Properties used when you want to print a document.
    /// </summary>
    public class PrintProperties : IDisposable
    {
        private string printerName;
        private int? numCopies;

        /// <summary>
        /// The name of the printer.
        /// null or empty if the default printer should be used.
        /// </summary>
        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }

        /// <summary>
        /// Number of copies.
        /// </summary>
        public int? NumCopies
        {
            get { return numCopies; }
            set { numCopies = value; }
        }

        public PrintProperties()
        {
            // Both start null. NumCopies is nullable here, while PrintSettings.NumCopies is a
            // plain int that defaults to 1.
            printerName = null;
            numCopies = null;
        }

        public void Dispose()
        {
            printerName = null;
            numCopies = null;
        }
    }
}
