/*
 * Carries the mail data for one document run: SMTP connection properties, sender, recipient and
 * hidden-copy lists, subject, and either a body or a body file path. The constructor starts both
 * lists empty and creates the SMTP properties, and leaves the text fields null to mean unset.
 * Dispose nulls every field and disposes SmtpProperties, so reading the lists afterwards yields
 * null.
 */
using System;
using System.Collections.Generic;

namespace OrderOnlineLib.Models.Document.Properties
{
    /// <summary>
    /// Properties used when you want to mail a document.
    /// </summary>
    public class MailProperties : IDisposable
    {
        private SMTPProperties smtpProperties;

        private List<string> toEmails;
        private string fromName;
        private string fromEmail;
        /// <summary>
        /// Hidden-copy recipients kept as a list, unlike the single HiddenCopyEmail string in
        /// MailSettings.
        /// </summary>
        private List<string> toHiddenCopyEmails;

        private string subject;
        private string bodyFilePath;
        private string body;

        public SMTPProperties SmtpProperties
        {
            get { return smtpProperties; }
            set { smtpProperties = value; }
        }
        
        public string Body
        {
            get { return body; }
            set { body = value; }
        }

        public string FromName
        {
            get { return fromName; }
            set { fromName = value; }
        }

        public string FromEmail
        {
            get { return fromEmail; }
            set { fromEmail = value; }
        }

        public List<string> ToEmails
        {
            get { return toEmails; }
            set { toEmails = value; }
        }

        public List<string> ToHiddenCopyEmails
        {
            get { return toHiddenCopyEmails; }
            set { toHiddenCopyEmails = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        /// <summary>
        /// The filepath where the body text for the email is located.
        /// </summary>
        public string BodyFilePath
        {
            get { return bodyFilePath; }
            set { bodyFilePath = value; }
        }

        public MailProperties()
        {
            // body is not assigned here and keeps its default null, like the other text fields.
            fromName = null;
            fromEmail = null;
            toEmails = new List<string>();
            toHiddenCopyEmails = new List<string>();
            subject = null;
            bodyFilePath = null;

            // Dispose calls smtpProperties.Dispose without a null check, so this object has to
            // exist.
            SmtpProperties = new SMTPProperties();
        }

        public void Dispose()
        {
            body = null;
            bodyFilePath = null;
            fromEmail = null;
            fromName = null;
            // This requires SmtpProperties to be non-null; if it was set to null, this line throws
            // before subject and the lists are cleared.
            smtpProperties.Dispose();
            subject = null;
            toEmails = null;
            toHiddenCopyEmails = null;
        }
        
    }
}
