/*
 * Shows one existing exclusion for editing and reports whether the user changed anything. Load
 * copies the constructor's Exclusion into the controls; every editable control's change handler
 * then raises the dirty flag, which IsDirty exposes. SaveFromUi writes the controls into whichever
 * Exclusion it is given and clears the flag. The value is shown read-only and is never written
 * back, so an exclusion's value and type are not changed here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class ExclusionEditForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only used to fill the controls on Load; SaveFromUi writes to its own argument instead.
        /// </summary>
        private Exclusion _item;
        /// <summary>
        /// Set by any control change, cleared only by LoadIntoUi and SaveFromUi.
        /// </summary>
        private bool _dirty;

        public ExclusionEditForm(Exclusion item)
        {
            InitializeComponent();
            _item = item;
        }

        private void ExclusionEditForm_Load(object sender, EventArgs e)
        {
            LoadIntoUi(_item);
        }

        /// <summary>
        /// True if there were changes in the UI
        /// </summary>
        public bool IsDirty
        {
            get { return _dirty; }
        }

        /// <summary>
        /// Public, so it can also reload the controls from another Exclusion after the form is
        /// shown; _item is not replaced in that case.
        /// </summary>
        public void LoadIntoUi(Exclusion item)
        {
            _chkEnable.Checked = item.enable;
            _txtComment.Text = item.comment;

            // The value box is read-only and has no change handler, so it never sets _dirty.
            _txtValue.Text = item.value;

            _chkDecrypt.Checked = item.exclude.decrypt;
            _chkAuth.Checked = item.exclude.auth;
            _chkFilter.Checked = item.exclude.filter;
            _chkCache.Checked = item.exclude.cache;


            _chkReferer.Checked = item.referer;
            // For category exclusions the Referer box is disabled, but its checked state is still
            // loaded from the item and written back by SaveFromUi.
            if (item.etype == ExclusionType.ByCategory)
            {
                _chkReferer.Enabled = false;
            }
            else
            {
                _chkReferer.Enabled = true;
            }

            // Must stay last: assigning Checked and Text above can raise the change handlers,
            // which set _dirty, so clearing it here makes a freshly loaded form report no changes.
            _dirty = false;
        }

        /// <summary>
        /// The four exclude flags, enable, comment and referer are copied; value and etype are left
        /// as they are in the given item.
        /// </summary>
        public void SaveFromUi(Exclusion item)
        {
            item.enable = _chkEnable.Checked;
            item.comment = _txtComment.Text;

            item.exclude.decrypt = _chkDecrypt.Checked;
            item.exclude.auth = _chkAuth.Checked;
            item.exclude.filter = _chkFilter.Checked;
            item.exclude.cache = _chkCache.Checked;
            item.referer = _chkReferer.Checked;

            _dirty = false;
        }

        /// <summary>
        /// The handlers only ever set the flag, so toggling a box and toggling it back still counts
        /// as a change.
        /// </summary>
        private void _chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkDecrypt_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkAuth_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkReferer_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkAv_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkCache_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }


        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Generated Code

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox _txtComment;
        private System.Windows.Forms.CheckBox _chkEnable;
        private System.Windows.Forms.TextBox _txtValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkFilter;
        private System.Windows.Forms.CheckBox _chkCache;
        private System.Windows.Forms.CheckBox _chkDecrypt;
        private System.Windows.Forms.CheckBox _chkAuth;
        private System.Windows.Forms.CheckBox _chkReferer;
        private System.Windows.Forms.Label _lblHr;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this._txtComment = new System.Windows.Forms.TextBox();
            this._chkEnable = new System.Windows.Forms.CheckBox();
            this._txtValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._chkFilter = new System.Windows.Forms.CheckBox();
            this._chkCache = new System.Windows.Forms.CheckBox();
            this._chkDecrypt = new System.Windows.Forms.CheckBox();
            this._chkAuth = new System.Windows.Forms.CheckBox();
            this._chkReferer = new System.Windows.Forms.CheckBox();
            this._lblHr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(172, 246);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(253, 246);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 25);
            this.button2.TabIndex = 1;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // _txtComment
            // 
            this._txtComment.Location = new System.Drawing.Point(9, 77);
            this._txtComment.Margin = new System.Windows.Forms.Padding(1);
            this._txtComment.Multiline = true;
            this._txtComment.Name = "_txtComment";
            this._txtComment.Size = new System.Drawing.Size(319, 38);
            this._txtComment.TabIndex = 26;
            this._txtComment.TextChanged += new System.EventHandler(this.txtComment_TextChanged);
            // 
            // _chkEnable
            // 
            this._chkEnable.AutoSize = true;
            this._chkEnable.Location = new System.Drawing.Point(9, 9);
            this._chkEnable.Margin = new System.Windows.Forms.Padding(1);
            this._chkEnable.Name = "_chkEnable";
            this._chkEnable.Size = new System.Drawing.Size(161, 17);
            this._chkEnable.TabIndex = 25;
            this._chkEnable.Text = "Enable this filtering exclusion";
            this._chkEnable.UseVisualStyleBackColor = true;
            this._chkEnable.CheckedChanged += new System.EventHandler(this._chkEnable_CheckedChanged);
            // 
            // _txtValue
            // 
            this._txtValue.Location = new System.Drawing.Point(9, 34);
            this._txtValue.Name = "_txtValue";
            this._txtValue.ReadOnly = true;
            this._txtValue.Size = new System.Drawing.Size(319, 20);
            this._txtValue.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Specify comment for your own use";
            // 
            // _chkFilter
            // 
            this._chkFilter.AutoSize = true;
            this._chkFilter.Location = new System.Drawing.Point(9, 166);
            this._chkFilter.Name = "_chkFilter";
            this._chkFilter.Size = new System.Drawing.Size(260, 17);
            this._chkFilter.TabIndex = 32;
            this._chkFilter.Text = "Exclude from web filtering and malware inspection";
            this._chkFilter.UseVisualStyleBackColor = true;
            this._chkFilter.CheckedChanged += new System.EventHandler(this._chkFilter_CheckedChanged);
            // 
            // _chkCache
            // 
            this._chkCache.AutoSize = true;
            this._chkCache.Location = new System.Drawing.Point(9, 189);
            this._chkCache.Name = "_chkCache";
            this._chkCache.Size = new System.Drawing.Size(167, 17);
            this._chkCache.TabIndex = 37;
            this._chkCache.Text = "Exclude from content caching";
            this._chkCache.UseVisualStyleBackColor = true;
            this._chkCache.CheckedChanged += new System.EventHandler(this._chkCache_CheckedChanged);
            // 
            // _chkDecrypt
            // 
            this._chkDecrypt.AutoSize = true;
            this._chkDecrypt.Location = new System.Drawing.Point(9, 122);
            this._chkDecrypt.Name = "_chkDecrypt";
            this._chkDecrypt.Size = new System.Drawing.Size(239, 17);
            this._chkDecrypt.TabIndex = 38;
            this._chkDecrypt.Text = "Exclude from HTTPS decryption if configured";
            this._chkDecrypt.UseVisualStyleBackColor = true;
            this._chkDecrypt.CheckedChanged += new System.EventHandler(this._chkDecrypt_CheckedChanged);
            // 
            // _chkAuth
            // 
            this._chkAuth.AutoSize = true;
            this._chkAuth.Location = new System.Drawing.Point(9, 144);
            this._chkAuth.Name = "_chkAuth";
            this._chkAuth.Size = new System.Drawing.Size(246, 17);
            this._chkAuth.TabIndex = 39;
            this._chkAuth.Text = "Exclude from proxy authentication if configured";
            this._chkAuth.UseVisualStyleBackColor = true;
            this._chkAuth.CheckedChanged += new System.EventHandler(this._chkAuth_CheckedChanged);
            // 
            // _chkReferer
            // 
            this._chkReferer.AutoSize = true;
            this._chkReferer.Location = new System.Drawing.Point(9, 220);
            this._chkReferer.Name = "_chkReferer";
            this._chkReferer.Size = new System.Drawing.Size(312, 17);
            this._chkReferer.TabIndex = 40;
            this._chkReferer.Text = "Also consider Referer field of HTTP request for this exclusion";
            this._chkReferer.UseVisualStyleBackColor = true;
            this._chkReferer.CheckedChanged += new System.EventHandler(this._chkReferer_CheckedChanged);
            // 
            // _lblHr
            // 
            this._lblHr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._lblHr.Location = new System.Drawing.Point(9, 215);
            this._lblHr.Name = "_lblHr";
            this._lblHr.Size = new System.Drawing.Size(322, 2);
            this._lblHr.TabIndex = 41;
            // 
            // ExclusionEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 281);
            this.Controls.Add(this._lblHr);
            this.Controls.Add(this._chkReferer);
            this.Controls.Add(this._chkAuth);
            this.Controls.Add(this._chkDecrypt);
            this.Controls.Add(this._chkCache);
            this.Controls.Add(this._chkFilter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._txtValue);
            this.Controls.Add(this._txtComment);
            this.Controls.Add(this._chkEnable);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExclusionEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Filtering Exclusion";
            this.Load += new System.EventHandler(this.ExclusionEditForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

    }
}
