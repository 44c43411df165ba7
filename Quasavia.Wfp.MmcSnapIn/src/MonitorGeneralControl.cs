/*
 * User control for the "General" page that maps history settings to one checkbox and three numeric
 * boxes. LoadIntoUi and SaveFromUi copy values between the History object and the controls and
 * then clear the page's Dirty flag. Every edit handler sets Dirty, and the page only saves when
 * Dirty is set.
 */
using System;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class MonitorGeneralControl : UserControl
    {
        private MonitorGeneralPropertyPage _propertyPage;

        public MonitorGeneralControl( MonitorGeneralPropertyPage propertyPage) : base()
        {
            InitializeComponent();

            _propertyPage = propertyPage;
        }

        /// <summary>
        /// Setting Value fires ValueChanged and so marks the page dirty. Dirty must therefore be
        /// cleared after all assignments, not before. NumericUpDown throws if a stored value lies
        /// outside its range, for example a refresh interval below 15 or above 600, or seconds
        /// above 3600.
        /// </summary>
        public void LoadIntoUi( History history )
        {
            chkCollectorEnable.Checked = history.Collector.History.Enable;

            numRealTimeInterval.Value = history.Collector.Realtime.RefreshInterval;
            numRealTimeBufferSize.Value = history.Collector.Realtime.BufferSize;
            numRealTimeSecs.Value = history.Collector.Realtime.SecondsCount;

            // set dirty flag to false
            _propertyPage.Dirty = false;
        }

        /// <summary>
        /// The single checkbox drives both the collector and the reporter history Enable flags, so
        /// both always receive the same value.
        /// </summary>
        public void SaveFromUi( History history )
        {
            history.Collector.History.Enable = chkCollectorEnable.Checked;
            history.Reporter.History.Enable = chkCollectorEnable.Checked;
            
            // The decimal values are cast to int. The designer ranges keep them whole numbers.
            history.Collector.Realtime.RefreshInterval = (int)numRealTimeInterval.Value;
            history.Collector.Realtime.BufferSize = (int)numRealTimeBufferSize.Value;
            history.Collector.Realtime.SecondsCount = (int)numRealTimeSecs.Value;

            // set dirty flag to false
            _propertyPage.Dirty = false;
        }

        /// <summary>
        /// No validation exists, so OnApply never stops at this check.
        /// </summary>
        public bool CanApplyChanges()
        {
            return true;
        }

        /// <summary>
        /// Each change handler only marks the page dirty so that OnApply writes the file.
        /// </summary>
        private void chkCollectorEnable_CheckedChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void numRealTimeBufferSize_ValueChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void numRealTimeInterval_ValueChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void numRealTimeSecs_ValueChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }
    }
}
