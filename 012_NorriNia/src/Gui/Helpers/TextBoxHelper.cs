using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorriNia.Gui.Helpers
{
    /// <summary>
    /// aygshell and coredll exist only on Windows Mobile; elsewhere the first call throws
    /// DllNotFoundException.
    /// </summary>
    public static class TextBoxHelper
    {
        /// <summary>
        /// Gets a handle to the mouse capture window
        /// </summary>
        /// <returns>Window handle</returns>
        [DllImport("coredll")]
        static extern IntPtr GetCapture();

        /// <summary>
        /// Interface to SHSetInputContext
        /// </summary>
        /// <param name="hwnd">Window handle</param>
        /// <param name="dwFeature">Input feature to change</param>
        /// <param name="lpValue">Pointer to setting value</param>
        /// <returns>Zero on success, other on failure</returns>
        [DllImport("aygshell")]
        static extern int SHSetInputContext(IntPtr hwnd, SHIC_FEATURE dwFeature, string lpValue);

        /// <summary>
        /// Interface to SHSetInputContext
        /// </summary>
        /// <param name="hwnd">Window handle</param>
        /// <param name="dwFeature">Input feature to change</param>
        /// <param name="lpValue">Pointer to setting value</param>
        /// <returns>Zero on success, other on failure</returns>
        [DllImport("aygshell")]
        static extern int SHSetInputContext(IntPtr hwnd, SHIC_FEATURE dwFeature, ref int lpValue);

        /// <summary>
        /// Disables auto-suggest on the given text box
        /// </summary>
        /// <param name="atextbox">Text box to change</param>
        public static void DisableAutoComplete(TextBox atextbox)
        {
            //make sure the passed textbox is legit
            if (atextbox == null)
            {
                throw new ArgumentNullException();
            }

            //ok, the textbox looks at mouse notifications 
            //to determine when a user hands off the stylus 
            //so, we're going to send the stylus into a neverland
            atextbox.Capture = true;

            // The returned handle is not used; keep capture, query and release in this order, all
            // before SHSetInputContext.
            GetCapture();

            //now that we've sent the stylus into a black-hole - returning it 
            //would confuse the aygshell library. Instead, we'll 
            //take the sucker back.
            atextbox.Capture = false;

            //zero switches the feature off
            int value = 0;

            // Handle is the text box's native window; the ref int overload passes the address of
            // value as lpValue.
            SHSetInputContext(atextbox.Handle, SHIC_FEATURE.SHIC_FEATURE_AUTOSUGGEST, ref value);
        }

        /// <summary>
        /// Input context features we can change
        /// </summary>
        [Flags]
        private enum SHIC_FEATURE : int
        {
            SHIC_FEATURE_RESTOREDEFAULT = 0x0,
            SHIC_FEATURE_AUTOCORRECT = 0x1,
            /// <summary>
            /// Only this feature is changed here; each value is a single feature id passed on its
            /// own.
            /// </summary>
            SHIC_FEATURE_AUTOSUGGEST = 0x2,
            SHIC_FEATURE_HAVETRAILER = 0x3,
            SHIC_FEATURE_CLASS = 0x4,
        }
    }
}
