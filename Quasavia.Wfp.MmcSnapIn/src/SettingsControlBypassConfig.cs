/*
 * Edits the bypass options kept in bypass.json under Paths.EtcDir, using three checkboxes and a
 * duration spinner. LoadIntoUi reads the file into the controls and clears the dirty flag, and any
 * control change sets the flag again. SaveFromUi writes only when the flag is set: it reloads the
 * file, overwrites just those four fields, saves it and clears the flag, which IsDirty exposes.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

#pragma warning disable IDE0060
#pragma warning disable IDE1006

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlBypassConfig : UserControl, ISettingsControl
    {
        // path to config
        string _pathJson = Path.Combine( Paths.EtcDir, "bypass.json" );

        // are there any changes
        private bool _dirty = false;

        public SettingsControlBypassConfig( )
        {
            InitializeComponent( );
        }
        /////////////////////////////////////////////////////////////////////////////
        // interface implementation
        /////////////////////////////////////////////////////////////////////////////

        public bool IsDirty
        {
            get
            {
                return _dirty;
            }
        }

        // loads configuration file configFile into UI
        public void LoadIntoUi( SettingsConfig config )
        {
            // load from file
            Bypass bypass = ConfigFileFactory<Bypass>.Load( _pathJson );

            // use the value
            _chkBypassChildren.Checked      = bypass.include_children;
            _chkBypassRefer.Checked         = bypass.include_referer;
            _chkBypassWww.Checked           = bypass.strip_www;
            // The designer limits this spinner to 1..43200, so a stored cache_duration outside
            // that range, 0 for example, makes this assignment throw ArgumentOutOfRangeException.
            _numDuration.Value              = bypass.cache_duration;

            // The assignments above fire the change handlers whenever a value differs from the
            // control's current one, so the flag is reset only after them; otherwise a freshly
            // loaded page would report changes.
            _dirty = false;
        }

        // saves user values into configuration file        
        public void SaveFromUi( SettingsConfig config )
        {
            // saving only relevant settings
            if ( _dirty )
            {
                // load into json dao first
                Bypass bypass                   = ConfigFileFactory<Bypass>.Load( _pathJson );
                // Reloading here, rather than keeping the object read in LoadIntoUi, preserves the
                // other fields of bypass.json, such as tokens saved by the tokens page in the
                // meantime.
                bypass.include_children         = _chkBypassChildren.Checked;
                bypass.include_referer          = _chkBypassRefer.Checked;
                bypass.strip_www                = _chkBypassWww.Checked;
                bypass.cache_duration           = ( long ) _numDuration.Value;

                // save back
                ConfigFileFactory<Bypass>.Save( _pathJson, bypass );
            }

            // clear dirty flag
            _dirty = false;
        }
        /////////////////////////////////////////////////////////////////////////
        // event handlers
        /////////////////////////////////////////////////////////////////////////

        private void _chkBypassWww_CheckedChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }

        private void _chkBypassChildren_CheckedChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }

        private void _chkBypassRefer_CheckedChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }

        private void _numDuration_ValueChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }
    }
}
