using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlGeoIp : UserControl, ISettingsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControlGeoIp));
            this._geoipApiKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDialogBrowseCert = new System.Windows.Forms.OpenFileDialog();
            this.linkGeoIpAdminGuide = new System.Windows.Forms.LinkLabel();
            this._lnkUrl = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // _geoipApiKey
            // 
            this._geoipApiKey.Location = new System.Drawing.Point(97, 54);
            this._geoipApiKey.Margin = new System.Windows.Forms.Padding(1);
            this._geoipApiKey.Name = "_geoipApiKey";
            this._geoipApiKey.Size = new System.Drawing.Size(414, 20);
            this._geoipApiKey.TabIndex = 10;
            this._geoipApiKey.TextChanged += new System.EventHandler(this._geoipApiKey_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 58);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "GEO-IP API Key";
            // 
            // openFileDialogBrowseCert
            // 
            this.openFileDialogBrowseCert.Filter = "Secure Proxy Certificate (*.pem)|*.pem";
            this.openFileDialogBrowseCert.Title = "Browse for Secure Proxy Certificate and Private Key";
            // 
            // linkGeoIpAdminGuide
            // 
            this.linkGeoIpAdminGuide.LinkArea = new System.Windows.Forms.LinkArea(213, 21);
            this.linkGeoIpAdminGuide.Location = new System.Drawing.Point(5, 5);
            this.linkGeoIpAdminGuide.Name = "linkGeoIpAdminGuide";
            this.linkGeoIpAdminGuide.Size = new System.Drawing.Size(521, 43);
            this.linkGeoIpAdminGuide.TabIndex = 53;
            this.linkGeoIpAdminGuide.TabStop = true;
            this.linkGeoIpAdminGuide.Text = resources.GetString("linkGeoIpAdminGuide.Text");
            this.linkGeoIpAdminGuide.UseCompatibleTextRendering = true;
            this.linkGeoIpAdminGuide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGeoIpAdminGuide_LinkClicked);
            // 
            // _lnkUrl
            // 
            this._lnkUrl.LinkArea = new System.Windows.Forms.LinkArea(59, 28);
            this._lnkUrl.Location = new System.Drawing.Point(3, 480);
            this._lnkUrl.Name = "_lnkUrl";
            this._lnkUrl.Size = new System.Drawing.Size(521, 19);
            this._lnkUrl.TabIndex = 54;
            this._lnkUrl.TabStop = true;
            this._lnkUrl.Text = "This product includes IP2Location LITE data available from https://lite.ip2locatio" +
    "n.com.";
            this._lnkUrl.UseCompatibleTextRendering = true;
            this._lnkUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnkUrl_LinkClicked);
            // 
            // SettingsControlGeoIp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lnkUrl);
            this.Controls.Add(this.linkGeoIpAdminGuide);
            this.Controls.Add(this._geoipApiKey);
            this.Controls.Add(this.label4);
            this.Name = "SettingsControlGeoIp";
            this.Size = new System.Drawing.Size(544, 508);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox _geoipApiKey;
        private Label label4;
        private OpenFileDialog openFileDialogBrowseCert;
        private LinkLabel linkGeoIpAdminGuide;
        private LinkLabel _lnkUrl;
    }
}
