namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlLicense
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
            this._btnBrowsePem = new System.Windows.Forms.Button();
            this._licenseProps = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.openFileDialogBrowsePem = new System.Windows.Forms.OpenFileDialog();
            this._lblError = new System.Windows.Forms.Label();
            this._btnFreeTrial = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(306, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "This page shows properties of the currently installed license key";
            // 
            // _btnBrowsePem
            // 
            this._btnBrowsePem.Location = new System.Drawing.Point(328, 310);
            this._btnBrowsePem.Name = "_btnBrowsePem";
            this._btnBrowsePem.Size = new System.Drawing.Size(93, 23);
            this._btnBrowsePem.TabIndex = 23;
            this._btnBrowsePem.Text = "Import ...";
            this._btnBrowsePem.UseVisualStyleBackColor = true;
            this._btnBrowsePem.Click += new System.EventHandler(this._btnBrowsePem_Click);
            // 
            // _licenseProps
            // 
            this._licenseProps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._licenseProps.FullRowSelect = true;
            this._licenseProps.GridLines = true;
            this._licenseProps.HideSelection = false;
            this._licenseProps.Location = new System.Drawing.Point(8, 26);
            this._licenseProps.Name = "_licenseProps";
            this._licenseProps.Size = new System.Drawing.Size(512, 278);
            this._licenseProps.TabIndex = 29;
            this._licenseProps.UseCompatibleStateImageBehavior = false;
            this._licenseProps.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "License Key Property";
            this.columnHeader1.Width = 153;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 260;
            // 
            // openFileDialogBrowsePem
            // 
            this.openFileDialogBrowsePem.Filter = "License Key (*.pem)|*.pem";
            this.openFileDialogBrowsePem.Title = "Browse for License Key";
            // 
            // _lblError
            // 
            this._lblError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblError.Location = new System.Drawing.Point(8, 372);
            this._lblError.Name = "_lblError";
            this._lblError.Size = new System.Drawing.Size(512, 122);
            this._lblError.TabIndex = 32;
            this._lblError.Text = "Unknown";
            // 
            // _btnFreeTrial
            // 
            this._btnFreeTrial.Location = new System.Drawing.Point(427, 310);
            this._btnFreeTrial.Name = "_btnFreeTrial";
            this._btnFreeTrial.Size = new System.Drawing.Size(93, 23);
            this._btnFreeTrial.TabIndex = 33;
            this._btnFreeTrial.Text = "Free Trial ...";
            this._btnFreeTrial.UseVisualStyleBackColor = true;
            this._btnFreeTrial.Click += new System.EventHandler(this._btnFreeTrial_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 307);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(314, 43);
            this.label2.TabIndex = 34;
            this.label2.Text = "Browse to the license.pem file you have received from Example Software B.V. and click Import button. Use the Free Trial button to see the product in action before purchasing.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 355);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "License Status";
            // 
            // SettingsControlLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._btnFreeTrial);
            this.Controls.Add(this._lblError);
            this.Controls.Add(this._licenseProps);
            this.Controls.Add(this._btnBrowsePem);
            this.Controls.Add(this.label1);
            this.Name = "SettingsControlLicense";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button _btnBrowsePem;
        private System.Windows.Forms.ListView _licenseProps;
        private System.Windows.Forms.OpenFileDialog openFileDialogBrowsePem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label _lblError;
        private System.Windows.Forms.Button _btnFreeTrial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
