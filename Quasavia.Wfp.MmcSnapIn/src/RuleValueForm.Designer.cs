namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleValueForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this._txtValue = new System.Windows.Forms.TextBox();
            this._txtComment = new System.Windows.Forms.TextBox();
            this._chkEnable = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this._lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Specify comment for your own use";
            // 
            // _txtValue
            // 
            this._txtValue.Location = new System.Drawing.Point(9, 36);
            this._txtValue.Name = "_txtValue";
            this._txtValue.Size = new System.Drawing.Size(319, 20);
            this._txtValue.TabIndex = 36;
            // 
            // _txtComment
            // 
            this._txtComment.Location = new System.Drawing.Point(9, 79);
            this._txtComment.Margin = new System.Windows.Forms.Padding(1);
            this._txtComment.Multiline = true;
            this._txtComment.Name = "_txtComment";
            this._txtComment.Size = new System.Drawing.Size(319, 177);
            this._txtComment.TabIndex = 34;
            // 
            // _chkEnable
            // 
            this._chkEnable.AutoSize = true;
            this._chkEnable.Location = new System.Drawing.Point(9, 11);
            this._chkEnable.Margin = new System.Windows.Forms.Padding(1);
            this._chkEnable.Name = "_chkEnable";
            this._chkEnable.Size = new System.Drawing.Size(98, 17);
            this._chkEnable.TabIndex = 33;
            this._chkEnable.Text = "Enable this rule";
            this._chkEnable.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(253, 323);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 25);
            this.button2.TabIndex = 32;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // _btnOk
            // 
            this._btnOk.Location = new System.Drawing.Point(173, 323);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(78, 25);
            this._btnOk.TabIndex = 31;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _lblStatus
            // 
            this._lblStatus.Location = new System.Drawing.Point(9, 263);
            this._lblStatus.Name = "_lblStatus";
            this._lblStatus.Size = new System.Drawing.Size(317, 53);
            this._lblStatus.TabIndex = 39;
            this._lblStatus.Text = "HELP";
            // 
            // RuleValueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 358);
            this.Controls.Add(this._lblStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._txtValue);
            this.Controls.Add(this._txtComment);
            this.Controls.Add(this._chkEnable);
            this.Controls.Add(this.button2);
            this.Controls.Add(this._btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleValueForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add New Item";
            this.Load += new System.EventHandler(this.RuleValueForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtValue;
        private System.Windows.Forms.TextBox _txtComment;
        private System.Windows.Forms.CheckBox _chkEnable;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Label _lblStatus;
    }
}
