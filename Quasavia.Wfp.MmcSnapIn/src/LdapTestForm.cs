/*
 * Reads the directory settings once, in the constructor, from auth.json in the config directory,
 * and shows the domain and both controllers. Each button passes those settings to a new
 * LdapTester. The tester's pair of success flag and output text then goes to ShowResult. Changes
 * made to the file after the form opens are not seen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.MmcSnapIn.BusinessLogic;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Checks the saved Negotiate settings of auth.json against the directory with ldap.exe:
    /// the connection itself, and whether a user is found in the given groups.
    /// </summary>
    public partial class LdapTestForm : Form
    {
        private AuthenticationActiveDirectory _ad;

        public LdapTestForm()
        {
            InitializeComponent();

            _ad = ConfigFileFactory<Authentication>.Load(Path.Combine(Paths.EtcDir, "auth.json")).active_directory;
            _lblServer.Text = string.Format("Domain: {0}; controllers: {1}:{2}, {3}:{4}", _ad.realm, _ad.dc1addr, _ad.dc1port, _ad.dc2addr, _ad.dc2port);
        }

        private void _btnTestConnection_Click(object sender, EventArgs e)
        {
            ShowResult(new LdapTester().TestConnection(_ad));
        }

        private void _btnSearch_Click(object sender, EventArgs e)
        {
            // one group distinguished name a line
            List<LdapMember> groups = _txtGroups.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim()).Where(x => x.Length > 0)
                .Select(dn => new LdapMember() { mtype = MemberType.ByUserGroup, dn = dn, name = dn }).ToList();

            // Blank and whitespace-only lines are dropped above, so an empty box gives an empty
            // group list. The user name is trimmed before the search.
            ShowResult(new LdapTester().SearchForUser(_ad, _txtUser.Text.Trim(), groups));
        }

        private void ShowResult(Tuple<bool, string> result)
        {
            // Item1 picks the colour and the verdict, and Item2 is shown whole in the output box.
            _lblResult.ForeColor = result.Item1 ? Color.Green : Color.Red;
            _lblResult.Text = result.Item1 ? "Succeeded." : "Failed.";
            _txtOutput.Text = result.Item2;
        }
    }
}
