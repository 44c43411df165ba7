namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsAuthLocalControl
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
            this.numCacheTtl = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.chkCacheEnable = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numCacheTtl)).BeginInit();
            this.SuspendLayout();
            // 
            // numCacheTtl
            // 
            this.numCacheTtl.Location = new System.Drawing.Point(152, 71);
            this.numCacheTtl.Margin = new System.Windows.Forms.Padding(1);
            this.numCacheTtl.Maximum = new decimal(new int[] { 28800, 0, 0, 0 });
            this.numCacheTtl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCacheTtl.Name = "numCacheTtl";
            this.numCacheTtl.Size = new System.Drawing.Size(72, 20);
            this.numCacheTtl.TabIndex = 13;
            this.numCacheTtl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 73);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Store credentials in cache for";
            // 
            // chkCacheEnable
            // 
            this.chkCacheEnable.AutoSize = true;
            this.chkCacheEnable.Location = new System.Drawing.Point(8, 44);
            this.chkCacheEnable.Margin = new System.Windows.Forms.Padding(1);
            this.chkCacheEnable.Name = "chkCacheEnable";
            this.chkCacheEnable.Size = new System.Drawing.Size(236, 17);
            this.chkCacheEnable.TabIndex = 11;
            this.chkCacheEnable.Text = "Enable caching of authentication credentials";
            this.chkCacheEnable.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 38);
            this.label1.TabIndex = 15;
            this.label1.Text = "This section allows you to configure some advanced settings of the Local User Database authentication module.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(228, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "seconds";
            // 
            // SettingsAuthLocalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numCacheTtl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkCacheEnable);
            this.Name = "SettingsAuthLocalControl";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this.numCacheTtl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown numCacheTtl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkCacheEnable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
    }
}
