/*
 * Holds the mail defaults for one document setting: the recipients, sender, blind-copy address,
 * and nested SMTP and message settings. The constructor creates every object and list, so none
 * start null. The properties are plain get/set, so assigning a new list or nested object only
 * swaps the reference and raises no PropertyChanged. The event exists, but no setter here fires
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace OrderOnlineLib.DataTypes.Settings
{
    /// <summary>
    /// The mail settings
    /// </summary>
    [Serializable]
    public class MailSettings : INotifyPropertyChanged
    {
        private List<string> toEmails;
        private string fromEmail;
        private string copyEmail;
        private string fromName;
        private SMTPSettings smtpSettings;
        private MailMessageSettings mailMessageSettings;

        public MailSettings()
        {
            toEmails = new List<string>();
            // This fixed sender name applies until a profile sets its own.
            fromName = "Företagsnamn";
            copyEmail = string.Empty;
            fromEmail = "noreply@example.com";
            smtpSettings = new SMTPSettings();
            mailMessageSettings = new MailMessageSettings();
        }

        public string FromEmail
        {
            get { return fromEmail; }
            set { fromEmail = value; }
        }

        public MailMessageSettings MailMessageSettings
        {
            get { return mailMessageSettings; }
            set { mailMessageSettings = value; }
        }

        /// <summary>
        /// A single address held in copyEmail, whereas MailProperties keeps hidden copies as a
        /// list.
        /// </summary>
        public string HiddenCopyEmail
        {
            get { return copyEmail; }
            set { copyEmail = value; }
        }

        public SMTPSettings SmtpSettings
        {
            get { return smtpSettings; }
            set { smtpSettings = value; }
        }

        public string FromName
        {
            get { return fromName; }
            set { fromName = value; }
        }

         /// <summary>
         /// The setter stores whatever it is given, null included, so readers cannot assume a list
         /// after assignment.
         /// </summary>
         public List<string> ToEmails
         {
             get { return toEmails; }
             set { toEmails = value; }
         }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
