using System;
using System.ComponentModel;

namespace OrderOnlineLib.DataTypes.Settings
{
    /// <summary>
    /// The mail message description 
    /// </summary>
    [Serializable]
    public class MailMessageSettings : INotifyPropertyChanged
    {
        private string body;
        private string filePath;
        private string subject;

        /// <summary>
        /// Mail message
        /// </summary>
        public MailMessageSettings()
        {
            // All three start empty rather than null, so a fresh instance can be read without null
            // checks.
            body = string.Empty;
            filePath = string.Empty;
            subject = string.Empty;
        }

        /// <summary>
        /// The file path of the attachmentFile
        /// </summary>
        public string FilePath
        {
            get { return filePath; }
            set
            {
                filePath = value;
                FirePropertyChanged("FilePath");
            }
        }

        /// <summary>
        /// The subject of the mail
        /// </summary>
        public string Subject
        {
            get { return subject; }
            set
            {
                subject = value;
                FirePropertyChanged("Subject");
            }
        }

        /// <summary>
        /// The body of the mail
        /// </summary>
        public string Body
        {
            get { return body; }
            set
            {
                body = value;
                FirePropertyChanged("Body");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so code outside the class can raise a change for any name. The setters pass
        /// their own property names as literals, which must be kept in step if a property is
        /// renamed.
        /// </summary>
        public void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
