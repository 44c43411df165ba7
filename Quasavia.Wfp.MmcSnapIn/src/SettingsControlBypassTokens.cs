using System;
using System.Windows.Forms;
using System.IO;

using Quasavia.Wfp.Data;

#pragma warning disable IDE0060
#pragma warning disable IDE1006

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlBypassTokens : UserControl, ISettingsControl
    {
        // group to show items in
        ListViewGroup _groupByName;

        // path to grouping config
        string _pathJson            = Path.Combine( Paths.EtcDir, "bypass.json" );

        public SettingsControlBypassTokens()
        {
            InitializeComponent();

            // Set up the list view, its column headers, and its groups.
            _groupByName    = new ListViewGroup( "Token Name", HorizontalAlignment.Left );
            _itemList.Groups.Add( _groupByName );

            // The designer defines no columns. These two show Text and SubItems[1] of each
            // BypassTokensListViewItem.
            _itemList.Columns.Add( "Name", 100 );
            _itemList.Columns.Add( "Value", 100 );
        }

        /////////////////////////////////////////////////////////////////////////////
        // interface implementation
        /////////////////////////////////////////////////////////////////////////////

        // loads information into UI for current token only
        public void LoadIntoUi( SettingsConfig config )
        {
            Bypass bypass = ConfigFileFactory<Bypass>.Load( _pathJson );
            LoadIntoUiInternal( bypass );
        }

        /// <summary>
        /// Every button handler on this page saves to disk at once and then calls this to rebuild
        /// the list, which is why SaveFromUi has nothing to write.
        /// </summary>
        public void LoadIntoUiInternal( Bypass bypass )
        {
            // clear existing list
            _itemList.Items.Clear( );

            // loads list into UI
            LoadListIntoUi( _groupByName, bypass.tokens );
        }

        // saves user values into configuration file        
        public void SaveFromUi( SettingsConfig config )
        {
        }

        ////////////////////////////////////////////////////////////////////////
        // routines
        ////////////////////////////////////////////////////////////////////////

        // loads items list into UI
        private void LoadListIntoUi( ListViewGroup group, System.Collections.Generic.List<BypassToken> items )
        {
            // enumerate and process all lines in input
            foreach ( BypassToken token in items )
            {
                // create the list view item
                BypassTokensListViewItem listItem = new BypassTokensListViewItem( );
                listItem.LoadIntoUi( token );
                // The token name is the key. Remove and edit look the token up by this tag in a
                // freshly loaded file, so an item with an empty name can be neither edited nor
                // removed.
                listItem.Tag = token.name;
                listItem.Group = group;

                // add into UI list
                _itemList.Items.Add( listItem );
            }
        }

        /////////////////////////////////////////////////////////////////////////
        // event handlers
        /////////////////////////////////////////////////////////////////////////

        private void _itemList_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Edit works on exactly one token, Remove on any number.
            _btnEdit.Enabled             = _itemList.SelectedItems.Count == 1;
            _btnRemove.Enabled           = _itemList.SelectedItems.Count > 0;
        }

        private void _btnRemove_Click( object sender, EventArgs e )
        {
            if ( _itemList.SelectedItems.Count == 0 )
                return;

            // make human readable what we are going to delete
            string what = "blocked page bypass token";
            // With three items selected, the prompt reads "Remove 3 blocked page bypass tokens?".
            if ( _itemList.SelectedItems.Count > 1 )
                what = String.Format( "{0} blocked page bypass tokens", _itemList.SelectedItems.Count );

            // make confirmation message string
            string descr = String.Format
            (
                "Remove {0}? Warning: this is irreversible operation and cannot be undone.\r\n \r\n",
                what
            );

            // confirm
            DialogResult resp = MessageBox.Show( descr, "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
            // Any answer but Yes, including closing the box, returns before the file is read or
            // written.
            if ( resp != DialogResult.Yes )
                return;

            // get the tokens that need to be removed
            if ( _itemList.SelectedItems.Count == 0 )
                return;

            // load current tokens
            Bypass bypass = ConfigFileFactory<Bypass>.Load( _pathJson );

            // query for all items
            foreach( System.Object item in _itemList.SelectedItems )
            {
                // get the token name from the tag property
                string name = ( ( ListViewItem ) item ).Tag as String;
                if ( String.IsNullOrEmpty( name ) )
                    continue;

                // find real token
                BypassToken found = bypass.FindTokenByName( name );
                // A name no longer present in the file is skipped, so the other selected tokens
                // are still removed.
                if ( null == found )
                    continue;

                // remove this
                bypass.RemoveToken( found );
            }

            // save the modified file 
            ConfigFileFactory<Bypass>.Save( _pathJson, bypass );

            // now load it back into the UI
            LoadIntoUiInternal( bypass );
        }

        /// <summary>
        /// A token whose name already exists in the file is not added, and the file is not saved.
        /// </summary>
        private void _btnAddNew_Click( object sender, EventArgs e )
        {
            // create a brand new item
            BypassToken token = new BypassToken( );

            // show dialog
            BypassTokenForm dlg = new BypassTokenForm( token );

            // show dialog
            if ( DialogResult.OK != dlg.ShowDialog( ) )
                return;

            // load config
            Bypass bypass = ConfigFileFactory<Bypass>.Load( _pathJson );

            // if we've got this name already - do not add
            if ( bypass.TokenExists( token ) )
                return;

            // add the new item to config file
            bypass.tokens.Add( token );

            // save back
            ConfigFileFactory<Bypass>.Save( _pathJson, bypass );

            // load back into UI
            LoadIntoUiInternal( bypass );
        }

        /// <summary>
        /// The dialog edits a clone, so Cancel or an unchanged token leaves the file untouched. The
        /// original is removed before the name check, so keeping the same name does not collide
        /// with itself.
        /// </summary>
        private void _btnEdit_Click( object sender, EventArgs e )
        {
            if ( _itemList.SelectedItems.Count != 1 )
                return;

            // query the selected item
            String name = _itemList.SelectedItems[0].Tag as String;
            if ( String.IsNullOrEmpty( name ) )
                return;

            // lad from disk
            Bypass bypass = ConfigFileFactory<Bypass>.Load( _pathJson );
            if ( !bypass.TokenExists( name ) )
                return;

            // search for current token
            BypassToken found = bypass.FindTokenByName( name );
            if ( null == found )
                return;

            // create the new clone from this item
            BypassToken clone = found.Clone( );

            // show dialog
            BypassTokenForm dlg = new BypassTokenForm( clone );

            // show dialog and process response
            if ( DialogResult.OK != dlg.ShowDialog( ) || !dlg.IsDirty )
                return;

            // remove the value
            bypass.RemoveToken( found );

            // put the new value back
            if ( bypass.TokenExists( clone.name ) )
                return;
            bypass.tokens.Add( clone );

            // save back
            ConfigFileFactory<Bypass>.Save( _pathJson, bypass );

            // load back into UI
            LoadIntoUiInternal( bypass );
        }
    }

    /// <summary>
    /// Text is sub item 0. The constructor adds sub items 1 to 3 as placeholders so LoadIntoUi can
    /// index SubItems[1]. Only two columns exist, so sub items 2 and 3 are not shown.
    /// </summary>
    public class BypassTokensListViewItem : ListViewItem
    {
        public BypassTokensListViewItem()
        {
            // set up text sub item
            Text        = "";

            // set up the rest
            string item = String.Format( "Item{0}", 0 );
            SubItems.Add( item );
            SubItems.Add( item );
            SubItems.Add( item );
        }

        public void LoadIntoUi( BypassToken token )
        {
            this.Text = token.name;
            SubItems[ 1 ].Text = token.value;
        }
    }
}
