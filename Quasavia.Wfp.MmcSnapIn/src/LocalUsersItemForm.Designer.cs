using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class LocalUsersItemForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalUsersItemForm));
            _txtName = new System.Windows.Forms.TextBox();
            button2 = new Button();
            btnOk = new Button();
            _txtPassword = new System.Windows.Forms.TextBox();
            _labelItemValue = new Label();
            _labelComment = new Label();
            _chkEnable = new CheckBox();
            label1 = new Label();
            label2 = new Label();
            _txtComment = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // _txtName
            // 
            _txtName.Location = new System.Drawing.Point(100, 33);
            _txtName.Name = "_txtName";
            _txtName.Size = new System.Drawing.Size(225, 20);
            _txtName.TabIndex = 36;
            _txtName.TextChanged += _txtName_TextChanged;
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(253, 323);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(78, 25);
            button2.TabIndex = 32;
            button2.Text = "Cancel";
            button2.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(173, 323);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(78, 25);
            btnOk.TabIndex = 31;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // _txtPassword
            // 
            _txtPassword.Location = new System.Drawing.Point(100, 62);
            _txtPassword.Margin = new Padding(1);
            _txtPassword.Name = "_txtPassword";
            _txtPassword.Size = new System.Drawing.Size(225, 20);
            _txtPassword.TabIndex = 39;
            _txtPassword.TextChanged += _txtPassword_TextChanged;
            // 
            // _labelItemValue
            // 
            _labelItemValue.AutoSize = true;
            _labelItemValue.Location = new System.Drawing.Point(9, 65);
            _labelItemValue.Margin = new Padding(1, 0, 1, 0);
            _labelItemValue.Name = "_labelItemValue";
            _labelItemValue.Size = new System.Drawing.Size(78, 13);
            _labelItemValue.TabIndex = 38;
            _labelItemValue.Text = "User Password";
            // 
            // _labelComment
            // 
            _labelComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _labelComment.Location = new System.Drawing.Point(6, 250);
            _labelComment.Margin = new Padding(1, 0, 1, 0);
            _labelComment.Name = "_labelComment";
            _labelComment.Size = new System.Drawing.Size(325, 53);
            _labelComment.TabIndex = 40;
            _labelComment.Text = resources.GetString("_labelComment.Text");
            // 
            // _chkEnable
            // 
            _chkEnable.AutoSize = true;
            _chkEnable.Location = new System.Drawing.Point(9, 9);
            _chkEnable.Margin = new Padding(1);
            _chkEnable.Name = "_chkEnable";
            _chkEnable.Size = new System.Drawing.Size(126, 17);
            _chkEnable.TabIndex = 41;
            _chkEnable.Text = "Enable this local user";
            _chkEnable.UseVisualStyleBackColor = true;
            _chkEnable.CheckedChanged += _chkEnable_CheckedChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 36);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(60, 13);
            label1.TabIndex = 37;
            label1.Text = "User Name";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(9, 92);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(169, 13);
            label2.TabIndex = 43;
            label2.Text = "Specify comment for your own use";
            // 
            // _txtComment
            // 
            _txtComment.Location = new System.Drawing.Point(9, 109);
            _txtComment.Margin = new Padding(1);
            _txtComment.Multiline = true;
            _txtComment.Name = "_txtComment";
            _txtComment.Size = new System.Drawing.Size(319, 137);
            _txtComment.TabIndex = 42;
            _txtComment.TextChanged += _txtComment_TextChanged;
            // 
            // LocalUsersItemForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(343, 358);
            Controls.Add(label2);
            Controls.Add(_txtComment);
            Controls.Add(_chkEnable);
            Controls.Add(_labelComment);
            Controls.Add(_txtPassword);
            Controls.Add(_labelItemValue);
            Controls.Add(label1);
            Controls.Add(_txtName);
            Controls.Add(button2);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LocalUsersItemForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Local User Properties";
            Load += LocalUsersItemForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private TextBox _txtName;
        private Button button2;
        private Button btnOk;
        private TextBox _txtPassword;
        private Label _labelItemValue;
        private Label _labelComment;
        private CheckBox _chkEnable;
        private Label label1;
        private Label label2;
        private TextBox _txtComment;
    }
}
