namespace Quasavia.Wfp.MmcSnapIn
{
    partial class MonitorGeneralControl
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
            this.chkCollectorEnable = new System.Windows.Forms.CheckBox();
            this.numRealTimeBufferSize = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numRealTimeInterval = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numRealTimeSecs = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numRealTimeBufferSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRealTimeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRealTimeSecs)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "History collection settings";
            // 
            // chkCollectorEnable
            // 
            this.chkCollectorEnable.AutoSize = true;
            this.chkCollectorEnable.Location = new System.Drawing.Point(9, 13);
            this.chkCollectorEnable.Margin = new System.Windows.Forms.Padding(1);
            this.chkCollectorEnable.Name = "chkCollectorEnable";
            this.chkCollectorEnable.Size = new System.Drawing.Size(196, 17);
            this.chkCollectorEnable.TabIndex = 8;
            this.chkCollectorEnable.Text = "Enable traffic reporting and statistics";
            this.chkCollectorEnable.UseVisualStyleBackColor = true;
            this.chkCollectorEnable.CheckedChanged += new System.EventHandler(this.chkCollectorEnable_CheckedChanged);
            // 
            // numRealTimeBufferSize
            // 
            this.numRealTimeBufferSize.Location = new System.Drawing.Point(149, 63);
            this.numRealTimeBufferSize.Margin = new System.Windows.Forms.Padding(1);
            this.numRealTimeBufferSize.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            this.numRealTimeBufferSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRealTimeBufferSize.Name = "numRealTimeBufferSize";
            this.numRealTimeBufferSize.Size = new System.Drawing.Size(84, 20);
            this.numRealTimeBufferSize.TabIndex = 17;
            this.numRealTimeBufferSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRealTimeBufferSize.ValueChanged += new System.EventHandler(this.numRealTimeBufferSize_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 65);
            this.label5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Analyze not more than";
            // 
            // numRealTimeInterval
            // 
            this.numRealTimeInterval.Location = new System.Drawing.Point(149, 88);
            this.numRealTimeInterval.Margin = new System.Windows.Forms.Padding(1);
            this.numRealTimeInterval.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numRealTimeInterval.Minimum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numRealTimeInterval.Name = "numRealTimeInterval";
            this.numRealTimeInterval.Size = new System.Drawing.Size(84, 20);
            this.numRealTimeInterval.TabIndex = 19;
            this.numRealTimeInterval.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numRealTimeInterval.ValueChanged += new System.EventHandler(this.numRealTimeInterval_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 90);
            this.label6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Refresh activity report each";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(236, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 13);
            this.label12.TabIndex = 25;
            this.label12.Text = "last bytes";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(236, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = "seconds";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "last seconds";
            // 
            // numRealTimeSecs
            // 
            this.numRealTimeSecs.Location = new System.Drawing.Point(149, 38);
            this.numRealTimeSecs.Margin = new System.Windows.Forms.Padding(1);
            this.numRealTimeSecs.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numRealTimeSecs.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRealTimeSecs.Name = "numRealTimeSecs";
            this.numRealTimeSecs.Size = new System.Drawing.Size(84, 20);
            this.numRealTimeSecs.TabIndex = 28;
            this.numRealTimeSecs.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRealTimeSecs.ValueChanged += new System.EventHandler(this.numRealTimeSecs_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 40);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Include log records from";
            // 
            // MonitorGeneralControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numRealTimeSecs);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.numRealTimeInterval);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numRealTimeBufferSize);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkCollectorEnable);
            this.Controls.Add(this.label1);
            this.Name = "MonitorGeneralControl";
            this.Size = new System.Drawing.Size(312, 290);
            ((System.ComponentModel.ISupportInitialize)(this.numRealTimeBufferSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRealTimeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRealTimeSecs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkCollectorEnable;
        private System.Windows.Forms.NumericUpDown numRealTimeBufferSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numRealTimeInterval;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numRealTimeSecs;
        private System.Windows.Forms.Label label4;
    }
}
