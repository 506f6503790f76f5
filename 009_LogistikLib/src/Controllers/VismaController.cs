/*
 * Holds one AdkUtils connection. It connects on demand using the common-files path, company path
 * and credentials from Settings, and disconnects on Dispose.
 */
using System;
using BELNOLIO.Adk;

namespace LogistikLib.Controllers
{
    public class VismaController : IDisposable
    {
        private AdkUtils util;

        private bool isConnected;

        public VismaController()
            : this(false)
        {

        }

        public AdkUtils Util
        {
            get {
                return util;
            }
        }

        public VismaController(bool autoconnect)
        {
            isConnected = false;
            util = null;

            if (autoconnect)
            {
                ConnectAdk();
            }
        }

        /// <summary>
        /// Does nothing once connected. dllpath is always empty, so GetAdkDLL always runs first.
        /// isConnected is set only after ConnectAdk succeeds, so a failed attempt can be retried.
        /// </summary>
        public void ConnectAdk()
        {
            if (isConnected)
                return;

            util = new AdkUtils(null);
            string dllpath = "";
            if (string.IsNullOrEmpty(dllpath))
            {
                AdkUtils.GetAdkDLL();
            }

            try
            {
                util.ConnectAdk(Settings.GetCommonFiles(), Settings.GetCompanyPath(), Settings.CompanyUsername, Settings.CompanyPassword);
                isConnected = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Disconnects whenever util exists, even when an earlier connect attempt failed. It resets
        /// isConnected, so a later ConnectAdk builds a new AdkUtils instance.
        /// </summary>
        public void Dispose()
        {
            if (util != null)
            {
                util.DisconnectAdk();
                isConnected = false;
            }
        }
    }
}
