namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsDynamicCategorizationControl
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
            this._chkDelimiters = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this._numProximity = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._classifiersList = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this._numProximity)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "Dynamic categorization looks for bad phrases in the text of pages that have no category yet. Policies choose which of the classifiers below they use.";
            // 
            // _chkDelimiters
            // 
            this._chkDelimiters.AutoSize = true;
            this._chkDelimiters.Location = new System.Drawing.Point(8, 48);
            this._chkDelimiters.Name = "_chkDelimiters";
            this._chkDelimiters.Size = new System.Drawing.Size(250, 17);
            this._chkDelimiters.TabIndex = 2;
            this._chkDelimiters.Text = "Match phrases only between word delimiters";
            this._chkDelimiters.CheckedChanged += new System.EventHandler(this._changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Maximum distance between the words of a phrase";
            // 
            // _numProximity
            // 
            this._numProximity.Location = new System.Drawing.Point(280, 77);
            this._numProximity.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this._numProximity.Name = "_numProximity";
            this._numProximity.Size = new System.Drawing.Size(60, 20);
            this._numProximity.TabIndex = 4;
            this._numProximity.ValueChanged += new System.EventHandler(this._changed);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Enabled classifiers";
            // 
            // _classifiersList
            // 
            this._classifiersList.CheckBoxes = true;
            this._classifiersList.HideSelection = false;
            this._classifiersList.Location = new System.Drawing.Point(8, 130);
            this._classifiersList.Name = "_classifiersList";
            this._classifiersList.Size = new System.Drawing.Size(526, 300);
            this._classifiersList.TabIndex = 6;
            this._classifiersList.UseCompatibleStateImageBehavior = false;
            this._classifiersList.View = System.Windows.Forms.View.List;
            this._classifiersList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._changed);
            // 
            // SettingsDynamicCategorizationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._classifiersList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._numProximity);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._chkDelimiters);
            this.Controls.Add(this.label1);
            this.Name = "SettingsDynamicCategorizationControl";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._numProximity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkDelimiters;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numProximity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView _classifiersList;
    }
}
