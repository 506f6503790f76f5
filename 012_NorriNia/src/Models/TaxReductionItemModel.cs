/*
 * Holds a Name, OrgNo and Amount and raises PropertyChanged after each setter stores its new
 * value, so bound views can refresh; a setter fires even when the value is unchanged.
 */
using System.ComponentModel;

namespace NorriNia.Models
{
    public class TaxReductionItemModel : INotifyPropertyChanged
    {
        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                FirePropertyChanged("Name");
            }
        }
        private string orgno;
        public string OrgNo
        {
            get { return orgno; }
            set {
                orgno = value;
                FirePropertyChanged("OrgNo");
            }
        }
        private decimal amount;
        public decimal Amount
        {
            get { return amount; }
            set {
                amount = value;
                FirePropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Raises PropertyChanged with the given property name; when nothing has subscribed the
        /// event is null and the call does nothing.
        /// </summary>
        protected void FirePropertyChanged(string p)
        {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(p));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
