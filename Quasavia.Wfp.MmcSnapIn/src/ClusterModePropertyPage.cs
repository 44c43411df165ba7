using Microsoft.ManagementConsole;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Edits the settings part of the cluster file through ClusterModeControl. Settings are read
    /// from the file on initialize and written back on apply.
    /// </summary>
    public class ClusterModePropertyPage : PropertyPage
    {
        private ClusterModeControl _control;

        public ClusterModePropertyPage()
        {
            this._control = new ClusterModeControl(this);

            this.Title = "Mode";
            this.Control = this._control;
        }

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
                this._control.SaveFromUi(cluster);
                ClusterFactory.Save(cluster, Paths.ClusterJson);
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
