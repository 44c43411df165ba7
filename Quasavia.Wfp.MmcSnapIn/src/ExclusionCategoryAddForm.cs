/*
 * Lets the user add one category exclusion, offering only categories whose id is not already a
 * value in the given existing list. The constructor stores the caller's Exclusion and list. Load
 * adds the list column and calls LoadIntoUi, which copies the item's flags and comment into the
 * controls and fills the list. Each selection change re-evaluates the OK button. After OK, the
 * caller is expected to call SaveFromUi, which writes the controls, the chosen category id and
 * enable=true straight into that same Exclusion object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class ExclusionCategoryAddForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Existing exclusions of this kind to prevent duplicates.
        /// </summary>
        private List<Exclusion> _existing;

        /// <summary>
        /// Exclusion being edited
        /// </summary>
        private Exclusion _item;

        /// <summary>
        /// Only references are kept; SaveFromUi later mutates the caller's Exclusion in place
        /// rather than returning a new one.
        /// </summary>
        public ExclusionCategoryAddForm(Exclusion item, List<Exclusion> existing)
        {
            InitializeComponent();
            _item = item;
            _existing = existing;
        }

        private void ExclusionByCategoryAddForm_Load(object sender, EventArgs e)
        {
            // The column is created here rather than in the designer; in Details view a ListView
            // with no columns shows no item text, so this must run before LoadIntoUi adds rows.
            _lvCategories.Columns.Add("Category", 230);
            LoadIntoUi();
        }

        private void LoadIntoUi()
        {
            _txtComment.Text = _item.comment;
            _chkDecrypt.Checked = _item.exclude.decrypt;
            _chkAuth.Checked = _item.exclude.auth;
            _chkFilter.Checked = _item.exclude.filter;
            _chkCache.Checked = _item.exclude.cache;

            // Example: with available ids A, B, C and one existing exclusion whose value equals B
            // exactly, only A and C are listed. The match is plain string equality, so ids
            // differing only in case count as different.
            foreach(string id in CategoriesUtils.AvailableCategories)
            {
                // figure out if this one is in the existing and if yes - skip it
                bool wasFound = false;
                // Every entry in _existing is compared, whatever its type, and the scan continues
                // after a match without changing the result.
                foreach (Exclusion x in _existing)
                {
                    if (x.value == id)
                    {
                        wasFound = true;
                    }
                }

                // if not found as existing then add the human readable name to the list
                if (!wasFound)
                {
                    ListViewItem lvi = _lvCategories.Items.Add(CategoriesUtils.CategoryIdToHumanString(id));
                    // The row shows the readable name, but the raw id is kept in Tag because
                    // SaveFromUi stores Tag, not the text.
                    lvi.Tag = id;
                }
            }

            // No row is selected right after loading, so OK starts disabled; if every category
            // already exists the list is empty and OK can never be enabled.
            UpdateOkButton();
        }

        /// <summary>
        /// The flags and comment are written before the selection check, so if the exception is
        /// thrown they are already in _item while value and enable are untouched.
        /// </summary>
        public void SaveFromUi()
        {
            // make sure the item is up-to-date with the UI 
            _item.exclude.decrypt = _chkDecrypt.Checked;
            _item.exclude.auth = _chkAuth.Checked;
            _item.exclude.filter = _chkFilter.Checked;
            _item.exclude.cache = _chkCache.Checked;
            _item.comment = _txtComment.Text;

            // The list view allows multi-select, but OK is enabled only for a single selected row,
            // so this exception is reached only when called without a single selection.
            if (_lvCategories.SelectedItems.Count != 1)
            {
                throw new Exception("Only one category must be selected");
            }

            // Tags are always set to string ids in LoadIntoUi, so the cast yields the category id.
            // Enable is forced on whatever the item held before.
            _item.value = _lvCategories.SelectedItems[0].Tag as string;
            _item.enable = true;
        }

        private void _lvCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOkButton();
        }

        /// <summary>
        /// Runs once at load and again on every selection change, so OK tracks the selection count
        /// continuously.
        /// </summary>
        private void UpdateOkButton()
        {
            // Only a selection of exactly one row enables OK.
            if (_lvCategories.SelectedItems.Count == 1)
            {
                _btnOk.Enabled = true;
            }
            else
            {
                _btnOk.Enabled = false;
            }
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

        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox _txtComment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkFilter;
        private System.Windows.Forms.CheckBox _chkCache;
        private System.Windows.Forms.CheckBox _chkDecrypt;
        private System.Windows.Forms.CheckBox _chkAuth;
        private System.Windows.Forms.ListView _lvCategories;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnOk = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this._txtComment = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._chkFilter = new System.Windows.Forms.CheckBox();
            this._chkCache = new System.Windows.Forms.CheckBox();
            this._chkDecrypt = new System.Windows.Forms.CheckBox();
            this._chkAuth = new System.Windows.Forms.CheckBox();
            this._lvCategories = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _btnOk
            // 
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Location = new System.Drawing.Point(255, 346);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(78, 25);
            this._btnOk.TabIndex = 0;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(339, 346);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 25);
            this.button2.TabIndex = 1;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // _txtComment
            // 
            this._txtComment.Location = new System.Drawing.Point(9, 206);
            this._txtComment.Margin = new System.Windows.Forms.Padding(1);
            this._txtComment.Multiline = true;
            this._txtComment.Name = "_txtComment";
            this._txtComment.Size = new System.Drawing.Size(406, 38);
            this._txtComment.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Specify comment for your own use";
            // 
            // _chkFilter
            // 
            this._chkFilter.AutoSize = true;
            this._chkFilter.Location = new System.Drawing.Point(9, 299);
            this._chkFilter.Name = "_chkFilter";
            this._chkFilter.Size = new System.Drawing.Size(260, 17);
            this._chkFilter.TabIndex = 32;
            this._chkFilter.Text = "Exclude from web filtering and malware inspection";
            this._chkFilter.UseVisualStyleBackColor = true;
            // 
            // _chkCache
            // 
            this._chkCache.AutoSize = true;
            this._chkCache.Location = new System.Drawing.Point(9, 322);
            this._chkCache.Name = "_chkCache";
            this._chkCache.Size = new System.Drawing.Size(167, 17);
            this._chkCache.TabIndex = 37;
            this._chkCache.Text = "Exclude from content caching";
            this._chkCache.UseVisualStyleBackColor = true;
            // 
            // _chkDecrypt
            // 
            this._chkDecrypt.AutoSize = true;
            this._chkDecrypt.Location = new System.Drawing.Point(9, 255);
            this._chkDecrypt.Name = "_chkDecrypt";
            this._chkDecrypt.Size = new System.Drawing.Size(239, 17);
            this._chkDecrypt.TabIndex = 38;
            this._chkDecrypt.Text = "Exclude from HTTPS decryption if configured";
            this._chkDecrypt.UseVisualStyleBackColor = true;
            // 
            // _chkAuth
            // 
            this._chkAuth.AutoSize = true;
            this._chkAuth.Location = new System.Drawing.Point(9, 277);
            this._chkAuth.Name = "_chkAuth";
            this._chkAuth.Size = new System.Drawing.Size(246, 17);
            this._chkAuth.TabIndex = 39;
            this._chkAuth.Text = "Exclude from proxy authentication if configured";
            this._chkAuth.UseVisualStyleBackColor = true;
            // 
            // _lvCategories
            // 
            this._lvCategories.HideSelection = false;
            this._lvCategories.Location = new System.Drawing.Point(9, 27);
            this._lvCategories.Name = "_lvCategories";
            this._lvCategories.Size = new System.Drawing.Size(408, 155);
            this._lvCategories.TabIndex = 44;
            this._lvCategories.UseCompatibleStateImageBehavior = false;
            this._lvCategories.View = System.Windows.Forms.View.Details;
            this._lvCategories.SelectedIndexChanged += new System.EventHandler(this._lvCategories_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Select domain category to exclude";
            // 
            // ExclusionByCategoryAddForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 381);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._lvCategories);
            this.Controls.Add(this._chkAuth);
            this.Controls.Add(this._chkDecrypt);
            this.Controls.Add(this._chkCache);
            this.Controls.Add(this._chkFilter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._txtComment);
            this.Controls.Add(this.button2);
            this.Controls.Add(this._btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExclusionByCategoryAddForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add New Exclusion";
            this.Load += new System.EventHandler(this.ExclusionByCategoryAddForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
