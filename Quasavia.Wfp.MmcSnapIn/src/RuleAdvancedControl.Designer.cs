namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleAdvancedControl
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
            this.label1 = new System.Windows.Forms.Label();
            this._txtRules = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "Advanced filtering rules for members of this policy, in the text form. The rules are verified when saved; rules with errors are not accepted.";
            // 
            // _txtRules
            // 
            this._txtRules.AcceptsReturn = true;
            this._txtRules.AcceptsTab = true;
            this._txtRules.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this._txtRules.Location = new System.Drawing.Point(8, 42);
            this._txtRules.Multiline = true;
            this._txtRules.Name = "_txtRules";
            this._txtRules.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._txtRules.Size = new System.Drawing.Size(526, 423);
            this._txtRules.TabIndex = 1;
            this._txtRules.WordWrap = false;
            this._txtRules.TextChanged += new System.EventHandler(this._txtRules_TextChanged);
            // 
            // RuleAdvancedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._txtRules);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "RuleAdvancedControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtRules;
    }
}
