// Stand-in for Microsoft.WindowsCE.Forms (Windows Mobile): the soft keyboard panel and the
// message-only window the clients use. No device here: the panel only keeps its state and no
// system message reaches a MessageWindow unless a test hands one to it.
using System;
using System.ComponentModel;
using System.Threading;

namespace Microsoft.WindowsCE.Forms
{
    /// <summary>The on-screen keyboard; Enabled shows or hides it.</summary>
    public class InputPanel : Component
    {
        public bool Enabled { get; set; }
    }

    public struct Message
    {
        public int Msg { get; set; }
        public IntPtr WParam { get; set; }
    }

    /// <summary>A window that only receives messages, identified by Hwnd.</summary>
    public class MessageWindow : IDisposable
    {
        static int lastHandle;

        public MessageWindow()
        {
            Hwnd = new IntPtr(Interlocked.Increment(ref lastHandle));
        }

        public IntPtr Hwnd { get; }

        protected virtual void WndProc(ref Message m) { }

        public void Dispose() { }
    }
}
