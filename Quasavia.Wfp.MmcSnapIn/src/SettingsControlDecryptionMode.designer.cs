using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlDecryptionMode : UserControl, ISettingsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlDecryptionMode));
            this._radioDecryptAll = new System.Windows.Forms.RadioButton();
            this._radioDecryptNone = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this._radioDecryptTargeted = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // _radioDecryptAll
            // 
            this._radioDecryptAll.Location = new System.Drawing.Point(8, 149);
            this._radioDecryptAll.Name = "_radioDecryptAll";
            this._radioDecryptAll.Size = new System.Drawing.Size(504, 68);
            this._radioDecryptAll.TabIndex = 21;
            this._radioDecryptAll.TabStop = true;
            this._radioDecryptAll.Text = resources.GetString("_radioDecryptAll.Text");
            this._radioDecryptAll.UseVisualStyleBackColor = true;
            // 
            // _radioDecryptNone
            // 
            this._radioDecryptNone.Location = new System.Drawing.Point(8, 44);
            this._radioDecryptNone.Name = "_radioDecryptNone";
            this._radioDecryptNone.Size = new System.Drawing.Size(504, 46);
            this._radioDecryptNone.TabIndex = 20;
            this._radioDecryptNone.TabStop = true;
            this._radioDecryptNone.Text = resources.GetString("_radioDecryptNone.Text");
            this._radioDecryptNone.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(521, 28);
            this.label1.TabIndex = 18;
            this.label1.Text = "This section allows you to configure HTTPS decryption and inspection. If required" +
    ", specific policies and origin sites can be excluded from HTTPS decryption and i" +
    "nspection in each policy settings.";
            // 
            // _radioDecryptTargeted
            // 
            this._radioDecryptTargeted.Location = new System.Drawing.Point(8, 96);
            this._radioDecryptTargeted.Name = "_radioDecryptTargeted";
            this._radioDecryptTargeted.Size = new System.Drawing.Size(504, 47);
            this._radioDecryptTargeted.TabIndex = 16;
            this._radioDecryptTargeted.TabStop = true;
            this._radioDecryptTargeted.Text = resources.GetString("_radioDecryptTargeted.Text");
            this._radioDecryptTargeted.UseVisualStyleBackColor = true;
            // 
            // SettingsControlDecryptionMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._radioDecryptAll);
            this.Controls.Add(this._radioDecryptNone);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._radioDecryptTargeted);
            this.Name = "SettingsControlDecryptionMode";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);

        }

        #endregion

        private RadioButton _radioDecryptAll;
        private RadioButton _radioDecryptNone;
        private Label label1;
        private RadioButton _radioDecryptTargeted;
    }
}
