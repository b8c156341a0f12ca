using System;
using System.Windows.Forms;

namespace TrayRennoRex
{
    public partial class FrmLicense : Form
    {
        public FrmLicense()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keys shorter than five characters are rejected before checkLicenseKey runs, so nothing
        /// is written to the registry for them.
        /// </summary>
        private void btnTEKIYOU_Click(object sender, EventArgs e)
        {
            String textbox_keystr = txtLicenseKey.Text;
            if (textbox_keystr.Length < 5)
            {
                MessageBox.Show(RennorexTray.Properties.Resources.ResourceManager.GetString("msg_check_license", System.Threading.Thread.CurrentThread.CurrentUICulture));
                return;
            }
            // checkLicenseKey both checks the key and stores the activation; on false the field is
            // cleared so the user retypes it.
            if (!License.checkLicenseKey(textbox_keystr))
            {
                MessageBox.Show(RennorexTray.Properties.Resources.ResourceManager.GetString("msg_invalid_license", System.Threading.Thread.CurrentThread.CurrentUICulture));
                txtLicenseKey.Text = "";
                return;
            }
            MessageBox.Show(RennorexTray.Properties.Resources.ResourceManager.GetString("msg_license_set", System.Threading.Thread.CurrentThread.CurrentUICulture));
            // OK tells the caller of ShowDialog that activation was stored.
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
