using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace OptinManagerWeb.Tests
{
    /// <summary>
    /// Small SMTP and IMAP servers on localhost for the tests: one user, plain text, messages kept in memory.
    /// </summary>
    public class MailServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads back after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly bool imap;

        public MailServer(bool imap, string username = "user", string password = "secret")
        {
            this.imap = imap;
            Username = username;
            Password = password;
            listener.Start();
            // A background thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Username { get; }
        public string Password { get; }
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>The messages received (SMTP).</summary>
        public List<MimeKit.MimeMessage> Messages { get; } = new List<MimeKit.MimeMessage>();

        /// <summary>
        /// Stopping the listener makes AcceptTcpClient throw, which ends Serve. Sessions already
        /// open run on until their clients close.
        /// </summary>
        public void Dispose() => listener.Stop();

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                // Each connection gets its own thread, so several clients can be served at once.
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }

        private void Session(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                try
                {
                    if (imap)
                        Imap(reader, writer);
                    else
                        Smtp(reader, writer);
                }
                catch (IOException)
                {
                }
            }
        }

        private bool Plain(string base64)
        {
            // AUTH PLAIN carries base64 of "authzid\0user\0password". For example,
            // "\0user\0secret" splits into "", "user" and "secret".
            var parts = Encoding.UTF8.GetString(Convert.FromBase64String(base64)).Split('\0');
            return parts.Length == 3 && parts[1] == Username && parts[2] == Password;
        }

        private void Smtp(StreamReader reader, StreamWriter writer)
        {
            writer.WriteLine("220 localhost test SMTP");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Commands are matched in upper case, but the argument is taken from the original
                // line so the base64 keeps its case. "AUTH PLAIN " is 11 characters.
                var command = line.ToUpperInvariant();
                if (command.StartsWith("EHLO"))
                    writer.Write("250-localhost\r\n250-AUTH PLAIN\r\n250 8BITMIME\r\n");
                else if (command.StartsWith("AUTH PLAIN "))
                    writer.WriteLine(Plain(line.Substring(11)) ? "235 2.7.0 Authenticated" : "535 5.7.8 Authentication failed");
                else if (command == "DATA")
                {
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    var data = new StringBuilder();
                    while ((line = reader.ReadLine()) != null && line != ".")
                        data.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                    // The lock is needed because sessions add messages from their own threads.
                    lock (Messages)
                        Messages.Add(MimeKit.MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(data.ToString()))));
                    writer.WriteLine("250 OK");
                }
                else if (command == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                else
                    writer.WriteLine("250 OK");
            }
        }

        private void Imap(StreamReader reader, StreamWriter writer)
        {
            writer.WriteLine("* OK test IMAP ready");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var parts = line.Split(' ');
                var tag = parts[0];
                // IMAP lines start with a tag, as in "A1 LOGIN user secret"; every final reply
                // must repeat it.
                var command = parts.Length > 1 ? parts[1].ToUpperInvariant() : "";
                if (command == "CAPABILITY")
                    writer.WriteLine("* CAPABILITY IMAP4rev1");
                else if (command == "LOGIN")
                {
                    // Quotes are trimmed, but a name or password containing a space splits into
                    // more parts and fails.
                    var ok = parts.Length == 4 && parts[2].Trim('"') == Username && parts[3].Trim('"') == Password;
                    writer.WriteLine(ok ? tag + " OK LOGIN completed" : tag + " NO LOGIN failed");
                    // The continue skips the generic OK, so LOGIN gets exactly one tagged reply.
                    continue;
                }
                else if (command == "LOGOUT")
                {
                    writer.WriteLine("* BYE");
                    writer.WriteLine(tag + " OK LOGOUT completed");
                    return;
                }
                else if (command == "LIST")
                    writer.WriteLine("* LIST () \"/\" INBOX");
                // Every other command, including unknown ones, gets a tagged OK; LIST only ever
                // shows INBOX.
                writer.WriteLine(tag + " OK done");
            }
        }
    }
}
