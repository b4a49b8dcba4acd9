/*
 * Runs the WinForms application once per domain and user. A named mutex built from a fixed prefix
 * plus the domain and user name is claimed first. If another process already holds it, a warning
 * box appears and startup stops. Otherwise styles, DirectX painting, DPI awareness and the skin
 * are set before MainForm runs.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

using OptinManagerWeb;

using StringTable;

namespace Launcher
{
    static class ApplicationStartup
    {
        /// <summary>
        /// Kept in a static field so the owned mutex stays reachable, and its name stays claimed,
        /// while the form runs.
        /// </summary>
        static object instanceMutex;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main()
        {
            bool createdNew;
            string sGuid = "C5F6A180-833F-4899-ABBB-9168DA09C3D2-" +
               System.Environment.UserDomainName + System.Environment.UserName;
            instanceMutex = new Mutex(true, sGuid, out createdNew);
            // createdNew is false when a process of the same user already made this mutex.
            if (createdNew == false)
            {
                MessageBox.Show(StringResources.GetString(10316), Constants.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // These must run before any window is created; SetCompatibleTextRenderingDefault
            // throws otherwise.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DevExpress.XtraEditors.WindowsFormsSettings.ForceDirectXPaint();
            DevExpress.XtraEditors.WindowsFormsSettings.SetDPIAware();
            UserLookAndFeel.Default.SkinName = StringResources.GetString(10458);

            Application.Run(new MainForm());
        }
    }
}
