namespace Quasavia.Wfp.MmcSnapIn
{
    partial class PolicyBypassControl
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
            this._chkBypassAllowed = new System.Windows.Forms.CheckBox();
            this._chkValidateToken = new System.Windows.Forms.CheckBox();
            this._chkPostponeBypass = new System.Windows.Forms.CheckBox();
            this._lvModules = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _chkBypassAllowed
            // 
            this._chkBypassAllowed.Location = new System.Drawing.Point(9, 11);
            this._chkBypassAllowed.Name = "_chkBypassAllowed";
            this._chkBypassAllowed.Size = new System.Drawing.Size(289, 34);
            this._chkBypassAllowed.TabIndex = 23;
            this._chkBypassAllowed.Text = "Allow to bypass the block when access prohibited page is presented to the user. " +
    "Not recommended.";
            this._chkBypassAllowed.UseVisualStyleBackColor = true;
            this._chkBypassAllowed.CheckedChanged += new System.EventHandler(this._chkBypassAllowed_CheckedChanged);
            // 
            // _chkValidateToken
            // 
            this._chkValidateToken.Location = new System.Drawing.Point(9, 45);
            this._chkValidateToken.Name = "_chkValidateToken";
            this._chkValidateToken.Size = new System.Drawing.Size(289, 49);
            this._chkValidateToken.TabIndex = 24;
            this._chkValidateToken.Text = "Require the user to type the bypass token to activate the bypass. Bypass tokens c" +
    "an be configured in Proxy Settings.";
            this._chkValidateToken.UseVisualStyleBackColor = true;
            this._chkValidateToken.CheckedChanged += new System.EventHandler(this._chkValidateToken_CheckedChanged);
            // 
            // _chkPostponeBypass
            // 
            this._chkPostponeBypass.Location = new System.Drawing.Point(9, 239);
            this._chkPostponeBypass.Name = "_chkPostponeBypass";
            this._chkPostponeBypass.Size = new System.Drawing.Size(289, 32);
            this._chkPostponeBypass.TabIndex = 25;
            this._chkPostponeBypass.Text = "REMOVE Allow bypassing of CONNECT tunnels. Only possible if complete HTTPS decryp" +
    "tion is enabled.";
            this._chkPostponeBypass.UseVisualStyleBackColor = true;
            this._chkPostponeBypass.Visible = false;
            this._chkPostponeBypass.CheckedChanged += new System.EventHandler(this._chkPostponeBypass_CheckedChanged);
            // 
            // _lvModules
            // 
            this._lvModules.CheckBoxes = true;
            this._lvModules.HideSelection = false;
            this._lvModules.Location = new System.Drawing.Point(9, 114);
            this._lvModules.Name = "_lvModules";
            this._lvModules.Size = new System.Drawing.Size(289, 117);
            this._lvModules.TabIndex = 26;
            this._lvModules.UseCompatibleStateImageBehavior = false;
            this._lvModules.View = System.Windows.Forms.View.List;
            this._lvModules.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._lvModules_ItemChecked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Allow bypassing by modules";
            // 
            // PolicyBypassControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._lvModules);
            this.Controls.Add(this._chkPostponeBypass);
            this.Controls.Add(this._chkValidateToken);
            this.Controls.Add(this._chkBypassAllowed);
            this.Name = "PolicyBypassControl";
            this.Size = new System.Drawing.Size(312, 290);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chkBypassAllowed;
        private System.Windows.Forms.CheckBox _chkValidateToken;
        private System.Windows.Forms.CheckBox _chkPostponeBypass;
        private System.Windows.Forms.ListView _lvModules;
        private System.Windows.Forms.Label label1;
    }
}
