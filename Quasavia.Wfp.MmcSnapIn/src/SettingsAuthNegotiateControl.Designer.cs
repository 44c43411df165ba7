namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsAuthNegotiateControl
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
            this.numDc2Port = new System.Windows.Forms.NumericUpDown();
            this.numDc1Port = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDetect = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.radioBindSpecific = new System.Windows.Forms.RadioButton();
            this.radioBindNegotiate = new System.Windows.Forms.RadioButton();
            this.txtDc2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDc1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDomainName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBaseDn = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this._labelItemValue = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this._labelItemName = new System.Windows.Forms.Label();
            this.numCacheTtl = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnValidate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numDc2Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDc1Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCacheTtl)).BeginInit();
            this.SuspendLayout();
            // 
            // numDc2Port
            // 
            this.numDc2Port.Location = new System.Drawing.Point(233, 137);
            this.numDc2Port.Margin = new System.Windows.Forms.Padding(1);
            this.numDc2Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numDc2Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDc2Port.Name = "numDc2Port";
            this.numDc2Port.Size = new System.Drawing.Size(53, 20);
            this.numDc2Port.TabIndex = 59;
            this.numDc2Port.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDc2Port.ValueChanged += new System.EventHandler(this.numDc2Port_ValueChanged);
            // 
            // numDc1Port
            // 
            this.numDc1Port.Location = new System.Drawing.Point(233, 108);
            this.numDc1Port.Margin = new System.Windows.Forms.Padding(1);
            this.numDc1Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numDc1Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDc1Port.Name = "numDc1Port";
            this.numDc1Port.Size = new System.Drawing.Size(53, 20);
            this.numDc1Port.TabIndex = 58;
            this.numDc1Port.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDc1Port.ValueChanged += new System.EventHandler(this.numDc1Port_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(222, 140);
            this.label8.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(10, 13);
            this.label8.TabIndex = 57;
            this.label8.Text = ":";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(221, 111);
            this.label7.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(10, 13);
            this.label7.TabIndex = 56;
            this.label7.Text = ":";
            // 
            // btnDetect
            // 
            this.btnDetect.Location = new System.Drawing.Point(370, 48);
            this.btnDetect.Name = "btnDetect";
            this.btnDetect.Size = new System.Drawing.Size(75, 24);
            this.btnDetect.TabIndex = 55;
            this.btnDetect.Text = "Detect";
            this.btnDetect.UseVisualStyleBackColor = true;
            this.btnDetect.Click += new System.EventHandler(this.btnDetect_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(202, 323);
            this.label6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 54;
            this.label6.Text = "seconds";
            // 
            // radioBindSpecific
            // 
            this.radioBindSpecific.AutoSize = true;
            this.radioBindSpecific.Location = new System.Drawing.Point(21, 232);
            this.radioBindSpecific.Name = "radioBindSpecific";
            this.radioBindSpecific.Size = new System.Drawing.Size(180, 17);
            this.radioBindSpecific.TabIndex = 53;
            this.radioBindSpecific.TabStop = true;
            this.radioBindSpecific.Text = "Authenticate as this specific user";
            this.radioBindSpecific.UseVisualStyleBackColor = true;
            this.radioBindSpecific.CheckedChanged += new System.EventHandler(this.radioBindSpecific_CheckedChanged);
            // 
            // radioBindNegotiate
            // 
            this.radioBindNegotiate.AutoSize = true;
            this.radioBindNegotiate.Location = new System.Drawing.Point(21, 209);
            this.radioBindNegotiate.Name = "radioBindNegotiate";
            this.radioBindNegotiate.Size = new System.Drawing.Size(474, 17);
            this.radioBindNegotiate.TabIndex = 52;
            this.radioBindNegotiate.TabStop = true;
            this.radioBindNegotiate.Text = "Authenticate as user that service runs under, usually as NETWORK SERVICE. Recommended.";
            this.radioBindNegotiate.UseVisualStyleBackColor = true;
            this.radioBindNegotiate.CheckedChanged += new System.EventHandler(this.radioBindNegotiate_CheckedChanged);
            // 
            // txtDc2
            // 
            this.txtDc2.Location = new System.Drawing.Point(82, 137);
            this.txtDc2.Margin = new System.Windows.Forms.Padding(1);
            this.txtDc2.Name = "txtDc2";
            this.txtDc2.Size = new System.Drawing.Size(138, 20);
            this.txtDc2.TabIndex = 51;
            this.txtDc2.TextChanged += new System.EventHandler(this.txtDc2_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 139);
            this.label5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "Second DC";
            // 
            // txtDc1
            // 
            this.txtDc1.Location = new System.Drawing.Point(82, 108);
            this.txtDc1.Margin = new System.Windows.Forms.Padding(1);
            this.txtDc1.Name = "txtDc1";
            this.txtDc1.Size = new System.Drawing.Size(138, 20);
            this.txtDc1.TabIndex = 49;
            this.txtDc1.TextChanged += new System.EventHandler(this.txtDc1_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 111);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "First DC";
            // 
            // txtDomainName
            // 
            this.txtDomainName.Location = new System.Drawing.Point(82, 50);
            this.txtDomainName.Margin = new System.Windows.Forms.Padding(1);
            this.txtDomainName.Name = "txtDomainName";
            this.txtDomainName.Size = new System.Drawing.Size(284, 20);
            this.txtDomainName.TabIndex = 47;
            this.txtDomainName.TextChanged += new System.EventHandler(this.txtDomainName_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 53);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 46;
            this.label3.Text = "Domain Name";
            // 
            // txtBaseDn
            // 
            this.txtBaseDn.Location = new System.Drawing.Point(82, 79);
            this.txtBaseDn.Margin = new System.Windows.Forms.Padding(1);
            this.txtBaseDn.Name = "txtBaseDn";
            this.txtBaseDn.Size = new System.Drawing.Size(284, 20);
            this.txtBaseDn.TabIndex = 45;
            this.txtBaseDn.TextChanged += new System.EventHandler(this.txtBaseDn_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 82);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Search Root";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(126, 287);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(1);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(171, 20);
            this.txtPassword.TabIndex = 43;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // _labelItemValue
            // 
            this._labelItemValue.AutoSize = true;
            this._labelItemValue.Location = new System.Drawing.Point(71, 290);
            this._labelItemValue.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this._labelItemValue.Name = "_labelItemValue";
            this._labelItemValue.Size = new System.Drawing.Size(53, 13);
            this._labelItemValue.TabIndex = 42;
            this._labelItemValue.Text = "Password";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(126, 258);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(1);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(171, 20);
            this.txtUserName.TabIndex = 41;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // _labelItemName
            // 
            this._labelItemName.AutoSize = true;
            this._labelItemName.Location = new System.Drawing.Point(64, 261);
            this._labelItemName.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this._labelItemName.Name = "_labelItemName";
            this._labelItemName.Size = new System.Drawing.Size(60, 13);
            this._labelItemName.TabIndex = 40;
            this._labelItemName.Text = "User Name";
            // 
            // numCacheTtl
            // 
            this.numCacheTtl.Location = new System.Drawing.Point(144, 321);
            this.numCacheTtl.Margin = new System.Windows.Forms.Padding(1);
            this.numCacheTtl.Maximum = new decimal(new int[] { 28800, 0, 0, 0 });
            this.numCacheTtl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCacheTtl.Name = "numCacheTtl";
            this.numCacheTtl.Size = new System.Drawing.Size(56, 20);
            this.numCacheTtl.TabIndex = 39;
            this.numCacheTtl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCacheTtl.ValueChanged += new System.EventHandler(this.numCacheTtl_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 323);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Cache group lookups for";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(5, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(529, 38);
            this.label9.TabIndex = 60;
            this.label9.Text = "This section allows you to configure some advanced settings of the Microsoft Active Directory Negotiate authentication module.";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(5, 171);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(523, 35);
            this.label10.TabIndex = 61;
            this.label10.Text = "After successful proxy authentication the service needs to lookup the security group membership of the user in Active Directory. Choose how the service will authenticate itself.";
            // 
            // btnValidate
            // 
            this.btnValidate.Location = new System.Drawing.Point(451, 48);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(75, 24);
            this.btnValidate.TabIndex = 62;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // SettingsAuthNegotiateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnValidate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numDc2Port);
            this.Controls.Add(this.numDc1Port);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnDetect);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.radioBindSpecific);
            this.Controls.Add(this.radioBindNegotiate);
            this.Controls.Add(this.txtDc2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDc1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDomainName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBaseDn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this._labelItemValue);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this._labelItemName);
            this.Controls.Add(this.numCacheTtl);
            this.Controls.Add(this.label2);
            this.Name = "SettingsAuthNegotiateControl";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this.numDc2Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDc1Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCacheTtl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown numDc2Port;
        private System.Windows.Forms.NumericUpDown numDc1Port;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnDetect;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radioBindSpecific;
        private System.Windows.Forms.RadioButton radioBindNegotiate;
        private System.Windows.Forms.TextBox txtDc2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDc1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDomainName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBaseDn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label _labelItemValue;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label _labelItemName;
        private System.Windows.Forms.NumericUpDown numCacheTtl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnValidate;
    }
}
