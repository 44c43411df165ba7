/*
 * Dialog for entering one domain name whose connections are to be decrypted. The constructor
 * stores a starting value, and Load copies it into the text box. The OK handler trims the text and
 * rejects an empty name or one containing '*' or '?'. On success it stores the name, marks the
 * form dirty and closes with DialogResult.OK. Callers read Value and IsDirty after the dialog
 * closes. Cancel closes without changing either.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
	public class DecryptTargetForm : System.Windows.Forms.Form
	{
		private string _value;
        /// <summary>
        /// Set to true only when OK accepts a name; it stays false after Cancel.
        /// </summary>
        private bool _dirty;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox _targetName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button _btnOk;

		public DecryptTargetForm(string value)
		{
			InitializeComponent();
			
            // store for later
            this._value = value;
		}

		public string Value
		{
			get { return this._value; }
		}

        public bool IsDirty
        {
            get { return this._dirty; }
        }

		private void DecryptTargetForm_Load(object sender, System.EventArgs e)
		{
			// start with value stored in the constructor
			this._targetName.Text = this._value;
		}

        private void _btnOk_Click(object sender, System.EventArgs e)
        {
            // trim the name
            string value = this._targetName.Text.Trim();
            
            // verify the name
            string error = "";
            // Whitespace-only input such as "   " trims to "" and fails here. The wildcard check
            // below runs afterwards and replaces this message when it also fails, for example
            // "*.example.com".
            if (value.Length <= 0)
            {
                error = "Please specify the domain name to connections to which shall be decrypted.";
            }

            if (value.Contains("*") || value.Contains("?"))
            {
                error = "wildcards are not supported. Use leading dot to match all subdomains of a domain. For instance, .example.com will match all child domains of example.com, as well as the example.com itself";
            }

            if (error.Length > 0)
            {
                MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Focus returns to the text box and the form stays open, so _value and _dirty keep
                // their earlier contents.
                this._targetName.Focus();
                return;
            }

            // form is dirty
            this._value = value;
            this._dirty = true;
            
            // close the form	            
            this.DialogResult = DialogResult.OK;
            // Only this path closes with OK. The Cancel button closes through its
            // DialogResult.Cancel without touching _value.
            this.Close();
        
        }
    
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this._targetName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this._btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Decryption Target";
			// 
			// _targetName
			// 
			this._targetName.Location = new System.Drawing.Point(9, 28);
			this._targetName.Name = "_targetName";
			this._targetName.Size = new System.Drawing.Size(303, 20);
			this._targetName.TabIndex = 1;
			// 
			// label2
            this.label2.Location = new System.Drawing.Point(9, 53);
            this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(303, 29);
			this.label2.TabIndex = 2;
			this.label2.Text = "Specify the domain name to be decrypted. Prefix it with a dot to decrypt all child domains too. For instance, .example.com";
		
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(237, 97);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = "Cancel";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// _btnOk
			// 
			this._btnOk.Location = new System.Drawing.Point(157, 97);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size(75, 23);
			this._btnOk.TabIndex = 8;
			this._btnOk.Text = "OK";
			this._btnOk.UseVisualStyleBackColor = true;
			this._btnOk.Click += new System.EventHandler(this._btnOk_Click);			
			// 
			// DecryptTargetForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 133);
			this.Controls.Add(this._btnOk);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this._targetName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DecryptTargetForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add New Decryption Target";
			this.Load += new System.EventHandler(this.DecryptTargetForm_Load);
			this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
