namespace Quasavia.Wfp.MmcSnapIn
{
    partial class MemberAddNewForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            stepWizardControl1 = new AeroWizard.StepWizardControl();
            wizardPage1 = new AeroWizard.WizardPage();
            _radioAdGroup = new System.Windows.Forms.RadioButton();
            _radioUser = new System.Windows.Forms.RadioButton();
            _radioIpSubnet = new System.Windows.Forms.RadioButton();
            _radioIpRange = new System.Windows.Forms.RadioButton();
            label1 = new System.Windows.Forms.Label();
            _radioIpAddress = new System.Windows.Forms.RadioButton();
            wizardPage2 = new AeroWizard.WizardPage();
            _labelDn = new System.Windows.Forms.Label();
            _chkRecursive = new System.Windows.Forms.CheckBox();
            _txtComment = new System.Windows.Forms.TextBox();
            _btnBrowse = new System.Windows.Forms.Button();
            _txtValue = new System.Windows.Forms.TextBox();
            _lblHelp = new System.Windows.Forms.Label();
            _labelSid = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)stepWizardControl1).BeginInit();
            wizardPage1.SuspendLayout();
            wizardPage2.SuspendLayout();
            SuspendLayout();
            // 
            // stepWizardControl1
            // 
            stepWizardControl1.BackColor = System.Drawing.Color.White;
            stepWizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            stepWizardControl1.Font = new System.Drawing.Font("Segoe UI", 9F);
            stepWizardControl1.Location = new System.Drawing.Point(0, 0);
            stepWizardControl1.Name = "stepWizardControl1";
            stepWizardControl1.Pages.Add(wizardPage1);
            stepWizardControl1.Pages.Add(wizardPage2);
            stepWizardControl1.Size = new System.Drawing.Size(624, 441);
            stepWizardControl1.StepListFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            stepWizardControl1.TabIndex = 0;
            stepWizardControl1.Text = "Wizard Title";
            stepWizardControl1.Title = "Add New Policy Member";
            stepWizardControl1.SelectedPageChanged += stepWizardControl1_SelectedPageChanged;
            // 
            // wizardPage1
            // 
            wizardPage1.Controls.Add(_radioAdGroup);
            wizardPage1.Controls.Add(_radioUser);
            wizardPage1.Controls.Add(_radioIpSubnet);
            wizardPage1.Controls.Add(_radioIpRange);
            wizardPage1.Controls.Add(label1);
            wizardPage1.Controls.Add(_radioIpAddress);
            wizardPage1.Name = "wizardPage1";
            wizardPage1.NextPage = wizardPage2;
            wizardPage1.Size = new System.Drawing.Size(426, 287);
            stepWizardControl1.SetStepText(wizardPage1, "Choose Type");
            wizardPage1.TabIndex = 2;
            wizardPage1.Text = "Choose Member Type";
            // 
            // _radioAdGroup
            // 
            _radioAdGroup.AutoSize = true;
            _radioAdGroup.Location = new System.Drawing.Point(27, 143);
            _radioAdGroup.Name = "_radioAdGroup";
            _radioAdGroup.Size = new System.Drawing.Size(193, 19);
            _radioAdGroup.TabIndex = 1;
            _radioAdGroup.TabStop = true;
            _radioAdGroup.Text = "Active Directory Security Group.";
            _radioAdGroup.UseVisualStyleBackColor = true;
            // 
            // _radioUser
            // 
            _radioUser.AutoSize = true;
            _radioUser.Location = new System.Drawing.Point(27, 118);
            _radioUser.Name = "_radioUser";
            _radioUser.Size = new System.Drawing.Size(222, 19);
            _radioUser.TabIndex = 1;
            _radioUser.TabStop = true;
            _radioUser.Text = "Authenticated User Name or IP Label.";
            _radioUser.UseVisualStyleBackColor = true;
            // 
            // _radioIpSubnet
            // 
            _radioIpSubnet.AutoSize = true;
            _radioIpSubnet.Location = new System.Drawing.Point(27, 93);
            _radioIpSubnet.Name = "_radioIpSubnet";
            _radioIpSubnet.Size = new System.Drawing.Size(227, 19);
            _radioIpSubnet.TabIndex = 1;
            _radioIpSubnet.TabStop = true;
            _radioIpSubnet.Text = "IP Subnet, for example, 192.168.1.0/24.";
            _radioIpSubnet.UseVisualStyleBackColor = true;
            // 
            // _radioIpRange
            // 
            _radioIpRange.AutoSize = true;
            _radioIpRange.Location = new System.Drawing.Point(27, 68);
            _radioIpRange.Name = "_radioIpRange";
            _radioIpRange.Size = new System.Drawing.Size(319, 19);
            _radioIpRange.TabIndex = 1;
            _radioIpRange.TabStop = true;
            _radioIpRange.Text = "IP Address Range, for example, 192.168.1.1-192.168.1.10.";
            _radioIpRange.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(234, 15);
            label1.TabIndex = 1;
            label1.Text = "Select type of member to add to this policy";
            // 
            // _radioIpAddress
            // 
            _radioIpAddress.AutoSize = true;
            _radioIpAddress.Location = new System.Drawing.Point(27, 43);
            _radioIpAddress.Name = "_radioIpAddress";
            _radioIpAddress.Size = new System.Drawing.Size(221, 19);
            _radioIpAddress.TabIndex = 1;
            _radioIpAddress.TabStop = true;
            _radioIpAddress.Text = "IP Address, for example, 192.168.1.10.";
            _radioIpAddress.UseVisualStyleBackColor = true;
            // 
            // wizardPage2
            // 
            wizardPage2.Controls.Add(_labelSid);
            wizardPage2.Controls.Add(_labelDn);
            wizardPage2.Controls.Add(_chkRecursive);
            wizardPage2.Controls.Add(_txtComment);
            wizardPage2.Controls.Add(_btnBrowse);
            wizardPage2.Controls.Add(_txtValue);
            wizardPage2.Controls.Add(_lblHelp);
            wizardPage2.Name = "wizardPage2";
            wizardPage2.Size = new System.Drawing.Size(426, 287);
            stepWizardControl1.SetStepText(wizardPage2, "Specify Value");
            wizardPage2.TabIndex = 3;
            wizardPage2.Text = "Specify Value and Comments";
            wizardPage2.Commit += wizardPage2_Commit;
            // 
            // _labelDn
            // 
            _labelDn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _labelDn.Location = new System.Drawing.Point(12, 188);
            _labelDn.Name = "_labelDn";
            _labelDn.Size = new System.Drawing.Size(400, 47);
            _labelDn.TabIndex = 1;
            _labelDn.Text = "PLACEHOLDER DN";
            // 
            // _chkRecursive
            // 
            _chkRecursive.AutoSize = true;
            _chkRecursive.Location = new System.Drawing.Point(12, 166);
            _chkRecursive.Name = "_chkRecursive";
            _chkRecursive.Size = new System.Drawing.Size(120, 19);
            _chkRecursive.TabIndex = 1;
            _chkRecursive.Text = "Search recursively";
            _chkRecursive.UseVisualStyleBackColor = true;
            // 
            // _txtComment
            // 
            _txtComment.Location = new System.Drawing.Point(12, 72);
            _txtComment.Multiline = true;
            _txtComment.Name = "_txtComment";
            _txtComment.Size = new System.Drawing.Size(400, 84);
            _txtComment.TabIndex = 1;
            // 
            // _btnBrowse
            // 
            _btnBrowse.Location = new System.Drawing.Point(337, 12);
            _btnBrowse.Name = "_btnBrowse";
            _btnBrowse.Size = new System.Drawing.Size(75, 23);
            _btnBrowse.TabIndex = 2;
            _btnBrowse.Text = "Browse ...";
            _btnBrowse.UseVisualStyleBackColor = true;
            _btnBrowse.Click += _btnBrowse_Click;
            // 
            // _txtValue
            // 
            _txtValue.Location = new System.Drawing.Point(12, 12);
            _txtValue.Name = "_txtValue";
            _txtValue.Size = new System.Drawing.Size(319, 23);
            _txtValue.TabIndex = 1;
            // 
            // _lblHelp
            // 
            _lblHelp.Location = new System.Drawing.Point(9, 38);
            _lblHelp.Name = "_lblHelp";
            _lblHelp.Size = new System.Drawing.Size(403, 31);
            _lblHelp.TabIndex = 1;
            _lblHelp.Text = "PLACEHOLDER HELP";
            // 
            // _labelSid
            // 
            _labelSid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _labelSid.Location = new System.Drawing.Point(12, 245);
            _labelSid.Name = "_labelSid";
            _labelSid.Size = new System.Drawing.Size(400, 31);
            _labelSid.TabIndex = 3;
            _labelSid.Text = "PLACEHOLDER SID";
            // 
            // MemberAddNewForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(624, 441);
            Controls.Add(stepWizardControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MemberAddNewForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Add New Member Wizard";
            ((System.ComponentModel.ISupportInitialize)stepWizardControl1).EndInit();
            wizardPage1.ResumeLayout(false);
            wizardPage1.PerformLayout();
            wizardPage2.ResumeLayout(false);
            wizardPage2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private AeroWizard.StepWizardControl stepWizardControl1;
        private AeroWizard.WizardPage wizardPage1;
        private AeroWizard.WizardPage wizardPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton _radioIpAddress;
        private System.Windows.Forms.RadioButton _radioIpRange;
        private System.Windows.Forms.RadioButton _radioIpSubnet;
        private System.Windows.Forms.RadioButton _radioUser;
        private System.Windows.Forms.RadioButton _radioAdGroup;
        private System.Windows.Forms.TextBox _txtValue;
        private System.Windows.Forms.Label _lblHelp;
        private System.Windows.Forms.Button _btnBrowse;
        private System.Windows.Forms.TextBox _txtComment;
        private System.Windows.Forms.CheckBox _chkRecursive;
        private System.Windows.Forms.Label _labelDn;
        private System.Windows.Forms.Label _labelSid;
    }
}
