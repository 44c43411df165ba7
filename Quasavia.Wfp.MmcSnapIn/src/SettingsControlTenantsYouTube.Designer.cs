namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlTenantsYouTube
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
            this._port = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._ytapiKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._verbose = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this._cache = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.linkYt = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this._port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cache)).BeginInit();
            this.SuspendLayout();
            // 
            // _port
            // 
            this._port.Location = new System.Drawing.Point(112, 64);
            this._port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._port.Name = "_port";
            this._port.Size = new System.Drawing.Size(70, 20);
            this._port.TabIndex = 13;
            this._port.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._port.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 66);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Listen on TCP port";
            this.label3.Visible = false;
            // 
            // _ytapiKey
            // 
            this._ytapiKey.Location = new System.Drawing.Point(112, 38);
            this._ytapiKey.Margin = new System.Windows.Forms.Padding(1);
            this._ytapiKey.Name = "_ytapiKey";
            this._ytapiKey.Size = new System.Drawing.Size(385, 20);
            this._ytapiKey.TabIndex = 10;
            this._ytapiKey.TextChanged += new System.EventHandler(this._ytapiKey_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 41);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "YouTube API key";
            // 
            // _verbose
            // 
            this._verbose.AutoSize = true;
            this._verbose.Location = new System.Drawing.Point(10, 120);
            this._verbose.Name = "_verbose";
            this._verbose.Size = new System.Drawing.Size(137, 17);
            this._verbose.TabIndex = 2;
            this._verbose.Text = "Enable verbose logging";
            this._verbose.UseVisualStyleBackColor = true;
            this._verbose.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(188, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(118, 18);
            this.label8.TabIndex = 39;
            this.label8.Text = "Default port is 18891.";
            this.label8.Visible = false;
            // 
            // _cache
            // 
            this._cache.Location = new System.Drawing.Point(216, 91);
            this._cache.Maximum = new decimal(new int[] {
            2252000,
            0,
            0,
            0});
            this._cache.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._cache.Name = "_cache";
            this._cache.Size = new System.Drawing.Size(70, 20);
            this._cache.TabIndex = 41;
            this._cache.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._cache.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 93);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "Cache video categorization information for";
            this.label1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(290, 93);
            this.label5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(238, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "seconds. Default value of 432000 means 5 days.";
            this.label5.Visible = false;
            // 
            // linkYt
            // 
            this.linkYt.LinkArea = new System.Windows.Forms.LinkArea(164, 17);
            this.linkYt.Location = new System.Drawing.Point(5, 5);
            this.linkYt.Name = "linkYt";
            this.linkYt.Size = new System.Drawing.Size(521, 28);
            this.linkYt.TabIndex = 53;
            this.linkYt.TabStop = true;
            this.linkYt.Text = "In order to be able to filter and report usage of YouTube by video, channel or cat" +
    "egory the following settings need to be specified. For more information, see thi" +
    "s Google Help topic.";
            this.linkYt.UseCompatibleTextRendering = true;
            this.linkYt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkYt_LinkClicked);
            // 
            // SettingsControlTenantsYouTube
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkYt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._cache);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this._port);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._ytapiKey);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._verbose);
            this.Name = "SettingsControlTenantsYouTube";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cache)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _verbose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _ytapiKey;
        private System.Windows.Forms.NumericUpDown _port;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown _cache;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkYt;
    }
}
