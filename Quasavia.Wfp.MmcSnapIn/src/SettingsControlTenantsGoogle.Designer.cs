namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlTenantsGoogle
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlTenantsGoogle));
            this.openFileDialogBrowseCert = new System.Windows.Forms.OpenFileDialog();
            this.txtGoogleDomains = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.linkGoogle = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // openFileDialogBrowseCert
            // 
            this.openFileDialogBrowseCert.Filter = "Secure Proxy Certificate (*.pem)|*.pem";
            this.openFileDialogBrowseCert.Title = "Browse for Secure Proxy Certificate and Private Key";
            // 
            // txtGoogleDomains
            // 
            this.txtGoogleDomains.Location = new System.Drawing.Point(8, 50);
            this.txtGoogleDomains.Multiline = true;
            this.txtGoogleDomains.Name = "txtGoogleDomains";
            this.txtGoogleDomains.Size = new System.Drawing.Size(518, 54);
            this.txtGoogleDomains.TabIndex = 44;
            this.txtGoogleDomains.TextChanged += new System.EventHandler(this.txtGoogleDomains_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(524, 13);
            this.label7.TabIndex = 45;
            this.label7.Text = "Specify domain names to limit Google Apps to separated by comma (for example: altos" +
    "trat.com, tenorstrat.com)";
            // 
            // linkGoogle
            // 
            this.linkGoogle.LinkArea = new System.Windows.Forms.LinkArea(215, 17);
            this.linkGoogle.Location = new System.Drawing.Point(5, 5);
            this.linkGoogle.Name = "linkGoogle";
            this.linkGoogle.Size = new System.Drawing.Size(521, 42);
            this.linkGoogle.TabIndex = 51;
            this.linkGoogle.TabStop = true;
            this.linkGoogle.Text = resources.GetString("linkGoogle.Text");
            this.linkGoogle.UseCompatibleTextRendering = true;
            this.linkGoogle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGoogle_LinkClicked);
            // 
            // SettingsControlTenantsGoogle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkGoogle);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtGoogleDomains);
            this.Name = "SettingsControlTenantsGoogle";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialogBrowseCert;
        private System.Windows.Forms.TextBox txtGoogleDomains;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel linkGoogle;
    }
}
