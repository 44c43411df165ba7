/*
 * Property page titled "Limitations" that hosts MonitorLimitsControl. It reads the "traffic"
 * history file under Paths.EtcDir into the control on show and cancel, and writes the control's
 * values to it on Apply or OK.
 */
using Quasavia.Wfp.Data;
using Microsoft.ManagementConsole;
using System.IO;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class MonitorLimitsPropertyPage : PropertyPage
    {
        private MonitorLimitsControl _control;

        public MonitorLimitsPropertyPage() : base()
        {
            Title = "Limitations";

            _control = new MonitorLimitsControl(this);
            Control = _control;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            var path = Path.Combine(Paths.EtcDir, "traffic");
            History history = HistoryFactory.Load(path);
            _control.LoadIntoUi(history);
        }
      
        /// <summary>
        /// Skips all work when the page is not dirty. It then reloads the file and applies only
        /// this page's fields, so values saved by other pages in the same sheet survive.
        /// </summary>
        protected override bool OnApply()
        {
            // apply only if needed
            if (!Dirty)
                return true;

            if (!_control.CanApplyChanges())
                return false;

            var path = Path.Combine(Paths.EtcDir, "traffic");

            History history = HistoryFactory.Load(path);
            _control.SaveFromUi(history);
            HistoryFactory.Save(path, history);

            return true;
        }

        protected override bool OnOK()
        {
            // OK shares Apply's logic and result.
            return OnApply();
        }

        protected override bool QueryCancel()
        {
            return true;
        }

        /// <summary>
        /// Reloading the file drops unsaved edits and clears Dirty.
        /// </summary>
        protected override void OnCancel()
        {
         
            var path = Path.Combine(Paths.EtcDir, "traffic");
            History history = HistoryFactory.Load(path);
            _control.LoadIntoUi(history);
        }

        protected override void OnDestroy()
        {          
        }


    }
}
