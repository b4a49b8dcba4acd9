using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Mailmerge4Act.Plugin.Classes
{
    /// <summary>
    /// One mail account: the sender's name and address plus its IMAP and SMTP server settings.
    /// </summary>
    public class EmailSettings
    {
        private string displayName;
        private string emailAddress;
        private EmailServerSettings imapSettings;
        private EmailServerSettings smtpSettings;
        private bool recordSentMessages;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmailSettings()
        {
            // Both server objects are created up front, so callers can set their fields without
            // null checks. Either property can still be set to null later.
            this.IMAPSettings = new EmailServerSettings();
            this.SMTPSettings = new EmailServerSettings();
        }

        #region Public Variables

        public string DisplayName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return displayName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { displayName = value; }
        }
        public string EmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return emailAddress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { emailAddress = value; }
        }
        public EmailServerSettings IMAPSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imapSettings; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { imapSettings = value; }
        }
        public EmailServerSettings SMTPSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return smtpSettings; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { smtpSettings = value; }
        }
        public bool RecordSentMessages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return recordSentMessages; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { recordSentMessages = value; }
        }
        #endregion
    }
}
