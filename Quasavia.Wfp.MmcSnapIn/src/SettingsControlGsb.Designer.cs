namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlGsb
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlGsb));
            this._txtDaemonPort = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._apiKey = new System.Windows.Forms.TextBox();
            this._chkBlockMalware = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this._cache = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.linkGsb = new System.Windows.Forms.LinkLabel();
            this.linkKey = new System.Windows.Forms.LinkLabel();
            this._txtDaemonAddr = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._chkBlockUnwanted = new System.Windows.Forms.CheckBox();
            this._chkBlockSocial = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._dividerV2 = new System.Windows.Forms.Label();
            this._lvStats = new System.Windows.Forms.ListView();
            this.label9 = new System.Windows.Forms.Label();
            this._lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._txtDaemonPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cache)).BeginInit();
            this.SuspendLayout();
            // 
            // _txtDaemonPort
            // 
            this._txtDaemonPort.Location = new System.Drawing.Point(104, 145);
            this._txtDaemonPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this._txtDaemonPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._txtDaemonPort.Name = "_txtDaemonPort";
            this._txtDaemonPort.Size = new System.Drawing.Size(70, 20);
            this._txtDaemonPort.TabIndex = 13;
            this._txtDaemonPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._txtDaemonPort.ValueChanged += new System.EventHandler(this._txtDaemonPort_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 147);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Service Port";
            // 
            // _apiKey
            // 
            this._apiKey.Location = new System.Drawing.Point(5, 58);
            this._apiKey.Margin = new System.Windows.Forms.Padding(1);
            this._apiKey.Name = "_apiKey";
            this._apiKey.Size = new System.Drawing.Size(509, 20);
            this._apiKey.TabIndex = 10;
            this._apiKey.TextChanged += new System.EventHandler(this._apiKey_TextChanged);
            // 
            // _chkBlockMalware
            // 
            this._chkBlockMalware.AutoSize = true;
            this._chkBlockMalware.Location = new System.Drawing.Point(104, 188);
            this._chkBlockMalware.Name = "_chkBlockMalware";
            this._chkBlockMalware.Size = new System.Drawing.Size(354, 17);
            this._chkBlockMalware.TabIndex = 2;
            this._chkBlockMalware.Text = "Block requests for malware sites. Default value is On. Recommended.";
            this._chkBlockMalware.UseVisualStyleBackColor = true;
            this._chkBlockMalware.CheckedChanged += new System.EventHandler(this._chkBlockMalware_CheckedChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(180, 147);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(118, 18);
            this.label8.TabIndex = 39;
            this.label8.Text = "Default port is 18890.";
            // 
            // _cache
            // 
            this._cache.Location = new System.Drawing.Point(104, 269);
            this._cache.Maximum = new decimal(new int[] { 2252000, 0, 0, 0 });
            this._cache.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._cache.Name = "_cache";
            this._cache.Size = new System.Drawing.Size(70, 20);
            this._cache.TabIndex = 41;
            this._cache.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._cache.ValueChanged += new System.EventHandler(this._cache_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(101, 292);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(425, 31);
            this.label1.TabIndex = 40;
            this.label1.Text = "Maximum number of seconds to cache scan results. Default value is 60 seconds (i.e. same URLs are rescanned after 60 seconds).";
            // 
            // linkGsb
            // 
            this.linkGsb.LinkArea = new System.Windows.Forms.LinkArea(0, 20);
            this.linkGsb.Location = new System.Drawing.Point(5, 5);
            this.linkGsb.Name = "linkGsb";
            this.linkGsb.Size = new System.Drawing.Size(521, 43);
            this.linkGsb.TabIndex = 53;
            this.linkGsb.TabStop = true;
            this.linkGsb.Text = resources.GetString("linkGsb.Text");
            this.linkGsb.UseCompatibleTextRendering = true;
            this.linkGsb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGsb_LinkClicked);
            // 
            // linkKey
            // 
            this.linkKey.LinkArea = new System.Windows.Forms.LinkArea(40, 59);
            this.linkKey.Location = new System.Drawing.Point(5, 81);
            this.linkKey.Name = "linkKey";
            this.linkKey.Size = new System.Drawing.Size(523, 25);
            this.linkKey.TabIndex = 54;
            this.linkKey.TabStop = true;
            this.linkKey.Text = "Google Safe Browsing unique API key from https://developers.google.com/safe-browsing/v4/get-started. Required.";
            this.linkKey.UseCompatibleTextRendering = true;
            this.linkKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkKey_LinkClicked);
            // 
            // _txtDaemonAddr
            // 
            this._txtDaemonAddr.Location = new System.Drawing.Point(104, 118);
            this._txtDaemonAddr.Margin = new System.Windows.Forms.Padding(1);
            this._txtDaemonAddr.Name = "_txtDaemonAddr";
            this._txtDaemonAddr.Size = new System.Drawing.Size(160, 20);
            this._txtDaemonAddr.TabIndex = 56;
            this._txtDaemonAddr.TextChanged += new System.EventHandler(this._txtDaemonAddr_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 121);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 55;
            this.label4.Text = "Service Address";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(268, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 18);
            this.label2.TabIndex = 57;
            this.label2.Text = "Default address is 127.0.0.1.";
            // 
            // _chkBlockUnwanted
            // 
            this._chkBlockUnwanted.AutoSize = true;
            this._chkBlockUnwanted.Location = new System.Drawing.Point(104, 234);
            this._chkBlockUnwanted.Name = "_chkBlockUnwanted";
            this._chkBlockUnwanted.Size = new System.Drawing.Size(348, 17);
            this._chkBlockUnwanted.TabIndex = 58;
            this._chkBlockUnwanted.Text = "Block requests for generally unwanted software. Default value is Off.";
            this._chkBlockUnwanted.UseVisualStyleBackColor = true;
            this._chkBlockUnwanted.CheckedChanged += new System.EventHandler(this._chkBlockUnwanted_CheckedChanged);
            // 
            // _chkBlockSocial
            // 
            this._chkBlockSocial.AutoSize = true;
            this._chkBlockSocial.Location = new System.Drawing.Point(104, 211);
            this._chkBlockSocial.Name = "_chkBlockSocial";
            this._chkBlockSocial.Size = new System.Drawing.Size(400, 17);
            this._chkBlockSocial.TabIndex = 59;
            this._chkBlockSocial.Text = "Block requests for social engineering sites. Default value is On. Recommended.";
            this._chkBlockSocial.UseVisualStyleBackColor = true;
            this._chkBlockSocial.CheckedChanged += new System.EventHandler(this._chkBlockSocial_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 271);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 60;
            this.label6.Text = "Scan Cache";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(180, 271);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 61;
            this.label7.Text = "seconds";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 333);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 63;
            this.label5.Text = "Safe Browsing Service";
            // 
            // _dividerV2
            // 
            this._dividerV2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._dividerV2.Location = new System.Drawing.Point(104, 341);
            this._dividerV2.Name = "_dividerV2";
            this._dividerV2.Size = new System.Drawing.Size(410, 2);
            this._dividerV2.TabIndex = 62;
            // 
            // _lvStats
            // 
            this._lvStats.FullRowSelect = true;
            this._lvStats.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._lvStats.HideSelection = false;
            this._lvStats.Location = new System.Drawing.Point(5, 352);
            this._lvStats.Name = "_lvStats";
            this._lvStats.Size = new System.Drawing.Size(509, 99);
            this._lvStats.TabIndex = 64;
            this._lvStats.UseCompatibleStateImageBehavior = false;
            this._lvStats.View = System.Windows.Forms.View.Details;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 457);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 65;
            this.label9.Text = "Service Status";
            // 
            // _lblStatus
            // 
            this._lblStatus.Location = new System.Drawing.Point(85, 457);
            this._lblStatus.Name = "_lblStatus";
            this._lblStatus.Size = new System.Drawing.Size(429, 44);
            this._lblStatus.TabIndex = 66;
            this._lblStatus.Text = "Unknown";
            // 
            // SettingsControlGsb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lblStatus);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._lvStats);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._dividerV2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._chkBlockSocial);
            this.Controls.Add(this._chkBlockUnwanted);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._txtDaemonAddr);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.linkKey);
            this.Controls.Add(this.linkGsb);
            this.Controls.Add(this._cache);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this._txtDaemonPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._apiKey);
            this.Controls.Add(this._chkBlockMalware);
            this.Name = "SettingsControlGsb";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._txtDaemonPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cache)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox _chkBlockMalware;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _apiKey;
        private System.Windows.Forms.NumericUpDown _txtDaemonPort;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown _cache;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkGsb;
        private System.Windows.Forms.LinkLabel linkKey;
        private System.Windows.Forms.TextBox _txtDaemonAddr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox _chkBlockUnwanted;
        private System.Windows.Forms.CheckBox _chkBlockSocial;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label _dividerV2;
        private System.Windows.Forms.ListView _lvStats;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label _lblStatus;
    }
}
