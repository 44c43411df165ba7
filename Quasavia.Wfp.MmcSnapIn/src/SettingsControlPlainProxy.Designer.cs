namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlPlainProxy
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
            this.label1 = new System.Windows.Forms.Label();
            this._plainEnable = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this._plainAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._plainPort = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._plainPort)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "Standard proxy accepts plain HTTP proxy requests from browsers, including CONNECT for HTTPS sites. By default it listens on port 8080 on all addresses of this machine.";
            // 
            // _plainEnable
            // 
            this._plainEnable.AutoSize = true;
            this._plainEnable.Location = new System.Drawing.Point(8, 48);
            this._plainEnable.Name = "_plainEnable";
            this._plainEnable.Size = new System.Drawing.Size(138, 17);
            this._plainEnable.TabIndex = 2;
            this._plainEnable.Text = "Enable Standard Proxy";
            this._plainEnable.CheckedChanged += new System.EventHandler(this._plainEnable_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Listen on IP Address";
            // 
            // _plainAddress
            // 
            this._plainAddress.Location = new System.Drawing.Point(130, 79);
            this._plainAddress.Name = "_plainAddress";
            this._plainAddress.Size = new System.Drawing.Size(150, 20);
            this._plainAddress.TabIndex = 4;
            this._plainAddress.TextChanged += new System.EventHandler(this._plainAddress_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Port";
            // 
            // _plainPort
            // 
            this._plainPort.Location = new System.Drawing.Point(130, 107);
            this._plainPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this._plainPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._plainPort.Name = "_plainPort";
            this._plainPort.Size = new System.Drawing.Size(80, 20);
            this._plainPort.TabIndex = 6;
            this._plainPort.Value = new decimal(new int[] { 8080, 0, 0, 0 });
            this._plainPort.ValueChanged += new System.EventHandler(this._plainPort_ValueChanged);
            // 
            // SettingsControlPlainProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._plainPort);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._plainAddress);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._plainEnable);
            this.Controls.Add(this.label1);
            this.Name = "SettingsControlPlainProxy";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._plainPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _plainEnable;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _plainAddress;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown _plainPort;
    }
}
