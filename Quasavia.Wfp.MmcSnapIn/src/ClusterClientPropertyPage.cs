using Microsoft.ManagementConsole;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Edits the client part of the cluster file through ClusterClientControl. Settings are read
    /// from the file on initialize and written back on apply; turning the client on or off raises
    /// OnClusterClientStateChanged.
    /// </summary>
    public class ClusterClientPropertyPage : PropertyPage
    {
        private ClusterClientControl _control;

        public ClusterClientPropertyPage()
        {
            this._control = new ClusterClientControl(this);

            this.Title = "Client";
            this.Control = this._control;
        }

        public event ClusterClientStateChanged OnClusterClientStateChanged;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            Cluster cluster = ClusterFactory.Load(Paths.ClusterJson);
            this._control.LoadIntoUi(cluster);
        }

        protected override bool OnApply()
        {
            if (this.Dirty)
            {
                if (!this._control.CanApplyChanges())
                    return false;

                // reloaded, so the parts that the other pages save are kept
                Cluster cluster = ClusterFactory.Load(Paths.ClusterJson);
                bool wasEnabled = cluster.client.enabled;

                this._control.SaveFromUi(cluster);
                ClusterFactory.Save(cluster, Paths.ClusterJson);

                if (wasEnabled != cluster.client.enabled)
                    OnClusterClientStateChanged?.Invoke();
            }
            return true;
        }

        protected override bool OnOK()
        {
            return this.OnApply();
        }

        protected override bool QueryCancel()
        {
            return true;
        }

        protected override void OnCancel()
        {
        }

        protected override void OnDestroy()
        {
        }
    }
}
