using System;
using System.ComponentModel;

namespace OrderOnlineLib.DataTypes.Settings
{
    /// <summary>
    /// The Settings for the printer
    /// </summary>
    [Serializable]
    public class PrintSettings : INotifyPropertyChanged
    {
        private int numCopies;
        /// <summary>
        /// Set both here and in the constructor, so it is empty on every path.
        /// </summary>
        private string printerName = string.Empty;

        /// <summary>
        /// The printsettings
        /// </summary>
        public PrintSettings()
        {
            // One copy by default. NumCopies accepts any int, including zero or negative, without
            // a check.
            numCopies = 1;
            printerName = string.Empty;
        }

        /// <summary>
        /// How many copies of this document should be printed
        /// </summary>
        public int NumCopies
        {
            get { return numCopies; }
            set { numCopies = value; }
        }

        /// <summary>
        /// The name of the printer to use for printing this document
        /// </summary>
        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
