namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlBypassTokens
    {
        // required designer variable
        private System.ComponentModel.IContainer components = null;

        // clean up any resources being used
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent( )
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SettingsControlBypassTokens ) );
            this.label1 = new System.Windows.Forms.Label( );
            this._btnRemove = new System.Windows.Forms.Button( );
            this._btnEdit = new System.Windows.Forms.Button( );
            this._btnAddNew = new System.Windows.Forms.Button( );
            this._itemList = new System.Windows.Forms.ListView( );
            this.SuspendLayout( );
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 5, 5 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 521, 45 );
            this.label1.TabIndex = 18;
            this.label1.Text = resources.GetString( "label1.Text" );
            // 
            // _btnRemove
            // 
            this._btnRemove.Enabled = false;
            this._btnRemove.Location = new System.Drawing.Point( 170, 436 );
            this._btnRemove.Name = "_btnRemove";
            this._btnRemove.Size = new System.Drawing.Size( 75, 23 );
            this._btnRemove.TabIndex = 25;
            this._btnRemove.Text = "Remove";
            this._btnRemove.UseVisualStyleBackColor = true;
            this._btnRemove.Click += new System.EventHandler( this._btnRemove_Click );
            // 
            // _btnEdit
            // 
            this._btnEdit.Enabled = false;
            this._btnEdit.Location = new System.Drawing.Point( 89, 436 );
            this._btnEdit.Name = "_btnEdit";
            this._btnEdit.Size = new System.Drawing.Size( 75, 23 );
            this._btnEdit.TabIndex = 24;
            this._btnEdit.Text = "Edit...";
            this._btnEdit.UseVisualStyleBackColor = true;
            this._btnEdit.Click += new System.EventHandler( this._btnEdit_Click );
            // 
            // _btnAddNew
            // 
            this._btnAddNew.Location = new System.Drawing.Point( 8, 436 );
            this._btnAddNew.Name = "_btnAddNew";
            this._btnAddNew.Size = new System.Drawing.Size( 75, 23 );
            this._btnAddNew.TabIndex = 23;
            this._btnAddNew.Text = "Add New";
            this._btnAddNew.UseVisualStyleBackColor = true;
            this._btnAddNew.Click += new System.EventHandler( this._btnAddNew_Click );
            // 
            // _itemList
            // 
            this._itemList.FullRowSelect = true;
            this._itemList.HideSelection = false;
            this._itemList.Location = new System.Drawing.Point( 8, 54 );
            this._itemList.Name = "_itemList";
            this._itemList.ShowGroups = false;
            this._itemList.Size = new System.Drawing.Size( 518, 376 );
            this._itemList.TabIndex = 22;
            this._itemList.UseCompatibleStateImageBehavior = false;
            this._itemList.View = System.Windows.Forms.View.Details;
            this._itemList.SelectedIndexChanged += new System.EventHandler( this._itemList_SelectedIndexChanged );
            // 
            // SettingsControlBypassTokens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._btnRemove );
            this.Controls.Add( this._btnEdit );
            this.Controls.Add( this._btnAddNew );
            this.Controls.Add( this._itemList );
            this.Controls.Add( this.label1 );
            this.Name = "SettingsControlBypassTokens";
            this.Size = new System.Drawing.Size( 544, 508 );
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button _btnRemove;
        private System.Windows.Forms.Button _btnEdit;
        private System.Windows.Forms.Button _btnAddNew;
        private System.Windows.Forms.ListView _itemList;
    }
}
