/*
 * Dialog that edits one domain re-categorization entry in place. On load it fills the name box and
 * a checkbox list of every available category, ticking and greening the ones the entry already
 * has. Edits mark the form dirty and recolor ticked items. OK trims and validates the name and
 * rejects a name that another entry in the supplied collection already has. It then collects the
 * ticked known categories, and only after that writes the name and categories back into the entry
 * and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
	public class DomainRecategorizerItemForm : Form
	{
        /// <summary>
        /// Entry being edited; it is changed only by a successful OK.
        /// </summary>
        private RecatDomain _domain;
        private readonly RecatDomains _domains;
        private bool _dirty;
        /// <summary>
        /// ForeColor of a freshly added, uncolored item, used to undo the green when a box is
        /// unticked.
        /// </summary>
        private Color _defaultColor;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox _txtValue;
        private Button button2;
        private Button btnOk;
        private ListView _categoriesList;
        private Label label2;

        // constructor
        public DomainRecategorizerItemForm(RecatDomain domain, RecatDomains domains) 
		{
            InitializeComponent();

			_domains = domains;
            _domain = domain;
		}

        public bool IsDirty
        {
            get { return _dirty; }
        }
		
        //Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void DomainRecategorizerAddNewForm_Load(object sender, EventArgs e)
        {
            LoadIntoUi(_domain);
        }

        private void RefreshCategories(List<String> categories)
        {
            // make a flat list of categories
            _categoriesList.Clear();

            // One item per available category, its Tag holding the category id so OK can read ids
            // back without parsing the display text.
            foreach (var category in CategoriesUtils.AvailableCategories)
            {
                var item = _categoriesList.Items.Add(CategoriesUtils.CategoryIdToHumanString(category));
                item.Tag = category;

                // remember the default color
                _defaultColor = item.ForeColor;

                // check necessary boxes
                if (categories.Contains(category))
                {
                    item.Checked = true;
                    item.ForeColor = Color.Green;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        private void LoadIntoUi(RecatDomain domain)
        {
            _txtValue.Text = domain.domain;
            RefreshCategories(domain.categories);

            // Setting Text above raises TextChanged, and ticking items can raise ItemChecked, and
            // both set _dirty, so it is cleared last to report only user edits.
            _dirty = false;
        }

        private void _categoriesList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            _dirty = true;

            if (e.Item.Checked)
            {
                e.Item.ForeColor = Color.Green;
            }
            else
            {
                e.Item.ForeColor = _defaultColor;
            }
        }

        private void _txtValue_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // validate
            var domainName = _txtValue.Text.Trim();

            if (domainName.Length == 0)
            {
                MessageBox.Show("Domain name cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _txtValue.Focus();
                return;
            }

            // check if the domain is duplicate
            var duplicate = _domains.Find(domainName);
            // Finding the very entry being edited is not a duplicate, so keeping its current name
            // passes.
            if (duplicate != null && duplicate != _domain)
            {
                MessageBox.Show("Domain with the same name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _txtValue.Focus();
                return;
            }

            // now prepare list of categories
            List<String> categories = new List<string>();

            foreach (ListViewItem item in _categoriesList.CheckedItems)
            {
                if (!item.Checked) continue;

                var category = (String)item.Tag;
                // Only tags still listed in AvailableCategories are kept.
                if (CategoriesUtils.AvailableCategories.Contains(category))
                {
                    categories.Add(category);
                }
            }

            if (categories.Count == 0)
            {
                MessageBox.Show("Select at least one category to assign", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only when every check passed; each failing check returns earlier, leaving
            // _domain unchanged and the dialog open.
            _domain.categories = categories;
            _domain.domain = domainName;

            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this._txtValue = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this._categoriesList = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Domain Name";
            // 
            // _txtValue
            // 
            this._txtValue.Location = new System.Drawing.Point(12, 24);
            this._txtValue.Name = "_txtValue";
            this._txtValue.Size = new System.Drawing.Size(563, 20);
            this._txtValue.TabIndex = 36;
            this._txtValue.TextChanged += new System.EventHandler(this._txtValue_TextChanged);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(497, 323);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 25);
            this.button2.TabIndex = 32;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(417, 323);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(78, 25);
            this.btnOk.TabIndex = 31;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // _categoriesList
            // 
            this._categoriesList.CheckBoxes = true;
            this._categoriesList.HideSelection = false;
            this._categoriesList.Location = new System.Drawing.Point(12, 67);
            this._categoriesList.Name = "_categoriesList";
            this._categoriesList.Size = new System.Drawing.Size(563, 250);
            this._categoriesList.TabIndex = 38;
            this._categoriesList.UseCompatibleStateImageBehavior = false;
            this._categoriesList.View = System.Windows.Forms.View.List;
            this._categoriesList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._categoriesList_ItemChecked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Categories";
            // 
            // DomainRecategorizerItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 359);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._categoriesList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._txtValue);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DomainRecategorizerItemForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Specify Domain Categories";
            this.Load += new System.EventHandler(this.DomainRecategorizerAddNewForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
