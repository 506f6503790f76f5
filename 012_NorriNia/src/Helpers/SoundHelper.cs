using System;
using System.Runtime.InteropServices;

namespace NorriNia.Helpers
{

    /// <summary>A utility_ class containing generic PInvoke methods</summary>
    public class SoundHelper
    {
        /// <summary>Contains the possible flags for the PlaySound function</summary>
        public enum PlaySoundFlags
        {
            /// <summary>Play synchronously (default).</summary>
            SND_SYNC = 0x0000,
            /// <summary>Play asynchronously</summary>
            SND_ASYNC = 0x0001,
            /// <summary>Silence not default</summary>
            SND_NODEFAULT = 0x0002,
            /// <summary>pszSound points to a memory file</summary>
            SND_MEMORY = 0x0004,
            /// <summary>Loop the sound until next sndPlaySound</summary>
            SND_LOOP = 0x0008,
            /// <summary>Don’t stop any currently playing sound</summary>
            SND_NOSTOP = 0x0010,
            /// <summary>Don’t wait if the driver is busy</summary>
            SND_NOWAIT = 0x00002000,
            /// <summary>Name is a registry alias</summary>
            SND_ALIAS = 0x00010000,
            /// <summary>Alias is a predefined ID</summary>
            SND_ALIAS_ID = 0x00110000,
            /// <summary>Name is file name</summary>
            SND_FILENAME = 0x00020000,
            /// <summary>Name is resource name or atom</summary>
            SND_RESOURCE = 0x00040004
        }
        /// <summary>
        /// Bound to the Windows CE core library, so this entry point exists only on the device and
        /// not on desktop Windows.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern int PlaySound(string szSound, IntPtr hModule, int flags);
       
		/// <summary>
		/// Plays the fixed alarm file and blocks until it ends, because SND_SYNC is zero and only
		/// SND_FILENAME is passed; any failure is swallowed so an alert can never stop the caller.
		/// </summary>
		public static void Beep()
		{
			try
			{
				PlaySound("\\Windows\\Alarm1", IntPtr.Zero,
					(int)PlaySoundFlags.SND_FILENAME);
			}
			catch
			{
			}
		}
    }
}
