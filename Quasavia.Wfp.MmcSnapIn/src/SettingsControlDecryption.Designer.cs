namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlDecryption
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlDecryption));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this._btnBrowsePem = new System.Windows.Forms.Button();
            this._cacheTtl = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._enableCertCache = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this._caProperties = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.openFileDialogBrowsePem = new System.Windows.Forms.OpenFileDialog();
            this._btnGenerateRootCa = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this._lblError = new System.Windows.Forms.Label();
            this._btnOpenPem = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._cacheTtl)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 38);
            this.label1.TabIndex = 1;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 373);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Status:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(5, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(499, 38);
            this.label9.TabIndex = 24;
            this.label9.Text = resources.GetString("label9.Text");
            // 
            // _btnBrowsePem
            // 
            this._btnBrowsePem.Location = new System.Drawing.Point(366, 370);
            this._btnBrowsePem.Name = "_btnBrowsePem";
            this._btnBrowsePem.Size = new System.Drawing.Size(75, 23);
            this._btnBrowsePem.TabIndex = 23;
            this._btnBrowsePem.Text = "Import";
            this._btnBrowsePem.UseVisualStyleBackColor = true;
            this._btnBrowsePem.Click += new System.EventHandler(this._btnBrowsePem_Click);
            // 
            // _cacheTtl
            // 
            this._cacheTtl.Location = new System.Drawing.Point(335, 451);
            this._cacheTtl.Margin = new System.Windows.Forms.Padding(1);
            this._cacheTtl.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._cacheTtl.Name = "_cacheTtl";
            this._cacheTtl.Size = new System.Drawing.Size(51, 20);
            this._cacheTtl.TabIndex = 27;
            this._cacheTtl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(388, 453);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "seconds";
            // 
            // _enableCertCache
            // 
            this._enableCertCache.AutoSize = true;
            this._enableCertCache.Location = new System.Drawing.Point(8, 452);
            this._enableCertCache.Margin = new System.Windows.Forms.Padding(1);
            this._enableCertCache.Name = "_enableCertCache";
            this._enableCertCache.Size = new System.Drawing.Size(231, 17);
            this._enableCertCache.TabIndex = 25;
            this._enableCertCache.Text = "Enable cache of generated site certificates.";
            this._enableCertCache.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(241, 453);
            this.label7.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Purge cache after";
            // 
            // _caProperties
            // 
            this._caProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._caProperties.FullRowSelect = true;
            this._caProperties.GridLines = true;
            this._caProperties.HideSelection = false;
            this._caProperties.Location = new System.Drawing.Point(8, 78);
            this._caProperties.Name = "_caProperties";
            this._caProperties.Size = new System.Drawing.Size(511, 286);
            this._caProperties.TabIndex = 29;
            this._caProperties.UseCompatibleStateImageBehavior = false;
            this._caProperties.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Certificate Property";
            this.columnHeader1.Width = 153;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 260;
            // 
            // openFileDialogBrowsePem
            // 
            this.openFileDialogBrowsePem.Filter = "Decryption Certificate (*.pem)|*.pem";
            this.openFileDialogBrowsePem.Title = "Browse for existing decryption certificate and private key";
            // 
            // _btnGenerateRootCa
            // 
            this._btnGenerateRootCa.Location = new System.Drawing.Point(287, 370);
            this._btnGenerateRootCa.Name = "_btnGenerateRootCa";
            this._btnGenerateRootCa.Size = new System.Drawing.Size(75, 23);
            this._btnGenerateRootCa.TabIndex = 30;
            this._btnGenerateRootCa.Text = "Generate";
            this._btnGenerateRootCa.UseVisualStyleBackColor = true;
            this._btnGenerateRootCa.Click += new System.EventHandler(this._btnGenerateRootCa_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 405);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(514, 44);
            this.label4.TabIndex = 31;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // _lblError
            // 
            this._lblError.Location = new System.Drawing.Point(51, 373);
            this._lblError.Name = "_lblError";
            this._lblError.Size = new System.Drawing.Size(228, 26);
            this._lblError.TabIndex = 32;
            this._lblError.Text = "Unknown";
            // 
            // _btnOpenPem
            // 
            this._btnOpenPem.Location = new System.Drawing.Point(445, 370);
            this._btnOpenPem.Name = "_btnOpenPem";
            this._btnOpenPem.Size = new System.Drawing.Size(75, 23);
            this._btnOpenPem.TabIndex = 33;
            this._btnOpenPem.Text = "Open...";
            this._btnOpenPem.UseVisualStyleBackColor = true;
            this._btnOpenPem.Click += new System.EventHandler(this._btnOpenPem_Click);
            // 
            // SettingsControlDecryption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnOpenPem);
            this.Controls.Add(this._lblError);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._btnGenerateRootCa);
            this.Controls.Add(this._caProperties);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._cacheTtl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._enableCertCache);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._btnBrowsePem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SettingsControlDecryption";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._cacheTtl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button _btnBrowsePem;
        private System.Windows.Forms.NumericUpDown _cacheTtl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox _enableCertCache;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListView _caProperties;
        private System.Windows.Forms.OpenFileDialog openFileDialogBrowsePem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button _btnGenerateRootCa;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label _lblError;
        private System.Windows.Forms.ToolTip _errToolTip;
        private System.Windows.Forms.Button _btnOpenPem;
    }
}
