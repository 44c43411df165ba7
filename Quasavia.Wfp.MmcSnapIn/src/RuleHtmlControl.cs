/*
 * Shows a policy's HTML parsing and adaptation options as check boxes and writes edits back to the
 * policy. After the constructor builds the controls, LoadIntoUi copies booleans from
 * policy.rules.html and policy.rules.adapt into the boxes and clears the _dirty flag. Any later
 * toggle makes its CheckedChanged handler set _dirty. SaveFromUi copies every box back only when
 * _dirty is set, then clears it. IsDirty lets the host ask whether the page has unsaved changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// This control will be shown when html editing rule is selected. It allows to edit the properties 
    /// and save them as needed.
    /// </summary>
    public class RuleHtmlControl : System.Windows.Forms.UserControl, IRulesControl
    {
        // tracks dirty state
        private bool _dirty;

        // controls layout
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Each of these nine boxes maps to one boolean in the policy, and their CheckedChanged
        /// handlers are the only code that sets _dirty to true.
        /// </summary>
        private System.Windows.Forms.CheckBox _chkScanLinks;
        private System.Windows.Forms.CheckBox _chkScanJavascript;
        private System.Windows.Forms.CheckBox _chkScanCss;
        private System.Windows.Forms.CheckBox _chkParseLinks;
        private System.Windows.Forms.CheckBox _chkMangleId;
        private System.Windows.Forms.CheckBox _chkAdaptCss;
        private System.Windows.Forms.CheckBox _chkMangleAll;
        private System.Windows.Forms.CheckBox _chkMangleClass;
        private CheckBox _chkApplyJS;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// C-Tor
        /// </summary>
        public RuleHtmlControl()
        {
            // All control fields are created here. Nothing else may touch them before this call.
            InitializeComponent();
        }

        #region IRulesControl implementation

        /// <summary>
        /// Returns true if sub-control state is dirty, otherwise false
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // Reports edits made since the last LoadIntoUi or SaveFromUi, because both of
                // those reset the flag to false.
                return _dirty;
            }
        }

        /// <summary>
        /// Loads UI from specified rule
        /// </summary>
        /// <param name="policy"></param>
        public void LoadIntoUi(Policy policy)
        {
            // Assigning Checked below raises each CheckedChanged handler, which sets _dirty, so
            // the flag must be cleared only after every control is filled.
            RuleHtml rule =  policy.rules.html;

            // CheckedChanged fires only when a box's value actually changes, so loading values
            // equal to those already shown raises no handler. The final reset leaves the page
            // clean in either case.
            _chkMangleClass.Checked = rule.mangle_class;
            _chkMangleId.Checked = rule.mangle_id;
            _chkMangleAll.Checked = rule.mangle_all;
            _chkScanJavascript.Checked = rule.scan_javascript;
            _chkScanCss.Checked = rule.scan_css;
            _chkScanLinks.Checked = rule.scan_links;
            _chkParseLinks.Checked = rule.parse_links;

            // These two boxes live on this page but read from the adapt rule, not the html rule.
            _chkAdaptCss.Checked = policy.rules.adapt.adapt_css;
            _chkApplyJS.Checked = policy.rules.adapt.adapt_js;

            // clear the dirty flag
            _dirty = false;
        }

        /// <summary>
        /// Saves UI into specified rule
        /// </summary>
        /// <param name="policy"></param>
        public void SaveFromUi(Policy policy)
        {
            // The rule is fetched before the dirty check, so a missing rules or html object in the
            // policy throws here even when nothing would be saved.
            RuleHtml rule = policy.rules.html;
            // When nothing changed, the policy is left exactly as it was. That includes any value
            // the UI does not show.
            if (_dirty == true)
            {
                // Every box is written, not just the changed ones. For example, if only Mangle
                // CLASS was unticked, all nine values are still copied, and the other eight
                // rewrite the values that were loaded.
                rule.mangle_class = _chkMangleClass.Checked;
                rule.mangle_id = _chkMangleId.Checked;
                rule.mangle_all = _chkMangleAll.Checked;
                rule.scan_javascript = _chkScanJavascript.Checked;
                rule.scan_css = _chkScanCss.Checked;
                rule.scan_links = _chkScanLinks.Checked;
                rule.parse_links = _chkParseLinks.Checked;

                // The adapt settings are written into policy.rules.adapt so they stay in step with
                // where LoadIntoUi read them.
                policy.rules.adapt.adapt_css = _chkAdaptCss.Checked;
                policy.rules.adapt.adapt_js = _chkApplyJS.Checked;
            }

            // clean state since now save was explicitly called
            _dirty = false;
        }
        #endregion

        /// <summary>
        /// This method is called when control is ready to be disposed
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call (disposing true), and
            // only if it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base UserControl disposes the child controls held in Controls, which includes
            // every check box on this page.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every CheckedChanged handler only marks the page dirty. The values themselves are copied
        /// in SaveFromUi.
        /// </summary>
        private void _chkMangleClass_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking a box and then unticking it still leaves the page dirty, because the flag
            // records that a change happened, not whether the values differ from the loaded ones.
            _dirty = true;
        }

        private void _chkMangleId_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkMangleAll_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkScanJavascript_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkScanCss_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkScanLinks_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
        private void _chkParseLinks_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkAdaptCss_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkApplyJS_CheckedChanged(object sender, EventArgs e)
        {
            // Like the other handlers, this one only sets the flag. Its box's value goes to
            // policy.rules.adapt.adapt_js, not to the html rule, when SaveFromUi runs.
            _dirty = true;
            
        }

        /// <summary>
        /// Wires each check box to its handler. It must run before LoadIntoUi, or the fields are
        /// still null.
        /// </summary>
        private void InitializeComponent()
        {
            label4 = new Label();
            _chkScanLinks = new CheckBox();
            _chkScanJavascript = new CheckBox();
            _chkScanCss = new CheckBox();
            _chkParseLinks = new CheckBox();
            _chkMangleId = new CheckBox();
            _chkAdaptCss = new CheckBox();
            _chkMangleAll = new CheckBox();
            _chkMangleClass = new CheckBox();
            _chkApplyJS = new CheckBox();
            SuspendLayout();
            // 
            // label4
            // 
            label4.Location = new Point(12, 11);
            label4.Margin = new Padding(7, 0, 7, 0);
            label4.Name = "label4";
            label4.Size = new Size(1234, 40);
            label4.TabIndex = 21;
            label4.Text = "This rule allows to set various options for parsing and scanning of HTML pages.";
            // 
            // _chkScanLinks
            // 
            _chkScanLinks.AutoSize = true;
            _chkScanLinks.Location = new Point(23, 341);
            _chkScanLinks.Margin = new Padding(2);
            _chkScanLinks.Name = "_chkScanLinks";
            _chkScanLinks.Size = new Size(852, 33);
            _chkScanLinks.TabIndex = 48;
            _chkScanLinks.Text = "Scan external HTML links and anchors in inspected text. Not recommended.";
            _chkScanLinks.UseVisualStyleBackColor = true;
            _chkScanLinks.CheckedChanged += this._chkScanLinks_CheckedChanged;
            // 
            // _chkScanJavascript
            // 
            _chkScanJavascript.Location = new Point(23, 243);
            _chkScanJavascript.Margin = new Padding(2);
            _chkScanJavascript.Name = "_chkScanJavascript";
            _chkScanJavascript.Size = new Size(1164, 38);
            _chkScanJavascript.TabIndex = 47;
            _chkScanJavascript.Text = "Scan Javascript on HTML pages. Not recommended.";
            _chkScanJavascript.UseVisualStyleBackColor = true;
            _chkScanJavascript.CheckedChanged += this._chkScanJavascript_CheckedChanged;
            // 
            // _chkScanCss
            // 
            _chkScanCss.Location = new Point(23, 292);
            _chkScanCss.Margin = new Padding(2);
            _chkScanCss.Name = "_chkScanCss";
            _chkScanCss.Size = new Size(1164, 38);
            _chkScanCss.TabIndex = 46;
            _chkScanCss.Text = "Scan CSS embedded into HTML pages. Not recommended. ";
            _chkScanCss.UseVisualStyleBackColor = true;
            _chkScanCss.CheckedChanged += this._chkScanCss_CheckedChanged;
            // 
            // _chkParseLinks
            // 
            _chkParseLinks.Location = new Point(23, 386);
            _chkParseLinks.Margin = new Padding(2);
            _chkParseLinks.Name = "_chkParseLinks";
            _chkParseLinks.Size = new Size(1164, 49);
            _chkParseLinks.TabIndex = 45;
            _chkParseLinks.Text = "Perform parsing and inspection of external URLs and anchors in inspected text . Not recommended.";
            _chkParseLinks.UseVisualStyleBackColor = true;
            _chkParseLinks.CheckedChanged += this._chkParseLinks_CheckedChanged;
            // 
            // _chkMangleId
            // 
            _chkMangleId.AutoSize = true;
            _chkMangleId.Location = new Point(23, 112);
            _chkMangleId.Margin = new Padding(2);
            _chkMangleId.Name = "_chkMangleId";
            _chkMangleId.Size = new Size(1055, 33);
            _chkMangleId.TabIndex = 52;
            _chkMangleId.Text = "Mangle ID of the hidden HTML tag. Helps to better hide detected objects. Experimental feature.";
            _chkMangleId.UseVisualStyleBackColor = true;
            _chkMangleId.CheckedChanged += this._chkMangleId_CheckedChanged;
            // 
            // _chkAdaptCss
            // 
            _chkAdaptCss.AutoSize = true;
            _chkAdaptCss.Location = new Point(23, 471);
            _chkAdaptCss.Margin = new Padding(2);
            _chkAdaptCss.Name = "_chkAdaptCss";
            _chkAdaptCss.Size = new Size(475, 33);
            _chkAdaptCss.TabIndex = 51;
            _chkAdaptCss.Text = "Apply custom user style CSS adaptation.";
            _chkAdaptCss.UseVisualStyleBackColor = true;
            _chkAdaptCss.CheckedChanged += this._chkAdaptCss_CheckedChanged;
            // 
            // _chkMangleAll
            // 
            _chkMangleAll.Location = new Point(23, 158);
            _chkMangleAll.Margin = new Padding(2);
            _chkMangleAll.Name = "_chkMangleAll";
            _chkMangleAll.Size = new Size(1164, 38);
            _chkMangleAll.TabIndex = 50;
            _chkMangleAll.Text = "Parse and mangle all HTML tags. Experimental feature. Not recommended.";
            _chkMangleAll.UseVisualStyleBackColor = true;
            _chkMangleAll.CheckedChanged += this._chkMangleAll_CheckedChanged;
            // 
            // _chkMangleClass
            // 
            _chkMangleClass.AutoSize = true;
            _chkMangleClass.Location = new Point(23, 62);
            _chkMangleClass.Margin = new Padding(2);
            _chkMangleClass.Name = "_chkMangleClass";
            _chkMangleClass.Size = new Size(1109, 33);
            _chkMangleClass.TabIndex = 49;
            _chkMangleClass.Text = "Mangle CLASS of the hidden HTML tag. Helps to better hide detected objects. Experimental feature.";
            _chkMangleClass.UseVisualStyleBackColor = true;
            _chkMangleClass.CheckedChanged += this._chkMangleClass_CheckedChanged;
            // 
            // _chkApplyJS
            // 
            _chkApplyJS.AutoSize = true;
            _chkApplyJS.Location = new Point(23, 518);
            _chkApplyJS.Margin = new Padding(2);
            _chkApplyJS.Name = "_chkApplyJS";
            _chkApplyJS.Size = new Size(478, 33);
            _chkApplyJS.TabIndex = 53;
            _chkApplyJS.Text = "Apply custom user Javascript adaptation.";
            _chkApplyJS.UseVisualStyleBackColor = true;
            _chkApplyJS.CheckedChanged += this._chkApplyJS_CheckedChanged;
            // 
            // RuleHtmlControl
            // 
            AutoScaleDimensions = new SizeF(14F, 29F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_chkApplyJS);
            Controls.Add(_chkMangleId);
            Controls.Add(_chkAdaptCss);
            Controls.Add(_chkMangleAll);
            Controls.Add(_chkMangleClass);
            Controls.Add(_chkScanLinks);
            Controls.Add(_chkScanJavascript);
            Controls.Add(_chkScanCss);
            Controls.Add(_chkParseLinks);
            Controls.Add(label4);
            Margin = new Padding(2);
            Name = "RuleHtmlControl";
            Size = new Size(1269, 1133);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
