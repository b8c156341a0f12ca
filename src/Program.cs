using RennorexTray;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TrayRennoRex
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The named mutex allows one instance per name. It is held until the using block ends,
            // which covers the whole of Application.Run.
            using (Mutex multi_exe = new Mutex(false, Application.ProductName))
            {
                // Culture is set before any resource lookup, including the already-running message
                // below.
                string settingsPath = System.IO.Path.Combine(Application.StartupPath, "settings.ini");
                string cultureName = "en";
                if (System.IO.File.Exists(settingsPath))
                {
                    foreach (var line in System.IO.File.ReadAllLines(settingsPath))
                    {
                        if (line.Trim().StartsWith("culture=", StringComparison.OrdinalIgnoreCase))
                        {
                            cultureName = line.Split('=')[1].Trim();
                            break;
                        }
                    }
                }
                if (cultureName == "ja")
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
                }
                else
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                }
                // A zero timeout tests ownership without blocking; false means another instance
                // holds the mutex.
                if (multi_exe.WaitOne(0, false))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // The first start records the trial's start date. Past the trial, without a
                    // stored activation, the tray starts only once a key is entered.
                    License.AppRegSetting();
                    if (!License.checkRegistryKey() && new FrmLicense().ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    FrmRennoRexTray frm = new FrmRennoRexTray();
                    // With incomplete configuration, AppExit removes the tray icon and the app
                    // ends before the message loop starts.
                    if (!frm.IsConfigFile)
                    {
                        frm.AppExit();
                        return;
                    }
                    // Run has no main form, so the loop ends only through Application.Exit in
                    // AppExit.
                    Application.Run();
                }
                else
                {
                    String msgbody = RennorexTray.Properties.Resources.ResourceManager.GetString("already_running", System.Threading.Thread.CurrentThread.CurrentUICulture);
                    String msgtitle = Application.ProductName;
                    System.Windows.Forms.MessageBox.Show(msgbody, msgtitle,
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
