namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsAuthClientCertsControl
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
            this.label3 = new System.Windows.Forms.Label();
            this._cmbUserName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtPem = new System.Windows.Forms.TextBox();
            this._pemProperties = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this._lblError = new System.Windows.Forms.Label();
            this._btnBrowsePem = new System.Windows.Forms.Button();
            this._btnOpenPem = new System.Windows.Forms.Button();
            this.openFileDialogBrowsePem = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 45);
            this.label1.TabIndex = 1;
            this.label1.Text = "When proxy authentication is set to Client Certificates, browsers connecting to the Secure Proxy must present a certificate issued by one of the trusted authorities below. Import a PEM file with the certificates of these authorities.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "User name is taken from";
            // 
            // _cmbUserName
            // 
            this._cmbUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbUserName.Items.AddRange(new object[] { "Common Name (CN) of the certificate subject", "E-mail address of the certificate subject" });
            this._cmbUserName.Location = new System.Drawing.Point(150, 60);
            this._cmbUserName.Name = "_cmbUserName";
            this._cmbUserName.Size = new System.Drawing.Size(300, 21);
            this._cmbUserName.TabIndex = 3;
            this._cmbUserName.SelectedIndexChanged += new System.EventHandler(this._changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Trusted authorities file";
            // 
            // _txtPem
            // 
            this._txtPem.Location = new System.Drawing.Point(150, 90);
            this._txtPem.Name = "_txtPem";
            this._txtPem.ReadOnly = true;
            this._txtPem.Size = new System.Drawing.Size(369, 20);
            this._txtPem.TabIndex = 5;
            // 
            // _pemProperties
            // 
            this._pemProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this._pemProperties.FullRowSelect = true;
            this._pemProperties.GridLines = true;
            this._pemProperties.HideSelection = false;
            this._pemProperties.Location = new System.Drawing.Point(8, 120);
            this._pemProperties.Name = "_pemProperties";
            this._pemProperties.Size = new System.Drawing.Size(511, 310);
            this._pemProperties.TabIndex = 6;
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 441);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Status";
            // 
            // _lblError
            // 
            this._lblError.Location = new System.Drawing.Point(53, 441);
            this._lblError.Name = "_lblError";
            this._lblError.Size = new System.Drawing.Size(300, 47);
            this._lblError.TabIndex = 8;
            this._lblError.Text = "Unknown";
            // 
            // _btnBrowsePem
            // 
            this._btnBrowsePem.Location = new System.Drawing.Point(363, 436);
            this._btnBrowsePem.Name = "_btnBrowsePem";
            this._btnBrowsePem.Size = new System.Drawing.Size(75, 23);
            this._btnBrowsePem.TabIndex = 9;
            this._btnBrowsePem.Text = "Import";
            this._btnBrowsePem.UseVisualStyleBackColor = true;
            this._btnBrowsePem.Click += new System.EventHandler(this._btnBrowsePem_Click);
            // 
            // _btnOpenPem
            // 
            this._btnOpenPem.Location = new System.Drawing.Point(444, 436);
            this._btnOpenPem.Name = "_btnOpenPem";
            this._btnOpenPem.Size = new System.Drawing.Size(75, 23);
            this._btnOpenPem.TabIndex = 10;
            this._btnOpenPem.Text = "Open...";
            this._btnOpenPem.UseVisualStyleBackColor = true;
            this._btnOpenPem.Click += new System.EventHandler(this._btnOpenPem_Click);
            // 
            // openFileDialogBrowsePem
            // 
            this.openFileDialogBrowsePem.Filter = "Client Certificate Authorities (*.pem)|*.pem";
            this.openFileDialogBrowsePem.Title = "Browse for Trusted Client Certificate Authorities";
            // 
            // SettingsAuthClientCertsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnOpenPem);
            this.Controls.Add(this._btnBrowsePem);
            this.Controls.Add(this._lblError);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._pemProperties);
            this.Controls.Add(this._txtPem);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._cmbUserName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "SettingsAuthClientCertsControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _cmbUserName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _txtPem;
        private System.Windows.Forms.ListView _pemProperties;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _lblError;
        private System.Windows.Forms.Button _btnBrowsePem;
        private System.Windows.Forms.Button _btnOpenPem;
        private System.Windows.Forms.OpenFileDialog openFileDialogBrowsePem;
    }
}
