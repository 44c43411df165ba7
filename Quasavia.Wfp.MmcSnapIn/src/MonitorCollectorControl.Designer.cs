namespace Quasavia.Wfp.MmcSnapIn
{
    partial class MonitorCollectorControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this._txtUserIPs = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtUserNames = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this._txtStrings = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._txtPolicies = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this._lbModules = new System.Windows.Forms.CheckedListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this._txtHttpSchemes = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._txtHttpStatuses = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this._chkInvalidRequests = new System.Windows.Forms.CheckBox();
            this._chkAbortedTransactions = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this._chkApplyIgnoreRealtime = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(8, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(301, 218);
            this.tabControl1.TabIndex = 35;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this._txtUserIPs);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this._txtUserNames);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(293, 192);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Users";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(221, 13);
            this.label3.TabIndex = 43;
            this.label3.Text = "Comma separated list of ignored IP addresses";
            // 
            // _txtUserIPs
            // 
            this._txtUserIPs.Location = new System.Drawing.Point(6, 100);
            this._txtUserIPs.Multiline = true;
            this._txtUserIPs.Name = "_txtUserIPs";
            this._txtUserIPs.Size = new System.Drawing.Size(277, 75);
            this._txtUserIPs.TabIndex = 42;
            this._txtUserIPs.TextChanged += new System.EventHandler(this._txtUserIPs_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(214, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "Comma separated list of ignored user names";
            // 
            // _txtUserNames
            // 
            this._txtUserNames.Location = new System.Drawing.Point(6, 22);
            this._txtUserNames.Multiline = true;
            this._txtUserNames.Name = "_txtUserNames";
            this._txtUserNames.Size = new System.Drawing.Size(277, 58);
            this._txtUserNames.TabIndex = 40;
            this._txtUserNames.TextChanged += new System.EventHandler(this._txtUserNames_TextChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this._txtStrings);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this._txtPolicies);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(293, 187);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Policies";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Comma separated list of ignored strings";
            // 
            // _txtStrings
            // 
            this._txtStrings.Location = new System.Drawing.Point(6, 100);
            this._txtStrings.Multiline = true;
            this._txtStrings.Name = "_txtStrings";
            this._txtStrings.Size = new System.Drawing.Size(277, 75);
            this._txtStrings.TabIndex = 46;
            this._txtStrings.TextChanged += new System.EventHandler(this._txtStrings_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(195, 13);
            this.label5.TabIndex = 45;
            this.label5.Text = "Comma separated list of ignored policies";
            // 
            // _txtPolicies
            // 
            this._txtPolicies.Location = new System.Drawing.Point(6, 22);
            this._txtPolicies.Multiline = true;
            this._txtPolicies.Name = "_txtPolicies";
            this._txtPolicies.Size = new System.Drawing.Size(277, 58);
            this._txtPolicies.TabIndex = 44;
            this._txtPolicies.TextChanged += new System.EventHandler(this._txtPolicies_TextChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this._lbModules);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(293, 187);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Modules";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // _lbModules
            // 
            this._lbModules.FormattingEnabled = true;
            this._lbModules.Location = new System.Drawing.Point(3, 3);
            this._lbModules.Name = "_lbModules";
            this._lbModules.Size = new System.Drawing.Size(287, 169);
            this._lbModules.TabIndex = 44;
            this._lbModules.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this._lbModules_ItemCheck);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this._txtHttpSchemes);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this._txtHttpStatuses);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(293, 187);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "HTTP";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 84);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(234, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Comma separated list of ignored HTTP schemes";
            // 
            // _txtHttpSchemes
            // 
            this._txtHttpSchemes.Location = new System.Drawing.Point(6, 100);
            this._txtHttpSchemes.Multiline = true;
            this._txtHttpSchemes.Name = "_txtHttpSchemes";
            this._txtHttpSchemes.Size = new System.Drawing.Size(277, 75);
            this._txtHttpSchemes.TabIndex = 50;
            this._txtHttpSchemes.TextChanged += new System.EventHandler(this._txtHttpSchemes_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(221, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "Comma separated list of ignored HTTP codes";
            // 
            // _txtHttpStatuses
            // 
            this._txtHttpStatuses.Location = new System.Drawing.Point(6, 22);
            this._txtHttpStatuses.Multiline = true;
            this._txtHttpStatuses.Name = "_txtHttpStatuses";
            this._txtHttpStatuses.Size = new System.Drawing.Size(277, 58);
            this._txtHttpStatuses.TabIndex = 48;
            this._txtHttpStatuses.TextChanged += new System.EventHandler(this._txtHttpStatuses_TextChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this._chkInvalidRequests);
            this.tabPage5.Controls.Add(this._chkAbortedTransactions);
            this.tabPage5.Location = new System.Drawing.Point(4, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(293, 187);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Errors";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // _chkInvalidRequests
            // 
            this._chkInvalidRequests.AutoSize = true;
            this._chkInvalidRequests.Location = new System.Drawing.Point(4, 27);
            this._chkInvalidRequests.Name = "_chkInvalidRequests";
            this._chkInvalidRequests.Size = new System.Drawing.Size(164, 17);
            this._chkInvalidRequests.TabIndex = 41;
            this._chkInvalidRequests.Text = "Ignore invalid HTTP requests";
            this._chkInvalidRequests.UseVisualStyleBackColor = true;
            this._chkInvalidRequests.CheckedChanged += new System.EventHandler(this._chkInvalidRequests_CheckedChanged);
            // 
            // _chkAbortedTransactions
            // 
            this._chkAbortedTransactions.AutoSize = true;
            this._chkAbortedTransactions.Location = new System.Drawing.Point(4, 4);
            this._chkAbortedTransactions.Name = "_chkAbortedTransactions";
            this._chkAbortedTransactions.Size = new System.Drawing.Size(149, 17);
            this._chkAbortedTransactions.TabIndex = 40;
            this._chkAbortedTransactions.Text = "Ignore aborted trasactions";
            this._chkAbortedTransactions.UseVisualStyleBackColor = true;
            this._chkAbortedTransactions.CheckedChanged += new System.EventHandler(this._chkAbortedTransactions_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(303, 31);
            this.label2.TabIndex = 36;
            this.label2.Text = "It is possible to ignore some records from the access log when generating the reports. Specify the records to ignore below.";
            // 
            // _chkApplyIgnoreRealtime
            // 
            this._chkApplyIgnoreRealtime.AutoSize = true;
            this._chkApplyIgnoreRealtime.Location = new System.Drawing.Point(10, 267);
            this._chkApplyIgnoreRealtime.Name = "_chkApplyIgnoreRealtime";
            this._chkApplyIgnoreRealtime.Size = new System.Drawing.Size(275, 17);
            this._chkApplyIgnoreRealtime.TabIndex = 37;
            this._chkApplyIgnoreRealtime.Text = "Apply ignore settings to realtime activity report as well";
            this._chkApplyIgnoreRealtime.UseVisualStyleBackColor = true;
            this._chkApplyIgnoreRealtime.CheckedChanged += new System.EventHandler(this._chkApplyIgnoreRealtime_CheckedChanged);
            // 
            // MonitorCollectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chkApplyIgnoreRealtime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tabControl1);
            this.Name = "MonitorCollectorControl";
            this.Size = new System.Drawing.Size(312, 290);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _txtUserIPs;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _txtUserNames;
        private System.Windows.Forms.CheckBox _chkApplyIgnoreRealtime;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.CheckBox _chkInvalidRequests;
        private System.Windows.Forms.CheckBox _chkAbortedTransactions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtStrings;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _txtPolicies;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox _txtHttpSchemes;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _txtHttpStatuses;
        private System.Windows.Forms.CheckedListBox _lbModules;
    }
}
