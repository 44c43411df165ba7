/*
 * User control for the "Limitations" page that edits log retention in days and the report object
 * limit. It copies values between History and two numeric boxes, and clears or sets the owning
 * page's Dirty flag.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class MonitorLimitsControl : UserControl
    {
        private MonitorLimitsPropertyPage _propertyPage;

        public MonitorLimitsControl( MonitorLimitsPropertyPage propertyPage) : base()
        {
            InitializeComponent();

            _propertyPage = propertyPage;
        }

        /// <summary>
        /// Only Purger.RetentionDays is read back. Retention ranges from 1 to 3650 days and the
        /// report limit from 1 to 1000, and out-of-range stored values make the assignment throw.
        /// Dirty is cleared last because each Value assignment sets it.
        /// </summary>
        public void LoadIntoUi( History history )
        {
            // general options
            numLogRetension.Value = history.Purger.RetentionDays;

            // report options
            numReportLimit.Value = history.Reporter.Options.Limit;

            // set dirty flag to false
            _propertyPage.Dirty = false;
        }

        public void SaveFromUi( History history )
        {           
            // One retention value is copied into the collector, purger and reporter settings
            // alike.
            history.Collector.History.RetentionDays = (int)numLogRetension.Value;
            history.Purger.RetentionDays = (int)numLogRetension.Value;
            history.Reporter.History.RetentionDays = (int)numLogRetension.Value;

            history.Reporter.Options.Limit = (int)numReportLimit.Value;

            // set dirty flag to false
            _propertyPage.Dirty = false;
        }

        /// <summary>
        /// Always true, so OnApply never stops at this check.
        /// </summary>
        public bool CanApplyChanges()
        {
            return true;
        }


        private void numLogRetension_ValueChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void numReportLimit_ValueChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }
    }
}
