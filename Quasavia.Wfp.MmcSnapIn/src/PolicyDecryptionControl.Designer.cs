namespace Quasavia.Wfp.MmcSnapIn
{
    partial class PolicyDecryptionControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this._chkSkipDecrypt = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(293, 46);
            this.label2.TabIndex = 24;
            this.label2.Text = "If HTTPS decryption is configured in the global settings, setting this checkbox " +
    "allows members of this policy to remain non-decrypted.";
            // 
            // _chkSkipDecrypt
            // 
            this._chkSkipDecrypt.AutoSize = true;
            this._chkSkipDecrypt.Location = new System.Drawing.Point(9, 11);
            this._chkSkipDecrypt.Name = "_chkSkipDecrypt";
            this._chkSkipDecrypt.Size = new System.Drawing.Size(259, 17);
            this._chkSkipDecrypt.TabIndex = 23;
            this._chkSkipDecrypt.Text = "Skip HTTPS decryption for members of this policy";
            this._chkSkipDecrypt.UseVisualStyleBackColor = true;
            this._chkSkipDecrypt.CheckedChanged += new System.EventHandler(this._chkSkipDecrypt_CheckedChanged);
            // 
            // PolicyDecryptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this._chkSkipDecrypt);
            this.Name = "PolicyDecryptionControl";
            this.Size = new System.Drawing.Size(312, 290);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox _chkSkipDecrypt;
    }
}
