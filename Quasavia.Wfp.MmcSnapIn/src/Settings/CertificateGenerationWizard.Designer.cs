namespace Quasavia.Wfp.MmcSnapIn.Settings
{
    partial class CertificateGenerationWizard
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
            this._lblWarningText = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this._lblWhatFor = new System.Windows.Forms.Label();
            this.wizardPage2 = new AeroWizard.WizardPage();
            this.label9 = new System.Windows.Forms.Label();
            this._numYears = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this._btnSetDefaults = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this._txtDepartment = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._txtOrg = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtCity = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._txtState = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtCountry = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.wizardPage3 = new AeroWizard.WizardPage();
            this._btnDetect = new System.Windows.Forms.Button();
            this._txtAltNames = new System.Windows.Forms.TextBox();
            this._lblAltNames = new System.Windows.Forms.Label();
            this._lblCommonName = new System.Windows.Forms.Label();
            this._txtCommonName = new System.Windows.Forms.TextBox();
            this.wizardPage4 = new AeroWizard.WizardPage();
            this._txtFinishText = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._txtAltIps = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.stepWizardControl1)).BeginInit();
            this.wizardPage1.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numYears)).BeginInit();
            this.wizardPage3.SuspendLayout();
            this.wizardPage4.SuspendLayout();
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
            this.stepWizardControl1.Pages.Add(this.wizardPage4);
            this.stepWizardControl1.Size = new System.Drawing.Size(624, 441);
            this.stepWizardControl1.StepListFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.stepWizardControl1.TabIndex = 0;
            this.stepWizardControl1.Text = "Certificate Generation Wizard";
            this.stepWizardControl1.Title = "Certificate Generation Wizard";
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this._lblWarningText);
            this.wizardPage1.Controls.Add(this.label12);
            this.wizardPage1.Controls.Add(this._lblWhatFor);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(426, 287);
            this.stepWizardControl1.SetStepText(this.wizardPage1, "Welcome");
            this.wizardPage1.TabIndex = 2;
            this.wizardPage1.Text = "Welcome";
            this.wizardPage1.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.wizardPage1_Initialize);
            // 
            // _lblWarningText
            // 
            this._lblWarningText.Location = new System.Drawing.Point(12, 101);
            this._lblWarningText.Name = "_lblWarningText";
            this._lblWarningText.Size = new System.Drawing.Size(396, 139);
            this._lblWarningText.TabIndex = 2;
            this._lblWarningText.Text = "Warning text";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.label12.Location = new System.Drawing.Point(12, 81);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 15);
            this.label12.TabIndex = 1;
            this.label12.Text = "Warning";
            // 
            // _lblWhatFor
            // 
            this._lblWhatFor.Location = new System.Drawing.Point(12, 14);
            this._lblWhatFor.Name = "_lblWhatFor";
            this._lblWhatFor.Size = new System.Drawing.Size(396, 40);
            this._lblWhatFor.TabIndex = 1;
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.label9);
            this.wizardPage2.Controls.Add(this._numYears);
            this.wizardPage2.Controls.Add(this.label8);
            this.wizardPage2.Controls.Add(this._btnSetDefaults);
            this.wizardPage2.Controls.Add(this.label6);
            this.wizardPage2.Controls.Add(this._txtDepartment);
            this.wizardPage2.Controls.Add(this.label5);
            this.wizardPage2.Controls.Add(this._txtOrg);
            this.wizardPage2.Controls.Add(this.label4);
            this.wizardPage2.Controls.Add(this._txtCity);
            this.wizardPage2.Controls.Add(this.label3);
            this.wizardPage2.Controls.Add(this._txtState);
            this.wizardPage2.Controls.Add(this.label2);
            this.wizardPage2.Controls.Add(this._txtCountry);
            this.wizardPage2.Controls.Add(this.label1);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(426, 287);
            this.stepWizardControl1.SetStepText(this.wizardPage2, "General Info");
            this.wizardPage2.TabIndex = 3;
            this.wizardPage2.Text = "General Info";
            this.wizardPage2.Commit += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.wizardPage2_Commit);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(151, 203);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(187, 15);
            this.label9.TabIndex = 12;
            this.label9.Text = "years since the date of generation.";
            // 
            // _numYears
            // 
            this._numYears.Location = new System.Drawing.Point(100, 201);
            this._numYears.Name = "_numYears";
            this._numYears.Size = new System.Drawing.Size(45, 23);
            this._numYears.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 203);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 15);
            this.label8.TabIndex = 11;
            this.label8.Text = "Valid for next";
            // 
            // _btnSetDefaults
            // 
            this._btnSetDefaults.Location = new System.Drawing.Point(320, 231);
            this._btnSetDefaults.Name = "_btnSetDefaults";
            this._btnSetDefaults.Size = new System.Drawing.Size(92, 24);
            this._btnSetDefaults.TabIndex = 1;
            this._btnSetDefaults.Text = "Set Defaults";
            this._btnSetDefaults.UseVisualStyleBackColor = true;
            this._btnSetDefaults.Click += new System.EventHandler(this._btnSetDefaults_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(15, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(397, 37);
            this.label6.TabIndex = 1;
            this.label6.Text = "Specify the following certificate properties. Click on Set Defaults button below to fill in reasonable defaults.";
            // 
            // _txtDepartment
            // 
            this._txtDepartment.Location = new System.Drawing.Point(100, 172);
            this._txtDepartment.Name = "_txtDepartment";
            this._txtDepartment.Size = new System.Drawing.Size(150, 23);
            this._txtDepartment.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "Department";
            // 
            // _txtOrg
            // 
            this._txtOrg.Location = new System.Drawing.Point(100, 143);
            this._txtOrg.Name = "_txtOrg";
            this._txtOrg.Size = new System.Drawing.Size(150, 23);
            this._txtOrg.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Organization";
            // 
            // _txtCity
            // 
            this._txtCity.Location = new System.Drawing.Point(100, 114);
            this._txtCity.Name = "_txtCity";
            this._txtCity.Size = new System.Drawing.Size(150, 23);
            this._txtCity.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "City";
            // 
            // _txtState
            // 
            this._txtState.Location = new System.Drawing.Point(100, 85);
            this._txtState.Name = "_txtState";
            this._txtState.Size = new System.Drawing.Size(150, 23);
            this._txtState.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "State";
            // 
            // _txtCountry
            // 
            this._txtCountry.Location = new System.Drawing.Point(100, 56);
            this._txtCountry.Name = "_txtCountry";
            this._txtCountry.Size = new System.Drawing.Size(150, 23);
            this._txtCountry.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Country";
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this._txtAltIps);
            this.wizardPage3.Controls.Add(this._btnDetect);
            this.wizardPage3.Controls.Add(this._txtAltNames);
            this.wizardPage3.Controls.Add(this._lblAltNames);
            this.wizardPage3.Controls.Add(this._lblCommonName);
            this.wizardPage3.Controls.Add(this._txtCommonName);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new System.Drawing.Size(426, 287);
            this.stepWizardControl1.SetStepText(this.wizardPage3, "Common Name");
            this.wizardPage3.TabIndex = 4;
            this.wizardPage3.Text = "Common Name";
            this.wizardPage3.Commit += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.wizardPage3_Commit);
            this.wizardPage3.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.wizardPage3_Initialize);
            // 
            // _btnDetect
            // 
            this._btnDetect.Location = new System.Drawing.Point(320, 246);
            this._btnDetect.Name = "_btnDetect";
            this._btnDetect.Size = new System.Drawing.Size(92, 24);
            this._btnDetect.TabIndex = 6;
            this._btnDetect.Text = "Detect";
            this._btnDetect.UseVisualStyleBackColor = true;
            this._btnDetect.Click += new System.EventHandler(this._btnDetect_Click);
            // 
            // _txtAltNames
            // 
            this._txtAltNames.Location = new System.Drawing.Point(18, 142);
            this._txtAltNames.Multiline = true;
            this._txtAltNames.Name = "_txtAltNames";
            this._txtAltNames.Size = new System.Drawing.Size(394, 45);
            this._txtAltNames.TabIndex = 5;
            // 
            // _lblAltNames
            // 
            this._lblAltNames.Location = new System.Drawing.Point(15, 92);
            this._lblAltNames.Name = "_lblAltNames";
            this._lblAltNames.Size = new System.Drawing.Size(397, 48);
            this._lblAltNames.TabIndex = 4;
            this._lblAltNames.Text = "Specify the alternative DNS names and IP addresses to be included into the secure proxy certificate. Click the Detect button below to try automatic detection.";
            // 
            // _lblCommonName
            // 
            this._lblCommonName.Location = new System.Drawing.Point(15, 12);
            this._lblCommonName.Name = "_lblCommonName";
            this._lblCommonName.Size = new System.Drawing.Size(397, 37);
            this._lblCommonName.TabIndex = 2;
            this._lblCommonName.Text = "PLACEHOLDER";
            // 
            // _txtCommonName
            // 
            this._txtCommonName.Location = new System.Drawing.Point(18, 52);
            this._txtCommonName.Name = "_txtCommonName";
            this._txtCommonName.Size = new System.Drawing.Size(394, 23);
            this._txtCommonName.TabIndex = 3;
            // 
            // wizardPage4
            // 
            this.wizardPage4.Controls.Add(this._txtFinishText);
            this.wizardPage4.Controls.Add(this.label7);
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.Size = new System.Drawing.Size(426, 287);
            this.stepWizardControl1.SetStepText(this.wizardPage4, "Confirmation");
            this.wizardPage4.TabIndex = 5;
            this.wizardPage4.Text = "Confirmation";
            this.wizardPage4.Commit += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.wizardPage4_Commit);
            this.wizardPage4.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.wizardPage4_Initialize);
            // 
            // _txtFinishText
            // 
            this._txtFinishText.Location = new System.Drawing.Point(18, 56);
            this._txtFinishText.Multiline = true;
            this._txtFinishText.Name = "_txtFinishText";
            this._txtFinishText.ReadOnly = true;
            this._txtFinishText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtFinishText.Size = new System.Drawing.Size(391, 211);
            this._txtFinishText.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(394, 38);
            this.label7.TabIndex = 1;
            this.label7.Text = "The certificate generation wizard is completed. Press the Finish button to generate the certificate and public key with the following properties.";
            // 
            // _txtAltIps
            // 
            this._txtAltIps.Location = new System.Drawing.Point(18, 194);
            this._txtAltIps.Multiline = true;
            this._txtAltIps.Name = "_txtAltIps";
            this._txtAltIps.Size = new System.Drawing.Size(394, 45);
            this._txtAltIps.TabIndex = 7;
            // 
            // CertificateGenerationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.stepWizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertificateGenerationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Certificate Generation Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.stepWizardControl1)).EndInit();
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numYears)).EndInit();
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage3.PerformLayout();
            this.wizardPage4.ResumeLayout(false);
            this.wizardPage4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AeroWizard.StepWizardControl stepWizardControl1;
        private AeroWizard.WizardPage wizardPage1;
        private AeroWizard.WizardPage wizardPage2;
        private AeroWizard.WizardPage wizardPage3;
        private AeroWizard.WizardPage wizardPage4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtCountry;
        private System.Windows.Forms.TextBox _txtDepartment;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _txtOrg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _txtCity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _txtState;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button _btnSetDefaults;
        private System.Windows.Forms.NumericUpDown _numYears;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox _txtAltNames;
        private System.Windows.Forms.Label _lblAltNames;
        private System.Windows.Forms.Label _lblCommonName;
        private System.Windows.Forms.TextBox _txtCommonName;
        private System.Windows.Forms.Button _btnDetect;
        private System.Windows.Forms.Label _lblWhatFor;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label _lblWarningText;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _txtFinishText;
        private System.Windows.Forms.TextBox _txtAltIps;
    }
}
