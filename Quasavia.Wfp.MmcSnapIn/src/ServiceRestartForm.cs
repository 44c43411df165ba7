using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Saves the configuration (config.json version and, for a cluster server, the sync copy) and
    /// then restarts all services or reloads the filtering policies of webproxyd on a background
    /// worker, showing its progress and messages.
    /// </summary>
    public partial class ServiceRestartForm : Form, IServiceRestarterLog
    {
        private bool _restart;
        private bool _result;

        public ServiceRestartForm(bool restart)
        {
            InitializeComponent();

            _restart = restart;
            Text = restart ? "Apply All Changes and Restart Service" : "Reload Filtering Policies";

            _bgWorker.WorkerReportsProgress = true;
        }

        /// <summary>
        /// True when the save and the restart or reload completed without an error.
        /// </summary>
        public bool Result
        {
            get { return _result; }
        }

        public void Write(string entry)
        {
            _txtLog.AppendText(entry + "\r\n");
        }

        public void SetPercentDone(int value)
        {
            _progressBar.Value = Math.Max(0, Math.Min(100, value));
        }

        public void SetResult(bool ok)
        {
            _result = ok;
            _lblStatus.Text = ok ? "Completed successfully." : "Failed, see the messages above.";
            _btnClose.Enabled = true;
        }

        private void ServiceRestartForm_Load(object sender, EventArgs e)
        {
            _btnClose.Enabled = false;
            _bgWorker.RunWorkerAsync();
        }

        private void _bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // a new version and time stamp tell the services and the cluster clients that the
            // configuration changed
            worker.ReportProgress(5, "Saving configuration...");
            Config config = ConfigFactory.Load(Paths.ConfigJson);
            config.Save();
            worker.ReportProgress(10, String.Format("Configuration saved, version {0}.", config.version));

            Cluster cluster = ClusterFactory.Load(Paths.ClusterJson);
            if (cluster.server.enabled)
            {
                // a failed copy leaves the clients on the previous version but does not stop the
                // services from taking up the new configuration here
                worker.ReportProgress(15, ConfigFactory.SaveCopyForClusterSync(config)
                    ? "Configuration copy for the cluster clients saved."
                    : "Warning: cannot save a copy of the configuration for the cluster clients in " + Paths.ClusterDir);
            }

            new ServiceRestarter(_restart, worker).RestartOrReload();
        }

        private void _bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SetPercentDone(e.ProgressPercentage);
            Write(e.UserState as string);
        }

        private void _bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Write("Error: " + e.Error.Message);
                SetResult(false);
            }
            else
            {
                SetPercentDone(100);
                SetResult(true);
            }
        }
    }
}
