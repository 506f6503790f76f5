using System;
using System.Xml.Serialization;
using BELNOLIO.Utils;
using OrderOnlineLib.Controllers;

namespace OrderOnlineLib.DataTypes.Settings
{
    /// <summary>
    /// The documents SMTP settings
    /// </summary>
    [Serializable]
    public class SMTPSettings
    {
        private string smtpRelayAddress;
        private int smtpPort;
        private string smtpPasswordPlain;
        private string smtpPasswordEncrypted;
        private string smtpUserName;
        private bool smtpUseSSL;

        /// <summary>
        /// This class holds all the information for validation against a SMTP server
        /// </summary>
        public SMTPSettings()
        {
            // Defaults are port 25 without SSL and empty credentials.
            smtpPort = 25;
            smtpRelayAddress = "smtprelay1.telia.com";
            smtpPasswordPlain = string.Empty;
            smtpPasswordEncrypted = string.Empty;
            smtpUserName = string.Empty;
            smtpUseSSL = false;
        }

        /// <summary>
        /// Sets whether if the mailsender should sent using a secure connection or not
        /// </summary>
        public bool SMTPUseSSL
        {
            get { return smtpUseSSL; }
            set { smtpUseSSL = value; }
        }

        /// <summary>
        /// The smtprelay address
        /// </summary>
        public string SMTPRelayAddress
        {
            get { return smtpRelayAddress;}
            set { smtpRelayAddress = value;}
        }

        /// <summary>
        /// The smtprelay port
        /// </summary>
        public int SMTPPort
        {
            get { return smtpPort; }
            set { smtpPort = value; }
        }

        /// <summary>
        /// Sets the SMTP password
        /// </summary>
        [XmlIgnore]
        public string SMTPPassword
        {
            get { return smtpPasswordPlain; }
            set
            {
                // Both fields change together, and an empty value clears the encrypted copy
                // instead of encrypting it. XmlIgnore keeps this plain form out of XML, so only
                // SMTPPasswordEncrypted is written.
                smtpPasswordPlain = value;
                if (string.Empty != value)
                {
                    smtpPasswordEncrypted = Encryption.EncryptString(value);
                }
                else
                {
                    smtpPasswordEncrypted = string.Empty;
                }
            }
        }

        /// <summary>
        /// The smtp password encryptes so that no one knows
        /// </summary>
        public string SMTPPasswordEncrypted
        {
            get 
            { 
                return smtpPasswordEncrypted; 
            }
            set
            {
                // XML deserialization sets the password through this setter, which rebuilds the
                // plain form. The plain field takes the stored value first and keeps it if
                // DecryptString throws; the failure is only logged at debug level.
                smtpPasswordEncrypted = value;
                smtpPasswordPlain = value;
                try
                {
                    // An empty value skips decryption and leaves both fields empty.
                    if(value != string.Empty)
                        smtpPasswordPlain = Encryption.DecryptString(value);
                }
                catch(Exception e)
                {
                    LogLog.Instance.AddEventDebug("PasswordEncrypted.Set", e.Message);
                }
            }
        }

        /// <summary>
        /// The smtp username to be used
        /// </summary>
        public string SMTPUserName
        {
            get { return smtpUserName; }
            set { smtpUserName = value; }
        }
    }
}
