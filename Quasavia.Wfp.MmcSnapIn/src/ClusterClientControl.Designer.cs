namespace Quasavia.Wfp.MmcSnapIn
{
    partial class ClusterClientControl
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
            this._chkEnabled = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this._txtServerAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._numServerPort = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._numSyncInterval = new System.Windows.Forms.NumericUpDown();
            this._chkSyncLogs = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this._numLogSyncInterval = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._numServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSyncInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numLogSyncInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // _chkEnabled
            // 
            this._chkEnabled.AutoSize = true;
            this._chkEnabled.Location = new System.Drawing.Point(9, 13);
            this._chkEnabled.Name = "_chkEnabled";
            this._chkEnabled.Size = new System.Drawing.Size(260, 17);
            this._chkEnabled.TabIndex = 1;
            this._chkEnabled.Text = "Take configuration from a cluster server";
            this._chkEnabled.UseVisualStyleBackColor = true;
            this._chkEnabled.CheckedChanged += new System.EventHandler(this._chkEnabled_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Server address";
            // 
            // _txtServerAddress
            // 
            this._txtServerAddress.Location = new System.Drawing.Point(200, 42);
            this._txtServerAddress.Name = "_txtServerAddress";
            this._txtServerAddress.Size = new System.Drawing.Size(150, 20);
            this._txtServerAddress.TabIndex = 3;
            this._txtServerAddress.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Server port";
            // 
            // _numServerPort
            // 
            this._numServerPort.Location = new System.Drawing.Point(200, 68);
            this._numServerPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this._numServerPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numServerPort.Name = "_numServerPort";
            this._numServerPort.Size = new System.Drawing.Size(84, 20);
            this._numServerPort.TabIndex = 5;
            this._numServerPort.Value = new decimal(new int[] { 18999, 0, 0, 0 });
            this._numServerPort.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Sync configuration every (seconds)";
            // 
            // _numSyncInterval
            // 
            this._numSyncInterval.Location = new System.Drawing.Point(200, 94);
            this._numSyncInterval.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this._numSyncInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numSyncInterval.Name = "_numSyncInterval";
            this._numSyncInterval.Size = new System.Drawing.Size(84, 20);
            this._numSyncInterval.TabIndex = 7;
            this._numSyncInterval.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this._numSyncInterval.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // _chkSyncLogs
            // 
            this._chkSyncLogs.AutoSize = true;
            this._chkSyncLogs.Location = new System.Drawing.Point(9, 122);
            this._chkSyncLogs.Name = "_chkSyncLogs";
            this._chkSyncLogs.Size = new System.Drawing.Size(260, 17);
            this._chkSyncLogs.TabIndex = 8;
            this._chkSyncLogs.Text = "Send logs to the cluster server";
            this._chkSyncLogs.UseVisualStyleBackColor = true;
            this._chkSyncLogs.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Sync logs every (seconds)";
            // 
            // _numLogSyncInterval
            // 
            this._numLogSyncInterval.Location = new System.Drawing.Point(200, 146);
            this._numLogSyncInterval.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this._numLogSyncInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numLogSyncInterval.Name = "_numLogSyncInterval";
            this._numLogSyncInterval.Size = new System.Drawing.Size(84, 20);
            this._numLogSyncInterval.TabIndex = 10;
            this._numLogSyncInterval.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this._numLogSyncInterval.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // ClusterClientControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._numLogSyncInterval);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._chkSyncLogs);
            this.Controls.Add(this._numSyncInterval);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._numServerPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._txtServerAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._chkEnabled);
            this.Name = "ClusterClientControl";
            this.Size = new System.Drawing.Size(380, 300);
            ((System.ComponentModel.ISupportInitialize)(this._numServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSyncInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numLogSyncInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox _chkEnabled;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtServerAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numServerPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown _numSyncInterval;
        private System.Windows.Forms.CheckBox _chkSyncLogs;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _numLogSyncInterval;
    }
}
