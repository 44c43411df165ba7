namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleFileContentsForm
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
            this._btnOk = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this._txtComment = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._chkEnable = new System.Windows.Forms.CheckBox();
            this._lvFiles = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _btnOk
            // 
            this._btnOk.Location = new System.Drawing.Point(255, 346);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(78, 25);
            this._btnOk.TabIndex = 0;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(339, 346);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 25);
            this.button2.TabIndex = 1;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // _txtComment
            // 
            this._txtComment.Location = new System.Drawing.Point(9, 269);
            this._txtComment.Margin = new System.Windows.Forms.Padding(1);
            this._txtComment.Multiline = true;
            this._txtComment.Name = "_txtComment";
            this._txtComment.Size = new System.Drawing.Size(406, 38);
            this._txtComment.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 252);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Specify comment for your own use";
            // 
            // _chkEnable
            // 
            this._chkEnable.AutoSize = true;
            this._chkEnable.Location = new System.Drawing.Point(9, 315);
            this._chkEnable.Name = "_chkEnable";
            this._chkEnable.Size = new System.Drawing.Size(98, 17);
            this._chkEnable.TabIndex = 38;
            this._chkEnable.Text = "Enable this rule";
            this._chkEnable.UseVisualStyleBackColor = true;
            // 
            // _lvFiles
            // 
            this._lvFiles.FullRowSelect = true;
            this._lvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._lvFiles.HideSelection = false;
            this._lvFiles.Location = new System.Drawing.Point(9, 27);
            this._lvFiles.Name = "_lvFiles";
            this._lvFiles.Size = new System.Drawing.Size(408, 218);
            this._lvFiles.TabIndex = 44;
            this._lvFiles.UseCompatibleStateImageBehavior = false;
            this._lvFiles.View = System.Windows.Forms.View.Details;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Select application to block";
            // 
            // RuleFileContentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 381);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._lvFiles);
            this.Controls.Add(this._chkEnable);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._txtComment);
            this.Controls.Add(this.button2);
            this.Controls.Add(this._btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleFileContentsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add New Rule";
            this.Load += new System.EventHandler(this.RuleFileContentsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox _txtComment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkEnable;
        private System.Windows.Forms.ListView _lvFiles;
        private System.Windows.Forms.Label label2;
    }
}
