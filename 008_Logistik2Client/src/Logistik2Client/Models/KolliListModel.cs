/*
 * Keeps KolliModel entries in a BindingList, created empty at construction, which reports edits
 * through change notifications.
 */
using System.ComponentModel;

namespace Logistik2Client.Models
{
    class KolliListModel
    {
        private BindingList<KolliModel> items;

        /// <summary>
        /// Getter only, so callers can edit the entries but never replace the list.
        /// </summary>
        public BindingList<KolliModel> Items
        {
            get { return items; }
        }

        public KolliListModel()
        {
            items = new BindingList<KolliModel>();
        }

    }
}
