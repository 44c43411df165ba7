namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlAvMode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlAvMode));
            this._radioModeComplete = new System.Windows.Forms.RadioButton();
            this._radioModeNone = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this._radioModeTargeted = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._chkEnableLog = new System.Windows.Forms.CheckBox();
            this._numMaxSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this._chkFailSafe = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._numMaxSize)).BeginInit();
            this.SuspendLayout();
            // 
            // _radioModeComplete
            // 
            this._radioModeComplete.Location = new System.Drawing.Point(13, 111);
            this._radioModeComplete.Name = "_radioModeComplete";
            this._radioModeComplete.Size = new System.Drawing.Size(500, 43);
            this._radioModeComplete.TabIndex = 21;
            this._radioModeComplete.TabStop = true;
            this._radioModeComplete.Text = resources.GetString("_radioModeComplete.Text");
            this._radioModeComplete.UseVisualStyleBackColor = true;
            this._radioModeComplete.CheckedChanged += new System.EventHandler(this._radioModeComplete_CheckedChanged);
            // 
            // _radioModeNone
            // 
            this._radioModeNone.Location = new System.Drawing.Point(13, 45);
            this._radioModeNone.Name = "_radioModeNone";
            this._radioModeNone.Size = new System.Drawing.Size(486, 19);
            this._radioModeNone.TabIndex = 20;
            this._radioModeNone.TabStop = true;
            this._radioModeNone.Text = "Antivirus and antimalware is disabled. No performance implications on the proxy. Default mode.";
            this._radioModeNone.UseVisualStyleBackColor = true;
            this._radioModeNone.CheckedChanged += new System.EventHandler(this._radioModeNone_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(521, 28);
            this.label1.TabIndex = 18;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // _radioModeTargeted
            // 
            this._radioModeTargeted.Location = new System.Drawing.Point(13, 73);
            this._radioModeTargeted.Name = "_radioModeTargeted";
            this._radioModeTargeted.Size = new System.Drawing.Size(500, 32);
            this._radioModeTargeted.TabIndex = 16;
            this._radioModeTargeted.TabStop = true;
            this._radioModeTargeted.Text = "Targeted antivirus and antimalware scanning. Only potentially unsafe HTTP responses are scanned. Proxy performance is slightly affected by antivirus and antimalware scanning. Recommended mode.";
            this._radioModeTargeted.UseVisualStyleBackColor = true;
            this._radioModeTargeted.CheckedChanged += new System.EventHandler(this._radioModeTargeted_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(158, 224);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 66;
            this.label7.Text = "MBs";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 224);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 65;
            this.label6.Text = "Max Size";
            // 
            // _chkEnableLog
            // 
            this._chkEnableLog.AutoSize = true;
            this._chkEnableLog.Location = new System.Drawing.Point(13, 252);
            this._chkEnableLog.Name = "_chkEnableLog";
            this._chkEnableLog.Size = new System.Drawing.Size(301, 17);
            this._chkEnableLog.TabIndex = 64;
            this._chkEnableLog.Text = "Enable debug logging of the antivirus service and updater.";
            this._chkEnableLog.UseVisualStyleBackColor = true;
            this._chkEnableLog.CheckedChanged += new System.EventHandler(this._chkEnableLog_CheckedChanged);
            // 
            // _numMaxSize
            // 
            this._numMaxSize.Location = new System.Drawing.Point(87, 222);
            this._numMaxSize.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this._numMaxSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numMaxSize.Name = "_numMaxSize";
            this._numMaxSize.Size = new System.Drawing.Size(65, 20);
            this._numMaxSize.TabIndex = 63;
            this._numMaxSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._numMaxSize.ValueChanged += new System.EventHandler(this._numMaxSize_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 169);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(508, 45);
            this.label2.TabIndex = 62;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // _chkFailSafe
            // 
            this._chkFailSafe.AutoSize = true;
            this._chkFailSafe.Location = new System.Drawing.Point(13, 279);
            this._chkFailSafe.Name = "_chkFailSafe";
            this._chkFailSafe.Size = new System.Drawing.Size(452, 17);
            this._chkFailSafe.TabIndex = 67;
            this._chkFailSafe.Text = "If antivirus checking fails for some reason, completely block the object (not recommended).";
            this._chkFailSafe.UseVisualStyleBackColor = true;
            this._chkFailSafe.CheckedChanged += new System.EventHandler(this._chkFailSafe_CheckedChanged);
            // 
            // SettingsControlAvMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chkFailSafe);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._chkEnableLog);
            this.Controls.Add(this._numMaxSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._radioModeComplete);
            this.Controls.Add(this._radioModeNone);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._radioModeTargeted);
            this.Name = "SettingsControlAvMode";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._numMaxSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton _radioModeComplete;
        private System.Windows.Forms.RadioButton _radioModeNone;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton _radioModeTargeted;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox _chkEnableLog;
        private System.Windows.Forms.NumericUpDown _numMaxSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox _chkFailSafe;
    }
}
