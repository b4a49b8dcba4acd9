/*
 * Tests mail settings in two steps. First the caller sets the Imap or Smtp properties and calls
 * ReloadImapSettings or ReloadSmtpSettings, which build a fresh Chilkat object from them. Then the
 * caller runs a test, which returns true on success and copies the component's error text into
 * LastError. IMAP host, user name and password are read at each test, but port and security only
 * at reload, so a change to those needs a reload first.
 */
using Chilkat;

namespace Mailmerge4Act.Merge
{
    /// <summary>
    /// Tests the IMAP and SMTP settings over Chilkat.
    /// </summary>
    public class EmailEngine
    {
        private Imap imap = new Imap();
        private MailMan mailMan = new MailMan();

        public string ImapHost { get; set; }
        public int ImapPort { get; set; }
        public bool ImapUseSsl { get; set; }
        public bool ImapUseTls { get; set; }
        public string ImapUsername { get; set; }
        public string ImapPassword { get; set; }

        public string EmailAddress { get; set; }
        public string SmtpHost { get; set; }
        public int SmtpPort { get; set; }
        public bool SmtpUseSsl { get; set; }
        public bool SmtpUseTls { get; set; }
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }

        public string LastError { get; private set; } = "";

        public void ReloadImapSettings()
        {
            // The old object is dropped; any connection it still held is not closed here.
            imap = new Imap { Port = ImapPort, Ssl = ImapUseSsl, StartTls = ImapUseTls };
        }

        public void ReloadSmtpSettings()
        {
            mailMan = new MailMan { SmtpHost = SmtpHost, SmtpPort = SmtpPort, SmtpSsl = SmtpUseSsl, StartTLS = SmtpUseTls, SmtpUsername = SmtpUsername, SmtpPassword = SmtpPassword };
        }

        public bool TestImapConnection()
        {
            var ok = imap.Connect(ImapHost);
            LastError = imap.LastErrorText;
            // Disconnect runs whatever the result, so each test opens its own connection.
            // LastError is read before it, so it describes the test itself.
            imap.Disconnect();
            return ok;
        }

        public bool TestImapLogin()
        {
            // The && means Login is tried only if Connect succeeded, so after a failed connect
            // LastError holds the connect error.
            var ok = imap.Connect(ImapHost) && imap.Login(ImapUsername, ImapPassword);
            LastError = imap.LastErrorText;
            imap.Disconnect();
            return ok;
        }

        public bool TestSmtpConnection()
        {
            // The SMTP tests take every setting from the object built at reload. Before the first
            // ReloadSmtpSettings, they use a MailMan with none of these properties set.
            var ok = mailMan.VerifySmtpConnection();
            LastError = mailMan.LastErrorText;
            return ok;
        }

        public bool TestSmtpLogin()
        {
            var ok = mailMan.VerifySmtpLogin();
            LastError = mailMan.LastErrorText;
            return ok;
        }
    }
}
