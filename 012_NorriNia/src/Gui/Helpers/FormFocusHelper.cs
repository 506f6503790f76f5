using System.Windows.Forms;

namespace NorriNia.Gui.Helpers
{
    public static class FormFocusHelper
    {
        /// <summary>
        /// The control inside <paramref name="parent"/> that has the focus, or null.
        /// </summary>
        public static Control FindFocusedControl(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Focused)
                    return c;
                Control inner = FindFocusedControl(c);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}
