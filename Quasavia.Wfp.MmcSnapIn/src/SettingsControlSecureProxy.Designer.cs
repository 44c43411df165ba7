namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlSecureProxy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlSecureProxy));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this._btnBrowsePem = new System.Windows.Forms.Button();
            this._pemProperties = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.openFileDialogBrowsePem = new System.Windows.Forms.OpenFileDialog();
            this._btnGenerateRootCa = new System.Windows.Forms.Button();
            this._lblError = new System.Windows.Forms.Label();
            this._securePort = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this._secureAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._secureEnable = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this._btnOpenPem = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._securePort)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "Secure TLS protected proxy is supported by modern versions of Microsoft Edge, Mozilla Firefox and Google Chrome. By default secure proxy mode is disabled.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 441);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Status";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(5, 153);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(529, 45);
            this.label9.TabIndex = 24;
            this.label9.Text = resources.GetString("label9.Text");
            // 
            // _btnBrowsePem
            // 
            this._btnBrowsePem.Location = new System.Drawing.Point(363, 436);
            this._btnBrowsePem.Name = "_btnBrowsePem";
            this._btnBrowsePem.Size = new System.Drawing.Size(75, 23);
            this._btnBrowsePem.TabIndex = 23;
            this._btnBrowsePem.Text = "Import";
            this._btnBrowsePem.UseVisualStyleBackColor = true;
            this._btnBrowsePem.Click += new System.EventHandler(this._btnBrowsePem_Click);
            // 
            // _pemProperties
            // 
            this._pemProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._pemProperties.FullRowSelect = true;
            this._pemProperties.GridLines = true;
            this._pemProperties.HideSelection = false;
            this._pemProperties.Location = new System.Drawing.Point(8, 201);
            this._pemProperties.Name = "_pemProperties";
            this._pemProperties.Size = new System.Drawing.Size(511, 230);
            this._pemProperties.TabIndex = 29;
            this._pemProperties.UseCompatibleStateImageBehavior = false;
            this._pemProperties.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Property Name";
            this.columnHeader1.Width = 153;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 260;
            // 
            // openFileDialogBrowsePem
            // 
            this.openFileDialogBrowsePem.Filter = "Secure Proxy Certificate (*.pem)|*.pem";
            this.openFileDialogBrowsePem.Title = "Browse for Secure Proxy Certificate and Private Key";
            // 
            // _btnGenerateRootCa
            // 
            this._btnGenerateRootCa.Location = new System.Drawing.Point(283, 436);
            this._btnGenerateRootCa.Name = "_btnGenerateRootCa";
            this._btnGenerateRootCa.Size = new System.Drawing.Size(75, 23);
            this._btnGenerateRootCa.TabIndex = 30;
            this._btnGenerateRootCa.Text = "Generate";
            this._btnGenerateRootCa.UseVisualStyleBackColor = true;
            this._btnGenerateRootCa.Click += new System.EventHandler(this.GenerateSecureProxyCertificate_Click);
            // 
            // _lblError
            // 
            this._lblError.Location = new System.Drawing.Point(53, 441);
            this._lblError.Name = "_lblError";
            this._lblError.Size = new System.Drawing.Size(226, 47);
            this._lblError.TabIndex = 32;
            this._lblError.Text = "Unknown";
            // 
            // _securePort
            // 
            this._securePort.Location = new System.Drawing.Point(119, 91);
            this._securePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._securePort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._securePort.Name = "_securePort";
            this._securePort.Size = new System.Drawing.Size(70, 20);
            this._securePort.TabIndex = 37;
            this._securePort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._securePort.ValueChanged += new System.EventHandler(this._securePort_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 93);
            this.label6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "Listen on IP Port:";
            // 
            // _secureAddress
            // 
            this._secureAddress.Location = new System.Drawing.Point(119, 63);
            this._secureAddress.Margin = new System.Windows.Forms.Padding(1);
            this._secureAddress.Name = "_secureAddress";
            this._secureAddress.Size = new System.Drawing.Size(160, 20);
            this._secureAddress.TabIndex = 35;
            this._secureAddress.TextChanged += new System.EventHandler(this._secureAddress_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 66);
            this.label5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "Listen on IP Address:";
            // 
            // _secureEnable
            // 
            this._secureEnable.AutoSize = true;
            this._secureEnable.Location = new System.Drawing.Point(9, 40);
            this._secureEnable.Name = "_secureEnable";
            this._secureEnable.Size = new System.Drawing.Size(122, 17);
            this._secureEnable.TabIndex = 33;
            this._secureEnable.Text = "Enable secure proxy";
            this._secureEnable.UseVisualStyleBackColor = true;
            this._secureEnable.CheckedChanged += new System.EventHandler(this._secureEnable_CheckedChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(5, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(529, 34);
            this.label8.TabIndex = 38;
            this.label8.Text = "By default, secure proxy listens for incoming connections from the browsers on port 8443. Default IP address of 0.0.0.0 means listen on all available network interfaces of this machine.";
            // 
            // _btnOpenPem
            // 
            this._btnOpenPem.Location = new System.Drawing.Point(444, 436);
            this._btnOpenPem.Name = "_btnOpenPem";
            this._btnOpenPem.Size = new System.Drawing.Size(75, 23);
            this._btnOpenPem.TabIndex = 39;
            this._btnOpenPem.Text = "Open...";
            this._btnOpenPem.UseVisualStyleBackColor = true;
            this._btnOpenPem.Click += new System.EventHandler(this._btnOpenPem_Click);
            // 
            // SettingsControlSecureProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnOpenPem);
            this.Controls.Add(this.label8);
            this.Controls.Add(this._securePort);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._secureAddress);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._secureEnable);
            this.Controls.Add(this._lblError);
            this.Controls.Add(this._btnGenerateRootCa);
            this.Controls.Add(this._pemProperties);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._btnBrowsePem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SettingsControlSecureProxy";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._securePort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button _btnBrowsePem;
        private System.Windows.Forms.ListView _pemProperties;
        private System.Windows.Forms.OpenFileDialog openFileDialogBrowsePem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button _btnGenerateRootCa;
        private System.Windows.Forms.Label _lblError;
        private System.Windows.Forms.NumericUpDown _securePort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox _secureAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox _secureEnable;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button _btnOpenPem;
    }
}
