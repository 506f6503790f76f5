using System.Diagnostics;

namespace Logistik2Client.Helpers
{
    public static class ShellHelper
    {
        /// <summary>
        /// Opens the web address in the device's browser.
        /// </summary>
        public static void OpenWebAddress(string address)
        {
            Process p = new Process();
            p.StartInfo.FileName = address;
            p.StartInfo.UseShellExecute = true;
            p.Start();
        }
    }
}
