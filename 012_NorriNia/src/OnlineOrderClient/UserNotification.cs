/*
 * Reacts to a notification according to its numeric type. One type starts a version check, one
 * starts a version download, one applies and saves settings, and one shows a message box and then
 * exits the application. ShowMessage is the public entry point and routes each notification to a
 * private handler. A null notification or an unmatched type does nothing.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using OnlineOrderClient.MobileService;
using OOCWinforsm = OnlineOrderClient.cWinforms;

namespace OnlineOrderClient
{
    public class UserNotification
    {
        #region Public Methods

        /// <summary>
        /// Show messages based on the notification received
        /// </summary>
        /// <param name="notification"></param>
        public void ShowMessage(NotificationsNotification notification)
        {
            if (notification == null)
            {
                return;
            }

            // EnumValue is cast straight to ENotificationMessageType; a value that matches none of
            // the four cases falls through and nothing happens.
            switch ((OOCWinforsm.ENotificationMessageType)notification.EnumValue)
            {
                case OOCWinforsm.ENotificationMessageType.CheckVersion:
                    CheckVersion(notification);
                    break;
                case OOCWinforsm.ENotificationMessageType.DownloadVersion:
                    DownloadVersion();
                    break;
                case OOCWinforsm.ENotificationMessageType.UpdateSettings:
                    UpdateSetting(notification);
                    break;
                case OOCWinforsm.ENotificationMessageType.ShowUserMessageAndClose:
                    ShowUserMessageAndClose(notification);
                    break;
            }
        }

        #endregion
        
        #region Private
        /// <summary>
        /// Take up from setting table
        /// </summary>
        /// <param name="notification"></param>
        private void UpdateSetting(NotificationsNotification notification)
        {
            // cWinforms.AktivaInstallningar runs before DataHandler.SaveUserSettings. The
            // notification argument is never read.
            cWinforms.AktivaInstallningar();
            DataHandler.SaveUserSettings();
        }

        /// <summary>
        /// Start Check Version
        /// </summary>
        /// <param name="notification"></param>
        private void CheckVersion(NotificationsNotification notification)
        {
            // Both version handlers share Program._checkForVersionUpdt and differ only in the
            // update-type constant passed to Start.
            Program._checkForVersionUpdt.Start(ProgramSettings.UPDTYPECHKVRSN);
        }

        /// <summary>
        /// Start download a version
        /// </summary> 
        private void DownloadVersion()
        {
            Program._checkForVersionUpdt.Start(ProgramSettings.UPDTYPEDWNLDVRSN);
        }

        /// <summary>
        /// Show usermessage and close the application
        /// </summary>
        /// <param name="notification"></param>
        private void ShowUserMessageAndClose(NotificationsNotification notification)
        {
            
            // Value must contain at least one '|', or reading values[1] throws
            // IndexOutOfRangeException. For example, "Notice|Restart now|1" gives the title
            // "Notice", the message "Restart now" and the error icon.
            string[] values = notification.Value.Split('|');
            String title = values[0];
            String usrMessage = values[1];

            var icon = MessageBoxIcon.Information;

            // Only a third part equal to "1" selects the error icon; any other third part, or none
            // at all, keeps Information.
            if (values.Length > 2)
            {
                if (values[2] == "1")
                {
                    icon = MessageBoxIcon.Error;
                }
            }
                                                

            // Settings are saved before the modal box appears, because the application exits as
            // soon as OK is returned.
            Settings.SaveSettings();
            DialogResult action = MessageBox.Show(usrMessage, title, MessageBoxButtons.OK, icon);
            if (action == DialogResult.OK)
            {
                Debug.WriteLine("Action = OK");
                Application.Exit();
            }
        }
        #endregion
    }
}
