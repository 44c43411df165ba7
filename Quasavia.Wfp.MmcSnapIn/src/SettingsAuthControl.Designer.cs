namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsAuthControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsAuthControl));
            this._radioCertificates = new System.Windows.Forms.RadioButton();
            this._radioAuthNone = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._radioNegotiate = new System.Windows.Forms.RadioButton();
            this._radioLabelling = new System.Windows.Forms.RadioButton();
            this._radioLocalUsers = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // _radioCertificates
            // 
            this._radioCertificates.Location = new System.Drawing.Point(8, 118);
            this._radioCertificates.Name = "_radioCertificates";
            this._radioCertificates.Size = new System.Drawing.Size(504, 47);
            this._radioCertificates.TabIndex = 21;
            this._radioCertificates.TabStop = true;
            this._radioCertificates.Text = resources.GetString("_radioCertificates.Text");
            this._radioCertificates.UseVisualStyleBackColor = true;
            this._radioCertificates.CheckedChanged += new System.EventHandler(this._radioCertificates_CheckedChanged);
            // 
            // _radioAuthNone
            // 
            this._radioAuthNone.Location = new System.Drawing.Point(8, 44);
            this._radioAuthNone.Name = "_radioAuthNone";
            this._radioAuthNone.Size = new System.Drawing.Size(504, 31);
            this._radioAuthNone.TabIndex = 20;
            this._radioAuthNone.TabStop = true;
            this._radioAuthNone.Text = "User authentication is disabled. Policies are selected based on IP address of the connected client only. IP addresses are visible in the access logs. Default value.";
            this._radioAuthNone.UseVisualStyleBackColor = true;
            this._radioAuthNone.CheckedChanged += new System.EventHandler(this._radioAuthNone_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 236);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(486, 62);
            this.label2.TabIndex = 19;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(521, 28);
            this.label1.TabIndex = 18;
            this.label1.Text = "This section allows you to configure proxy authentication.  If required, specific policies and origin sites can be excluded from the authentication in each policy settings.";
            // 
            // _radioNegotiate
            // 
            this._radioNegotiate.Location = new System.Drawing.Point(8, 196);
            this._radioNegotiate.Name = "_radioNegotiate";
            this._radioNegotiate.Size = new System.Drawing.Size(504, 37);
            this._radioNegotiate.TabIndex = 17;
            this._radioNegotiate.TabStop = true;
            this._radioNegotiate.Text = "Authenticate users with Negotiate (Kerberos/NTLM) authentication integrated with Microsoft Active Directory.";
            this._radioNegotiate.UseVisualStyleBackColor = true;
            this._radioNegotiate.CheckedChanged += new System.EventHandler(this._radioNegotiate_CheckedChanged);
            // 
            // _radioLabelling
            // 
            this._radioLabelling.Location = new System.Drawing.Point(8, 84);
            this._radioLabelling.Name = "_radioLabelling";
            this._radioLabelling.Size = new System.Drawing.Size(504, 31);
            this._radioLabelling.TabIndex = 16;
            this._radioLabelling.TabStop = true;
            this._radioLabelling.Text = "Assign labels to connecting users by their IP addresses (pseudo authentication). No actual proxy authentication is enforced.";
            this._radioLabelling.UseVisualStyleBackColor = true;
            this._radioLabelling.CheckedChanged += new System.EventHandler(this._radioLabelling_CheckedChanged);
            // 
            // _radioLocalUsers
            // 
            this._radioLocalUsers.Location = new System.Drawing.Point(8, 168);
            this._radioLocalUsers.Name = "_radioLocalUsers";
            this._radioLocalUsers.Size = new System.Drawing.Size(504, 24);
            this._radioLocalUsers.TabIndex = 15;
            this._radioLocalUsers.TabStop = true;
            this._radioLocalUsers.Text = "Authenticate users with Basic authentication using Local Users Database.";
            this._radioLocalUsers.UseVisualStyleBackColor = true;
            this._radioLocalUsers.CheckedChanged += new System.EventHandler(this._radioLocalUsers_CheckedChanged);
            // 
            // SettingsAuthControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._radioCertificates);
            this.Controls.Add(this._radioAuthNone);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._radioNegotiate);
            this.Controls.Add(this._radioLabelling);
            this.Controls.Add(this._radioLocalUsers);
            this.Name = "SettingsAuthControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton _radioCertificates;
        private System.Windows.Forms.RadioButton _radioAuthNone;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton _radioNegotiate;
        private System.Windows.Forms.RadioButton _radioLabelling;
        private System.Windows.Forms.RadioButton _radioLocalUsers;
    }
}
