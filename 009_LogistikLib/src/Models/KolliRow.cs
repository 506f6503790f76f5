/*
 * Holds one content line of a package: its quantity is nullable, RowNo is a plain int, and every
 * value is set only inside this assembly.
 */
using System.ComponentModel;

namespace LogistikLib.Models
{
    public class KolliRow
    {
        public string ArticleNo { get; internal set; }
        public string BatchNo { get; internal set; }
        public string DueDate { get; internal set; }
        public string Name { get; internal set; }
        public double? Quantity { get; internal set; }
        public int RowNo { get; internal set; }
        public string SerialNo { get; internal set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

    }
}
