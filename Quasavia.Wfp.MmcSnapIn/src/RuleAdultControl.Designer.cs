namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleAdultControl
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
            this._chkEnableHeuristics = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this._numHeuristicsWeight = new System.Windows.Forms.NumericUpDown();
            this._chkEnableFulltext = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this._numFulltextWeight = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this._numFulltextSize = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this._chkTrustAllowedCategories = new System.Windows.Forms.CheckBox();
            this._chkEnableImageFiltering = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._numHeuristicsWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numFulltextWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numFulltextSize)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "The adult language filter scans the text of web pages for members of this policy and blocks the pages whose weight of adult words and phrases exceeds the limits below.";
            // 
            // _chkEnableHeuristics
            // 
            this._chkEnableHeuristics.Location = new System.Drawing.Point(8, 45);
            this._chkEnableHeuristics.Margin = new System.Windows.Forms.Padding(1);
            this._chkEnableHeuristics.Name = "_chkEnableHeuristics";
            this._chkEnableHeuristics.Size = new System.Drawing.Size(511, 20);
            this._chkEnableHeuristics.TabIndex = 1;
            this._chkEnableHeuristics.Text = "Enable heuristic scanning of the page title, keywords and description.";
            this._chkEnableHeuristics.UseVisualStyleBackColor = true;
            this._chkEnableHeuristics.CheckedChanged += new System.EventHandler(this._control_Changed);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(25, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Block when heuristic weight exceeds";
            // 
            // _numHeuristicsWeight
            // 
            this._numHeuristicsWeight.Location = new System.Drawing.Point(230, 68);
            this._numHeuristicsWeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this._numHeuristicsWeight.Name = "_numHeuristicsWeight";
            this._numHeuristicsWeight.Size = new System.Drawing.Size(84, 20);
            this._numHeuristicsWeight.TabIndex = 3;
            this._numHeuristicsWeight.ValueChanged += new System.EventHandler(this._control_Changed);
            // 
            // _chkEnableFulltext
            // 
            this._chkEnableFulltext.Location = new System.Drawing.Point(8, 105);
            this._chkEnableFulltext.Margin = new System.Windows.Forms.Padding(1);
            this._chkEnableFulltext.Name = "_chkEnableFulltext";
            this._chkEnableFulltext.Size = new System.Drawing.Size(511, 20);
            this._chkEnableFulltext.TabIndex = 4;
            this._chkEnableFulltext.Text = "Enable full text scanning of the page contents.";
            this._chkEnableFulltext.UseVisualStyleBackColor = true;
            this._chkEnableFulltext.CheckedChanged += new System.EventHandler(this._control_Changed);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(25, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "Block when full text weight exceeds";
            // 
            // _numFulltextWeight
            // 
            this._numFulltextWeight.Location = new System.Drawing.Point(230, 128);
            this._numFulltextWeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this._numFulltextWeight.Name = "_numFulltextWeight";
            this._numFulltextWeight.Size = new System.Drawing.Size(84, 20);
            this._numFulltextWeight.TabIndex = 6;
            this._numFulltextWeight.ValueChanged += new System.EventHandler(this._control_Changed);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(25, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 18);
            this.label4.TabIndex = 7;
            this.label4.Text = "Scan pages not larger than";
            // 
            // _numFulltextSize
            // 
            this._numFulltextSize.Location = new System.Drawing.Point(230, 154);
            this._numFulltextSize.Maximum = new decimal(new int[] { 1048576, 0, 0, 0 });
            this._numFulltextSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numFulltextSize.Name = "_numFulltextSize";
            this._numFulltextSize.Size = new System.Drawing.Size(84, 20);
            this._numFulltextSize.TabIndex = 8;
            this._numFulltextSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._numFulltextSize.ValueChanged += new System.EventHandler(this._control_Changed);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(320, 156);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 18);
            this.label5.TabIndex = 9;
            this.label5.Text = "KB";
            // 
            // _chkTrustAllowedCategories
            // 
            this._chkTrustAllowedCategories.Location = new System.Drawing.Point(8, 190);
            this._chkTrustAllowedCategories.Margin = new System.Windows.Forms.Padding(1);
            this._chkTrustAllowedCategories.Name = "_chkTrustAllowedCategories";
            this._chkTrustAllowedCategories.Size = new System.Drawing.Size(511, 34);
            this._chkTrustAllowedCategories.TabIndex = 10;
            this._chkTrustAllowedCategories.Text = "Do not scan sites in the trusted categories configured in Proxy Settings / Site Categorization / Trusted Categories.";
            this._chkTrustAllowedCategories.UseVisualStyleBackColor = true;
            this._chkTrustAllowedCategories.CheckedChanged += new System.EventHandler(this._control_Changed);
            // 
            // _chkEnableImageFiltering
            // 
            this._chkEnableImageFiltering.Location = new System.Drawing.Point(8, 228);
            this._chkEnableImageFiltering.Margin = new System.Windows.Forms.Padding(1);
            this._chkEnableImageFiltering.Name = "_chkEnableImageFiltering";
            this._chkEnableImageFiltering.Size = new System.Drawing.Size(511, 20);
            this._chkEnableImageFiltering.TabIndex = 11;
            this._chkEnableImageFiltering.Text = "Enable filtering of images on the pages that are found to contain adult language.";
            this._chkEnableImageFiltering.UseVisualStyleBackColor = true;
            this._chkEnableImageFiltering.CheckedChanged += new System.EventHandler(this._control_Changed);
            // 
            // RuleAdultControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._chkEnableHeuristics);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._numHeuristicsWeight);
            this.Controls.Add(this._chkEnableFulltext);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._numFulltextWeight);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._numFulltextSize);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._chkTrustAllowedCategories);
            this.Controls.Add(this._chkEnableImageFiltering);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "RuleAdultControl";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._numHeuristicsWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numFulltextWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numFulltextSize)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkEnableHeuristics;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numHeuristicsWeight;
        private System.Windows.Forms.CheckBox _chkEnableFulltext;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown _numFulltextWeight;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _numFulltextSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox _chkTrustAllowedCategories;
        private System.Windows.Forms.CheckBox _chkEnableImageFiltering;
    }
}
