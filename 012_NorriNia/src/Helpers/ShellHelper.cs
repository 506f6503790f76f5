/*
 * Opens web addresses and downloaded documents through the shell, so the platform's associated
 * application handles each one, and declares Windows CE coredll imports for window and memory
 * functions.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace NorriNia.Helpers
{
    public static class  ShellHelper
    {
        [DllImport("coredll", EntryPoint = "LocalAlloc")]
        private static extern IntPtr LocalAlloc(int flags, int size);

        [DllImport("coredll", EntryPoint = "LocalFree")]
        private static extern void LocalFree(IntPtr ptr);

        [DllImport("coredll", EntryPoint = "GetCapture")]
        public static extern IntPtr GetCapture();

        [DllImport("coredll", EntryPoint = "MoveWindow")]
        public static extern IntPtr MoveWindow(
            IntPtr hWnd,
            int X,
            int Y,
            int Width,
            int Height,
            bool Repaint);

        [DllImport("coredll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(
            IntPtr hWnd,
            int nItem);
        [DllImport("coredll", EntryPoint = "SetWindowLong")]
        public static extern void SetWindowLong(
            IntPtr hWnd,
            int nItem,
            int nValue);
        [DllImport("coredll", EntryPoint = "ShellExecuteEx")]
        private static extern int ShellExecuteEx(
            SHELLEXECUTEEX ex);

        public static void OpenWebAddress(string str)
        {
            if (str == null)
            {
                throw new ArgumentNullException("String must not be null");
            }
            if (str.StartsWith("http://") == false)
            {
                throw new ArgumentException("String must start with http://");
            }
            Process p = new Process();
            p.StartInfo.FileName = str;
            p.StartInfo.UseShellExecute = true;
            p.Start();
        }

        /// <summary>
        /// Launches docname through the shell with "/Temp" as the working directory, so the
        /// document's associated program opens it.
        /// </summary>
        public static void ExecuteDownloadedFile(string docname)
        {
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo();
            p.StartInfo.WorkingDirectory = "/Temp";
            p.StartInfo.FileName = docname;
            p.StartInfo.UseShellExecute = true;
            p.Start();
            // WaitForExit(1) waits at most one millisecond, so the call returns almost at once
            // whether or not the launched program has exited.
            p.WaitForExit(1);
        }

        internal class SHELLEXECUTEEX
        {
        }
    }
}
