using System.Windows.Forms;

namespace Logistik2Client.Gui.Helpers
{
    public static class TextBoxHelper
    {
        /// <summary>
        /// Turns off the suggestions the text box would offer while typing.
        /// </summary>
        public static void DisableAutoComplete(TextBox atextbox)
        {
            atextbox.AutoCompleteMode = AutoCompleteMode.None;
        }
    }
}
