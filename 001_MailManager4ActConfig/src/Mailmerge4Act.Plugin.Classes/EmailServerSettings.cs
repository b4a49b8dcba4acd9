using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Windows.Forms;
using MailManager4Act.Lang;
using System.Runtime.CompilerServices;

namespace Mailmerge4Act.Plugin.Classes
{
    /// <summary>
    /// Connection settings for one mail server. EmailSettings uses this class for both IMAP and
    /// SMTP.
    /// </summary>
    public class EmailServerSettings
    {
        private string serverAddress;
        private string username;
        private string password;
        /// <summary>
        /// Port and NumberOfConnections are decimal. Convert them before passing them to APIs that
        /// take an int.
        /// </summary>
        private decimal port;
        private bool useSSL;
        /// <summary>
        /// UseSSL and UseTLS are independent flags; nothing here stops both from being set.
        /// </summary>
        private bool useTLS;
        private decimal numberOfConnections;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmailServerSettings()
        {
            // Only the connection count gets a default of one; the other fields start as null,
            // zero or false.
            this.NumberOfConnections = decimal.One;
        }

        #region Public Variables

        public string ServerAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return serverAddress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { serverAddress = value; }
        }
        public string Username
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return username; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { username = value; }
        }
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return password; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { password = value; }
        }
        public decimal Port
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return port; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { port = value; }
        }
        public bool UseSSL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return useSSL; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { useSSL = value; }
        }
        public bool UseTLS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return useTLS; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { useTLS = value; }
        }

        public decimal NumberOfConnections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return numberOfConnections; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { numberOfConnections = value; }
        }

        #endregion
    }
}
