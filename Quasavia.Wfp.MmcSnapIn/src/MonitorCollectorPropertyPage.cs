/*
 * Property page titled "Ignore Records" that hosts MonitorCollectorControl. It loads the "traffic"
 * history file under Paths.EtcDir into the control when shown or cancelled, and saves the
 * control's values back on Apply or OK.
 */
using Quasavia.Wfp.Data;
using Microsoft.ManagementConsole;
using System.IO;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class MonitorCollectorPropertyPage : PropertyPage
    {
        private MonitorCollectorControl _control;

        public MonitorCollectorPropertyPage() : base()
        {
            Title = "Ignore Records";

            _control = new MonitorCollectorControl(this);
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
        /// Returns true without disk access when nothing changed, and returns false to block the
        /// apply if the control rejects its values. Otherwise it reloads the file so SaveFromUi
        /// overwrites only this page's fields, then saves it.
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
            return OnApply();
        }

        protected override bool QueryCancel()
        {
            return true;
        }

        /// <summary>
        /// Reloading from disk discards unsaved edits and resets Dirty through the control's
        /// LoadIntoUi.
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
