namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleBlockFileSizeControl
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
            this._chkEnable = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this._numMaxSize = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._numMaxSize)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "This module blocks the download of files that are larger than the given size for members of this policy.";
            // 
            // _chkEnable
            // 
            this._chkEnable.Location = new System.Drawing.Point(8, 45);
            this._chkEnable.Margin = new System.Windows.Forms.Padding(1);
            this._chkEnable.Name = "_chkEnable";
            this._chkEnable.Size = new System.Drawing.Size(511, 20);
            this._chkEnable.TabIndex = 1;
            this._chkEnable.Text = "Block files by size.";
            this._chkEnable.UseVisualStyleBackColor = true;
            this._chkEnable.CheckedChanged += new System.EventHandler(this._control_Changed);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(25, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Block files larger than";
            // 
            // _numMaxSize
            // 
            this._numMaxSize.Location = new System.Drawing.Point(180, 70);
            this._numMaxSize.Maximum = new decimal(new int[] { 1048576, 0, 0, 0 });
            this._numMaxSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numMaxSize.Name = "_numMaxSize";
            this._numMaxSize.Size = new System.Drawing.Size(84, 20);
            this._numMaxSize.TabIndex = 3;
            this._numMaxSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._numMaxSize.ValueChanged += new System.EventHandler(this._control_Changed);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(270, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "MBs";
            // 
            // RuleBlockFileSizeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._chkEnable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._numMaxSize);
            this.Controls.Add(this.label3);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "RuleBlockFileSizeControl";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._numMaxSize)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkEnable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numMaxSize;
        private System.Windows.Forms.Label label3;
    }
}
