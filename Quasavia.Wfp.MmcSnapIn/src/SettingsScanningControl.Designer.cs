namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsScanningControl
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
            this.label1 = new System.Windows.Forms.Label();
            this._chkReplaceHeuristics = new System.Windows.Forms.CheckBox();
            this._chkReplaceWithImage = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "Options that apply to the filtering of page contents by all policies.";
            // 
            // _chkReplaceHeuristics
            // 
            this._chkReplaceHeuristics.AutoSize = true;
            this._chkReplaceHeuristics.Location = new System.Drawing.Point(8, 48);
            this._chkReplaceHeuristics.Name = "_chkReplaceHeuristics";
            this._chkReplaceHeuristics.Size = new System.Drawing.Size(300, 17);
            this._chkReplaceHeuristics.TabIndex = 2;
            this._chkReplaceHeuristics.Text = "Apply replace heuristics to blocked page elements";
            this._chkReplaceHeuristics.CheckedChanged += new System.EventHandler(this._changed);
            // 
            // _chkReplaceWithImage
            // 
            this._chkReplaceWithImage.AutoSize = true;
            this._chkReplaceWithImage.Location = new System.Drawing.Point(8, 74);
            this._chkReplaceWithImage.Name = "_chkReplaceWithImage";
            this._chkReplaceWithImage.Size = new System.Drawing.Size(300, 17);
            this._chkReplaceWithImage.TabIndex = 3;
            this._chkReplaceWithImage.Text = "Replace blocked images with a placeholder image";
            this._chkReplaceWithImage.CheckedChanged += new System.EventHandler(this._changed);
            // 
            // SettingsScanningControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chkReplaceWithImage);
            this.Controls.Add(this._chkReplaceHeuristics);
            this.Controls.Add(this.label1);
            this.Name = "SettingsScanningControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkReplaceHeuristics;
        private System.Windows.Forms.CheckBox _chkReplaceWithImage;
    }
}
