namespace Quasavia.Wfp.MmcSnapIn
{
    partial class PolicyAdvancedControl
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
            this.chkSkipFilter = new System.Windows.Forms.CheckBox();
            this.chkUseGlobalExclusions = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._chkSkipGlobalClientLimits = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkSkipFilter
            // 
            this.chkSkipFilter.AutoSize = true;
            this.chkSkipFilter.Location = new System.Drawing.Point(9, 154);
            this.chkSkipFilter.Margin = new System.Windows.Forms.Padding(1);
            this.chkSkipFilter.Name = "chkSkipFilter";
            this.chkSkipFilter.Size = new System.Drawing.Size(257, 17);
            this.chkSkipFilter.TabIndex = 18;
            this.chkSkipFilter.Text = "Skip web filtering and malware scanning modules";
            this.chkSkipFilter.UseVisualStyleBackColor = true;
            this.chkSkipFilter.CheckedChanged += new System.EventHandler(this.chkSkipFilter_CheckedChanged);
            // 
            // chkUseGlobalExclusions
            // 
            this.chkUseGlobalExclusions.AutoSize = true;
            this.chkUseGlobalExclusions.Location = new System.Drawing.Point(9, 13);
            this.chkUseGlobalExclusions.Name = "chkUseGlobalExclusions";
            this.chkUseGlobalExclusions.Size = new System.Drawing.Size(135, 17);
            this.chkUseGlobalExclusions.TabIndex = 19;
            this.chkUseGlobalExclusions.Text = "Apply global exclusions";
            this.chkUseGlobalExclusions.UseVisualStyleBackColor = true;
            this.chkUseGlobalExclusions.CheckedChanged += new System.EventHandler(this.chkUseGlobalExclusions_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(296, 44);
            this.label1.TabIndex = 20;
            this.label1.Text = "By default global and policy exclusions are applied together. For some policies, " +
    "e.g. locked policy, it may be desirable to only use policy exclusions and leave " +
    "global exclusions out.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(296, 44);
            this.label2.TabIndex = 22;
            this.label2.Text = "If this checkbox is set the client connection limits and bandwidth throttling fro" +
    "m the proxy settings are not applied to members of this policy.";
            // 
            // _chkSkipGlobalClientLimits
            // 
            this._chkSkipGlobalClientLimits.AutoSize = true;
            this._chkSkipGlobalClientLimits.Location = new System.Drawing.Point(9, 85);
            this._chkSkipGlobalClientLimits.Name = "_chkSkipGlobalClientLimits";
            this._chkSkipGlobalClientLimits.Size = new System.Drawing.Size(159, 17);
            this._chkSkipGlobalClientLimits.TabIndex = 21;
            this._chkSkipGlobalClientLimits.Text = "Skip global connection limits";
            this._chkSkipGlobalClientLimits.UseVisualStyleBackColor = true;
            this._chkSkipGlobalClientLimits.CheckedChanged += new System.EventHandler(this._chkSkipGlobalClientLimits_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 174);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(296, 44);
            this.label3.TabIndex = 23;
            this.label3.Text = "If this checkbox is set all web filtering modules are deactivated for members of " +
    "this policy and no web filtering and malware scanning is done.";
            // 
            // PolicyAdvancedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._chkSkipGlobalClientLimits);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkUseGlobalExclusions);
            this.Controls.Add(this.chkSkipFilter);
            this.Name = "PolicyAdvancedControl";
            this.Size = new System.Drawing.Size(312, 290);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkSkipFilter;
        private System.Windows.Forms.CheckBox chkUseGlobalExclusions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox _chkSkipGlobalClientLimits;
        private System.Windows.Forms.Label label3;
    }
}
