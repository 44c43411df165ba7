using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class HealthCheckForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            _itemList = new ListView();
            _lblAction = new Label();
            _txtAction = new TextBox();
            _lblDescription = new Label();
            _txtDescription = new TextBox();
            _btnClose = new Button();
            SuspendLayout();
            // 
            // _itemList
            // 
            _itemList.FullRowSelect = true;
            _itemList.HideSelection = false;
            _itemList.Location = new System.Drawing.Point(12, 12);
            _itemList.MultiSelect = false;
            _itemList.Name = "_itemList";
            _itemList.Size = new System.Drawing.Size(760, 220);
            _itemList.TabIndex = 0;
            _itemList.UseCompatibleStateImageBehavior = false;
            _itemList.View = View.Details;
            _itemList.SelectedIndexChanged += _itemList_SelectedIndexChanged;
            // 
            // _lblAction
            // 
            _lblAction.AutoSize = true;
            _lblAction.Location = new System.Drawing.Point(12, 241);
            _lblAction.Name = "_lblAction";
            _lblAction.Size = new System.Drawing.Size(84, 13);
            _lblAction.TabIndex = 1;
            _lblAction.Text = "Suggested action:";
            // 
            // _txtAction
            // 
            _txtAction.Location = new System.Drawing.Point(12, 258);
            _txtAction.Multiline = true;
            _txtAction.Name = "_txtAction";
            _txtAction.ReadOnly = true;
            _txtAction.Size = new System.Drawing.Size(760, 50);
            _txtAction.TabIndex = 2;
            // 
            // _lblDescription
            // 
            _lblDescription.AutoSize = true;
            _lblDescription.Location = new System.Drawing.Point(12, 317);
            _lblDescription.Name = "_lblDescription";
            _lblDescription.Size = new System.Drawing.Size(63, 13);
            _lblDescription.TabIndex = 3;
            _lblDescription.Text = "Description:";
            // 
            // _txtDescription
            // 
            _txtDescription.Location = new System.Drawing.Point(12, 334);
            _txtDescription.Multiline = true;
            _txtDescription.Name = "_txtDescription";
            _txtDescription.ReadOnly = true;
            _txtDescription.ScrollBars = ScrollBars.Both;
            _txtDescription.Size = new System.Drawing.Size(760, 180);
            _txtDescription.TabIndex = 4;
            _txtDescription.WordWrap = false;
            // 
            // _btnClose
            // 
            _btnClose.DialogResult = DialogResult.OK;
            _btnClose.Location = new System.Drawing.Point(697, 526);
            _btnClose.Name = "_btnClose";
            _btnClose.Size = new System.Drawing.Size(75, 23);
            _btnClose.TabIndex = 5;
            _btnClose.Text = "Close";
            _btnClose.UseVisualStyleBackColor = true;
            // 
            // HealthCheckForm
            // 
            AcceptButton = _btnClose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 561);
            Controls.Add(_btnClose);
            Controls.Add(_txtDescription);
            Controls.Add(_lblDescription);
            Controls.Add(_txtAction);
            Controls.Add(_lblAction);
            Controls.Add(_itemList);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HealthCheckForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Health Check Tool";
            Load += HealthCheckForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        private ListView _itemList;
        private Label _lblAction;
        private TextBox _txtAction;
        private Label _lblDescription;
        private TextBox _txtDescription;
        private Button _btnClose;
    }
}
