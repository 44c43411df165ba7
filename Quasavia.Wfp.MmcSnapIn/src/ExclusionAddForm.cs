/*
 * Dialog that edits one Exclusion object given by the caller and checks it against a list of
 * existing exclusions. Load copies the item into the controls, chooses help text by the item's
 * etype and puts the cursor in the value box. Every edit of the value runs VerifyInput, which
 * calls Exclusion.IsValid, looks for duplicates, writes the result to the status box and enables
 * OK only on success. OK closes the form through its DialogResult. The caller must then call
 * SaveFromUi, which writes the controls back into the same item object and sets it enabled.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
	public class ExclusionAddForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only by the duplicate check in VerifyInput.
		/// </summary>
		private System.Collections.Generic.List<Exclusion> _existing;
		/// <summary>
		/// This object is changed in place by SaveFromUi, so the caller sees the edits through its
		/// own reference.
		/// </summary>
		private Exclusion _item;
		
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button _btnOk;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox _txtComment;
		private System.Windows.Forms.TextBox _txtValue;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox _chkFilter;
		private System.Windows.Forms.CheckBox _chkCache;
		private System.Windows.Forms.CheckBox _chkDecrypt;
		private System.Windows.Forms.CheckBox _chkAuth;
		private CheckBox _chkReferer;
		private Label _lblHr;
		private TextBox _txtStatus;
		private Label _lblHelp;
		
		public ExclusionAddForm(Exclusion item, System.Collections.Generic.List<Exclusion> existing)
		{
			InitializeComponent();
			
			this._item = item;
			this._existing = existing;
		}

		private void ExclusionByAddForm_Load(object sender, System.EventArgs e)
		{
			// load into ui
			this.LoadIntoUi();
			
			// set description	
			switch (this._item.etype)
			{
	            // Types not listed here keep the designer's placeholder help text.
	            case ExclusionType.ByDomainName:
					this._lblHelp.Text = "Specify here a domain name to exclude from filtering. For example, to disable filtering on all Windows update servers type .windowsupdate.com (note leading dot)";
					break;

				case ExclusionType.ByDomainIp:
					this._lblHelp.Text = "Specify here the IP address of the remote domain to be excluded from filtering. For example, 192.168.1.101.";
					break;
				
				case ExclusionType.ByDomainRange:
					this._lblHelp.Text = "Specify IP address range of the remote domains to be excluded from filtering. For example, 192.168.1.70-192.168.1.100.";
					break;
				
				case ExclusionType.ByDomainSubnet:
					this._lblHelp.Text = "Specify IP subnet of the remote domains to be excluded from filtering. For example, 10.0.0.0/24.";
					break;

				case ExclusionType.ByRequestUrl:
					this._lblHelp.Text = "Specify regular expression of the URL to be excluded from filtering.";
					break;
				
				case ExclusionType.ByContentType:
					this._lblHelp.Text = "Specify value of Content-Type field of the response to be excluded from filtering. For example, image/gif.";
					break;
				}

			// show cursor here
			this.ActiveControl = this._txtValue;
		}

		private void LoadIntoUi()
		{
			this._txtComment.Text = this._item.comment;
			this._txtValue.Text = this._item.value;
			// Setting the value text raises TextChanged only if the text actually changes. This
			// call sets the OK button even when it does not, for example when the item's value is
			// empty.
			this._btnOk.Enabled = this.VerifyInput();
			this._chkDecrypt.Checked = this._item.exclude.decrypt;
			this._chkAuth.Checked = this._item.exclude.auth;
			this._chkFilter.Checked = this._item.exclude.filter;
			this._chkCache.Checked = this._item.exclude.cache;
			this._chkReferer.Checked = this._item.referer;
		}

		public void SaveFromUi()
		{
			this._item.exclude.decrypt = this._chkDecrypt.Checked;
			this._item.exclude.auth = this._chkAuth.Checked;
			this._item.exclude.filter = this._chkFilter.Checked;
			this._item.exclude.cache = this._chkCache.Checked;
			this._item.referer = this._chkReferer.Checked;
			
			this._item.comment = this._txtComment.Text;
			this._item.value = this._txtValue.Text;
			
			// Every saved exclusion is enabled, whatever state the item had before.
			this._item.enable = true;
		}
		
		private bool VerifyInput()
		{
			// restore standard color
            this._txtStatus.BackColor = this._txtStatus.BackColor;			
			
			// verify data
			string value = this._txtValue.Text.Trim();
			
			// verify value
			var verification = Exclusion.IsValid(this._item.etype, value);
			// Item1 holds the result and Item2 the reason. A reason "bad range" is shown as "Error
			// verifying the value: bad range.".
			if (!verification.Item1)
			{
				// set error
				this._txtStatus.Text = "Error verifying the value: " + verification.Item2 + ".";
				this._txtStatus.ForeColor = System.Drawing.Color.Red;
				return false;
			}
			
			// check if already exists
			foreach (Exclusion item in this._existing)
			{
				// Compares the trimmed input with stored values using exact, case-sensitive string
				// equality, so ".Example.com" does not match ".example.com".
				if (item.value == value)
				{
					// set error
					this._txtStatus.Text = "Such exclusion already exists.";
					this._txtStatus.ForeColor = System.Drawing.Color.Red;
					return false;					
				}
			}
			
			// seems to be ok by now
			this._txtStatus.Text = "Value is OK";
			this._txtStatus.ForeColor = System.Drawing.Color.Green;
			return true;
		}
		
		private void _txtValue_TextChanged(object sender, System.EventArgs e)
		{
			// The OK button mirrors the latest verification, so it can only be clicked while the
			// value passes both checks.
			if (this.VerifyInput())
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
		/// _btnOk has DialogResult.OK, so clicking it closes the dialog at once without checking
		/// the value again.
		/// </summary>
		private void InitializeComponent()
		{
			this._btnOk = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this._txtComment = new System.Windows.Forms.TextBox();
			this._txtValue = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this._chkFilter = new System.Windows.Forms.CheckBox();
			this._chkCache = new System.Windows.Forms.CheckBox();
			this._chkDecrypt = new System.Windows.Forms.CheckBox();
			this._chkAuth = new System.Windows.Forms.CheckBox();
			this._chkReferer = new System.Windows.Forms.CheckBox();
			this._lblHr = new System.Windows.Forms.Label();
			this._txtStatus = new System.Windows.Forms.TextBox();
			this._lblHelp = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _btnOk
			// 
			this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOk.Location = new System.Drawing.Point(255, 346);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size(78, 25);
			this._btnOk.TabIndex = 0;
			this._btnOk.Text = "OK";
			this._btnOk.UseVisualStyleBackColor = true;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(339, 346);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(78, 25);
			this.button2.TabIndex = 1;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// _txtComment
			// 
			this._txtComment.Location = new System.Drawing.Point(9, 166);
			this._txtComment.Margin = new System.Windows.Forms.Padding(1);
			this._txtComment.Multiline = true;
			this._txtComment.Name = "_txtComment";
			this._txtComment.Size = new System.Drawing.Size(406, 38);
			this._txtComment.TabIndex = 26;
			// 
			// _txtValue
			// 
			this._txtValue.Location = new System.Drawing.Point(9, 11);
			this._txtValue.Name = "_txtValue";
			this._txtValue.Size = new System.Drawing.Size(409, 20);
			this._txtValue.TabIndex = 29;
			this._txtValue.TextChanged += new System.EventHandler(this._txtValue_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 149);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(169, 13);
			this.label1.TabIndex = 30;
			this.label1.Text = "Specify comment for your own use";
			// 
			// _chkFilter
			// 
			this._chkFilter.AutoSize = true;
			this._chkFilter.Location = new System.Drawing.Point(9, 259);
			this._chkFilter.Name = "_chkFilter";
			this._chkFilter.Size = new System.Drawing.Size(260, 17);
			this._chkFilter.TabIndex = 32;
			this._chkFilter.Text = "Exclude from web filtering and malware inspection";
			this._chkFilter.UseVisualStyleBackColor = true;
			// 
			// _chkCache
			// 
			this._chkCache.AutoSize = true;
			this._chkCache.Location = new System.Drawing.Point(9, 282);
			this._chkCache.Name = "_chkCache";
			this._chkCache.Size = new System.Drawing.Size(167, 17);
			this._chkCache.TabIndex = 37;
			this._chkCache.Text = "Exclude from content caching";
			this._chkCache.UseVisualStyleBackColor = true;
			// 
			// _chkDecrypt
			// 
			this._chkDecrypt.AutoSize = true;
			this._chkDecrypt.Location = new System.Drawing.Point(9, 215);
			this._chkDecrypt.Name = "_chkDecrypt";
			this._chkDecrypt.Size = new System.Drawing.Size(239, 17);
			this._chkDecrypt.TabIndex = 38;
			this._chkDecrypt.Text = "Exclude from HTTPS decryption if configured";
			this._chkDecrypt.UseVisualStyleBackColor = true;
			// 
			// _chkAuth
			// 
			this._chkAuth.AutoSize = true;
			this._chkAuth.Location = new System.Drawing.Point(9, 237);
			this._chkAuth.Name = "_chkAuth";
			this._chkAuth.Size = new System.Drawing.Size(246, 17);
			this._chkAuth.TabIndex = 39;
			this._chkAuth.Text = "Exclude from proxy authentication if configured";
			this._chkAuth.UseVisualStyleBackColor = true;
			// 
			// _chkReferer
			// 
			this._chkReferer.AutoSize = true;
			this._chkReferer.Location = new System.Drawing.Point(9, 313);
			this._chkReferer.Name = "_chkReferer";
			this._chkReferer.Size = new System.Drawing.Size(312, 17);
			this._chkReferer.TabIndex = 40;
			this._chkReferer.Text = "Also consider Referer field of HTTP request for this exclusion";
			this._chkReferer.UseVisualStyleBackColor = true;
			// 
			// _lblHr
			// 
			this._lblHr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblHr.Location = new System.Drawing.Point(12, 304);
			this._lblHr.Name = "_lblHr";
			this._lblHr.Size = new System.Drawing.Size(403, 2);
			this._lblHr.TabIndex = 41;
			// 
			// _txtStatus
			// 
			this._txtStatus.Location = new System.Drawing.Point(9, 72);
			this._txtStatus.Margin = new System.Windows.Forms.Padding(1);
			this._txtStatus.Multiline = true;
			this._txtStatus.Name = "_txtStatus";
			this._txtStatus.ReadOnly = true;
			this._txtStatus.Size = new System.Drawing.Size(409, 67);
			this._txtStatus.TabIndex = 42;
			// 
			// _lblHelp
			// 
			this._lblHelp.Location = new System.Drawing.Point(9, 37);
			this._lblHelp.Name = "_lblHelp";
			this._lblHelp.Size = new System.Drawing.Size(409, 33);
			this._lblHelp.TabIndex = 43;
			this._lblHelp.Text = "<<PLACEHOLDER HELP>>";
			// 
			// ExclusionByAddForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(429, 381);
			this.Controls.Add(this._lblHelp);
			this.Controls.Add(this._txtStatus);
			this.Controls.Add(this._lblHr);
			this.Controls.Add(this._chkReferer);
			this.Controls.Add(this._chkAuth);
			this.Controls.Add(this._chkDecrypt);
			this.Controls.Add(this._chkCache);
			this.Controls.Add(this._chkFilter);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._txtValue);
			this.Controls.Add(this._txtComment);
			this.Controls.Add(this.button2);
			this.Controls.Add(this._btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExclusionByAddForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add New Exclusion";
			this.Load += new System.EventHandler(this.ExclusionByAddForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
