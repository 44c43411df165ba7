/*
 * Edits the client connection limits held in the client section of network.json under
 * Paths.EtcDir, using an enable checkbox and five numeric limits. LoadIntoUi reads the file and
 * passes its client section to LoadLimits. The Set Defaults button also uses LoadLimits, with a
 * fresh Client filled by SetDefaultLimits. Every control change sets a shared dirty flag.
 * SaveFromUi writes only when that flag is set, reloading the file first and replacing just the
 * six client fields shown, and then clears the flag.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Quasavia.Wfp.Data;

#pragma warning disable IDE0060

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlClient : UserControl, ISettingsControl
    {
        // are there any changes
        private bool                _dirty                      = false;

        // path to json configuration
        string _pathJson                                        = Path.Combine( Paths.EtcDir, "network.json" );
        
        public SettingsControlClient()
        {
            // InitializeComponent creates the spinners, so it must run before their Maximum is
            // raised below. The designer sets no Maximum, which leaves the default of 100, and
            // LoadLimits would then throw for a stored limit such as 1000; Minimum stays 0.
            InitializeComponent( );

            // apply limits
            _numTotalConnectionsMax.Maximum                     = Int32.MaxValue;
            _numSingleConnectionsMax.Maximum                    = Int32.MaxValue;
            _numSingleConnectionsPerSec.Maximum                 = Int32.MaxValue;
            _numSingleBandwidthPerSec.Maximum                   = Int32.MaxValue;
            _numSingleBandwidthCapAfter.Maximum                 = Int32.MaxValue;
        }
        /////////////////////////////////////////////////////////////////////////////
        // interface implementation
        /////////////////////////////////////////////////////////////////////////////

        public bool IsDirty
        {
            // True after any control change or Set Defaults, until the next load or save.
            get { return _dirty; }
        }

        // loads configuration file configFile into UI
        public void LoadIntoUi( SettingsConfig config )
        {
            // load _client configuration file
            Network network                                     = ConfigFileFactory<Network>.Load( _pathJson );

            // load limits
            LoadLimits                                          ( network.client );

            // LoadLimits fires the change handlers for every value that differs from the control's
            // current one, so the flag is cleared only after it returns.
            _dirty                                              = false;
        }

        // saves user values into configuration file.
        public void SaveFromUi( SettingsConfig config )
        {
            // When nothing changed, the file is left untouched; the flag is cleared below either
            // way.
            if ( _dirty )
            {
                // load network.json back
                Network network                                 = ConfigFileFactory<Network>.Load( _pathJson );
                // The explicit decimal-to-int cast throws OverflowException above 2147483647,
                // so each control's Maximum is kept at Int32.MaxValue.
                network.client.total_connections_max            = ( int ) _numTotalConnectionsMax.Value;
                network.client.single_connections_max           = ( int ) _numSingleConnectionsMax.Value;
                network.client.single_connections_per_sec       = ( int ) _numSingleConnectionsPerSec.Value;
                network.client.single_bandwidth_per_sec         = ( int ) _numSingleBandwidthPerSec.Value;
                network.client.single_bandwidth_cap_after       = ( int ) _numSingleBandwidthCapAfter.Value;
                // The five limits are written even when the checkbox is off, so disabling limits
                // keeps the stored numbers for later.
                network.client.enable_limits                    = _chkEnable.Checked;

                // save back
                ConfigFileFactory<Network>.Save( _pathJson, network );
            }

            // clear dirty flag
            _dirty                                              = false;
        }
        /////////////////////////////////////////////////////////////////////////
        // control events
        /////////////////////////////////////////////////////////////////////////

        // On change and defaults
        private void _btnDefaults_Click( object sender, EventArgs e )
        {
            // set up defults and into UI
            Client client                                       = new Client( );
            // Only the controls change here; network.json is written when SaveFromUi runs. The
            // flag is set explicitly because no change event fires when the defaults equal the
            // values already shown.
            client.SetDefaultLimits                             ( );
            
            // load defaults back into UI
            LoadLimits                                          ( client );
            
            // set dirty flag
            _dirty                                              = true;
        }
        
        ///////////////////////////////////////////////////////////////////////
        // support routines
        ///////////////////////////////////////////////////////////////////////
        private void LoadLimits( Client client )
        {
            // Shared by LoadIntoUi and the Set Defaults button. Each int is widened to decimal,
            // and a value below 0 or above the spinner's Maximum throws
            // ArgumentOutOfRangeException, leaving the controls assigned before it changed.
            _chkEnable.Checked                                 = client.enable_limits;
            _numTotalConnectionsMax.Value                       = client.total_connections_max;
            _numSingleConnectionsMax.Value                      = client.single_connections_max;
            _numSingleConnectionsPerSec.Value                   = client.single_connections_per_sec;
            _numSingleBandwidthPerSec.Value                     = client.single_bandwidth_per_sec;
            _numSingleBandwidthCapAfter.Value                   = client.single_bandwidth_cap_after;
        }
        /////////////////////////////////////////////////////////////////////////
        // event handlers
        /////////////////////////////////////////////////////////////////////////

        private void _chkEnable_CheckedChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }

        private void _numTotalConnectionsMax_ValueChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }

        private void _numSingleConnectionsMax_ValueChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }

        private void _numSingleConnectionsPerSec_ValueChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }

        private void _numSingleBandwidthPerSec_ValueChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }

        /// <summary>
        /// The cap-after spinner and its labels are hidden in the designer, yet its value is still
        /// loaded and saved, and changing it still sets the flag.
        /// </summary>
        private void _numSingleBandwidthCapAfter_ValueChanged( object sender, EventArgs e )
        {
            _dirty = true;
        }
    } //<--class
} //<-- namespace
