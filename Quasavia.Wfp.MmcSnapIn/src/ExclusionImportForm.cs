/*
 * Imports exclusions of one fixed type from a text file chosen by the user. Browsing reads the
 * file with Exclusions.ImportFromFile, lists each value for preview and keeps the parsed items. A
 * wizard-commit handler refuses to continue while nothing has been read. ImportExclusions is then
 * called with the target Exclusions: it stamps every parsed item with the trimmed comment and
 * appends those passing Exclusion.IsValid to the list returned for this type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class ExclusionImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used both to parse the file and to validate each value, so the file format and the
        /// target list always match.
        /// </summary>
        private ExclusionType _exclusionType;
        /// <summary>
        /// Starts empty and is replaced only when a whole file is read without an exception.
        /// </summary>
        private List<Exclusion> _imported = new List<Exclusion>();

        public ExclusionImportForm(ExclusionType exclusionType)
        {
            InitializeComponent();
            _exclusionType = exclusionType;
        }

        /// <summary>
        /// True only when the last successful read produced at least one item.
        /// </summary>
        private bool VerifyInput()
        {
            if (_imported.Count > 0) 
                return true;

            return false;
        }

        /// <summary>
        /// Setting e.Cancel keeps the wizard on its current page when there is nothing to import.
        /// </summary>
        private void wizardPage2_Commit(object sender, AeroWizard.WizardPageConfirmEventArgs e)
        {
            if (false == VerifyInput())
            {
                MessageBox.Show("No values to import were found in the text file. Please check the type and " +
                                "format of exclusions to import are set correctly on the first wizard page.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        private void ExclusionImportForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's placeholder help text each time the form loads.
            _lblHelp.Text = "Specify full path to text file to import and arbitrary comment below.";
        }

        private void _btnBrowse_Click(object sender, EventArgs e)
        {
            // show a dialog to obtain file path
            if (DialogResult.OK != _openFileDialogImportText.ShowDialog())
                return;
            
            string path = _openFileDialogImportText.FileName;

            // try importing the exclusion; update the UI on success
            try
            {
				// The preview is cleared before reading; if reading fails, the list stays empty
				// while _imported and the path box still hold the previous file's results.
				_lvExclusions.Items.Clear();
				List<Exclusion> imported = Exclusions.ImportFromFile(_exclusionType, path);
				foreach(Exclusion x in imported)
				{
					_lvExclusions.Items.Add(x.value);
				}

				// all good
				_imported = imported;
				// _imported and the path are updated only after every item was read and listed, so
				// a failure leaves them unchanged.
				_txtValue.Text = path;
            }
            catch (Exception ex)
            {
                MessageBox.Show("The specified text file cannot be imported. Error: " + ex.Message + "", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void ImportExclusions(Exclusions exclusions)
        {
            // The same trimmed comment is applied to every imported item, replacing whatever the
            // file parse set.
            string comment = _txtComment.Text.Trim();

            // make sure our exclusions are selected
            List<Exclusion> selected = exclusions.SelectExclusions(_exclusionType);

            // now append items from the imported
            foreach (Exclusion x in _imported)
            {
                // The comment is written even to items later skipped as invalid, since the
                // assignment comes before the check.
                x.comment = comment;

                // there might be special case and our exclusion is not valid - we do not import in that case
                if (false == Exclusion.IsValid(_exclusionType, x.value).Item1)
                    continue;

                // append to selected local list
                selected.Add(x);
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExclusionImportForm));
            this._openFileDialogImportText = new System.Windows.Forms.OpenFileDialog();
            this._lvExclusions = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._btnBrowse = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this._txtComment = new System.Windows.Forms.TextBox();
            this._txtValue = new System.Windows.Forms.TextBox();
            this._lblHelp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _openFileDialogImportText
            // 
            this._openFileDialogImportText.Filter = "Text File to Import (*.txt)|*.txt";
            this._openFileDialogImportText.Title = "Browse for existing text file to import into exclusions";
            // 
            // _lvExclusions
            // 
            this._lvExclusions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this._lvExclusions.FullRowSelect = true;
            this._lvExclusions.HideSelection = false;
            this._lvExclusions.Location = new System.Drawing.Point(12, 62);
            this._lvExclusions.Name = "_lvExclusions";
            this._lvExclusions.Size = new System.Drawing.Size(408, 154);
            this._lvExclusions.TabIndex = 3;
            this._lvExclusions.UseCompatibleStateImageBehavior = false;
            this._lvExclusions.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Exclusions";
            this.columnHeader1.Width = 300;
            // 
            // _btnBrowse
            // 
            this._btnBrowse.Location = new System.Drawing.Point(345, 11);
            this._btnBrowse.Name = "_btnBrowse";
            this._btnBrowse.Size = new System.Drawing.Size(75, 23);
            this._btnBrowse.TabIndex = 8;
            this._btnBrowse.Text = "Browse...";
            this._btnBrowse.UseVisualStyleBackColor = true;
            this._btnBrowse.Click += new System.EventHandler(this._btnBrowse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 220);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Comment";
            // 
            // _txtComment
            // 
            this._txtComment.Location = new System.Drawing.Point(12, 239);
            this._txtComment.Multiline = true;
            this._txtComment.Name = "_txtComment";
            this._txtComment.Size = new System.Drawing.Size(408, 39);
            this._txtComment.TabIndex = 5;
            // 
            // _txtValue
            // 
            this._txtValue.Location = new System.Drawing.Point(12, 12);
            this._txtValue.Name = "_txtValue";
            this._txtValue.ReadOnly = true;
            this._txtValue.Size = new System.Drawing.Size(327, 20);
            this._txtValue.TabIndex = 6;
            // 
            // _lblHelp
            // 
            this._lblHelp.Location = new System.Drawing.Point(9, 38);
            this._lblHelp.Name = "_lblHelp";
            this._lblHelp.Size = new System.Drawing.Size(403, 15);
            this._lblHelp.TabIndex = 7;
            this._lblHelp.Text = "PLACEHOLDER HELP";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 290);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(408, 55);
            this.label1.TabIndex = 9;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(342, 332);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 25);
            this.button2.TabIndex = 11;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(258, 332);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 25);
            this.button1.TabIndex = 10;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ExclusionImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 373);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._lvExclusions);
            this.Controls.Add(this._btnBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._txtComment);
            this.Controls.Add(this._txtValue);
            this.Controls.Add(this._lblHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExclusionImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Exclusions";
            this.Load += new System.EventHandler(this.ExclusionImportForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.OpenFileDialog _openFileDialogImportText;
        private System.Windows.Forms.ListView _lvExclusions;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button _btnBrowse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _txtComment;
        private System.Windows.Forms.TextBox _txtValue;
        private System.Windows.Forms.Label _lblHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        #endregion

    }
}
