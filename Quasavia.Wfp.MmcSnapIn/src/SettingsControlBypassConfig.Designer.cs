namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlBypassConfig
    {
        // required designer variable
        private System.ComponentModel.IContainer components = null;

        // clean up any resources being used
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent( )
        {
            this.openFileDialogBrowseCert = new System.Windows.Forms.OpenFileDialog( );
            this.linkGoogle = new System.Windows.Forms.LinkLabel( );
            this._chkBypassWww = new System.Windows.Forms.CheckBox( );
            this._chkBypassChildren = new System.Windows.Forms.CheckBox( );
            this._chkBypassRefer = new System.Windows.Forms.CheckBox( );
            this._numDuration = new System.Windows.Forms.NumericUpDown( );
            this.label13 = new System.Windows.Forms.Label( );
            this.label12 = new System.Windows.Forms.Label( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numDuration ) ).BeginInit( );
            this.SuspendLayout( );
            // 
            // openFileDialogBrowseCert
            // 
            this.openFileDialogBrowseCert.Filter = "Secure Proxy Certificate (*.pem)|*.pem";
            this.openFileDialogBrowseCert.Title = "Browse for Secure Proxy Certificate and Private Key";
            // 
            // linkGoogle
            // 
            this.linkGoogle.LinkArea = new System.Windows.Forms.LinkArea( 215, 17 );
            this.linkGoogle.Location = new System.Drawing.Point( 5, 5 );
            this.linkGoogle.Name = "linkGoogle";
            this.linkGoogle.Size = new System.Drawing.Size( 521, 33 );
            this.linkGoogle.TabIndex = 51;
            this.linkGoogle.Text = "It is possible to allow users to bypass the blocked page. This page allows you to configure various bypassing options.";
            this.linkGoogle.UseCompatibleTextRendering = true;
            // 
            // _chkBypassWww
            // 
            this._chkBypassWww.Location = new System.Drawing.Point( 10, 41 );
            this._chkBypassWww.Name = "_chkBypassWww";
            this._chkBypassWww.Size = new System.Drawing.Size( 516, 35 );
            this._chkBypassWww.TabIndex = 52;
            this._chkBypassWww.Text = "If example.com domain is bypassed, also bypass www.example.com domain. Recommended for better browsing experience.";
            this._chkBypassWww.UseVisualStyleBackColor = true;
            this._chkBypassWww.CheckedChanged += new System.EventHandler( this._chkBypassWww_CheckedChanged );
            // 
            // _chkBypassChildren
            // 
            this._chkBypassChildren.Location = new System.Drawing.Point( 10, 81 );
            this._chkBypassChildren.Name = "_chkBypassChildren";
            this._chkBypassChildren.Size = new System.Drawing.Size( 516, 34 );
            this._chkBypassChildren.TabIndex = 53;
            this._chkBypassChildren.Text = "If example.com domain is bypassed, also bypass all child domains like images.example.com, scripts.example.com, etc. Recommended for better browsing experience.";
            this._chkBypassChildren.UseVisualStyleBackColor = true;
            this._chkBypassChildren.CheckedChanged += new System.EventHandler( this._chkBypassChildren_CheckedChanged );
            // 
            // _chkBypassRefer
            // 
            this._chkBypassRefer.Location = new System.Drawing.Point( 10, 120 );
            this._chkBypassRefer.Name = "_chkBypassRefer";
            this._chkBypassRefer.Size = new System.Drawing.Size( 516, 38 );
            this._chkBypassRefer.TabIndex = 54;
            this._chkBypassRefer.Text = "If example.com domain is bypassed, also bypass all domains it refers to. Not recommended. Might be advisable to set in non-strict deployments only.";
            this._chkBypassRefer.UseVisualStyleBackColor = true;
            this._chkBypassRefer.CheckedChanged += new System.EventHandler( this._chkBypassRefer_CheckedChanged );
            // 
            // _numDuration
            // 
            this._numDuration.Location = new System.Drawing.Point( 394, 162 );
            this._numDuration.Maximum = new decimal( new int[] { 43200, 0, 0, 0 } );
            this._numDuration.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
            this._numDuration.Name = "_numDuration";
            this._numDuration.Size = new System.Drawing.Size( 56, 20 );
            this._numDuration.TabIndex = 72;
            this._numDuration.Value = new decimal( new int[] { 1, 0, 0, 0 } );
            this._numDuration.ValueChanged += new System.EventHandler( this._numDuration_ValueChanged );
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point( 456, 164 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 43, 13 );
            this.label13.TabIndex = 71;
            this.label13.Text = "minutes";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point( 7, 162 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 381, 46 );
            this.label12.TabIndex = 70;
            this.label12.Text = "Specify the number of minutes the bypass is active. Default value is 15 minutes. Block page for a bypassed site will be shown to the user again after this period elapses.";
            // 
            // SettingsControlBypassConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._numDuration );
            this.Controls.Add( this.label13 );
            this.Controls.Add( this.label12 );
            this.Controls.Add( this._chkBypassRefer );
            this.Controls.Add( this._chkBypassChildren );
            this.Controls.Add( this._chkBypassWww );
            this.Controls.Add( this.linkGoogle );
            this.Name = "SettingsControlBypassConfig";
            this.Size = new System.Drawing.Size( 544, 508 );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numDuration ) ).EndInit( );
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        private System.Windows.Forms.OpenFileDialog openFileDialogBrowseCert;
        private System.Windows.Forms.LinkLabel linkGoogle;
        private System.Windows.Forms.CheckBox _chkBypassWww;
        private System.Windows.Forms.CheckBox _chkBypassChildren;
        private System.Windows.Forms.CheckBox _chkBypassRefer;
        private System.Windows.Forms.NumericUpDown _numDuration;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
    }
}
