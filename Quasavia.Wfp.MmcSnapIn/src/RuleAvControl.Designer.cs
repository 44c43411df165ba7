namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleAvControl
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
            this._chkEnableAv = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _chkEnableAv
            // 
            this._chkEnableAv.Location = new System.Drawing.Point(8, 55);
            this._chkEnableAv.Margin = new System.Windows.Forms.Padding(1);
            this._chkEnableAv.Name = "_chkEnableAv";
            this._chkEnableAv.Size = new System.Drawing.Size(511, 31);
            this._chkEnableAv.TabIndex = 0;
            this._chkEnableAv.Text = "Enable antivirus and antimalware scanning for members of this policy. Note, the scanning mode must be configured in Proxy Settings / ClamAV AntiVirus for this functionality to work.";
            this._chkEnableAv.UseVisualStyleBackColor = true;
            this._chkEnableAv.CheckedChanged += new System.EventHandler(this._chkEnableAv_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(529, 49);
            this.label4.TabIndex = 21;
            this.label4.Text = "This module scans the downloaded files and web pages with the ClamAV antivirus engine and blocks the objects found to contain viruses or malware.";
            // 
            // RuleAvControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this._chkEnableAv);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "RuleAvControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox _chkEnableAv;
        private System.Windows.Forms.Label label4;
    }
}
