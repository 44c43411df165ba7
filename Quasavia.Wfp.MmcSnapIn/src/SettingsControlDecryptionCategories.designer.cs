using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlDecryptionCategories : UserControl, ISettingsControl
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
            this.label1 = new System.Windows.Forms.Label();
            this._categoriesList = new System.Windows.Forms.ListView();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(521, 16);
            this.label1.TabIndex = 18;
            this.label1.Text = "The following site categories are trusted and are excluded from HTTPS decryption " +
    "automatically.";
            // 
            // _categoriesList
            // 
            this._categoriesList.CheckBoxes = true;
            this._categoriesList.HideSelection = false;
            this._categoriesList.Location = new System.Drawing.Point(8, 24);
            this._categoriesList.Name = "_categoriesList";
            this._categoriesList.Size = new System.Drawing.Size(526, 369);
            this._categoriesList.TabIndex = 22;
            this._categoriesList.UseCompatibleStateImageBehavior = false;
            this._categoriesList.View = System.Windows.Forms.View.List;
            // 
            // btnDefaults
            // 
            this.btnDefaults.Location = new System.Drawing.Point(414, 399);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(120, 23);
            this.btnDefaults.TabIndex = 23;
            this.btnDefaults.Text = "Reset to Defaults";
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // SettingsControlDecryptionCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDefaults);
            this.Controls.Add(this._categoriesList);
            this.Controls.Add(this.label1);
            this.Name = "SettingsControlDecryptionCategories";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);

        }

        #endregion

        private Label label1;
        private ListView _categoriesList;
        private Button btnDefaults;
    }
}
