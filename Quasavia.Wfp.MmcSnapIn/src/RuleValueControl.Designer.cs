namespace Quasavia.Wfp.MmcSnapIn
{
    partial class RuleValueControl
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
            this.components = new System.ComponentModel.Container();
            this.lblTopTitle = new System.Windows.Forms.Label();
            this._itemList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.listViewMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTopTitle
            // 
            this.lblTopTitle.Location = new System.Drawing.Point(5, 5);
            this.lblTopTitle.Name = "lblTopTitle";
            this.lblTopTitle.Size = new System.Drawing.Size(529, 38);
            this.lblTopTitle.TabIndex = 3;
            this.lblTopTitle.Text = "PLACEHOLDER";
            // 
            // _itemList
            // 
            this._itemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this._itemList.ContextMenuStrip = this.listViewMenu;
            this._itemList.FullRowSelect = true;
            this._itemList.HideSelection = false;
            this._itemList.Location = new System.Drawing.Point(8, 42);
            this._itemList.Name = "_itemList";
            this._itemList.ShowGroups = false;
            this._itemList.Size = new System.Drawing.Size(522, 433);
            this._itemList.TabIndex = 19;
            this._itemList.UseCompatibleStateImageBehavior = false;
            this._itemList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Value";
            this.columnHeader1.Width = 181;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Status";
            this.columnHeader3.Width = 83;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Comment";
            this.columnHeader2.Width = 250;
            // 
            // listViewMenu
            // 
            this.listViewMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAddNew,
            this.toolStripMenuEdit,
            this.toolStripMenuDelete});
            this.listViewMenu.Name = "listViewMenu";
            this.listViewMenu.Size = new System.Drawing.Size(124, 70);
            this.listViewMenu.Opening += new System.ComponentModel.CancelEventHandler(this.listViewMenu_Opening);
            // 
            // toolStripMenuAddNew
            // 
            this.toolStripMenuAddNew.Name = "toolStripMenuAddNew";
            this.toolStripMenuAddNew.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuAddNew.Text = "Add New";
            // 
            // toolStripMenuEdit
            // 
            this.toolStripMenuEdit.Name = "toolStripMenuEdit";
            this.toolStripMenuEdit.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuEdit.Text = "Edit";
            // 
            // toolStripMenuDelete
            // 
            this.toolStripMenuDelete.Name = "toolStripMenuDelete";
            this.toolStripMenuDelete.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuDelete.Text = "Delete";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 480);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(316, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Right click on the list of items to add new, edit or remove the item.";
            // 
            // RuleValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._itemList);
            this.Controls.Add(this.lblTopTitle);
            this.Name = "RuleValueControl";
            this.Size = new System.Drawing.Size(544, 508);
            this.Load += new System.EventHandler(this.RuleValueControl_Load);
            this.listViewMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTopTitle;
        private System.Windows.Forms.ListView _itemList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ContextMenuStrip listViewMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAddNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuDelete;
        private System.Windows.Forms.Label label1;
    }
}
