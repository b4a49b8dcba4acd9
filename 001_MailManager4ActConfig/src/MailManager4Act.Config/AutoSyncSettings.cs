using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Xml.Schema;
using System.Runtime.CompilerServices;

namespace MailManager4Act.Config
{
    /// <summary>
    /// Options for automatic sync, stored inside ConfigurationItem and saved with it as JSON.
    /// </summary>
    public class AutoSyncSettings
    {
        #region Variable

        private bool downloadWebforms;
        private bool downloadContactPermissions;
        private decimal syncFrequency;

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoSyncSettings()
        {
            // Default for new objects. A loaded config replaces it only when its JSON carries
            // SyncFrequency.
            this.SyncFrequency = new Decimal(12L);
        }

        #region Public

        public bool DownloadWebforms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return downloadWebforms; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { downloadWebforms = value; }
        }
        public bool DownloadContactPermissions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return downloadContactPermissions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { downloadContactPermissions = value; }
        }

        public decimal SyncFrequency
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return syncFrequency; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { syncFrequency = value; }
        }

        #endregion
    }
}
