namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleGsbControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleGsbControl));
            this._chkEnableGsb = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _chkEnableGsb
            // 
            this._chkEnableGsb.Location = new System.Drawing.Point(8, 55);
            this._chkEnableGsb.Margin = new System.Windows.Forms.Padding(1);
            this._chkEnableGsb.Name = "_chkEnableGsb";
            this._chkEnableGsb.Size = new System.Drawing.Size(511, 31);
            this._chkEnableGsb.TabIndex = 0;
            this._chkEnableGsb.Text = "Enable Google Safe Browsing checks for members of this policy. Note, a valid API key must be configured in Proxy Settings / Safe Browsing for this functionality to work correctly.";
            this._chkEnableGsb.UseVisualStyleBackColor = true;
            this._chkEnableGsb.CheckedChanged += new System.EventHandler(this._chkEnableGsb_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(529, 49);
            this.label4.TabIndex = 21;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // RuleGsbControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this._chkEnableGsb);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "RuleGsbControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox _chkEnableGsb;
        private System.Windows.Forms.Label label4;
    }
}
