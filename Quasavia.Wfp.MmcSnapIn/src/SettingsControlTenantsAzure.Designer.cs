namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlTenantsAzure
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlTenantsAzure));
            this.label9 = new System.Windows.Forms.Label();
            this.txtMsTenants = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMsContext = new System.Windows.Forms.TextBox();
            this.linkMS = new System.Windows.Forms.LinkLabel();
            this._dividerV2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMsPolicyID = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(5, 244);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(524, 27);
            this.label9.TabIndex = 48;
            this.label9.Text = "Specify here the comma-separated list of tenants you want to allow users to access. For example: contoso.com,fabrikam.onmicrosoft.com,72f988bf-86f1-41af-91ab-2d7cd011db47";
            // 
            // txtMsTenants
            // 
            this.txtMsTenants.Location = new System.Drawing.Point(6, 198);
            this.txtMsTenants.Multiline = true;
            this.txtMsTenants.Name = "txtMsTenants";
            this.txtMsTenants.Size = new System.Drawing.Size(518, 43);
            this.txtMsTenants.TabIndex = 47;
            this.txtMsTenants.TextChanged += new System.EventHandler(this.txtMsTenants_TextChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(5, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(524, 42);
            this.label11.TabIndex = 50;
            this.label11.Text = resources.GetString("label11.Text");
            // 
            // txtMsContext
            // 
            this.txtMsContext.Location = new System.Drawing.Point(6, 38);
            this.txtMsContext.Multiline = true;
            this.txtMsContext.Name = "txtMsContext";
            this.txtMsContext.Size = new System.Drawing.Size(518, 31);
            this.txtMsContext.TabIndex = 49;
            this.txtMsContext.TextChanged += new System.EventHandler(this.txtMsContext_TextChanged);
            // 
            // linkMS
            // 
            this.linkMS.LinkArea = new System.Windows.Forms.LinkArea(212, 20);
            this.linkMS.Location = new System.Drawing.Point(5, 153);
            this.linkMS.Name = "linkMS";
            this.linkMS.Size = new System.Drawing.Size(519, 40);
            this.linkMS.TabIndex = 52;
            this.linkMS.TabStop = true;
            this.linkMS.Text = resources.GetString("linkMS.Text");
            this.linkMS.UseCompatibleTextRendering = true;
            this.linkMS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMS_LinkClicked);
            // 
            // _dividerV2
            // 
            this._dividerV2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._dividerV2.Location = new System.Drawing.Point(157, 139);
            this._dividerV2.Name = "_dividerV2";
            this._dividerV2.Size = new System.Drawing.Size(366, 2);
            this._dividerV2.TabIndex = 53;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(524, 32);
            this.label1.TabIndex = 54;
            this.label1.Text = "Tenant restrictions can control access to SaaS cloud applications, based on the Azure AD tenant the applications use for single sign-on. ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 13);
            this.label2.TabIndex = 55;
            this.label2.Text = "Tenant Restrictions Version 1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 295);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "Tenant Restrictions Version 2";
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(158, 302);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(366, 2);
            this.label4.TabIndex = 57;
            // 
            // linkLabel1
            // 
            this.linkLabel1.LinkArea = new System.Windows.Forms.LinkArea(176, 20);
            this.linkLabel1.Location = new System.Drawing.Point(5, 317);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(519, 40);
            this.linkLabel1.TabIndex = 58;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = resources.GetString("linkLabel1.Text");
            this.linkLabel1.UseCompatibleTextRendering = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(5, 406);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(524, 27);
            this.label6.TabIndex = 60;
            this.label6.Text = "Specify here the object ID for your cross-tenant access policy (policyGUID). Find this value by calling /crosstenantaccesspolicy/default in Azure AD and using the \"id\" field returned.";
            // 
            // txtMsPolicyID
            // 
            this.txtMsPolicyID.Location = new System.Drawing.Point(6, 360);
            this.txtMsPolicyID.Multiline = true;
            this.txtMsPolicyID.Name = "txtMsPolicyID";
            this.txtMsPolicyID.Size = new System.Drawing.Size(518, 43);
            this.txtMsPolicyID.TabIndex = 59;
            this.txtMsPolicyID.TextChanged += new System.EventHandler(this.txtMsPolicyID_TextChanged);
            // 
            // SettingsControlTenantsAzure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMsPolicyID);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._dividerV2);
            this.Controls.Add(this.linkMS);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtMsContext);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtMsTenants);
            this.Name = "SettingsControlTenantsAzure";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMsTenants;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMsContext;
        private System.Windows.Forms.LinkLabel linkMS;
        private System.Windows.Forms.Label _dividerV2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMsPolicyID;
    }
}
