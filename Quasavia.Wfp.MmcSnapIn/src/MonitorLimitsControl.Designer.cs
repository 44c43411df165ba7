namespace Quasavia.Wfp.MmcSnapIn
{
    partial class MonitorLimitsControl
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
            this.numLogRetension = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numReportLimit = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLogRetension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReportLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // numLogRetension
            // 
            this.numLogRetension.Location = new System.Drawing.Point(190, 67);
            this.numLogRetension.Margin = new System.Windows.Forms.Padding(1);
            this.numLogRetension.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.numLogRetension.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLogRetension.Name = "numLogRetension";
            this.numLogRetension.Size = new System.Drawing.Size(51, 20);
            this.numLogRetension.TabIndex = 12;
            this.numLogRetension.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLogRetension.ValueChanged += new System.EventHandler(this.numLogRetension_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 69);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(179, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Automatically remove logs older than";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Limit detailed info for up to ";
            // 
            // numReportLimit
            // 
            this.numReportLimit.Location = new System.Drawing.Point(149, 38);
            this.numReportLimit.Margin = new System.Windows.Forms.Padding(1);
            this.numReportLimit.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numReportLimit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numReportLimit.Name = "numReportLimit";
            this.numReportLimit.Size = new System.Drawing.Size(51, 20);
            this.numReportLimit.TabIndex = 14;
            this.numReportLimit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numReportLimit.ValueChanged += new System.EventHandler(this.numReportLimit_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(281, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "It is possible to limit information shown in the history reports";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(210, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "objects";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(245, 69);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "days";
            // 
            // MonitorLimitsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numLogRetension);
            this.Controls.Add(this.numReportLimit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Name = "MonitorLimitsControl";
            this.Size = new System.Drawing.Size(312, 290);
            ((System.ComponentModel.ISupportInitialize)(this.numLogRetension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReportLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown numLogRetension;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numReportLimit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
    }
}
