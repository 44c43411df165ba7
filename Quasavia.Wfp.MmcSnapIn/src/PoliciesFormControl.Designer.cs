namespace Quasavia.Wfp.MmcSnapIn
{
    partial class PoliciesFormControl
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
            this._listView = new System.Windows.Forms.ListView();
            this._columnName = new System.Windows.Forms.ColumnHeader();
            this._columnPriority = new System.Windows.Forms.ColumnHeader();
            this._columnState = new System.Windows.Forms.ColumnHeader();
            this._columnAuth = new System.Windows.Forms.ColumnHeader();
            this._columnDecrypt = new System.Windows.Forms.ColumnHeader();
            this._columnFilter = new System.Windows.Forms.ColumnHeader();
            this._columnDescription = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // _listView
            // 
            this._listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._columnName,
            this._columnPriority,
            this._columnState,
            this._columnAuth,
            this._columnDecrypt,
            this._columnFilter,
            this._columnDescription});
            this._listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listView.FullRowSelect = true;
            this._listView.HideSelection = false;
            this._listView.MultiSelect = false;
            this._listView.Name = "_listView";
            this._listView.TabIndex = 0;
            this._listView.UseCompatibleStateImageBehavior = false;
            this._listView.View = System.Windows.Forms.View.Details;
            // 
            // _columnName
            // 
            this._columnName.Text = "Name";
            this._columnName.Width = 160;
            // 
            // _columnPriority
            // 
            this._columnPriority.Text = "Priority";
            this._columnPriority.Width = 70;
            // 
            // _columnState
            // 
            this._columnState.Text = "State";
            this._columnState.Width = 70;
            // 
            // _columnAuth
            // 
            this._columnAuth.Text = "Authentication";
            this._columnAuth.Width = 100;
            // 
            // _columnDecrypt
            // 
            this._columnDecrypt.Text = "HTTPS Decryption";
            this._columnDecrypt.Width = 110;
            // 
            // _columnFilter
            // 
            this._columnFilter.Text = "Filtering";
            this._columnFilter.Width = 80;
            // 
            // _columnDescription
            // 
            this._columnDescription.Text = "Description";
            this._columnDescription.Width = 300;
            // 
            // PoliciesFormControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._listView);
            this.Name = "PoliciesFormControl";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView _listView;
        private System.Windows.Forms.ColumnHeader _columnName;
        private System.Windows.Forms.ColumnHeader _columnPriority;
        private System.Windows.Forms.ColumnHeader _columnState;
        private System.Windows.Forms.ColumnHeader _columnAuth;
        private System.Windows.Forms.ColumnHeader _columnDecrypt;
        private System.Windows.Forms.ColumnHeader _columnFilter;
        private System.Windows.Forms.ColumnHeader _columnDescription;
    }
}
