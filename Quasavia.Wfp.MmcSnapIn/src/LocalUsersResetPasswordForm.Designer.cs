using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class LocalUsersResetPasswordForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _labelComment = new Label();
            _txtPassword = new System.Windows.Forms.TextBox();
            _labelItemValue = new Label();
            button2 = new Button();
            btnOk = new Button();
            SuspendLayout();
            // 
            // _labelComment
            // 
            _labelComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _labelComment.Location = new System.Drawing.Point(8, 56);
            _labelComment.Margin = new Padding(1, 0, 1, 0);
            _labelComment.Name = "_labelComment";
            _labelComment.Size = new System.Drawing.Size(325, 38);
            _labelComment.TabIndex = 45;
            _labelComment.Text = "Specify the new password of the local user. Password cannot be more than 32 characters. Minimal length of a password is 6.";
            // 
            // _txtPassword
            // 
            _txtPassword.Location = new System.Drawing.Point(89, 19);
            _txtPassword.Margin = new Padding(1);
            _txtPassword.Name = "_txtPassword";
            _txtPassword.Size = new System.Drawing.Size(244, 20);
            _txtPassword.TabIndex = 44;
            // 
            // _labelItemValue
            // 
            _labelItemValue.AutoSize = true;
            _labelItemValue.Location = new System.Drawing.Point(9, 22);
            _labelItemValue.Margin = new Padding(1, 0, 1, 0);
            _labelItemValue.Name = "_labelItemValue";
            _labelItemValue.Size = new System.Drawing.Size(78, 13);
            _labelItemValue.TabIndex = 43;
            _labelItemValue.Text = "New Password";
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(255, 122);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(78, 25);
            button2.TabIndex = 42;
            button2.Text = "Cancel";
            button2.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(175, 122);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(78, 25);
            btnOk.TabIndex = 41;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // LocalUsersResetPasswordForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(343, 154);
            Controls.Add(_labelComment);
            Controls.Add(_txtPassword);
            Controls.Add(_labelItemValue);
            Controls.Add(button2);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LocalUsersResetPasswordForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Reset Password";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Label _labelComment;
        private TextBox _txtPassword;
        private Label _labelItemValue;
        private Button button2;
        private Button btnOk;
    }
}
