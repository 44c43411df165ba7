namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlTenantsChatGPT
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlTenantsChatGPT));
            this.openFileDialogBrowseCert = new System.Windows.Forms.OpenFileDialog();
            this.txtChatGptWorkspaces = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.linkChatGPT = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // openFileDialogBrowseCert
            // 
            this.openFileDialogBrowseCert.Filter = "Secure Proxy Certificate (*.pem)|*.pem";
            this.openFileDialogBrowseCert.Title = "Browse for Secure Proxy Certificate and Private Key";
            // 
            // txtChatGptWorkspaces
            // 
            this.txtChatGptWorkspaces.Location = new System.Drawing.Point(8, 64);
            this.txtChatGptWorkspaces.Multiline = true;
            this.txtChatGptWorkspaces.Name = "txtChatGptWorkspaces";
            this.txtChatGptWorkspaces.Size = new System.Drawing.Size(518, 54);
            this.txtChatGptWorkspaces.TabIndex = 44;
            this.txtChatGptWorkspaces.TextChanged += new System.EventHandler(this.txtChatGptWorkspaces_TextChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(524, 63);
            this.label7.TabIndex = 45;
            this.label7.Text = resources.GetString("label7.Text");
            // 
            // linkChatGPT
            // 
            this.linkChatGPT.LinkArea = new System.Windows.Forms.LinkArea(0, 47);
            this.linkChatGPT.Location = new System.Drawing.Point(5, 5);
            this.linkChatGPT.Name = "linkChatGPT";
            this.linkChatGPT.Size = new System.Drawing.Size(521, 57);
            this.linkChatGPT.TabIndex = 51;
            this.linkChatGPT.TabStop = true;
            this.linkChatGPT.Text = resources.GetString("linkChatGPT.Text");
            this.linkChatGPT.UseCompatibleTextRendering = true;
            this.linkChatGPT.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChatGPT_LinkClicked);
            // 
            // SettingsControlTenantsChatGPT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkChatGPT);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtChatGptWorkspaces);
            this.Name = "SettingsControlTenantsChatGPT";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialogBrowseCert;
        private System.Windows.Forms.TextBox txtChatGptWorkspaces;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel linkChatGPT;
    }
}
