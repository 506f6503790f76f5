using System.Runtime.InteropServices;

namespace NorriNia.Helpers
{
    /// <summary>
    /// Turns off the touch gestures of the device shell (pan, scroll, ...), so taps reach the
    /// forms as plain clicks.
    /// </summary>
    public static class GuesturesHelper
    {
        private const long TGF_GID_ALL = -1;
        private const int TGF_SCOPE_PROCESS = 1;

        [DllImport("coredll", EntryPoint = "DisableGestures")]
        private static extern bool DisableGestures(System.IntPtr hwnd, long gestures, int scope);

        public static void DisableAllGuestures()
        {
            DisableGestures(System.IntPtr.Zero, TGF_GID_ALL, TGF_SCOPE_PROCESS);
        }
    }
}
