namespace Quasavia.Wfp.MmcSnapIn
{
    partial class MemberEditForm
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
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            _chkRecursive = new System.Windows.Forms.CheckBox();
            _txtComment = new System.Windows.Forms.TextBox();
            _chkEnable = new System.Windows.Forms.CheckBox();
            _txtValue = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // button1
            // 
            button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            button1.Location = new System.Drawing.Point(170, 321);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(78, 25);
            button1.TabIndex = 0;
            button1.Text = "OK";
            button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(250, 321);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(78, 25);
            button2.TabIndex = 1;
            button2.Text = "Cancel";
            button2.UseVisualStyleBackColor = true;
            // 
            // _chkRecursive
            // 
            _chkRecursive.AutoSize = true;
            _chkRecursive.Location = new System.Drawing.Point(9, 279);
            _chkRecursive.Margin = new System.Windows.Forms.Padding(1);
            _chkRecursive.Name = "_chkRecursive";
            _chkRecursive.Size = new System.Drawing.Size(249, 17);
            _chkRecursive.TabIndex = 28;
            _chkRecursive.Text = "Perform recursive search for authenticated user";
            _chkRecursive.UseVisualStyleBackColor = true;
            _chkRecursive.CheckedChanged += _chkRecursive_CheckedChanged;
            // 
            // _txtComment
            // 
            _txtComment.Location = new System.Drawing.Point(9, 77);
            _txtComment.Margin = new System.Windows.Forms.Padding(1);
            _txtComment.Multiline = true;
            _txtComment.Name = "_txtComment";
            _txtComment.Size = new System.Drawing.Size(319, 191);
            _txtComment.TabIndex = 26;
            _txtComment.TextChanged += txtComment_TextChanged;
            // 
            // _chkEnable
            // 
            _chkEnable.AutoSize = true;
            _chkEnable.Location = new System.Drawing.Point(9, 9);
            _chkEnable.Margin = new System.Windows.Forms.Padding(1);
            _chkEnable.Name = "_chkEnable";
            _chkEnable.Size = new System.Drawing.Size(148, 17);
            _chkEnable.TabIndex = 25;
            _chkEnable.Text = "Enable this policy member";
            _chkEnable.UseVisualStyleBackColor = true;
            _chkEnable.CheckedChanged += _chkEnable_CheckedChanged;
            // 
            // _txtValue
            // 
            _txtValue.Location = new System.Drawing.Point(9, 34);
            _txtValue.Name = "_txtValue";
            _txtValue.ReadOnly = true;
            _txtValue.Size = new System.Drawing.Size(319, 20);
            _txtValue.TabIndex = 29;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 61);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(169, 13);
            label1.TabIndex = 30;
            label1.Text = "Specify comment for your own use";
            // 
            // MemberEditForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(343, 358);
            Controls.Add(label1);
            Controls.Add(_txtValue);
            Controls.Add(_chkRecursive);
            Controls.Add(_txtComment);
            Controls.Add(_chkEnable);
            Controls.Add(button2);
            Controls.Add(button1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MemberEditForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Edit Policy Member";
            Load += MemberEditForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox _chkRecursive;
        private System.Windows.Forms.TextBox _txtComment;
        private System.Windows.Forms.CheckBox _chkEnable;
        private System.Windows.Forms.TextBox _txtValue;
        private System.Windows.Forms.Label label1;
    }
}
