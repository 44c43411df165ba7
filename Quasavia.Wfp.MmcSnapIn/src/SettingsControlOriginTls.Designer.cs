namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlOriginTls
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
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._txtCipherList = new System.Windows.Forms.TextBox();
            this._txtCipherSuits = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtCcadbPem = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._txtCcadbIntermediates = new System.Windows.Forms.TextBox();
            this._cmbMinProto = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this._chkAllowLegacy = new System.Windows.Forms.CheckBox();
            this._cmbVerifyMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "In this section you can configure various settings of HTTPS/TLS when connecting " +
    "to origin servers.";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 273);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 18);
            this.label4.TabIndex = 31;
            this.label4.Text = "Trusted Certificates";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(523, 29);
            this.label5.TabIndex = 36;
            this.label5.Text = "When connecting to the origin servers using SSL/TLS 1.2 and lower, use the follow" +
    "ing list of ciphers. It is recommended to leave this field empty to force usage" +
    " of built in default ciphers.";
            // 
            // _txtCipherList
            // 
            this._txtCipherList.Location = new System.Drawing.Point(8, 92);
            this._txtCipherList.Multiline = true;
            this._txtCipherList.Name = "_txtCipherList";
            this._txtCipherList.Size = new System.Drawing.Size(520, 42);
            this._txtCipherList.TabIndex = 38;
            this._txtCipherList.TextChanged += new System.EventHandler(this._txtCipherList_TextChanged);
            // 
            // _txtCipherSuits
            // 
            this._txtCipherSuits.Location = new System.Drawing.Point(8, 175);
            this._txtCipherSuits.Multiline = true;
            this._txtCipherSuits.Name = "_txtCipherSuits";
            this._txtCipherSuits.Size = new System.Drawing.Size(520, 59);
            this._txtCipherSuits.TabIndex = 40;
            this._txtCipherSuits.TextChanged += new System.EventHandler(this._txtCipherSuits_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(523, 29);
            this.label2.TabIndex = 39;
            this.label2.Text = "When connecting to the origin servers using SSL/TLS 1.3 and up, use the following" +
    " cipher suites. It is recommended to leave this field empty to force usage of b" +
    "uilt in default cipher suits.";
            // 
            // _txtCcadbPem
            // 
            this._txtCcadbPem.Location = new System.Drawing.Point(148, 270);
            this._txtCcadbPem.Name = "_txtCcadbPem";
            this._txtCcadbPem.ReadOnly = true;
            this._txtCcadbPem.Size = new System.Drawing.Size(380, 20);
            this._txtCcadbPem.TabIndex = 41;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(5, 300);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(137, 19);
            this.label7.TabIndex = 42;
            this.label7.Text = "Intermediate Certificates";
            // 
            // _txtCcadbIntermediates
            // 
            this._txtCcadbIntermediates.Location = new System.Drawing.Point(148, 297);
            this._txtCcadbIntermediates.Name = "_txtCcadbIntermediates";
            this._txtCcadbIntermediates.ReadOnly = true;
            this._txtCcadbIntermediates.Size = new System.Drawing.Size(380, 20);
            this._txtCcadbIntermediates.TabIndex = 43;
            // 
            // _cmbMinProto
            // 
            this._cmbMinProto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbMinProto.FormattingEnabled = true;
            this._cmbMinProto.Location = new System.Drawing.Point(345, 27);
            this._cmbMinProto.Name = "_cmbMinProto";
            this._cmbMinProto.Size = new System.Drawing.Size(97, 21);
            this._cmbMinProto.TabIndex = 44;
            this._cmbMinProto.SelectedIndexChanged += new System.EventHandler(this._cmbMinProto_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(331, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "Minumum SSL/TLS version to use when connecting to origin servers";
            // 
            // _chkAllowLegacy
            // 
            this._chkAllowLegacy.AutoSize = true;
            this._chkAllowLegacy.Location = new System.Drawing.Point(8, 327);
            this._chkAllowLegacy.Name = "_chkAllowLegacy";
            this._chkAllowLegacy.Size = new System.Drawing.Size(420, 17);
            this._chkAllowLegacy.TabIndex = 48;
            this._chkAllowLegacy.Text = "Allow legacy insecure renegotiation using SSL_OP_LEGACY_SERVER_CONNECT";
            this._chkAllowLegacy.UseVisualStyleBackColor = true;
            this._chkAllowLegacy.CheckedChanged += new System.EventHandler(this._chkAllowLegacy_CheckedChanged);
            // 
            // _cmbVerifyMode
            // 
            this._cmbVerifyMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbVerifyMode.FormattingEnabled = true;
            this._cmbVerifyMode.Location = new System.Drawing.Point(148, 242);
            this._cmbVerifyMode.Name = "_cmbVerifyMode";
            this._cmbVerifyMode.Size = new System.Drawing.Size(121, 21);
            this._cmbVerifyMode.TabIndex = 50;
            this._cmbVerifyMode.SelectedIndexChanged += new System.EventHandler(this._cmbVerifyMode_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 246);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(137, 13);
            this.label9.TabIndex = 51;
            this.label9.Text = "Certificate verification mode";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(275, 246);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(232, 13);
            this.label10.TabIndex = 52;
            this.label10.Text = "(always recommended to use the certmgr mode)";
            // 
            // SettingsControlOriginTls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._cmbVerifyMode);
            this.Controls.Add(this._chkAllowLegacy);
            this.Controls.Add(this.label8);
            this.Controls.Add(this._cmbMinProto);
            this.Controls.Add(this._txtCcadbIntermediates);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._txtCcadbPem);
            this.Controls.Add(this._txtCipherSuits);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._txtCipherList);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Name = "SettingsControlOriginTls";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _txtCipherList;
        private System.Windows.Forms.TextBox _txtCipherSuits;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _txtCcadbPem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _txtCcadbIntermediates;
        private System.Windows.Forms.ComboBox _cmbMinProto;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox _chkAllowLegacy;
        private System.Windows.Forms.ComboBox _cmbVerifyMode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
    }
}
