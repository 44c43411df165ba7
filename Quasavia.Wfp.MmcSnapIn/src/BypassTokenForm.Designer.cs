using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class BypassTokenForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            label1 = new Label();
            _txtName = new TextBox();
            label2 = new Label();
            _txtValue = new TextBox();
            label3 = new Label();
            _txtComment = new TextBox();
            button2 = new Button();
            btnOk = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 18);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(70, 13);
            label1.TabIndex = 1;
            label1.Text = "Token Name";
            // 
            // _txtName
            // 
            _txtName.Location = new System.Drawing.Point(89, 15);
            _txtName.Name = "_txtName";
            _txtName.Size = new System.Drawing.Size(244, 20);
            _txtName.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(9, 46);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(70, 13);
            label2.TabIndex = 3;
            label2.Text = "Token Value";
            // 
            // _txtValue
            // 
            _txtValue.Location = new System.Drawing.Point(89, 43);
            _txtValue.Name = "_txtValue";
            _txtValue.Size = new System.Drawing.Size(244, 20);
            _txtValue.TabIndex = 4;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(9, 74);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(70, 13);
            label3.TabIndex = 5;
            label3.Text = "Comment";
            // 
            // _txtComment
            // 
            _txtComment.Location = new System.Drawing.Point(89, 71);
            _txtComment.Name = "_txtComment";
            _txtComment.Size = new System.Drawing.Size(244, 20);
            _txtComment.TabIndex = 6;
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(255, 109);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(78, 25);
            button2.TabIndex = 8;
            button2.Text = "Cancel";
            button2.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(175, 109);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(78, 25);
            btnOk.TabIndex = 7;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // BypassTokenForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button2;
            ClientSize = new System.Drawing.Size(343, 144);
            Controls.Add(label1);
            Controls.Add(_txtName);
            Controls.Add(label2);
            Controls.Add(_txtValue);
            Controls.Add(label3);
            Controls.Add(_txtComment);
            Controls.Add(btnOk);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BypassTokenForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Bypass Token";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Label label1;
        private TextBox _txtName;
        private Label label2;
        private TextBox _txtValue;
        private Label label3;
        private TextBox _txtComment;
        private Button button2;
        private Button btnOk;
    }
}
