namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleTenantsControl
    {
        //
        // required designer variable
        //
        private System.ComponentModel.IContainer components = null;

        //
        // clean up any resources being used
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //
        // designer layout
        //
        private void InitializeComponent()
        {
            this.chkEnableGoogleApps = new System.Windows.Forms.CheckBox();
            this.chkEnableMsTenantRestrictions = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkBlockMsConsumerApps = new System.Windows.Forms.CheckBox();
            this.chkEnableSafeSearch = new System.Windows.Forms.CheckBox();
            this._lstRestrictionType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._lnkYouTubeHelp = new System.Windows.Forms.LinkLabel();
            this.chkEnableChatGPTRestrictions = new System.Windows.Forms.CheckBox();
            this.chkChatGPTBlockAnonymous = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkEnableGoogleApps
            // 
            this.chkEnableGoogleApps.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.chkEnableGoogleApps.Location = new System.Drawing.Point(9, 29);
            this.chkEnableGoogleApps.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.chkEnableGoogleApps.Name = "chkEnableGoogleApps";
            this.chkEnableGoogleApps.Size = new System.Drawing.Size(511, 32);
            this.chkEnableGoogleApps.TabIndex = 0;
            this.chkEnableGoogleApps.Text = "Limit Google Apps for the users of this policy. List of allowed domains can be configured in Proxy Settings / Apps and Restrictions section.";
            this.chkEnableGoogleApps.UseVisualStyleBackColor = true;
            this.chkEnableGoogleApps.CheckedChanged += new System.EventHandler(this.chkEnableGoogleApps_CheckedChanged);
            // 
            // chkEnableMsTenantRestrictions
            // 
            this.chkEnableMsTenantRestrictions.Location = new System.Drawing.Point(9, 65);
            this.chkEnableMsTenantRestrictions.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.chkEnableMsTenantRestrictions.Name = "chkEnableMsTenantRestrictions";
            this.chkEnableMsTenantRestrictions.Size = new System.Drawing.Size(511, 25);
            this.chkEnableMsTenantRestrictions.TabIndex = 1;
            this.chkEnableMsTenantRestrictions.Text = "Apply Microsoft Azure tenant restrictions as configured in Proxy Settings / Apps and Restrictions.";
            this.chkEnableMsTenantRestrictions.UseVisualStyleBackColor = true;
            this.chkEnableMsTenantRestrictions.CheckedChanged += new System.EventHandler(this.chkEnableMsTenantRestrictions_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(529, 18);
            this.label4.TabIndex = 21;
            this.label4.Text = "This module allows to set the blocking options for various web apps.";
            // 
            // chkBlockMsConsumerApps
            // 
            this.chkBlockMsConsumerApps.Location = new System.Drawing.Point(9, 99);
            this.chkBlockMsConsumerApps.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.chkBlockMsConsumerApps.Name = "chkBlockMsConsumerApps";
            this.chkBlockMsConsumerApps.Size = new System.Drawing.Size(511, 20);
            this.chkBlockMsConsumerApps.TabIndex = 22;
            this.chkBlockMsConsumerApps.Text = "Block sign-in attempts to Microsoft Consumer Applications.";
            this.chkBlockMsConsumerApps.UseVisualStyleBackColor = true;
            this.chkBlockMsConsumerApps.CheckedChanged += new System.EventHandler(this.chkBlockMsConsumerApps_CheckedChanged);
            // 
            // chkEnableSafeSearch
            // 
            this.chkEnableSafeSearch.Location = new System.Drawing.Point(9, 132);
            this.chkEnableSafeSearch.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.chkEnableSafeSearch.Name = "chkEnableSafeSearch";
            this.chkEnableSafeSearch.Size = new System.Drawing.Size(511, 20);
            this.chkEnableSafeSearch.TabIndex = 23;
            this.chkEnableSafeSearch.Text = "Enable Safe Search on Google, Microsoft and Yahoo.";
            this.chkEnableSafeSearch.UseVisualStyleBackColor = true;
            // 
            // _lstRestrictionType
            // 
            this._lstRestrictionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lstRestrictionType.DropDownWidth = 200;
            this._lstRestrictionType.FormattingEnabled = true;
            this._lstRestrictionType.Items.AddRange(new object[] {
            "Only unknown sites",
            "Unknown and untrusted sites",
            "All sites"});
            this._lstRestrictionType.Location = new System.Drawing.Point(141, 288);
            this._lstRestrictionType.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this._lstRestrictionType.Name = "_lstRestrictionType";
            this._lstRestrictionType.Size = new System.Drawing.Size(173, 21);
            this._lstRestrictionType.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "YouTube Restrictions";
            // 
            // _lnkYouTubeHelp
            // 
            this._lnkYouTubeHelp.LinkArea = new System.Windows.Forms.LinkArea(143, 185);
            this._lnkYouTubeHelp.Location = new System.Drawing.Point(9, 251);
            this._lnkYouTubeHelp.Name = "_lnkYouTubeHelp";
            this._lnkYouTubeHelp.Size = new System.Drawing.Size(513, 32);
            this._lnkYouTubeHelp.TabIndex = 27;
            this._lnkYouTubeHelp.TabStop = true;
            this._lnkYouTubeHelp.Text = "Restrict videos on YouTube. Restrictions allow administrator to prohibit videos with explicit or inappropriate contents automatically. See the following help topic for more information.";
            this._lnkYouTubeHelp.UseCompatibleTextRendering = true;
            this._lnkYouTubeHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnkYouTubeHelp_LinkClicked);
            // 
            // chkEnableChatGPTRestrictions
            // 
            this.chkEnableChatGPTRestrictions.Location = new System.Drawing.Point(9, 163);
            this.chkEnableChatGPTRestrictions.Margin = new System.Windows.Forms.Padding(1);
            this.chkEnableChatGPTRestrictions.Name = "chkEnableChatGPTRestrictions";
            this.chkEnableChatGPTRestrictions.Size = new System.Drawing.Size(511, 35);
            this.chkEnableChatGPTRestrictions.TabIndex = 28;
            this.chkEnableChatGPTRestrictions.Text = "Enable ChatGPT restrictions and blocking. If enabled, members of this filtering policy will only be able to access ChatGPT for designated list of enterprise workspaces configured in Proxy Settings,";
            this.chkEnableChatGPTRestrictions.UseVisualStyleBackColor = true;
            this.chkEnableChatGPTRestrictions.CheckedChanged += new System.EventHandler(this.chkEnableChatGPTRestrictions_CheckedChanged);
            // 
            // chkChatGPTBlockAnonymous
            // 
            this.chkChatGPTBlockAnonymous.Location = new System.Drawing.Point(9, 204);
            this.chkChatGPTBlockAnonymous.Margin = new System.Windows.Forms.Padding(1);
            this.chkChatGPTBlockAnonymous.Name = "chkChatGPTBlockAnonymous";
            this.chkChatGPTBlockAnonymous.Size = new System.Drawing.Size(510, 35);
            this.chkChatGPTBlockAnonymous.TabIndex = 29;
            this.chkChatGPTBlockAnonymous.Text = "Block anonymous access to ChatGPT. If enabled, members of this policy will not be able to use ChatGPT anonymously.";
            this.chkChatGPTBlockAnonymous.UseVisualStyleBackColor = true;
            this.chkChatGPTBlockAnonymous.CheckedChanged += new System.EventHandler(this.chkChatGPTBlockAnonymous_CheckedChanged);
            // 
            // RuleTenantsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkChatGPTBlockAnonymous);
            this.Controls.Add(this.chkEnableChatGPTRestrictions);
            this.Controls.Add(this._lnkYouTubeHelp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._lstRestrictionType);
            this.Controls.Add(this.chkEnableSafeSearch);
            this.Controls.Add(this.chkBlockMsConsumerApps);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkEnableMsTenantRestrictions);
            this.Controls.Add(this.chkEnableGoogleApps);
            this.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.Name = "RuleTenantsControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkEnableGoogleApps;
        private System.Windows.Forms.CheckBox chkEnableMsTenantRestrictions;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkBlockMsConsumerApps;
        private System.Windows.Forms.CheckBox chkEnableSafeSearch;
        private System.Windows.Forms.ComboBox _lstRestrictionType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel _lnkYouTubeHelp;
        private System.Windows.Forms.CheckBox chkEnableChatGPTRestrictions;
        private System.Windows.Forms.CheckBox chkChatGPTBlockAnonymous;
    }
}
