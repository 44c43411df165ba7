namespace Quasavia.Wfp.MmcSnapIn
{
    partial class ClusterServerControl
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
            this._txtListenAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._numListenPort = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._numListenPort)).BeginInit();
            this.SuspendLayout();
            // 
            // _chkEnabled
            // 
            this._chkEnabled.AutoSize = true;
            this._chkEnabled.Location = new System.Drawing.Point(9, 13);
            this._chkEnabled.Name = "_chkEnabled";
            this._chkEnabled.Size = new System.Drawing.Size(260, 17);
            this._chkEnabled.TabIndex = 0;
            this._chkEnabled.Text = "Serve configuration to cluster clients";
            this._chkEnabled.UseVisualStyleBackColor = true;
            this._chkEnabled.CheckedChanged += new System.EventHandler(this._chkEnabled_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Listen address";
            // 
            // _txtListenAddress
            // 
            this._txtListenAddress.Location = new System.Drawing.Point(149, 42);
            this._txtListenAddress.Name = "_txtListenAddress";
            this._txtListenAddress.Size = new System.Drawing.Size(150, 20);
            this._txtListenAddress.TabIndex = 2;
            this._txtListenAddress.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Listen port";
            // 
            // _numListenPort
            // 
            this._numListenPort.Location = new System.Drawing.Point(149, 68);
            this._numListenPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this._numListenPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numListenPort.Name = "_numListenPort";
            this._numListenPort.Size = new System.Drawing.Size(84, 20);
            this._numListenPort.TabIndex = 4;
            this._numListenPort.Value = new decimal(new int[] { 18999, 0, 0, 0 });
            this._numListenPort.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // ClusterServerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._numListenPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._txtListenAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._chkEnabled);
            this.Name = "ClusterServerControl";
            this.Size = new System.Drawing.Size(380, 300);
            ((System.ComponentModel.ISupportInitialize)(this._numListenPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox _chkEnabled;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtListenAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numListenPort;
    }
}
