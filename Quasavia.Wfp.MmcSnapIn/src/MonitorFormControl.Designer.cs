namespace Quasavia.Wfp.MmcSnapIn
{
    partial class MonitorFormControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this._listEntries = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // _listEntries
            // 
            this._listEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listEntries.FullRowSelect = true;
            this._listEntries.HideSelection = false;
            this._listEntries.Location = new System.Drawing.Point(0, 0);
            this._listEntries.Name = "_listEntries";
            this._listEntries.Size = new System.Drawing.Size(800, 450);
            this._listEntries.TabIndex = 0;
            this._listEntries.UseCompatibleStateImageBehavior = false;
            this._listEntries.View = System.Windows.Forms.View.Details;
            // 
            // MonitorFormControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._listEntries);
            this.Name = "MonitorFormControl";
            this.Size = new System.Drawing.Size(800, 450);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView _listEntries;
    }
}
