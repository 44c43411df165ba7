namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleDefinitionsControl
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
            this._categoriesList = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _categoriesList
            // 
            this._categoriesList.CheckBoxes = true;
            this._categoriesList.HideSelection = false;
            this._categoriesList.Location = new System.Drawing.Point(8, 42);
            this._categoriesList.Name = "_categoriesList";
            this._categoriesList.Size = new System.Drawing.Size(526, 423);
            this._categoriesList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._categoriesList.TabIndex = 20;
            this._categoriesList.UseCompatibleStateImageBehavior = false;
            this._categoriesList.View = System.Windows.Forms.View.List;
            this._categoriesList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._categoriesList_ItemChecked);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 34);
            this.label1.TabIndex = 19;
            this.label1.Text = "List of definitions that are blocked in this policy. Set the checkbox to block a definition and unset to allow. Available definitions can be configured in Proxy Settings menu.";
            // 
            // RuleDefinitionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._categoriesList);
            this.Controls.Add(this.label1);
            this.Name = "RuleDefinitionsControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView _categoriesList;
        private System.Windows.Forms.Label label1;
    }
}
