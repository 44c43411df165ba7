using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class ExclusionsForm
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
            button4 = new Button();
            _btnRemove = new Button();
            _btnEdit = new Button();
            _btnAddNew = new Button();
            _itemList = new ListView();
            _btnImport = new Button();
            SuspendLayout();
            // 
            // button4
            // 
            button4.DialogResult = DialogResult.OK;
            button4.Location = new System.Drawing.Point(697, 526);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(75, 23);
            button4.TabIndex = 9;
            button4.Text = "Close";
            button4.UseVisualStyleBackColor = true;
            // 
            // _btnRemove
            // 
            _btnRemove.Enabled = false;
            _btnRemove.Location = new System.Drawing.Point(174, 526);
            _btnRemove.Name = "_btnRemove";
            _btnRemove.Size = new System.Drawing.Size(75, 23);
            _btnRemove.TabIndex = 8;
            _btnRemove.Text = "Remove";
            _btnRemove.UseVisualStyleBackColor = true;
            _btnRemove.Click += _btnRemove_Click;
            // 
            // _btnEdit
            // 
            _btnEdit.Enabled = false;
            _btnEdit.Location = new System.Drawing.Point(93, 526);
            _btnEdit.Name = "_btnEdit";
            _btnEdit.Size = new System.Drawing.Size(75, 23);
            _btnEdit.TabIndex = 7;
            _btnEdit.Text = "Edit...";
            _btnEdit.UseVisualStyleBackColor = true;
            _btnEdit.Click += _btnEdit_Click;
            // 
            // _btnAddNew
            // 
            _btnAddNew.Location = new System.Drawing.Point(12, 526);
            _btnAddNew.Name = "_btnAddNew";
            _btnAddNew.Size = new System.Drawing.Size(75, 23);
            _btnAddNew.TabIndex = 6;
            _btnAddNew.Text = "Add New";
            _btnAddNew.UseVisualStyleBackColor = true;
            _btnAddNew.Click += _btnAddNew_Click;
            // 
            // _itemList
            // 
            _itemList.FullRowSelect = true;
            _itemList.HideSelection = false;
            _itemList.Location = new System.Drawing.Point(12, 12);
            _itemList.Name = "_itemList";
            _itemList.Size = new System.Drawing.Size(760, 505);
            _itemList.TabIndex = 5;
            _itemList.UseCompatibleStateImageBehavior = false;
            _itemList.View = View.Details;
            _itemList.SelectedIndexChanged += _itemList_SelectedIndexChanged;
            // 
            // _btnImport
            // 
            _btnImport.Location = new System.Drawing.Point(255, 526);
            _btnImport.Name = "_btnImport";
            _btnImport.Size = new System.Drawing.Size(75, 23);
            _btnImport.TabIndex = 10;
            _btnImport.Text = "Import...";
            _btnImport.UseVisualStyleBackColor = true;
            _btnImport.Click += _btnImport_Click;
            // 
            // ExclusionsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 561);
            Controls.Add(_btnImport);
            Controls.Add(button4);
            Controls.Add(_btnRemove);
            Controls.Add(_btnEdit);
            Controls.Add(_btnAddNew);
            Controls.Add(_itemList);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExclusionsForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Global Exclusions";
            Load += ExclusionsForm_Load;
            ResumeLayout(false);
        }
        #endregion
        private Button button4;
        private Button _btnRemove;
        private Button _btnEdit;
        private Button _btnAddNew;
        private ListView _itemList;
        private Button _btnImport;
    }
}
