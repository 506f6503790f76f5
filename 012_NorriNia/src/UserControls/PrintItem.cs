/*
 * Empty user control of 228 by 209 running only designer initialisation.
 */
using System.Windows.Forms;

namespace NorriNia.UserControls {
    public partial class PrintItem : UserControl {
        public PrintItem() {
            InitializeComponent();
        }

    }
}
