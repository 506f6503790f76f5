/*
 * Wraps a project's code and name as a bindable item; setting either property raises
 * PropertyChanged with that property's name so bound views refresh.
 */
using System.ComponentModel;

namespace Logistik2Client.Controllers
{
    public class ProjectModelItem : INotifyPropertyChanged
    {
        private string code;
        private string name;

        #region Binding
        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion //Binding

        /// <summary>
        /// Defaults for an item not built from a server project: an empty code and the placeholder
        /// name N/A.
        /// </summary>
        public ProjectModelItem()
        {
            code = string.Empty;
            name = "N/A";
        }

        /// <summary>
        /// Copies name and code once, without raising PropertyChanged; reassigning the TProject's
        /// values later does not reach this item.
        /// </summary>
        public ProjectModelItem(TProject project)
        {
            name = project.Name;
            code = project.Code;
        }

        public string Code
        {
            get { return code; }
            set { code = value; FirePropertyChanged("Code"); }
        }

        public string Name
        {
            get { return name; }
            set { name = value; FirePropertyChanged("Name"); }
        }
    }
}
