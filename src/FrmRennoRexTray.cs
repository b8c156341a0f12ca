using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;

namespace TrayRennoRex
{
    public partial class FrmRennoRexTray : Form
    {
        /// <summary>
        /// Comes from SerialPortCtl.GetInstance, so the menu handlers all act on one shared link.
        /// </summary>
        private SerialPortCtl serialport = null;
        /// <summary>
        /// Program reads this after construction; false means the port name or baud rate was
        /// missing and the app exits without entering the message loop.
        /// </summary>
        public Boolean IsConfigFile = true;

        public FrmRennoRexTray()
        {
            // The culture must be set before InitializeComponent, because the designer reads every
            // menu text from resources with CurrentUICulture. Only the first "culture=" line
            // counts, and any value but "ja" gives en-US.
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

            InitializeComponent();

            // アプリケーション一覧に表示されるのを防ぐ
            this.ShowInTaskbar = false;
            // Hidden from the taskbar and minimized, so the tray icon is the only visible UI.
            this.WindowState = FormWindowState.Minimized;

            this.serialport = SerialPortCtl.GetInstance();
            String portname = AppConfig.GetAppConfigStr("PORT_PORTNAME");
            string errTitle = RennorexTray.Properties.Resources.ResourceManager.GetString("msg_error", System.Threading.Thread.CurrentThread.CurrentUICulture);
            // A missing setting returns before Open is called, so the port stays closed and
            // IsConfigFile carries the failure back to Program.
            if (string.IsNullOrEmpty(portname))
            {
                MessageBox.Show(RennorexTray.Properties.Resources.ResourceManager.GetString("msg_check_config_portname", System.Threading.Thread.CurrentThread.CurrentUICulture), errTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsConfigFile = false;
                return;
            }
            int serialBaudrate = AppConfig.GetAppConfigInt("PORT_BAUDRATE");
            // A baud rate of 0 is treated as not configured.
            if (serialBaudrate == 0)
            {
                MessageBox.Show(RennorexTray.Properties.Resources.ResourceManager.GetString("msg_check_config_baudrate", System.Threading.Thread.CurrentThread.CurrentUICulture), errTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsConfigFile = false;
                return;
            }
            serialport.Open(portname, serialBaudrate);
        }


        /// <summary>
        /// Keeps the form hidden if it is shown; all interaction goes through the tray menu.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void toolStripMenuItem_Port_Click(object sender, EventArgs e)
        {

            // The port is closed while the dialog edits the same SerialPort object, and reopened
            // afterwards whether or not OK was pressed.
            this.serialport.Close();

            FrmComPort comPort = new FrmComPort(this.serialport.serialPort);
            DialogResult result = comPort.ShowDialog(this);

            // Settings are written to configuration only on OK.
            if (result == DialogResult.OK)
            {
                Console.WriteLine(RennorexTray.Properties.Resources.ResourceManager.GetString("log_ok_pressed", System.Threading.Thread.CurrentThread.CurrentUICulture));
                AppConfig.SaveAppConfig(this.serialport.serialPort);
            }

            this.serialport.Open();
            
        }

        private void toolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            this.AppExit();
        }

        /// <summary>
        /// Also called by Program when configuration is incomplete. Hiding the tray icon before
        /// exit keeps it from lingering in the notification area.
        /// </summary>
        public void AppExit()
        {
            if (this.serialport != null)
            {
                this.serialport.Close();
            }
            this.notifyIcon1.Visible = false;
            Application.Exit();
        }

        /// <summary>
        /// Recomputed on every opening from whether the startup shortcut file exists, so only the
        /// applicable action is enabled.
        /// </summary>
        private void ToolStripMenuItem_AppSet_DropDownOpening(object sender, EventArgs e)
        {
            if (File.Exists(Startup.GetStartUpLinkPath()))
            {
                toolStripMenuItem_StartupCreate.Enabled = false;
                toolStripMenuItem_StartupDelete.Enabled = true;
            }
            else
            {
                toolStripMenuItem_StartupCreate.Enabled = true;
                toolStripMenuItem_StartupDelete.Enabled = false;
            }
        }

        private void toolStripMenuItem_StartupCreate_Click(object sender, EventArgs e)
        {
            Startup.CreateStartUpLink();
        }

        private void toolStripMenuItem_StartupDelete_Click(object sender, EventArgs e)
        {
            Startup.DeleteStartUpLink();
        }

        /// <summary>
        /// Reconnects with the port's current settings.
        /// </summary>
        private void toolStripMenuItem_ReStart_Click(object sender, EventArgs e)
        {
            this.serialport.Close();
            this.serialport.Open();
        }

        /// <summary>
        /// Same rule as the startup submenu, keyed on the desktop shortcut file.
        /// </summary>
        private void ToolStripMenuItem_DShortCut_DropDownOpening(object sender, EventArgs e)
        {
            if (File.Exists(Startup.GetDeskTopLinkPath()))
            {
                ToolStripMenuItem_DShortCutCreate.Enabled = false;
                ToolStripMenuItem_DShortCutDelete.Enabled = true;
            }
            else
            {
                ToolStripMenuItem_DShortCutCreate.Enabled = true;
                ToolStripMenuItem_DShortCutDelete.Enabled = false;
            }
        }

        private void ToolStripMenuItem_DShortCutCreate_Click(object sender, EventArgs e)
        {
            Startup.CreateDeskTopLink();
        }
        private void ToolStripMenuItem_DShortCutDelete_Click(object sender, EventArgs e)
        {
            Startup.DeleteDeskTopLink();
        }

        private void toolStripMenuItem_ConnectionGuide_Click(object sender, EventArgs e)
        {
            // The guide URL comes from resources, so it can differ per UI culture.
            System.Diagnostics.Process.Start(new ProcessStartInfo(RennorexTray.Properties.Resources.ResourceManager.GetString("guide_url", System.Threading.Thread.CurrentThread.CurrentUICulture)));
        }

        private void toolStripMenuItem_VersionInfo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.FileVersionInfo fileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Fallbacks for a file without a version resource.
            string ver = fileInfo.FileVersion ?? "1.0.0.0";
            MessageBox.Show((fileInfo.ProductName ?? "RennorexTray") + " ver." + ver, RennorexTray.Properties.Resources.ResourceManager.GetString("version_info", System.Threading.Thread.CurrentThread.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
