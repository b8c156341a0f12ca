using System;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace TrayRennoRex.Tests
{
    /// <summary>
    /// FrmComPort as the tray's port menu uses it, and the settings in the .config file. Each test
    /// puts the test run's .config file back as it found it.
    /// </summary>
    public class PortSettingsTests : IDisposable
    {
        private readonly string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        private readonly byte[] original;
        private readonly SerialPort port = new SerialPort("COM1", 9600);

        public PortSettingsTests()
        {
            original = File.ReadAllBytes(configFile);
        }

        public void Dispose()
        {
            File.WriteAllBytes(configFile, original);
            port.Dispose();
        }

        /// <summary>
        /// Shows the dialog modally, as the tray menu does, and lets the user act once it is shown.
        /// </summary>
        private DialogResult ShowDialog(Action<FrmComPort> user)
        {
            FrmComPort dialog = new FrmComPort(port);
            dialog.Shown += (sender, e) => user(dialog);
            return dialog.ShowDialog();
        }

        private static void Choose(Form form, string portName, int baudRate)
        {
            form.Controls["cmbPortName"].Text = portName;
            ((ComboBox)form.Controls["cmbBaudRate"]).SelectedItem = baudRate;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        [Fact]
        public void OkSetsThePortAndItsSavedSettingsAreReadAtTheNextStart()
        {
            DialogResult result = ShowDialog(dialog =>
            {
                Choose(dialog, "/dev/ttyUSB0", 19200);
                Click(dialog, "btnOK");
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("/dev/ttyUSB0", port.PortName);
            Assert.Equal(19200, port.BaudRate);
            AppConfig.SaveAppConfig(port);
            // Read back from the file, as the next start reads it.
            KeyValueConfigurationCollection saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
            Assert.Equal("/dev/ttyUSB0", saved["PORT_PORTNAME"].Value);
            Assert.Equal("19200", saved["PORT_BAUDRATE"].Value);
        }

        [Fact]
        public void EmptyPortNameKeepsTheDialogOpenAndCancelLeavesThePort()
        {
            bool messageShown = false;
            DialogResult result = ShowDialog(dialog =>
            {
                Choose(dialog, "", 19200);
                // The message box is modal: a timer on this thread closes it.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form != dialog)
                        {
                            timer.Dispose();
                            messageShown = true;
                            form.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                Click(dialog, "btnOK");
                Assert.True(messageShown);
                Assert.True(dialog.Visible);
                Click(dialog, "btnCancel");
            });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("COM1", port.PortName);
            Assert.Equal(9600, port.BaudRate);
        }

        [Fact]
        public void AbsentSettingReadsAsEmptyAndAsZero()
        {
            Assert.True(string.IsNullOrEmpty(AppConfig.GetAppConfigStr("PORT_PORTNAME")));
            Assert.Equal(0, AppConfig.GetAppConfigInt("PORT_BAUDRATE"));
        }
    }
}
