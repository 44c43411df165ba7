/*
 * Shows the cluster server settings stored at Paths.ClusterJson in a ClusterServerControl and
 * writes edits back to that file. OnInitialize loads the file and lets the control fill its
 * fields. OnApply, which OnOK also uses, acts only when the page is dirty and the control accepts
 * its input. It then reloads the file, lets the control copy its fields onto that object, and
 * saves it.
 */
using System.Windows.Forms;

using Microsoft.ManagementConsole;

using System.ServiceProcess;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class ClusterServerPropertyPage : PropertyPage
    {
        private ClusterServerControl _control;

        public ClusterServerPropertyPage()
        {
            // The control is built first and is given this page; it must exist before it is
            // assigned to Control.
            this._control = new ClusterServerControl(this);
            
            this.Title = "Server";
            this.Control = this._control;
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
           
            // load cluster settings from file
            Cluster cluster = ClusterFactory.Load(Paths.ClusterJson);

            // set controls
            this._control.LoadIntoUi(cluster);
        }
        
        protected override bool OnApply()
        {
            if (this.Dirty)
            {
                // If the control rejects its input, false is returned and the file is left
                // untouched. Otherwise the file is read again rather than reusing the object from
                // OnInitialize, so settings the control does not set keep their current stored
                // values.
                if (this._control.CanApplyChanges())
                {
                   // load cluster settings from file
                   Cluster cluster = ClusterFactory.Load(Paths.ClusterJson);

                   // save all changes
                   this._control.SaveFromUi(cluster);
                  
                   // save changes in the settings used by the server
                   ClusterFactory.Save(cluster, Paths.ClusterJson);
                }
                else
                {
                    return false;
                }
             }
            // A page that is not dirty reports success without reading or writing the file.
            return true;
        }
        protected override bool OnOK()
        {
            // OK runs the same checks and save as Apply, so a rejected input also fails OK.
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
