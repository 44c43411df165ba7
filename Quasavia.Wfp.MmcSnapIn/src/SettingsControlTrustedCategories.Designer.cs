namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlTrustedCategories
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlTrustedCategories));
            this.label1 = new System.Windows.Forms.Label();
            this._categoriesList = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this._lvScannable = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 57);
            this.label1.TabIndex = 3;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // _categoriesList
            // 
            this._categoriesList.CheckBoxes = true;
            this._categoriesList.HideSelection = false;
            this._categoriesList.Location = new System.Drawing.Point(9, 64);
            this._categoriesList.Name = "_categoriesList";
            this._categoriesList.Size = new System.Drawing.Size(526, 309);
            this._categoriesList.TabIndex = 19;
            this._categoriesList.UseCompatibleStateImageBehavior = false;
            this._categoriesList.View = System.Windows.Forms.View.List;
            this._categoriesList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._categoriesList_ItemChecked_1);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 381);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(529, 17);
            this.label2.TabIndex = 20;
            this.label2.Text = "Adult language filter is able to scan HTTP responses of the following content typ" +
    "es.";
            // 
            // _lvScannable
            // 
            this._lvScannable.HideSelection = false;
            this._lvScannable.Location = new System.Drawing.Point(8, 401);
            this._lvScannable.Name = "_lvScannable";
            this._lvScannable.Size = new System.Drawing.Size(526, 85);
            this._lvScannable.TabIndex = 21;
            this._lvScannable.UseCompatibleStateImageBehavior = false;
            this._lvScannable.View = System.Windows.Forms.View.List;
            // 
            // SettingsControlTrustedCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lvScannable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._categoriesList);
            this.Controls.Add(this.label1);
            this.Name = "SettingsControlTrustedCategories";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView _categoriesList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView _lvScannable;
    }
}
