/*
 * Holds a single dispatcher string and raises PropertyChanged with the name "Dispatcher" on every
 * set, even when the value is unchanged.
 */
using System.ComponentModel;

namespace Logistik2Client.Models
{
    public class KolliDispatcher : INotifyPropertyChanged
    {
        string dispatcher;

        public string Dispatcher
        {
            get { return dispatcher; }
            set
            {
                dispatcher = value;
                FirePropertyChanged("Dispatcher");
            }
        }      

        #region INotifyPropertyChanged event members

        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string property)
        {
            // The event is null when there are no subscribers, and this check skips raising it in
            // that case.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
