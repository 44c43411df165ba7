/*
 * Edits the HTTP options of a policy: two blocking checkboxes and two comma-separated port lists.
 * LoadIntoUi copies policy.rules.http into the controls, and every control's change event sets a
 * shared dirty flag. SaveFromUi writes the controls back into the rule only when that flag is set,
 * then clears it. IsDirty exposes the flag.
 */
using System;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// This control will be shown when http editing rule is selected.
    /// </summary>
    public class RuleHttpControl : System.Windows.Forms.UserControl, IRulesControl
    {
        // tracks dirty state
        private bool _dirty;

        // controls layout
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created, laid out and wired to their change handlers in InitializeComponent.
        /// </summary>
        private CheckBox _chkBlockDomainFronting;
        private Label label4;
        private CheckBox _chkBlockNumericAddrs;
        private TextBox _txtHttpsPorts;
        private Label label2;
        private TextBox _txtHttpPorts;
        private Label label5;

        /// <summary>
        /// C-Tor
        /// </summary>
        public RuleHttpControl()
        {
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
                return _dirty;
            }
        }

        /// <summary>
        /// Loads UI from specified rule
        /// </summary>
        /// <param name="policy"></param>
        public void LoadIntoUi(Policy policy)
        {
            RuleHttp rule =  policy.rules.http;

            // Assigning these properties can raise the change handlers below, which set _dirty, so
            // the flag is cleared only after all four assignments.
            _chkBlockDomainFronting.Checked = rule.block_domain_fronting;
            _chkBlockNumericAddrs.Checked = rule.block_numeric_addrs;
            _txtHttpPorts.Text = rule.http_ports;
            _txtHttpsPorts.Text = rule.https_ports;


            // clear the dirty flag
            _dirty = false;
        }

        /// <summary>
        /// Saves UI into specified rule
        /// </summary>
        /// <param name="policy"></param>
        public void SaveFromUi(Policy policy)
        {
            RuleHttp rule = policy.rules.http;

            // With no edits since the last load or save, the rule is left untouched, so its stored
            // values stay as they were, untrimmed text included.
            if (_dirty == true)
            {
                rule.block_domain_fronting = _chkBlockDomainFronting.Checked;
                rule.block_numeric_addrs = _chkBlockNumericAddrs.Checked;
                rule.http_ports = _txtHttpPorts.Text.Trim();

                // Blank input falls back to a default: "   " trims to "" and is saved as "80",
                // while " 80, 8080 " is saved as "80, 8080".
                if(rule.http_ports.Length == 0)
                {
                    rule.http_ports = "80";
                }
                rule.https_ports = _txtHttpsPorts.Text.Trim();
                // Same fallback for secure ports, defaulting to "443".
                if (rule.https_ports .Length == 0)
                {
                    rule.https_ports = "443";
                }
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
            // Releases the component container only on explicit disposal, not during finalization,
            // before the base class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each of the four change handlers only sets the dirty flag; none checks the port text,
        /// which is saved as typed apart from trimming.
        /// </summary>
        private void _chkBlockDomainFronting_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkBlockNumericAddrs_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _txtHttpPorts_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _txtHttpsPorts_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        /// <summary>
        /// Without the event hooks set here, edits would never set _dirty and SaveFromUi would
        /// discard them.
        /// </summary>
        private void InitializeComponent()
        {
            _chkBlockDomainFronting = new CheckBox();
            label4 = new Label();
            _chkBlockNumericAddrs = new CheckBox();
            _txtHttpsPorts = new TextBox();
            label2 = new Label();
            _txtHttpPorts = new TextBox();
            label5 = new Label();
            SuspendLayout();
            // 
            // _chkBlockDomainFronting
            // 
            _chkBlockDomainFronting.ForeColor = System.Drawing.SystemColors.ControlText;
            _chkBlockDomainFronting.Location = new System.Drawing.Point(8, 31);
            _chkBlockDomainFronting.Margin = new Padding(1, 1, 1, 1);
            _chkBlockDomainFronting.Name = "_chkBlockDomainFronting";
            _chkBlockDomainFronting.Size = new System.Drawing.Size(511, 21);
            _chkBlockDomainFronting.TabIndex = 0;
            _chkBlockDomainFronting.Text = "Block CONNECT tunnels with mis-matching Host header value (recommended),";
            _chkBlockDomainFronting.UseVisualStyleBackColor = true;
            _chkBlockDomainFronting.CheckedChanged += new System.EventHandler(this._chkBlockDomainFronting_CheckedChanged);
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(5, 5);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(529, 18);
            label4.TabIndex = 21;
            label4.Text = "This module allows to set various options for HTTP protocol.";
            // 
            // _chkBlockNumericAddrs
            // 
            _chkBlockNumericAddrs.Location = new System.Drawing.Point(8, 61);
            _chkBlockNumericAddrs.Margin = new Padding(1);
            _chkBlockNumericAddrs.Name = "_chkBlockNumericAddrs";
            _chkBlockNumericAddrs.Size = new System.Drawing.Size(511, 20);
            _chkBlockNumericAddrs.TabIndex = 22;
            _chkBlockNumericAddrs.Text = "Block HTTP requests and CONNECT tunnels to numeric IP addresses (not FQDNs).";
            _chkBlockNumericAddrs.UseVisualStyleBackColor = true;
            _chkBlockNumericAddrs.CheckedChanged += new System.EventHandler(this._chkBlockNumericAddrs_CheckedChanged);
            // 
            // _txtHttpsPorts
            // 
            _txtHttpsPorts.Location = new System.Drawing.Point(5, 186);
            _txtHttpsPorts.Multiline = true;
            _txtHttpsPorts.Name = "_txtHttpsPorts";
            _txtHttpsPorts.Size = new System.Drawing.Size(520, 42);
            _txtHttpsPorts.TabIndex = 44;
            _txtHttpsPorts.TextChanged += new System.EventHandler(this._txtHttpsPorts_TextChanged);
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(5, 166);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(523, 17);
            label2.TabIndex = 43;
            label2.Text = "Allow connections to the following secure HTTPS ports. Separate multiple values wit" +
    "h comma.";
            // 
            // _txtHttpPorts
            // 
            _txtHttpPorts.Location = new System.Drawing.Point(5, 110);
            _txtHttpPorts.Multiline = true;
            _txtHttpPorts.Name = "_txtHttpPorts";
            _txtHttpPorts.Size = new System.Drawing.Size(520, 42);
            _txtHttpPorts.TabIndex = 42;
            _txtHttpPorts.TextChanged += new System.EventHandler(this._txtHttpPorts_TextChanged);
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(5, 92);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(523, 16);
            label5.TabIndex = 41;
            label5.Text = "Allow connection to the following plain HTTP ports. Separate multiple values with " +
    "comma.";
            // 
            // RuleHttpControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_txtHttpsPorts);
            Controls.Add(label2);
            Controls.Add(_txtHttpPorts);
            Controls.Add(label5);
            Controls.Add(_chkBlockNumericAddrs);
            Controls.Add(label4);
            Controls.Add(_chkBlockDomainFronting);
            Margin = new Padding(1, 1, 1, 1);
            Name = "RuleHttpControl";
            Size = new System.Drawing.Size(544, 508);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
