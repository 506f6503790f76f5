/*
 * Holds optional SMTP relay settings in nullable fields, where null means not set. Dispose resets
 * every field to null, which also drops the password string, and the object can still be read or
 * set afterwards.
 */
using System;

namespace OrderOnlineLib.Models.Document.Properties
{
    public class SMTPProperties : IDisposable
    {
        private string smtpRelayAddress = null;
        private int? smtpPort = null;
        private string smtpUserName = null;
        private string smtpPassword = null;
        private bool? smtpUseSSL = null;
        public bool? SmtpUseSSL {
            get { return smtpUseSSL; }
            set { smtpUseSSL = value; }
        }
        public string SmtpRelayAddress {
            get { return smtpRelayAddress; }
            set { smtpRelayAddress = value; }
        }
        public int? SmtpPort {
            get { return smtpPort; }
            set { smtpPort = value; }
        }
        public string SmtpUserName {
            get { return smtpUserName; }
            set { smtpUserName = value; }
        }
        public string SmtpPassword {
            get { return smtpPassword; }
            set { smtpPassword = value; }
        }
        /// <summary>
        /// Every field starts as null, so a new instance reports each setting as not set.
        /// </summary>
        public SMTPProperties()
        {
            smtpRelayAddress = null;
            smtpPassword = null;
            smtpUserName = null;
            smtpPassword = null;
            smtpPort = null;
            smtpUseSSL = null;
        }

        #region IDisposable Members

        /// <summary>
        /// No unmanaged resource is released; disposing only clears the values, so later reads
        /// return null.
        /// </summary>
        public void Dispose() {
            smtpPassword = null;
            smtpPort = null;
            smtpRelayAddress = null;
            smtpUserName = null;
            smtpUseSSL = null;
        }

        #endregion
    }
}
