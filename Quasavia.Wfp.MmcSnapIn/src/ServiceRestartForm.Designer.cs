using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class ServiceRestartForm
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
            _progressBar = new ProgressBar();
            _txtLog = new TextBox();
            _lblStatus = new Label();
            _btnClose = new Button();
            _bgWorker = new System.ComponentModel.BackgroundWorker();
            SuspendLayout();
            // 
            // _progressBar
            // 
            _progressBar.Location = new System.Drawing.Point(12, 12);
            _progressBar.Name = "_progressBar";
            _progressBar.Size = new System.Drawing.Size(560, 23);
            _progressBar.TabIndex = 0;
            // 
            // _txtLog
            // 
            _txtLog.Location = new System.Drawing.Point(12, 41);
            _txtLog.Multiline = true;
            _txtLog.Name = "_txtLog";
            _txtLog.ReadOnly = true;
            _txtLog.ScrollBars = ScrollBars.Vertical;
            _txtLog.Size = new System.Drawing.Size(560, 250);
            _txtLog.TabIndex = 1;
            // 
            // _lblStatus
            // 
            _lblStatus.Location = new System.Drawing.Point(12, 302);
            _lblStatus.Name = "_lblStatus";
            _lblStatus.Size = new System.Drawing.Size(470, 23);
            _lblStatus.TabIndex = 2;
            _lblStatus.Text = "Please wait...";
            // 
            // _btnClose
            // 
            _btnClose.DialogResult = DialogResult.OK;
            _btnClose.Location = new System.Drawing.Point(497, 297);
            _btnClose.Name = "_btnClose";
            _btnClose.Size = new System.Drawing.Size(75, 23);
            _btnClose.TabIndex = 3;
            _btnClose.Text = "Close";
            _btnClose.UseVisualStyleBackColor = true;
            // 
            // _bgWorker
            // 
            _bgWorker.DoWork += _bgWorker_DoWork;
            _bgWorker.ProgressChanged += _bgWorker_ProgressChanged;
            _bgWorker.RunWorkerCompleted += _bgWorker_RunWorkerCompleted;
            // 
            // ServiceRestartForm
            // 
            AcceptButton = _btnClose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 332);
            Controls.Add(_btnClose);
            Controls.Add(_lblStatus);
            Controls.Add(_txtLog);
            Controls.Add(_progressBar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ServiceRestartForm";
            StartPosition = FormStartPosition.CenterScreen;
            Load += ServiceRestartForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        private ProgressBar _progressBar;
        private TextBox _txtLog;
        private Label _lblStatus;
        private Button _btnClose;
        private System.ComponentModel.BackgroundWorker _bgWorker;
    }
}
