namespace TrayRennoRex
{
    partial class FrmLicense
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmLicense));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTEKIYOU = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(231, 52);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("btn_cancel", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTEKIYOU
            // 
            this.btnTEKIYOU.Location = new System.Drawing.Point(231, 23);
            this.btnTEKIYOU.Name = "btnTEKIYOU";
            this.btnTEKIYOU.Size = new System.Drawing.Size(75, 23);
            this.btnTEKIYOU.TabIndex = 3;
            this.btnTEKIYOU.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("btn_apply", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.btnTEKIYOU.UseVisualStyleBackColor = true;
            this.btnTEKIYOU.Click += new System.EventHandler(this.btnTEKIYOU_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("msg_enter_license", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtLicenseKey.Location = new System.Drawing.Point(27, 52);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(165, 21);
            this.txtLicenseKey.TabIndex = 14;
            // 
            // FrmLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 102);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTEKIYOU);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLicense";
            this.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("input_deactivation_key", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnTEKIYOU;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLicenseKey;
    }
}
