namespace Quasavia.Wfp.MmcSnapIn
{
    partial class ClusterModeControl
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
            this.label1 = new System.Windows.Forms.Label();
            this._cmbSyncMode = new System.Windows.Forms.ComboBox();
            this._chkVerboseLog = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Synchronize client and server over";
            // 
            // _cmbSyncMode
            // 
            this._cmbSyncMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbSyncMode.Location = new System.Drawing.Point(12, 32);
            this._cmbSyncMode.Name = "_cmbSyncMode";
            this._cmbSyncMode.Size = new System.Drawing.Size(300, 21);
            this._cmbSyncMode.TabIndex = 1;
            this._cmbSyncMode.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // _chkVerboseLog
            // 
            this._chkVerboseLog.AutoSize = true;
            this._chkVerboseLog.Location = new System.Drawing.Point(12, 66);
            this._chkVerboseLog.Name = "_chkVerboseLog";
            this._chkVerboseLog.Size = new System.Drawing.Size(260, 17);
            this._chkVerboseLog.TabIndex = 2;
            this._chkVerboseLog.Text = "Verbose logging on client and server";
            this._chkVerboseLog.UseVisualStyleBackColor = true;
            this._chkVerboseLog.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // ClusterModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chkVerboseLog);
            this.Controls.Add(this._cmbSyncMode);
            this.Controls.Add(this.label1);
            this.Name = "ClusterModeControl";
            this.Size = new System.Drawing.Size(380, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _cmbSyncMode;
        private System.Windows.Forms.CheckBox _chkVerboseLog;
    }
}
