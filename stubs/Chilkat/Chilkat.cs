// Stand-in for Chilkat's MailMan, Email and Imap (not served here); the mail work is handed on to MailKit.
// There is no Chilkat licence here: UnlockComponent returns false and the calling code goes on as it does.
using System;
using System.Collections.Generic;
using MailKit.Net.Imap;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace Chilkat
{
    public class Email
    {
        private string htmlBody;
        private readonly List<KeyValuePair<string, string>> to = new List<KeyValuePair<string, string>>();

        public string From { get; set; }
        public string FromAddress { get; set; }
        public string Subject { get; set; }

        public bool AddTo(string name, string address)
        {
            to.Add(new KeyValuePair<string, string>(name, address));
            return true;
        }

        public void SetHtmlBody(string html) => htmlBody = html;

        internal MimeMessage ToMessage()
        {
            var from = string.IsNullOrEmpty(From) ? new MailboxAddress("", FromAddress) : MailboxAddress.Parse(From);
            if (!string.IsNullOrEmpty(FromAddress))
                from.Address = FromAddress;
            var message = new MimeMessage { Subject = Subject ?? "" };
            message.From.Add(from);
            foreach (var recipient in to)
                message.To.Add(new MailboxAddress(recipient.Key, recipient.Value));
            message.Body = new TextPart("html") { Text = htmlBody ?? "" };
            return message;
        }
    }

    /// <summary>Runs a mail operation, keeping the error text as Chilkat does.</summary>
    public class MailObject
    {
        public string LastErrorText { get; protected set; } = "";

        protected bool Try(Action action)
        {
            try
            {
                action();
                // A call that succeeds clears the text here, whereas Chilkat's LastErrorText also
                // keeps a log of calls that succeed.
                LastErrorText = "";
                return true;
            }
            catch (Exception e)
            {
                LastErrorText = e.Message;
                return false;
            }
        }
    }

    public class MailMan : MailObject
    {
        private SmtpClient session;

        public string SmtpHost { get; set; }
        public int SmtpPort { get; set; } = 25;
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public bool SmtpSsl { get; set; }
        public bool StartTLS { get; set; }

        public bool UnlockComponent(string unlockCode)
        {
            // The unlock code is ignored and false is always returned, whereas Chilkat's own
            // MailMan checks the code it is given.
            LastErrorText = "No Chilkat licence: the component stays locked.";
            return false;
        }

        internal static SecureSocketOptions Security(bool ssl, bool startTls) =>
            ssl ? SecureSocketOptions.SslOnConnect : startTls ? SecureSocketOptions.StartTls : SecureSocketOptions.None;

        private SmtpClient Open(bool login)
        {
            var client = new SmtpClient { Timeout = 20000 };
            client.Connect(SmtpHost, SmtpPort, Security(SmtpSsl, StartTLS));
            if (login && !string.IsNullOrEmpty(SmtpUsername))
                client.Authenticate(SmtpUsername, SmtpPassword ?? "");
            return client;
        }

        public bool VerifySmtpConnection() => Try(() => Open(false).Disconnect(true));

        public bool VerifySmtpLogin() => Try(() => Open(true).Disconnect(true));

        public bool SendEmail(Email email) => Try(() =>
        {
            if (session == null || !session.IsConnected)
                session = Open(true);
            session.Send(email.ToMessage());
        });

        public bool CloseSmtpConnection() => Try(() =>
        {
            if (session != null && session.IsConnected)
                session.Disconnect(true);
            session = null;
        });
    }

    public class Imap : MailObject
    {
        private readonly ImapClient client = new ImapClient { Timeout = 20000 };

        public int Port { get; set; } = 143;
        public bool Ssl { get; set; }
        public bool StartTls { get; set; }

        public bool Connect(string host) => Try(() => client.Connect(host, Port, MailMan.Security(Ssl, StartTls)));

        public bool Login(string username, string password) => Try(() => client.Authenticate(username ?? "", password ?? ""));

        public bool Disconnect() => Try(() => { if (client.IsConnected) client.Disconnect(true); });
    }
}
