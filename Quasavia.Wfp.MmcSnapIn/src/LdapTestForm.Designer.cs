using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class LdapTestForm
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
            _lblServer = new Label();
            _btnTestConnection = new Button();
            label1 = new Label();
            _txtUser = new TextBox();
            label2 = new Label();
            _txtGroups = new TextBox();
            _btnSearch = new Button();
            _lblResult = new Label();
            _txtOutput = new TextBox();
            button2 = new Button();
            SuspendLayout();
            // 
            // _lblServer
            // 
            _lblServer.Location = new System.Drawing.Point(9, 12);
            _lblServer.Name = "_lblServer";
            _lblServer.Size = new System.Drawing.Size(400, 30);
            _lblServer.TabIndex = 1;
            // 
            // _btnTestConnection
            // 
            _btnTestConnection.Location = new System.Drawing.Point(415, 12);
            _btnTestConnection.Name = "_btnTestConnection";
            _btnTestConnection.Size = new System.Drawing.Size(110, 25);
            _btnTestConnection.TabIndex = 2;
            _btnTestConnection.Text = "Test Connection";
            _btnTestConnection.UseVisualStyleBackColor = true;
            _btnTestConnection.Click += _btnTestConnection_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 55);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(60, 13);
            label1.TabIndex = 3;
            label1.Text = "User Name";
            // 
            // _txtUser
            // 
            _txtUser.Location = new System.Drawing.Point(120, 52);
            _txtUser.Name = "_txtUser";
            _txtUser.Size = new System.Drawing.Size(289, 20);
            _txtUser.TabIndex = 4;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(9, 80);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(105, 30);
            label2.TabIndex = 5;
            label2.Text = "Group DNs (one a line)";
            // 
            // _txtGroups
            // 
            _txtGroups.Location = new System.Drawing.Point(120, 80);
            _txtGroups.Multiline = true;
            _txtGroups.Name = "_txtGroups";
            _txtGroups.ScrollBars = ScrollBars.Vertical;
            _txtGroups.Size = new System.Drawing.Size(289, 70);
            _txtGroups.TabIndex = 6;
            // 
            // _btnSearch
            // 
            _btnSearch.Location = new System.Drawing.Point(415, 50);
            _btnSearch.Name = "_btnSearch";
            _btnSearch.Size = new System.Drawing.Size(110, 25);
            _btnSearch.TabIndex = 7;
            _btnSearch.Text = "Search for User";
            _btnSearch.UseVisualStyleBackColor = true;
            _btnSearch.Click += _btnSearch_Click;
            // 
            // _lblResult
            // 
            _lblResult.Location = new System.Drawing.Point(9, 160);
            _lblResult.Name = "_lblResult";
            _lblResult.Size = new System.Drawing.Size(400, 18);
            _lblResult.TabIndex = 8;
            // 
            // _txtOutput
            // 
            _txtOutput.Location = new System.Drawing.Point(12, 180);
            _txtOutput.Multiline = true;
            _txtOutput.Name = "_txtOutput";
            _txtOutput.ReadOnly = true;
            _txtOutput.ScrollBars = ScrollBars.Both;
            _txtOutput.Size = new System.Drawing.Size(513, 200);
            _txtOutput.TabIndex = 9;
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(447, 390);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(78, 25);
            button2.TabIndex = 10;
            button2.Text = "Close";
            button2.UseVisualStyleBackColor = true;
            // 
            // LdapTestForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button2;
            ClientSize = new System.Drawing.Size(537, 425);
            Controls.Add(_lblServer);
            Controls.Add(_btnTestConnection);
            Controls.Add(label1);
            Controls.Add(_txtUser);
            Controls.Add(label2);
            Controls.Add(_txtGroups);
            Controls.Add(_btnSearch);
            Controls.Add(_lblResult);
            Controls.Add(_txtOutput);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LdapTestForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Validate Active Directory Settings";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label _lblServer;
        private Button _btnTestConnection;
        private Label label1;
        private TextBox _txtUser;
        private Label label2;
        private TextBox _txtGroups;
        private Button _btnSearch;
        private Label _lblResult;
        private TextBox _txtOutput;
        private Button button2;
    }
}
