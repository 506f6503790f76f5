using System;

namespace OrderOnlineLib.DataTypes.Settings
{
    /// <summary>
    /// The setting for exports
    /// </summary>
    [Serializable]
    public class ExportSettings
    {
        private string signaturePath;
        private string pdfFileName;
        private string pdfPath;

        /// <summary>
        /// This class holds all the information for export of @DocumentSetting 
        /// </summary>
        public ExportSettings()
        {
            // SignaturePath is not set here and starts as null, while both PDF fields start empty.
            pdfFileName = string.Empty;
            pdfPath = string.Empty;
        }

        /// <summary>
        /// The PDF Filename
        /// </summary>
        public string PdfFileName
        {
            get { return pdfFileName; }
            set { pdfFileName = value; }
        }

        /// <summary>
        /// The Directory where the files should be saved
        /// </summary>
        public string PdfPath
        {
            get { return pdfPath; }
            set { pdfPath = value; }
        }

        /// <summary>
        /// The Signature path, Order Online data folder if not set
        /// uses this if set
        /// </summary>
        public string SignaturePath
        {
            // The setter stores any value as given, including null or an empty string.
            get { return signaturePath; }
            set { signaturePath = value; }
        }
    }
}
