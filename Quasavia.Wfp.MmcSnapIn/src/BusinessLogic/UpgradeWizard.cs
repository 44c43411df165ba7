/*
 * Runs a three-page wizard that imports settings from an earlier installed version. The welcome
 * page lists candidate folders from an Upgrader, and the chosen folder's path is handed to the
 * progress page. The progress page builds the upgrade steps and runs them on a BackgroundWorker,
 * which reports each finished step's index back to the UI thread. When the worker completes, its
 * outcome is stored in _result and the wizard jumps to the completion page, which shows the log.
 * _running ties these pieces together: it blocks a second start and makes closing the form ask for
 * confirmation.
 */
using AeroWizard;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public partial class UpgradeWizard : Form
    {
        /// <summary>
        /// Holds the folder paths in the same order as the combo box items, so a combo index is
        /// also an index into this list.
        /// </summary>
        private List<string> _candidates = null;
        /// <summary>
        /// Starts as (false, null), so UpgradeCompletedSuccessfully reports false until a run has
        /// completed.
        /// </summary>
        private Tuple<bool, List<string>> _result = new Tuple<bool, List<string>>( false, null );
        private bool _running = false;
        /// <summary>
        /// Number of upgrade steps, used as the divisor when step indexes are turned into a
        /// percentage.
        /// </summary>
        private int _pbcount = 0;

        // --------------------------------------------------------------------------------------------------------------------------

        public UpgradeWizard()
        {
            InitializeComponent();

            // Both flags are needed: ReportProgress throws unless progress reporting is enabled,
            // and CancelAsync throws unless cancellation is supported.
            _bgWorker.WorkerReportsProgress = true;
            _bgWorker.WorkerSupportsCancellation = true;

        }

        private void _cmbVersions_SelectedIndexChanged( object sender, EventArgs e )
        {
            _txtImportPath.Text = "";
            // An index of -1, meaning nothing is selected, leaves the path empty.
            var selIndex = _cmbVersions.SelectedIndex;
            if( selIndex >= 0 && selIndex < _candidates.Count )
            {
                _txtImportPath.Text = _candidates[selIndex];
            }
        }

        // --------------------------------------------------------------------------------------------------------------------------

        private void wizardPage1_Initialize(object sender, WizardPageInitEventArgs e)
        {
            // create upgrader and ask it
            var upgrader = new Upgrader();

            _candidates = upgrader.UpgradeCandidates;

            // clear and repopulate
            _cmbVersions.Items.Clear();

            foreach( var folder in _candidates )
            {
                // Only the last path segment is shown in the combo box; the full path stays in
                // _candidates.
                var label = new System.IO.DirectoryInfo( folder ).Name;
                _cmbVersions.Items.Add( label );
            }

            // pick 
            if( _cmbVersions.Items.Count > 0 )
            {
                // Selecting index 0 raises SelectedIndexChanged, which fills _txtImportPath with
                // the first candidate's path.
                _cmbVersions.SelectedIndex = 0;
                this.wizardPage1.AllowNext = true;
            }
            else
            {
                _lblWarning.ForeColor = System.Drawing.Color.Red;
                _lblWarning.Text = "No previous versions of the product were found in C:\\ProgramData\\Quasavia\\WebProxy folder. Upgrade is not possible.";
                this.wizardPage1.AllowNext = false;
            }
        }

        // --------------------------------------------------------------------------------------------------------------------------

        private void wizardPage2_Initialize(object sender, WizardPageInitEventArgs e)
        {
            // Stops a second run if the page is initialized again while the worker is still busy.
            if( _running ) return;

            // All navigation is turned off; the only way forward is the NextPage call in
            // _bgWorker_RunWorkerCompleted.
            this.wizardPage2.AllowBack = false;
            this.wizardPage2.AllowNext = false;
            this.wizardPage2.AllowCancel = false;

            var upgrader = new Upgrader();
            var importPath = _txtImportPath.Text;
            var steps = upgrader.ConstructSteps( importPath );

            _pbTotal.Maximum = 100;
            _pbTotal.Minimum = 0;

            _running = true;
            _pbcount = steps.Count;

            if( ! _bgWorker.IsBusy )
            {
                _bgWorker.RunWorkerAsync( steps );
            }
        }

        // --------------------------------------------------------------------------------------------------------------------------

        private void UpgradeWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The confirmation prompt appears only while an upgrade is running; at any other time
            // the form closes freely.
            if( ! _running ) return;
            
            var result = MessageBox.Show( "Close the Upgrade Wizard? Note this might mean the upgrade process will not be completely finished and application could be left in inconsistent state.",
                                          "Upgrade Wizard",
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Warning );

            if( result != DialogResult.Yes )
            {
                e.Cancel = true;
                return;
            }

            if( _bgWorker.WorkerSupportsCancellation )
            {
                // Cancellation is cooperative: DoWork checks for it only between steps, so the
                // step that is running finishes first.
                _bgWorker.CancelAsync();
            }
        }

        // --------------------------------------------------------------------------------------------------------------------------

        private void _bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool success = false;
            List<string> log = new List<string>();

            try
            {
                var worker = sender as BackgroundWorker;
                var steps = e.Argument as List<UpgradeStep>;
            
                // run checks first
                for( var i = 0; i < steps.Count; ++i )
                {
                    steps[i].Check( log );
                }

                // move in order. We know pre-requisites were checked
                for( var i = 0; i < steps.Count; ++i )
                {
                    var step = steps[i];

                    if( worker.CancellationPending )
                    {
                        e.Cancel = true;
                        break;
                    }

                    step.Upgrade( log );
                    // Passes the step index, not a percentage. ProgressChanged turns it into a
                    // percentage and picks the matching message.
                    worker.ReportProgress( i );
                }

                success = true;
            }
            catch( Exception exc )
            {
                log.Add( exc.Message );
                success = false;
            }

            // The result is always set, but if e.Cancel is true, reading e.Result throws, so
            // RunWorkerCompleted does not read it for a cancelled run.
            e.Result = new Tuple<bool, List<string>>( success, log );
        }

        // --------------------------------------------------------------------------------------------------------------------------

        private void _bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Example with seven steps: index 3 gives 100*3/7 = 42.86, which is truncated to 42,
            // and the last index, 6, gives 85.
            var pct = ( 100.0f * e.ProgressPercentage ) / _pbcount;
            _pbTotal.Value = (int) pct;

            string txt = "";
            // Indexes 0 to 6 each have a message; any other index clears the text.
            switch( e.ProgressPercentage )
            {
                case 0: txt = "Loaded and imported configuration from the old JSON storage. Will now validate and import the Decryption Certificate."; break;
                case 1: txt = "Decryption Certificate is verified and imported. Will now validate and import the Secure Proxy Certificate."; break;
                case 2: txt = "Secure Proxy Certificate is verified and imported. Will now validate and import the Client Authentication Certificate."; break;
                case 3: txt = "Client Authentication Certificate is verified and imported. Will now enumerate and import the access log records. Note it might take much time depending on the number and size of access logs. Please be patient and wait till the import is fully complete."; break;
                case 4: txt = "Imported access logs successfully. Will now import the license key"; break;
                case 5: txt = "Imported license key successfully. Will now import the reporter settings"; break;
                case 6: txt = "Reporter settings imported successfully."; break;
            }

            _txtStepComment.Text = txt;
        }

        // --------------------------------------------------------------------------------------------------------------------------

        public bool UpgradeCompletedSuccessfully { get { return _result.Item1; } }

        private void _bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run is recorded as a failure with an empty log. Otherwise the tuple from
            // DoWork is used, and the as-cast yields null if Result holds any other type.
            _result = e.Cancelled ? new Tuple<bool, List<string>>( false, new List<string>() )
                                  : e.Result as Tuple<bool, List<string>>;
            _running = false;

            // Moves the wizard forward programmatically, because Next was disabled on the progress
            // page.
            this.stepWizardControl1.NextPage( wizardPage3, false );
        }

        // --------------------------------------------------------------------------------------------------------------------------

        private void wizardPage3_Initialize(object sender, WizardPageInitEventArgs e)
        {
            this.wizardPage3.AllowBack = false;
            this.wizardPage3.AllowCancel = false;

            // A null result skips the log and leaves the default success message in place.
            if( _result != null )
            {
                var success = _result.Item1;
                var log = _result.Item2;

                var txt = String.Join( "\r\n", log );
                _txtLog.Text = txt;

                // Puts the caret after the last log line.
                _txtLog.SelectionStart = _txtLog.Text.Length;
                _txtLog.SelectionLength = 0;

                // On failure, the success text set in the designer is replaced with a red failure
                // message.
                if( ! success )
                {
                    _lblCompletedMessage.ForeColor = System.Drawing.Color.Red;
                    _lblCompletedMessage.Text = "Upgrade Wizard has failed. The following log may contain more information " +
                                                "why it happened. Please attach the contents of the log when contacting support@vendor.example.";
                }
            }
        }
    }
}
