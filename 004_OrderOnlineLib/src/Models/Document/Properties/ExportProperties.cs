using System;

namespace OrderOnlineLib.Models.Document.Properties
{
    /// <summary>
    /// Properties used when you want to export a document.
    /// </summary>
    public class ExportProperties : IDisposable
    {
        private string pdfFilePath;
        private bool? archivePDF;
        private string signaturePath;

        public string SignaturePath
        {
            get { return signaturePath; }
            set { signaturePath = value; }
        }

        /// <summary>
        /// All three start null. ArchivePDF is a nullable bool, so readers must handle null as a
        /// third state besides true and false.
        /// </summary>
        public ExportProperties()
        {
            pdfFilePath = null;
            signaturePath = null;
            archivePDF = null;

        }

        /// <summary>
        /// The output path for the PDF-file.
        /// </summary>
        public string PDFFilePath
        {
            get { return pdfFilePath; }
            set { pdfFilePath = value; }
        }

        /// <summary>
        /// True if you want to save a pdf-file off the document you exported.
        /// False if you just want to export it with reportnet.
        /// </summary>
        public bool? ArchivePDF
        {
            get { return archivePDF; }
            set { archivePDF = value; }
        }

        public void Dispose()
        {
            // Only clears the fields; no file at PDFFilePath is touched.
            archivePDF = null;
            signaturePath = null;
            pdfFilePath = null;
        }
    }
}
