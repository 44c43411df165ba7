namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlGeneral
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
            this.label2 = new System.Windows.Forms.Label();
            this._numThreads = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._cmbDump = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtIncludes = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._txtExcludes = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._numThreads)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "General settings of the proxy service. Changes take effect after the settings are applied and the service is restarted.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Number of worker threads";
            // 
            // _numThreads
            // 
            this._numThreads.Location = new System.Drawing.Point(180, 47);
            this._numThreads.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this._numThreads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numThreads.Name = "_numThreads";
            this._numThreads.Size = new System.Drawing.Size(80, 20);
            this._numThreads.TabIndex = 3;
            this._numThreads.Value = new decimal(new int[] { 9, 0, 0, 0 });
            this._numThreads.ValueChanged += new System.EventHandler(this._changed);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Debug dumps of traffic";
            // 
            // _cmbDump
            // 
            this._cmbDump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbDump.Location = new System.Drawing.Point(180, 81);
            this._cmbDump.Name = "_cmbDump";
            this._cmbDump.Size = new System.Drawing.Size(250, 21);
            this._cmbDump.TabIndex = 5;
            this._cmbDump.SelectedIndexChanged += new System.EventHandler(this._changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Included domains (one a line)";
            // 
            // _txtIncludes
            // 
            this._txtIncludes.Location = new System.Drawing.Point(8, 136);
            this._txtIncludes.Multiline = true;
            this._txtIncludes.Name = "_txtIncludes";
            this._txtIncludes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtIncludes.Size = new System.Drawing.Size(526, 140);
            this._txtIncludes.TabIndex = 7;
            this._txtIncludes.TextChanged += new System.EventHandler(this._changed);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 290);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Excluded domains (one a line)";
            // 
            // _txtExcludes
            // 
            this._txtExcludes.Location = new System.Drawing.Point(8, 308);
            this._txtExcludes.Multiline = true;
            this._txtExcludes.Name = "_txtExcludes";
            this._txtExcludes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtExcludes.Size = new System.Drawing.Size(526, 140);
            this._txtExcludes.TabIndex = 9;
            this._txtExcludes.TextChanged += new System.EventHandler(this._changed);
            // 
            // SettingsControlGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._txtExcludes);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._txtIncludes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._cmbDump);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._numThreads);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SettingsControlGeneral";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._numThreads)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numThreads;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _cmbDump;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _txtIncludes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _txtExcludes;
    }
}
