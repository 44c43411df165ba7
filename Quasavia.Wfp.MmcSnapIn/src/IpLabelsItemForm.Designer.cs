using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class IpLabelsItemForm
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
            _chkEnable = new CheckBox();
            label1 = new Label();
            _txtLabel = new TextBox();
            label3 = new Label();
            _txtIpAddr = new TextBox();
            label2 = new Label();
            _txtComment = new TextBox();
            btnOk = new Button();
            button2 = new Button();
            SuspendLayout();
            // 
            // _chkEnable
            // 
            _chkEnable.AutoSize = true;
            _chkEnable.Location = new System.Drawing.Point(9, 9);
            _chkEnable.Name = "_chkEnable";
            _chkEnable.Size = new System.Drawing.Size(126, 17);
            _chkEnable.TabIndex = 0;
            _chkEnable.Text = "Enable this IP label";
            _chkEnable.UseVisualStyleBackColor = true;
            _chkEnable.CheckedChanged += _control_Changed;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 36);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(33, 13);
            label1.TabIndex = 1;
            label1.Text = "Label";
            // 
            // _txtLabel
            // 
            _txtLabel.Location = new System.Drawing.Point(100, 33);
            _txtLabel.Name = "_txtLabel";
            _txtLabel.Size = new System.Drawing.Size(225, 20);
            _txtLabel.TabIndex = 2;
            _txtLabel.TextChanged += _control_Changed;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(9, 65);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(58, 13);
            label3.TabIndex = 3;
            label3.Text = "IP Address";
            // 
            // _txtIpAddr
            // 
            _txtIpAddr.Location = new System.Drawing.Point(100, 62);
            _txtIpAddr.Name = "_txtIpAddr";
            _txtIpAddr.Size = new System.Drawing.Size(225, 20);
            _txtIpAddr.TabIndex = 4;
            _txtIpAddr.TextChanged += _control_Changed;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(9, 92);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(169, 13);
            label2.TabIndex = 5;
            label2.Text = "Specify comment for your own use";
            // 
            // _txtComment
            // 
            _txtComment.Location = new System.Drawing.Point(9, 109);
            _txtComment.Multiline = true;
            _txtComment.Name = "_txtComment";
            _txtComment.Size = new System.Drawing.Size(319, 100);
            _txtComment.TabIndex = 6;
            _txtComment.TextChanged += _control_Changed;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(173, 220);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(78, 25);
            btnOk.TabIndex = 7;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(253, 220);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(78, 25);
            button2.TabIndex = 8;
            button2.Text = "Cancel";
            button2.UseVisualStyleBackColor = true;
            // 
            // IpLabelsItemForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(343, 255);
            Controls.Add(_chkEnable);
            Controls.Add(label1);
            Controls.Add(_txtLabel);
            Controls.Add(label3);
            Controls.Add(_txtIpAddr);
            Controls.Add(label2);
            Controls.Add(_txtComment);
            Controls.Add(btnOk);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "IpLabelsItemForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "IP Label Properties";
            Load += IpLabelsItemForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private CheckBox _chkEnable;
        private Label label1;
        private TextBox _txtLabel;
        private Label label3;
        private TextBox _txtIpAddr;
        private Label label2;
        private TextBox _txtComment;
        private Button btnOk;
        private Button button2;
    }
}
