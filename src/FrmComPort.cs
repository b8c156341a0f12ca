using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace TrayRennoRex
{
    /// <summary>
    /// Edits the port name and baud rate of the SerialPort it is given; the caller saves them on
    /// OK.
    /// </summary>
    public partial class FrmComPort : Form
    {
        private SerialPort serialPort;

        public FrmComPort(SerialPort serialPort)
        {
            InitializeComponent();
            this.serialPort = serialPort;
            // The list holds the ports found now; the box stays editable for a name it lacks.
            cmbPortName.Items.AddRange(SerialPort.GetPortNames());
            cmbPortName.Text = serialPort.PortName;
            // A rate from the .config file that the list lacks is added, so it can be shown.
            if (!cmbBaudRate.Items.Contains(serialPort.BaudRate))
            {
                cmbBaudRate.Items.Add(serialPort.BaudRate);
            }
            cmbBaudRate.SelectedItem = serialPort.BaudRate;
        }

        /// <summary>
        /// An empty port name keeps the dialog open and the port unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbPortName.Text))
            {
                MessageBox.Show(RennorexTray.Properties.Resources.ResourceManager.GetString("msg_check_config_portname", System.Threading.Thread.CurrentThread.CurrentUICulture));
                return;
            }
            serialPort.PortName = cmbPortName.Text;
            serialPort.BaudRate = (int)cmbBaudRate.SelectedItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
