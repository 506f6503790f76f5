using System.Windows.Forms;

namespace Logistik2Client.Gui.Helpers
{
    public static class FormFocusHelper
    {
        /// <summary>
        /// The focused control inside container, or fallback when none has the focus.
        /// </summary>
        public static Control FindFocusedControl(Control container, Control fallback)
        {
            Control focused = FrmMain.FindFocusedControl(container);
            return focused ?? fallback;
        }
    }
}
