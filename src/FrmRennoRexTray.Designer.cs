namespace TrayRennoRex
{
    partial class FrmRennoRexTray
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmRennoRexTray));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ConnectionGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AppSet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_StartupCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_StartupDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_DShortCut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_DShortCutCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_DShortCutDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Port = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ReStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_VersionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "RennoRexSevices";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ConnectionGuide,
            this.ToolStripMenuItem_AppSet,
            this.ToolStripMenuItem_DShortCut,
            this.toolStripMenuItem_Port,
            this.toolStripMenuItem_ReStart,
            this.toolStripMenuItem_VersionInfo,
            this.toolStripMenuItem_Exit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(194, 180);
            // 
            // toolStripMenuItem_ConnectionGuide
            // 
            this.toolStripMenuItem_ConnectionGuide.Name = "toolStripMenuItem_ConnectionGuide";
            this.toolStripMenuItem_ConnectionGuide.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_ConnectionGuide.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("link_connection_guide", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.toolStripMenuItem_ConnectionGuide.Click += new System.EventHandler(this.toolStripMenuItem_ConnectionGuide_Click);
            // 
            // ToolStripMenuItem_AppSet
            // 
            this.ToolStripMenuItem_AppSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_StartupCreate,
            this.toolStripMenuItem_StartupDelete});
            this.ToolStripMenuItem_AppSet.Name = "ToolStripMenuItem_AppSet";
            this.ToolStripMenuItem_AppSet.Size = new System.Drawing.Size(193, 22);
            this.ToolStripMenuItem_AppSet.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("config_initial_setup", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.ToolStripMenuItem_AppSet.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_AppSet_DropDownOpening);
            // 
            // toolStripMenuItem_StartupCreate
            // 
            this.toolStripMenuItem_StartupCreate.Name = "toolStripMenuItem_StartupCreate";
            this.toolStripMenuItem_StartupCreate.Size = new System.Drawing.Size(177, 22);
            this.toolStripMenuItem_StartupCreate.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("btn_add_startup", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.toolStripMenuItem_StartupCreate.Click += new System.EventHandler(this.toolStripMenuItem_StartupCreate_Click);
            // 
            // toolStripMenuItem_StartupDelete
            // 
            this.toolStripMenuItem_StartupDelete.Name = "toolStripMenuItem_StartupDelete";
            this.toolStripMenuItem_StartupDelete.Size = new System.Drawing.Size(177, 22);
            this.toolStripMenuItem_StartupDelete.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("btn_remove_startup", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.toolStripMenuItem_StartupDelete.Click += new System.EventHandler(this.toolStripMenuItem_StartupDelete_Click);
            // 
            // ToolStripMenuItem_DShortCut
            // 
            this.ToolStripMenuItem_DShortCut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_DShortCutCreate,
            this.ToolStripMenuItem_DShortCutDelete});
            this.ToolStripMenuItem_DShortCut.Name = "ToolStripMenuItem_DShortCut";
            this.ToolStripMenuItem_DShortCut.Size = new System.Drawing.Size(193, 22);
            this.ToolStripMenuItem_DShortCut.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("checkbox_desktop_shortcut", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.ToolStripMenuItem_DShortCut.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_DShortCut_DropDownOpening);
            // 
            // ToolStripMenuItem_DShortCutCreate
            // 
            this.ToolStripMenuItem_DShortCutCreate.Name = "ToolStripMenuItem_DShortCutCreate";
            this.ToolStripMenuItem_DShortCutCreate.Size = new System.Drawing.Size(98, 22);
            this.ToolStripMenuItem_DShortCutCreate.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("btn_create", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.ToolStripMenuItem_DShortCutCreate.Click += new System.EventHandler(this.ToolStripMenuItem_DShortCutCreate_Click);
            // 
            // ToolStripMenuItem_DShortCutDelete
            // 
            this.ToolStripMenuItem_DShortCutDelete.Name = "ToolStripMenuItem_DShortCutDelete";
            this.ToolStripMenuItem_DShortCutDelete.Size = new System.Drawing.Size(98, 22);
            this.ToolStripMenuItem_DShortCutDelete.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("btn_delete", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.ToolStripMenuItem_DShortCutDelete.Click += new System.EventHandler(this.ToolStripMenuItem_DShortCutDelete_Click);
            // 
            // toolStripMenuItem_Port
            // 
            this.toolStripMenuItem_Port.Name = "toolStripMenuItem_Port";
            this.toolStripMenuItem_Port.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_Port.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("section_port_config", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.toolStripMenuItem_Port.Click += new System.EventHandler(this.toolStripMenuItem_Port_Click);
            // 
            // toolStripMenuItem_ReStart
            // 
            this.toolStripMenuItem_ReStart.Name = "toolStripMenuItem_ReStart";
            this.toolStripMenuItem_ReStart.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_ReStart.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("btn_restart", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.toolStripMenuItem_ReStart.Click += new System.EventHandler(this.toolStripMenuItem_ReStart_Click);
            // 
            // toolStripMenuItem_VersionInfo
            // 
            this.toolStripMenuItem_VersionInfo.Name = "toolStripMenuItem_VersionInfo";
            this.toolStripMenuItem_VersionInfo.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_VersionInfo.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("version_info", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.toolStripMenuItem_VersionInfo.Click += new System.EventHandler(this.toolStripMenuItem_VersionInfo_Click);
            // 
            // toolStripMenuItem_Exit
            // 
            this.toolStripMenuItem_Exit.Name = "toolStripMenuItem_Exit";
            this.toolStripMenuItem_Exit.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_Exit.Text = global::RennorexTray.Properties.Resources.ResourceManager.GetString("btn_exit", global::System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.toolStripMenuItem_Exit.Click += new System.EventHandler(this.toolStripMenuItem_Exit_Click);
            // 
            // FrmRennoRexTray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRennoRexTray";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Port;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AppSet;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_StartupCreate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_StartupDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ReStart;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_DShortCut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_DShortCutCreate;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_DShortCutDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ConnectionGuide;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VersionInfo;
    }
}
