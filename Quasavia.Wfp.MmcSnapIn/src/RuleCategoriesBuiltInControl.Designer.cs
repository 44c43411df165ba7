namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleCategoriesBuiltInControl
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
            this._categoriesList = new System.Windows.Forms.ListView();
            this.chkBlockCtiru = new System.Windows.Forms.CheckBox();
            this.chkBlockNoncategorizedDomains = new System.Windows.Forms.CheckBox();
            this.chkBlockIwf = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 38);
            this.label1.TabIndex = 2;
            this.label1.Text = "List of web site categories that are blocked in this policy. Set the checkbox to block a category and unset to allow. List of categories is predefined and periodically automatically updated.";
            // 
            // _categoriesList
            // 
            this._categoriesList.CheckBoxes = true;
            this._categoriesList.Location = new System.Drawing.Point(8, 42);
            this._categoriesList.Name = "_categoriesList";
            this._categoriesList.Size = new System.Drawing.Size(526, 369);
            this._categoriesList.TabIndex = 18;
            this._categoriesList.UseCompatibleStateImageBehavior = false;
            this._categoriesList.View = System.Windows.Forms.View.List;
            this._categoriesList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._categoriesList_ItemChecked);
            // 
            // chkBlockCtiru
            // 
            this.chkBlockCtiru.AutoSize = true;
            this.chkBlockCtiru.Location = new System.Drawing.Point(8, 447);
            this.chkBlockCtiru.Name = "chkBlockCtiru";
            this.chkBlockCtiru.Size = new System.Drawing.Size(377, 17);
            this.chkBlockCtiru.TabIndex = 19;
            this.chkBlockCtiru.Text = "Block access to resources mentioned in the CTIRU list of prohibited URLs.";
            this.chkBlockCtiru.UseVisualStyleBackColor = true;
            this.chkBlockCtiru.CheckedChanged += new System.EventHandler(this.chkBlockCtiru_CheckedChanged);
            // 
            // chkBlockNoncategorizedDomains
            // 
            this.chkBlockNoncategorizedDomains.AutoSize = true;
            this.chkBlockNoncategorizedDomains.Location = new System.Drawing.Point(8, 472);
            this.chkBlockNoncategorizedDomains.Name = "chkBlockNoncategorizedDomains";
            this.chkBlockNoncategorizedDomains.Size = new System.Drawing.Size(427, 17);
            this.chkBlockNoncategorizedDomains.TabIndex = 20;
            this.chkBlockNoncategorizedDomains.Text = "Block all non-categorized sites. Remember to first manually categorize unknown sites.";
            this.chkBlockNoncategorizedDomains.UseVisualStyleBackColor = true;
            this.chkBlockNoncategorizedDomains.CheckedChanged += new System.EventHandler(this.chkBlockNoncategorizedDomains_CheckedChanged);
            // 
            // chkBlockIwf
            // 
            this.chkBlockIwf.AutoSize = true;
            this.chkBlockIwf.Location = new System.Drawing.Point(8, 422);
            this.chkBlockIwf.Name = "chkBlockIwf";
            this.chkBlockIwf.Size = new System.Drawing.Size(488, 17);
            this.chkBlockIwf.TabIndex = 21;
            this.chkBlockIwf.Text = "Block access to obscene adult content mentioned in the Internet Watch Foundation URL stop list.";
            this.chkBlockIwf.UseVisualStyleBackColor = true;
            this.chkBlockIwf.CheckedChanged += new System.EventHandler(this.chkBlockIwf_CheckedChanged);
            // 
            // RuleCategoriesBuiltInControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkBlockIwf);
            this.Controls.Add(this.chkBlockNoncategorizedDomains);
            this.Controls.Add(this.chkBlockCtiru);
            this.Controls.Add(this._categoriesList);
            this.Controls.Add(this.label1);
            this.Name = "RuleCategoriesBuiltInControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView _categoriesList;
        private System.Windows.Forms.CheckBox chkBlockCtiru;
        private System.Windows.Forms.CheckBox chkBlockNoncategorizedDomains;
        private System.Windows.Forms.CheckBox chkBlockIwf;
    }
}
