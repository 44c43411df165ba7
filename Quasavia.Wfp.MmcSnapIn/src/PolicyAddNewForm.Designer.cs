namespace Quasavia.Wfp.MmcSnapIn
{
    partial class PolicyAddNewForm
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
            this._policyName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._policyComment = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._comboPolicyList = new System.Windows.Forms.ComboBox();
            this._radioCopyExisting = new System.Windows.Forms.RadioButton();
            this._radioCreateNew = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Policy Name";
            // 
            // _policyName
            // 
            this._policyName.Location = new System.Drawing.Point(9, 28);
            this._policyName.Name = "_policyName";
            this._policyName.Size = new System.Drawing.Size(303, 20);
            this._policyName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(303, 29);
            this.label2.TabIndex = 2;
            this.label2.Text = "Specify the name and comment for a new policy. Note, policy names must be unique" +
    ".";
            // 
            // _policyComment
            // 
            this._policyComment.Location = new System.Drawing.Point(9, 85);
            this._policyComment.Multiline = true;
            this._policyComment.Name = "_policyComment";
            this._policyComment.Size = new System.Drawing.Size(303, 112);
            this._policyComment.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._comboPolicyList);
            this.groupBox1.Controls.Add(this._radioCopyExisting);
            this.groupBox1.Controls.Add(this._radioCreateNew);
            this.groupBox1.Location = new System.Drawing.Point(9, 203);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(303, 77);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // _comboPolicyList
            // 
            this._comboPolicyList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboPolicyList.FormattingEnabled = true;
            this._comboPolicyList.Location = new System.Drawing.Point(127, 45);
            this._comboPolicyList.Name = "_comboPolicyList";
            this._comboPolicyList.Size = new System.Drawing.Size(167, 21);
            this._comboPolicyList.TabIndex = 8;
            // 
            // _radioCopyExisting
            // 
            this._radioCopyExisting.AutoSize = true;
            this._radioCopyExisting.Location = new System.Drawing.Point(10, 47);
            this._radioCopyExisting.Name = "_radioCopyExisting";
            this._radioCopyExisting.Size = new System.Drawing.Size(111, 17);
            this._radioCopyExisting.TabIndex = 7;
            this._radioCopyExisting.TabStop = true;
            this._radioCopyExisting.Text = "Copy settings from";
            this._radioCopyExisting.UseVisualStyleBackColor = true;
            // 
            // _radioCreateNew
            // 
            this._radioCreateNew.AutoSize = true;
            this._radioCreateNew.Location = new System.Drawing.Point(10, 20);
            this._radioCreateNew.Name = "_radioCreateNew";
            this._radioCreateNew.Size = new System.Drawing.Size(230, 17);
            this._radioCreateNew.TabIndex = 6;
            this._radioCreateNew.TabStop = true;
            this._radioCreateNew.Text = "Create a policy with default filtering settings.";
            this._radioCreateNew.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(237, 286);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // _btnOk
            // 
            this._btnOk.Location = new System.Drawing.Point(157, 286);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(75, 23);
            this._btnOk.TabIndex = 8;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // PolicyAddNewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 321);
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._policyComment);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._policyName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PolicyAddNewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add New Filtering Policy";
            this.Load += new System.EventHandler(this.PolicyAddNewForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _policyName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _policyComment;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton _radioCreateNew;
        private System.Windows.Forms.RadioButton _radioCopyExisting;
        private System.Windows.Forms.ComboBox _comboPolicyList;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button _btnOk;
    }
}
