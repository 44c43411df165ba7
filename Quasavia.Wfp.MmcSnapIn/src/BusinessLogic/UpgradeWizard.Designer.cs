namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    partial class UpgradeWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.stepWizardControl1 = new AeroWizard.StepWizardControl();
            this.wizardPage1 = new AeroWizard.WizardPage();
            this._lblWarning = new System.Windows.Forms.Label();
            this._txtImportPath = new System.Windows.Forms.TextBox();
            this._lblImportPath = new System.Windows.Forms.Label();
            this._cmbVersions = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.wizardPage2 = new AeroWizard.WizardPage();
            this._txtStepComment = new System.Windows.Forms.TextBox();
            this._lblStepDescription = new System.Windows.Forms.Label();
            this._pbTotal = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.wizardPage3 = new AeroWizard.WizardPage();
            this._txtLog = new System.Windows.Forms.TextBox();
            this._lblCompletedMessage = new System.Windows.Forms.Label();
            this._bgWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.stepWizardControl1)).BeginInit();
            this.wizardPage1.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // stepWizardControl1
            // 
            this.stepWizardControl1.BackColor = System.Drawing.Color.White;
            this.stepWizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepWizardControl1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepWizardControl1.Location = new System.Drawing.Point(0, 0);
            this.stepWizardControl1.Name = "stepWizardControl1";
            this.stepWizardControl1.Pages.Add(this.wizardPage1);
            this.stepWizardControl1.Pages.Add(this.wizardPage2);
            this.stepWizardControl1.Pages.Add(this.wizardPage3);
            this.stepWizardControl1.Size = new System.Drawing.Size(624, 441);
            this.stepWizardControl1.StepListFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.stepWizardControl1.TabIndex = 0;
            this.stepWizardControl1.Text = "Upgrade Wizard";
            this.stepWizardControl1.Title = "Upgrade Wizard";
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this._lblWarning);
            this.wizardPage1.Controls.Add(this._txtImportPath);
            this.wizardPage1.Controls.Add(this._lblImportPath);
            this.wizardPage1.Controls.Add(this._cmbVersions);
            this.wizardPage1.Controls.Add(this.label2);
            this.wizardPage1.Controls.Add(this.label1);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(426, 287);
            this.stepWizardControl1.SetStepText(this.wizardPage1, "Welcome");
            this.wizardPage1.TabIndex = 2;
            this.wizardPage1.Text = "Welcome";
            this.wizardPage1.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.wizardPage1_Initialize);
            // 
            // _lblWarning
            // 
            this._lblWarning.Location = new System.Drawing.Point(91, 167);
            this._lblWarning.Name = "_lblWarning";
            this._lblWarning.Size = new System.Drawing.Size(319, 52);
            this._lblWarning.TabIndex = 1;
            this._lblWarning.Text = "Warning: import may take considerable amount of time depending on the size of the" +
    " configuration and number of collected access logs. Please be patient.";
            // 
            // _txtImportPath
            // 
            this._txtImportPath.Location = new System.Drawing.Point(94, 96);
            this._txtImportPath.Multiline = true;
            this._txtImportPath.Name = "_txtImportPath";
            this._txtImportPath.ReadOnly = true;
            this._txtImportPath.Size = new System.Drawing.Size(316, 68);
            this._txtImportPath.TabIndex = 1;
            // 
            // _lblImportPath
            // 
            this._lblImportPath.AutoSize = true;
            this._lblImportPath.Location = new System.Drawing.Point(6, 98);
            this._lblImportPath.Name = "_lblImportPath";
            this._lblImportPath.Size = new System.Drawing.Size(79, 15);
            this._lblImportPath.TabIndex = 1;
            this._lblImportPath.Text = "Import Folder";
            // 
            // _cmbVersions
            // 
            this._cmbVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbVersions.FormattingEnabled = true;
            this._cmbVersions.Location = new System.Drawing.Point(94, 66);
            this._cmbVersions.Name = "_cmbVersions";
            this._cmbVersions.Size = new System.Drawing.Size(144, 23);
            this._cmbVersions.TabIndex = 1;
            this._cmbVersions.SelectedIndexChanged += new System.EventHandler(this._cmbVersions_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Import Version";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(417, 53);
            this.label1.TabIndex = 1;
            this.label1.Text = "This wizard will help you to import settings from previously installed version of" +
    " Web Filtering Proxy. Select the desired version below and click Next button to" +
    " start importing data and configuration.";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this._txtStepComment);
            this.wizardPage2.Controls.Add(this._lblStepDescription);
            this.wizardPage2.Controls.Add(this._pbTotal);
            this.wizardPage2.Controls.Add(this.label4);
            this.wizardPage2.Controls.Add(this.label3);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(426, 287);
            this.stepWizardControl1.SetStepText(this.wizardPage2, "Progress");
            this.wizardPage2.TabIndex = 3;
            this.wizardPage2.Text = "Progress";
            this.wizardPage2.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.wizardPage2_Initialize);
            // 
            // _txtStepComment
            // 
            this._txtStepComment.Location = new System.Drawing.Point(9, 29);
            this._txtStepComment.Multiline = true;
            this._txtStepComment.Name = "_txtStepComment";
            this._txtStepComment.ReadOnly = true;
            this._txtStepComment.Size = new System.Drawing.Size(397, 82);
            this._txtStepComment.TabIndex = 1;
            // 
            // _lblStepDescription
            // 
            this._lblStepDescription.Location = new System.Drawing.Point(6, 32);
            this._lblStepDescription.Name = "_lblStepDescription";
            this._lblStepDescription.Size = new System.Drawing.Size(400, 21);
            this._lblStepDescription.TabIndex = 1;
            // 
            // _pbTotal
            // 
            this._pbTotal.Location = new System.Drawing.Point(9, 132);
            this._pbTotal.Name = "_pbTotal";
            this._pbTotal.Size = new System.Drawing.Size(397, 23);
            this._pbTotal.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "Total Progress";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "Upgrade Step ";
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this._txtLog);
            this.wizardPage3.Controls.Add(this._lblCompletedMessage);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new System.Drawing.Size(426, 287);
            this.stepWizardControl1.SetStepText(this.wizardPage3, "Complete");
            this.wizardPage3.TabIndex = 4;
            this.wizardPage3.Text = "Complete";
            this.wizardPage3.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.wizardPage3_Initialize);
            // 
            // _txtLog
            // 
            this._txtLog.Location = new System.Drawing.Point(9, 63);
            this._txtLog.Multiline = true;
            this._txtLog.Name = "_txtLog";
            this._txtLog.ReadOnly = true;
            this._txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtLog.Size = new System.Drawing.Size(405, 210);
            this._txtLog.TabIndex = 1;
            // 
            // _lblCompletedMessage
            // 
            this._lblCompletedMessage.Location = new System.Drawing.Point(6, 7);
            this._lblCompletedMessage.Name = "_lblCompletedMessage";
            this._lblCompletedMessage.Size = new System.Drawing.Size(408, 53);
            this._lblCompletedMessage.TabIndex = 1;
            this._lblCompletedMessage.Text = "Upgrade Wizard completed successfully. Upgrade log is shown below. Please do not" +
    " forget to re-open this Admin UI and click Save Configuration and Restart Servic" +
    "es afterwards.";
            // 
            // _bgWorker
            // 
            this._bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bgWorker_DoWork);
            this._bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._bgWorker_ProgressChanged);
            this._bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bgWorker_RunWorkerCompleted);
            // 
            // UpgradeWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.stepWizardControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpgradeWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upgrade Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpgradeWizard_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.stepWizardControl1)).EndInit();
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AeroWizard.StepWizardControl stepWizardControl1;
        private AeroWizard.WizardPage wizardPage1;
        private AeroWizard.WizardPage wizardPage2;
        private AeroWizard.WizardPage wizardPage3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _cmbVersions;
        private System.Windows.Forms.Label _lblImportPath;
        private System.Windows.Forms.TextBox _txtImportPath;
        private System.Windows.Forms.Label _lblWarning;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar _pbTotal;
        private System.Windows.Forms.Label _lblStepDescription;
        private System.ComponentModel.BackgroundWorker _bgWorker;
        private System.Windows.Forms.Label _lblCompletedMessage;
        private System.Windows.Forms.TextBox _txtLog;
        private System.Windows.Forms.TextBox _txtStepComment;
    }
}
