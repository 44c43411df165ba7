using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class DefinitionForm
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
            _txtTitle = new TextBox();
            label2 = new Label();
            _txtId = new TextBox();
            label3 = new Label();
            _cmbFormat = new ComboBox();
            label4 = new Label();
            _txtSiteUrl = new TextBox();
            label5 = new Label();
            _txtSourceUrl = new TextBox();
            label6 = new Label();
            _txtComment = new TextBox();
            _lblSpool = new Label();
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
            label1.Text = "Title";
            // 
            // _txtTitle
            // 
            _txtTitle.Location = new System.Drawing.Point(89, 15);
            _txtTitle.Name = "_txtTitle";
            _txtTitle.Size = new System.Drawing.Size(300, 20);
            _txtTitle.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(9, 46);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(70, 13);
            label2.TabIndex = 3;
            label2.Text = "Identifier";
            // 
            // _txtId
            // 
            _txtId.Location = new System.Drawing.Point(89, 43);
            _txtId.Name = "_txtId";
            _txtId.Size = new System.Drawing.Size(300, 20);
            _txtId.TabIndex = 4;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(9, 74);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(70, 13);
            label3.TabIndex = 5;
            label3.Text = "Format";
            // 
            // _cmbFormat
            // 
            _cmbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbFormat.Items.AddRange(new object[] { "json", "phrases" });
            _cmbFormat.Location = new System.Drawing.Point(89, 71);
            _cmbFormat.Name = "_cmbFormat";
            _cmbFormat.Size = new System.Drawing.Size(300, 20);
            _cmbFormat.TabIndex = 6;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(9, 102);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(70, 13);
            label4.TabIndex = 7;
            label4.Text = "Site URL";
            // 
            // _txtSiteUrl
            // 
            _txtSiteUrl.Location = new System.Drawing.Point(89, 99);
            _txtSiteUrl.Name = "_txtSiteUrl";
            _txtSiteUrl.Size = new System.Drawing.Size(300, 20);
            _txtSiteUrl.TabIndex = 8;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 130);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(70, 13);
            label5.TabIndex = 9;
            label5.Text = "Source URL";
            // 
            // _txtSourceUrl
            // 
            _txtSourceUrl.Location = new System.Drawing.Point(89, 127);
            _txtSourceUrl.Name = "_txtSourceUrl";
            _txtSourceUrl.Size = new System.Drawing.Size(300, 20);
            _txtSourceUrl.TabIndex = 10;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(9, 158);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(70, 13);
            label6.TabIndex = 11;
            label6.Text = "Comment";
            // 
            // _txtComment
            // 
            _txtComment.Location = new System.Drawing.Point(89, 155);
            _txtComment.Name = "_txtComment";
            _txtComment.Size = new System.Drawing.Size(300, 20);
            _txtComment.TabIndex = 12;
            // 
            // _lblSpool
            // 
            _lblSpool.Location = new System.Drawing.Point(9, 183);
            _lblSpool.Name = "_lblSpool";
            _lblSpool.Size = new System.Drawing.Size(380, 30);
            _lblSpool.TabIndex = 13;
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(311, 219);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(78, 25);
            button2.TabIndex = 15;
            button2.Text = "Cancel";
            button2.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(231, 219);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(78, 25);
            btnOk.TabIndex = 14;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // DefinitionForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button2;
            ClientSize = new System.Drawing.Size(400, 253);
            Controls.Add(label1);
            Controls.Add(_txtTitle);
            Controls.Add(label2);
            Controls.Add(_txtId);
            Controls.Add(label3);
            Controls.Add(_cmbFormat);
            Controls.Add(label4);
            Controls.Add(_txtSiteUrl);
            Controls.Add(label5);
            Controls.Add(_txtSourceUrl);
            Controls.Add(label6);
            Controls.Add(_txtComment);
            Controls.Add(_lblSpool);
            Controls.Add(btnOk);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DefinitionForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Third Party Definition";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Label label1;
        private TextBox _txtTitle;
        private Label label2;
        private TextBox _txtId;
        private Label label3;
        private ComboBox _cmbFormat;
        private Label label4;
        private TextBox _txtSiteUrl;
        private Label label5;
        private TextBox _txtSourceUrl;
        private Label label6;
        private TextBox _txtComment;
        private Label _lblSpool;
        private Button button2;
        private Button btnOk;
    }
}
