namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleDynamicControl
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
            this._chkEnabled = new System.Windows.Forms.CheckBox();
            this._chkAnalyzeRequest = new System.Windows.Forms.CheckBox();
            this._chkAnalyzeResponse = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this._numProbability = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._classifiersList = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this._numProbability)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dynamic categorization classifies the text of requests and responses on the fly and blocks those that fall into the checked categories with at least the given probability.";
            // 
            // _chkEnabled
            // 
            this._chkEnabled.Location = new System.Drawing.Point(8, 45);
            this._chkEnabled.Margin = new System.Windows.Forms.Padding(1);
            this._chkEnabled.Name = "_chkEnabled";
            this._chkEnabled.Size = new System.Drawing.Size(511, 20);
            this._chkEnabled.TabIndex = 1;
            this._chkEnabled.Text = "Enable dynamic categorization for members of this policy.";
            this._chkEnabled.UseVisualStyleBackColor = true;
            this._chkEnabled.CheckedChanged += new System.EventHandler(this._control_Changed);
            // 
            // _chkAnalyzeRequest
            // 
            this._chkAnalyzeRequest.Location = new System.Drawing.Point(8, 68);
            this._chkAnalyzeRequest.Margin = new System.Windows.Forms.Padding(1);
            this._chkAnalyzeRequest.Name = "_chkAnalyzeRequest";
            this._chkAnalyzeRequest.Size = new System.Drawing.Size(511, 20);
            this._chkAnalyzeRequest.TabIndex = 2;
            this._chkAnalyzeRequest.Text = "Analyze requests.";
            this._chkAnalyzeRequest.UseVisualStyleBackColor = true;
            this._chkAnalyzeRequest.CheckedChanged += new System.EventHandler(this._control_Changed);
            // 
            // _chkAnalyzeResponse
            // 
            this._chkAnalyzeResponse.Location = new System.Drawing.Point(8, 91);
            this._chkAnalyzeResponse.Margin = new System.Windows.Forms.Padding(1);
            this._chkAnalyzeResponse.Name = "_chkAnalyzeResponse";
            this._chkAnalyzeResponse.Size = new System.Drawing.Size(511, 20);
            this._chkAnalyzeResponse.TabIndex = 3;
            this._chkAnalyzeResponse.Text = "Analyze responses.";
            this._chkAnalyzeResponse.UseVisualStyleBackColor = true;
            this._chkAnalyzeResponse.CheckedChanged += new System.EventHandler(this._control_Changed);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "Minimum probability, %";
            // 
            // _numProbability
            // 
            this._numProbability.Location = new System.Drawing.Point(160, 117);
            this._numProbability.Name = "_numProbability";
            this._numProbability.Size = new System.Drawing.Size(84, 20);
            this._numProbability.TabIndex = 5;
            this._numProbability.ValueChanged += new System.EventHandler(this._control_Changed);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(529, 18);
            this.label3.TabIndex = 6;
            this.label3.Text = "Block the following categories:";
            // 
            // _classifiersList
            // 
            this._classifiersList.CheckBoxes = true;
            this._classifiersList.HideSelection = false;
            this._classifiersList.Location = new System.Drawing.Point(8, 168);
            this._classifiersList.Name = "_classifiersList";
            this._classifiersList.Size = new System.Drawing.Size(526, 297);
            this._classifiersList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._classifiersList.TabIndex = 7;
            this._classifiersList.UseCompatibleStateImageBehavior = false;
            this._classifiersList.View = System.Windows.Forms.View.List;
            this._classifiersList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._control_Changed);
            // 
            // RuleDynamicControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._chkEnabled);
            this.Controls.Add(this._chkAnalyzeRequest);
            this.Controls.Add(this._chkAnalyzeResponse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._numProbability);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._classifiersList);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "RuleDynamicControl";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._numProbability)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkEnabled;
        private System.Windows.Forms.CheckBox _chkAnalyzeRequest;
        private System.Windows.Forms.CheckBox _chkAnalyzeResponse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numProbability;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView _classifiersList;
    }
}
