/*
 * Property page titled "General" that hosts MonitorGeneralControl. It loads the "traffic" history
 * file under Paths.EtcDir into the control on show and cancel, and writes the control's values
 * back to it on Apply or OK.
 */
using Quasavia.Wfp.Data;
using Microsoft.ManagementConsole;
using System.IO;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class MonitorGeneralPropertyPage : PropertyPage
    {
        private MonitorGeneralControl _control;

        public MonitorGeneralPropertyPage() : base()
        {
            Title = "General";

            _control = new MonitorGeneralControl(this);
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
        /// A clean page returns true without touching disk. A control veto returns false. Otherwise
        /// the file is reloaded so SaveFromUi changes only its own fields on the latest copy before
        /// saving.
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
            // OK applies the same way, so a failed validation also keeps the sheet open.
            return OnApply();
        }

        protected override bool QueryCancel()
        {
            return true;
        }

        /// <summary>
        /// Reloading the file restores the saved values and clears Dirty through LoadIntoUi.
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
