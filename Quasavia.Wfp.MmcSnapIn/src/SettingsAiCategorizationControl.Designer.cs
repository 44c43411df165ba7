namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsAiCategorizationControl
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
            this._chkEnable = new System.Windows.Forms.CheckBox();
            this._txtApiKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtModel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._numConfidence = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this._numLastDays = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this._numHoldDays = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this._numLimit = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this._numMinHits = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this._txtIgnoreDomains = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this._chkVerbose = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._numConfidence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numLastDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numHoldDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numMinHits)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "AI categorization asks OpenAI for the categories of the uncategorized domains that the statistics show most often, and adds them as recategorized domains.";
            // 
            // _chkEnable
            // 
            this._chkEnable.AutoSize = true;
            this._chkEnable.Location = new System.Drawing.Point(8, 48);
            this._chkEnable.Name = "_chkEnable";
            this._chkEnable.Size = new System.Drawing.Size(400, 17);
            this._chkEnable.TabIndex = 2;
            this._chkEnable.Text = "Enable AI categorization of frequently visited uncategorized domains";
            this._chkEnable.CheckedChanged += new System.EventHandler(this._changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "OpenAI API key";
            // 
            // _txtApiKey
            // 
            this._txtApiKey.Location = new System.Drawing.Point(260, 76);
            this._txtApiKey.Name = "_txtApiKey";
            this._txtApiKey.Size = new System.Drawing.Size(274, 20);
            this._txtApiKey.TabIndex = 4;
            this._txtApiKey.TextChanged += new System.EventHandler(this._changed);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(250, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "OpenAI model";
            // 
            // _txtModel
            // 
            this._txtModel.Location = new System.Drawing.Point(260, 104);
            this._txtModel.Name = "_txtModel";
            this._txtModel.Size = new System.Drawing.Size(274, 20);
            this._txtModel.TabIndex = 6;
            this._txtModel.TextChanged += new System.EventHandler(this._changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(250, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Minimal confidence of a category (0 to 1)";
            // 
            // _numConfidence
            // 
            this._numConfidence.DecimalPlaces = 2;
            this._numConfidence.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this._numConfidence.Location = new System.Drawing.Point(260, 132);
            this._numConfidence.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numConfidence.Name = "_numConfidence";
            this._numConfidence.Size = new System.Drawing.Size(80, 20);
            this._numConfidence.TabIndex = 8;
            this._numConfidence.ValueChanged += new System.EventHandler(this._changed);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(250, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Look at the statistics of the last days";
            // 
            // _numLastDays
            // 
            this._numLastDays.Location = new System.Drawing.Point(260, 160);
            this._numLastDays.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this._numLastDays.Name = "_numLastDays";
            this._numLastDays.Size = new System.Drawing.Size(80, 20);
            this._numLastDays.TabIndex = 10;
            this._numLastDays.ValueChanged += new System.EventHandler(this._changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(250, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Keep a recategorization for days";
            // 
            // _numHoldDays
            // 
            this._numHoldDays.Location = new System.Drawing.Point(260, 188);
            this._numHoldDays.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this._numHoldDays.Name = "_numHoldDays";
            this._numHoldDays.Size = new System.Drawing.Size(80, 20);
            this._numHoldDays.TabIndex = 12;
            this._numHoldDays.ValueChanged += new System.EventHandler(this._changed);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 219);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(250, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Maximum domains a run";
            // 
            // _numLimit
            // 
            this._numLimit.Location = new System.Drawing.Point(260, 216);
            this._numLimit.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this._numLimit.Name = "_numLimit";
            this._numLimit.Size = new System.Drawing.Size(80, 20);
            this._numLimit.TabIndex = 14;
            this._numLimit.ValueChanged += new System.EventHandler(this._changed);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 247);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(250, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Ignore domains with fewer hits than";
            // 
            // _numMinHits
            // 
            this._numMinHits.Location = new System.Drawing.Point(260, 244);
            this._numMinHits.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this._numMinHits.Name = "_numMinHits";
            this._numMinHits.Size = new System.Drawing.Size(80, 20);
            this._numMinHits.TabIndex = 16;
            this._numMinHits.ValueChanged += new System.EventHandler(this._changed);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 275);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(250, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Never recategorize these domains (one a line)";
            // 
            // _txtIgnoreDomains
            // 
            this._txtIgnoreDomains.Location = new System.Drawing.Point(8, 292);
            this._txtIgnoreDomains.Multiline = true;
            this._txtIgnoreDomains.Name = "_txtIgnoreDomains";
            this._txtIgnoreDomains.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtIgnoreDomains.Size = new System.Drawing.Size(526, 110);
            this._txtIgnoreDomains.TabIndex = 18;
            this._txtIgnoreDomains.TextChanged += new System.EventHandler(this._changed);
            // 
            // _chkVerbose
            // 
            this._chkVerbose.AutoSize = true;
            this._chkVerbose.Location = new System.Drawing.Point(8, 412);
            this._chkVerbose.Name = "_chkVerbose";
            this._chkVerbose.Size = new System.Drawing.Size(400, 17);
            this._chkVerbose.TabIndex = 19;
            this._chkVerbose.Text = "Verbose logging";
            this._chkVerbose.CheckedChanged += new System.EventHandler(this._changed);
            // 
            // SettingsAiCategorizationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chkVerbose);
            this.Controls.Add(this._txtIgnoreDomains);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._numMinHits);
            this.Controls.Add(this.label8);
            this.Controls.Add(this._numLimit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._numHoldDays);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._numLastDays);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._numConfidence);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._txtModel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._txtApiKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._chkEnable);
            this.Controls.Add(this.label1);
            this.Name = "SettingsAiCategorizationControl";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._numConfidence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numLastDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numHoldDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numMinHits)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkEnable;
        private System.Windows.Forms.TextBox _txtApiKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _txtModel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown _numConfidence;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _numLastDays;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown _numHoldDays;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown _numLimit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown _numMinHits;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox _txtIgnoreDomains;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox _chkVerbose;
    }
}
