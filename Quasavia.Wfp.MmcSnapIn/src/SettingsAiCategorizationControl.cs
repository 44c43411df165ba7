/*
 * Edits the AI categorization settings kept in a JSON file under the configuration directory.
 * LoadIntoUi copies each stored setting into a control. SaveFromUi runs only after a change was
 * flagged: it reloads the file, overwrites just the fields this page shows, checks the API key and
 * model, and writes the file back. The _dirty flag links the two methods: the change handler sets
 * it, and load and save clear it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsAiCategorizationControl : UserControl, ISettingsControl
    {
        // path to json configuration; the folders in it are not shown and survive a save untouched
        private string _pathJson = Path.Combine(Paths.EtcDir, "recats.json");

        private bool _dirty;

        public SettingsAiCategorizationControl()
        {
            InitializeComponent();
        }

        public bool IsDirty => _dirty;

        public void LoadIntoUi(SettingsConfig config)
        {
            RecatsSettings s = ConfigFileFactory<RecatsSettings>.Load(_pathJson);

            _chkEnable.Checked = s.enable;
            _txtApiKey.Text = s.openai.apikey;
            _txtModel.Text = s.openai.model;
            _numConfidence.Value = (decimal)s.confidence;
            _numLastDays.Value = s.last_days;
            _numHoldDays.Value = s.hold_days;
            _numLimit.Value = s.limit;
            _numMinHits.Value = s.ignore.min_hits;
            _txtIgnoreDomains.Text = string.Join("\r\n", s.ignore.domains);
            _chkVerbose.Checked = s.verbose;

            // Cleared after the assignments, so any change events they raise do not count as user
            // edits and do not trigger a save.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                RecatsSettings s = ConfigFileFactory<RecatsSettings>.Load(_pathJson);

                s.enable = _chkEnable.Checked;
                s.openai.apikey = _txtApiKey.Text.Trim();
                s.openai.model = _txtModel.Text.Trim();

                // Checked before anything is written. Throwing skips both the save and the reset
                // below, so the file stays as it was and the page remains dirty.
                if (s.enable && (s.openai.apikey.Length == 0 || s.openai.model.Length == 0))
                    throw new Exception("AI categorization needs the OpenAI API key and model. Specify both or disable AI categorization.");

                s.confidence = (float)_numConfidence.Value;
                s.last_days = (uint)_numLastDays.Value;
                s.hold_days = (uint)_numHoldDays.Value;
                s.limit = (uint)_numLimit.Value;
                s.ignore.min_hits = (uint)_numMinHits.Value;
                // Splits on either newline character and drops blank or whitespace-only lines, so
                // "a.com\r\n\r\n b.com " becomes [a.com, b.com].
                s.ignore.domains = _txtIgnoreDomains.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
                s.verbose = _chkVerbose.Checked;

                ConfigFileFactory<RecatsSettings>.Save(_pathJson, s);
            }

            _dirty = false;
        }

        private void _changed(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
