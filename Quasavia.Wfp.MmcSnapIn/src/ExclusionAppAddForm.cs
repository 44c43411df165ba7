/*
 * Dialog for choosing one detected application to exclude. Load adds three list columns, then
 * LoadIntoUi copies the item's flags and comment and reads list definitions from apps.json in
 * Paths.EtcDir. Each definition becomes a group, filled from that list's spool apps.json when the
 * file exists. Apps whose "listId/appId" already matches an existing exclusion value are skipped.
 * OK is enabled only while an app is selected. The caller then calls SaveFromUi, which writes the
 * flags, the comment and the value "listId/appId" into the item and enables it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text.RegularExpressions;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
	public class ExclusionAppAddForm : System.Windows.Forms.Form
	{
		private List<Exclusion> _existing;
		private Exclusion _item;
		
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button _btnOk;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox _txtComment;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox _chkFilter;
		private System.Windows.Forms.CheckBox _chkCache;
		private System.Windows.Forms.CheckBox _chkDecrypt;
		private System.Windows.Forms.CheckBox _chkAuth;
		private ListView _lvApps;
		private Label label2;
		
		public ExclusionAppAddForm(Exclusion item, System.Collections.Generic.List<Exclusion> existing)
		{
			InitializeComponent();
			
			this._item = item;
			this._existing = existing;
		}

		private void ExclusionByAppAddForm_Load(object sender, System.EventArgs e)
		{
			this._lvApps.Columns.Add("ID", 90);
            this._lvApps.Columns.Add("Name", 150);
            this._lvApps.Columns.Add("Description", 180);

			// load into ui
			this.LoadIntoUi();
		}
		
		private void LoadIntoUi()
		{
			this._txtComment.Text = this._item.comment;
			this._chkDecrypt.Checked = this._item.exclude.decrypt;
			this._chkAuth.Checked = this._item.exclude.auth;
			this._chkFilter.Checked = this._item.exclude.filter;
			this._chkCache.Checked = this._item.exclude.cache;

			// load apps
            var apps = ConfigFileFactory<List<Definition>>.Load(Path.Combine(Paths.EtcDir, "apps.json"));
            // Each definition gets a group whose Tag holds the list id. SaveFromUi reads that Tag
            // back to build the value.
            foreach (Definition list in apps)
            {
				// one group per list of applications
				ListViewGroup group = new ListViewGroup(list.title, HorizontalAlignment.Left);
				group.Tag = list.id;
				this._lvApps.Groups.Add(group);

                // each app file, if exists
                string subpath = Path.Combine(Paths.VarDir, "spool", "apps", list.id, "apps.json");
				// If the spool file is missing, the group is still added but stays empty.
				if (File.Exists(subpath))
				{
					List<string> inputs = new List<string>();
					inputs.Add(subpath);

					List<DetectedApp> apps_in_list = DetectedApp.LoadApps(inputs);
					foreach (DetectedApp app in apps_in_list)
					{
                        bool exists = false;
                        foreach (Exclusion existing_exc in this._existing)
                        {
                            // The key has the same form SaveFromUi writes: list "games" and app
                            // "chat" give "games/chat". The loop keeps scanning after a match, but
                            // one match is enough to skip the app.
                            if (existing_exc.value == app.list_id + "/" + app.id)
                            {
                                exists = true;
                            }
                        }
                        if (exists)
                        {
                            continue;
                        }

                        ListViewItem item = new ListViewItem();
						item.Text = app.id;
						item.Group = group;
						// The Tag holds the bare app id. SaveFromUi joins it with the group's list
						// id.
						item.Tag = app.id;               
                        item.SubItems.Add(app.name);
                        item.SubItems.Add(app.description);
                        this._lvApps.Items.Add(item);
					}
				}
			}

			// enable/disable ok button
            this.UpdateOkButton();			
		}

		public void SaveFromUi()
		{
			this._item.exclude.decrypt = this._chkDecrypt.Checked;
			this._item.exclude.auth = this._chkAuth.Checked;
			this._item.exclude.filter = this._chkFilter.Checked;
			this._item.exclude.cache = this._chkCache.Checked;
			
			this._item.comment = this._txtComment.Text;
			
			// The designer sets MultiSelect to false, and OK is disabled with no selection. This
			// throw is reached only if SaveFromUi is called without exactly one selected app.
			if (this._lvApps.SelectedItems.Count != 1)
			{
				throw new Exception("only one app must be selected");
			}

			string id = this._lvApps.SelectedItems[0].Tag as string;
			string list_id = this._lvApps.SelectedItems[0].Group.Tag as string;
			// The "as" casts give null when a Tag is not a string, for example an item without a
			// group Tag.
			if (id == null || list_id == null)
			{
				throw new Exception("selected item does not have appId or listId");
			}

			this._item.value = list_id + "/" + id;

			// do not forget enable
			this._item.enable = true;
		}
		
		private void _lvApps_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.UpdateOkButton();
		}

		/// <summary>
		/// Called both after loading and on every selection change, so OK always follows the
		/// current selection.
		/// </summary>
		private void UpdateOkButton()
		{
			// enable/disable ok button
			if (this._lvApps.SelectedItems.Count > 0)
			{
				this._btnOk.Enabled = true;
			}
			else
			{
				this._btnOk.Enabled = false;
			}
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// _btnOk has DialogResult.OK, so clicking it closes the dialog. Reading the selection
		/// happens later, in SaveFromUi.
		/// </summary>
		private void InitializeComponent()
		{
			this._btnOk = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this._txtComment = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this._chkFilter = new System.Windows.Forms.CheckBox();
			this._chkCache = new System.Windows.Forms.CheckBox();
			this._chkDecrypt = new System.Windows.Forms.CheckBox();
			this._chkAuth = new System.Windows.Forms.CheckBox();
			this._lvApps = new System.Windows.Forms.ListView();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _btnOk
			// 
			this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOk.Location = new System.Drawing.Point(450, 404);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size(78, 25);
			this._btnOk.TabIndex = 0;
			this._btnOk.Text = "OK";
			this._btnOk.UseVisualStyleBackColor = true;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(534, 404);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(78, 25);
			this.button2.TabIndex = 1;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// _txtComment
			// 
			this._txtComment.Location = new System.Drawing.Point(9, 238);
			this._txtComment.Margin = new System.Windows.Forms.Padding(1);
			this._txtComment.Multiline = true;
			this._txtComment.Name = "_txtComment";
			this._txtComment.Size = new System.Drawing.Size(603, 64);
			this._txtComment.TabIndex = 26;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 221);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(169, 13);
			this.label1.TabIndex = 30;
			this.label1.Text = "Specify comment for your own use";
			// 
			// _chkFilter
			// 
			this._chkFilter.AutoSize = true;
			this._chkFilter.Location = new System.Drawing.Point(9, 354);
			this._chkFilter.Name = "_chkFilter";
			this._chkFilter.Size = new System.Drawing.Size(260, 17);
			this._chkFilter.TabIndex = 32;
			this._chkFilter.Text = "Exclude from web filtering and malware inspection";
			this._chkFilter.UseVisualStyleBackColor = true;
			// 
			// _chkCache
			// 
			this._chkCache.AutoSize = true;
			this._chkCache.Location = new System.Drawing.Point(9, 377);
			this._chkCache.Name = "_chkCache";
			this._chkCache.Size = new System.Drawing.Size(167, 17);
			this._chkCache.TabIndex = 37;
			this._chkCache.Text = "Exclude from content caching";
			this._chkCache.UseVisualStyleBackColor = true;
			// 
			// _chkDecrypt
			// 
			this._chkDecrypt.AutoSize = true;
			this._chkDecrypt.Location = new System.Drawing.Point(9, 310);
			this._chkDecrypt.Name = "_chkDecrypt";
			this._chkDecrypt.Size = new System.Drawing.Size(239, 17);
			this._chkDecrypt.TabIndex = 38;
			this._chkDecrypt.Text = "Exclude from HTTPS decryption if configured";
			this._chkDecrypt.UseVisualStyleBackColor = true;
			// 
			// _chkAuth
			// 
			this._chkAuth.AutoSize = true;
			this._chkAuth.Location = new System.Drawing.Point(9, 332);
			this._chkAuth.Name = "_chkAuth";
			this._chkAuth.Size = new System.Drawing.Size(246, 17);
			this._chkAuth.TabIndex = 39;
			this._chkAuth.Text = "Exclude from proxy authentication if configured";
			this._chkAuth.UseVisualStyleBackColor = true;
			// 
			// _lvApps
			// 
			this._lvApps.FullRowSelect = true;
			this._lvApps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._lvApps.HideSelection = false;
			this._lvApps.Location = new System.Drawing.Point(9, 27);
			this._lvApps.MultiSelect = false;
			this._lvApps.Name = "_lvApps";
			this._lvApps.Size = new System.Drawing.Size(603, 188);
			this._lvApps.TabIndex = 44;
			this._lvApps.UseCompatibleStateImageBehavior = false;
			this._lvApps.View = System.Windows.Forms.View.Details;
			this._lvApps.SelectedIndexChanged += new System.EventHandler(this._lvApps_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(155, 13);
			this.label2.TabIndex = 45;
			this.label2.Text = "Select detected app to exclude";
			// 
			// ExclusionByAppAddForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 441);
			this.Controls.Add(this.label2);
			this.Controls.Add(this._lvApps);
			this.Controls.Add(this._chkAuth);
			this.Controls.Add(this._chkDecrypt);
			this.Controls.Add(this._chkCache);
			this.Controls.Add(this._chkFilter);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._txtComment);
			this.Controls.Add(this.button2);
			this.Controls.Add(this._btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExclusionAppAddForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add New Exclusion";
			this.Load += new System.EventHandler(this.ExclusionByAppAddForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
