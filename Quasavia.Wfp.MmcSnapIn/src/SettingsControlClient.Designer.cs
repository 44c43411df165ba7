namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlClient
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
            this.label1 = new System.Windows.Forms.Label( );
            this._chkEnable = new System.Windows.Forms.CheckBox( );
            this.label2 = new System.Windows.Forms.Label( );
            this.label3 = new System.Windows.Forms.Label( );
            this.label5 = new System.Windows.Forms.Label( );
            this.label6 = new System.Windows.Forms.Label( );
            this.label8 = new System.Windows.Forms.Label( );
            this.label9 = new System.Windows.Forms.Label( );
            this.label10 = new System.Windows.Forms.Label( );
            this.label11 = new System.Windows.Forms.Label( );
            this.label12 = new System.Windows.Forms.Label( );
            this.label13 = new System.Windows.Forms.Label( );
            this._btnDefaults = new System.Windows.Forms.Button( );
            this._numTotalConnectionsMax = new System.Windows.Forms.NumericUpDown( );
            this._numSingleConnectionsMax = new System.Windows.Forms.NumericUpDown( );
            this._numSingleConnectionsPerSec = new System.Windows.Forms.NumericUpDown( );
            this._numSingleBandwidthPerSec = new System.Windows.Forms.NumericUpDown( );
            this._numSingleBandwidthCapAfter = new System.Windows.Forms.NumericUpDown( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numTotalConnectionsMax ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numSingleConnectionsMax ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numSingleConnectionsPerSec ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numSingleBandwidthPerSec ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numSingleBandwidthCapAfter ) ).BeginInit( );
            this.SuspendLayout( );
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 5, 5 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 529, 20 );
            this.label1.TabIndex = 1;
            this.label1.Text = "In this section you can configure various settings when accepting connections from proxy clients.";
            // 
            // _chkEnable
            // 
            this._chkEnable.AutoSize = true;
            this._chkEnable.Location = new System.Drawing.Point( 8, 28 );
            this._chkEnable.Name = "_chkEnable";
            this._chkEnable.Size = new System.Drawing.Size( 284, 17 );
            this._chkEnable.TabIndex = 46;
            this._chkEnable.Text = "Enable client connection limits and bandwidth throttling";
            this._chkEnable.UseVisualStyleBackColor = true;
            this._chkEnable.CheckedChanged += new System.EventHandler( this._chkEnable_CheckedChanged );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 8, 58 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 100, 13 );
            this.label2.TabIndex = 50;
            this.label2.Text = "Allow not more than";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 200, 58 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 224, 13 );
            this.label3.TabIndex = 51;
            this.label3.Text = "total incoming connections to this proxy server";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 200, 82 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 278, 13 );
            this.label5.TabIndex = 54;
            this.label5.Text = "total connections to this proxy from each client IP address";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 8, 82 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 100, 13 );
            this.label6.TabIndex = 53;
            this.label6.Text = "Allow not more than";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 200, 108 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 311, 13 );
            this.label8.TabIndex = 57;
            this.label8.Text = "connections per second to this proxy from each client IP address";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 8, 108 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 100, 13 );
            this.label9.TabIndex = 56;
            this.label9.Text = "Allow not more than";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point( 8, 147 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 261, 13 );
            this.label10.TabIndex = 58;
            this.label10.Text = "Limit download bandwidth of each client IP address to";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point( 377, 147 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 88, 13 );
            this.label11.TabIndex = 60;
            this.label11.Text = "bytes per second";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point( 8, 173 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 235, 13 );
            this.label12.TabIndex = 61;
            this.label12.Text = "Start applying this download bandwidth limit after";
            this.label12.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point( 377, 173 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 85, 13 );
            this.label13.TabIndex = 63;
            this.label13.Text = "transferred bytes";
            this.label13.Visible = false;
            // 
            // _btnDefaults
            // 
            this._btnDefaults.Location = new System.Drawing.Point( 8, 468 );
            this._btnDefaults.Name = "_btnDefaults";
            this._btnDefaults.Size = new System.Drawing.Size( 75, 23 );
            this._btnDefaults.TabIndex = 64;
            this._btnDefaults.Text = "Set Defaults";
            this._btnDefaults.UseVisualStyleBackColor = true;
            this._btnDefaults.Click += new System.EventHandler( this._btnDefaults_Click );
            // 
            // _numTotalConnectionsMax
            // 
            this._numTotalConnectionsMax.Location = new System.Drawing.Point( 114, 55 );
            this._numTotalConnectionsMax.Name = "_numTotalConnectionsMax";
            this._numTotalConnectionsMax.Size = new System.Drawing.Size( 80, 20 );
            this._numTotalConnectionsMax.TabIndex = 65;
            this._numTotalConnectionsMax.ValueChanged += new System.EventHandler( this._numTotalConnectionsMax_ValueChanged );
            // 
            // _numSingleConnectionsMax
            // 
            this._numSingleConnectionsMax.Location = new System.Drawing.Point( 114, 79 );
            this._numSingleConnectionsMax.Name = "_numSingleConnectionsMax";
            this._numSingleConnectionsMax.Size = new System.Drawing.Size( 80, 20 );
            this._numSingleConnectionsMax.TabIndex = 66;
            this._numSingleConnectionsMax.ValueChanged += new System.EventHandler( this._numSingleConnectionsMax_ValueChanged );
            // 
            // _numSingleConnectionsPerSec
            // 
            this._numSingleConnectionsPerSec.Location = new System.Drawing.Point( 114, 105 );
            this._numSingleConnectionsPerSec.Name = "_numSingleConnectionsPerSec";
            this._numSingleConnectionsPerSec.Size = new System.Drawing.Size( 80, 20 );
            this._numSingleConnectionsPerSec.TabIndex = 67;
            this._numSingleConnectionsPerSec.ValueChanged += new System.EventHandler( this._numSingleConnectionsPerSec_ValueChanged );
            // 
            // _numSingleBandwidthPerSec
            // 
            this._numSingleBandwidthPerSec.Location = new System.Drawing.Point( 275, 144 );
            this._numSingleBandwidthPerSec.Name = "_numSingleBandwidthPerSec";
            this._numSingleBandwidthPerSec.Size = new System.Drawing.Size( 96, 20 );
            this._numSingleBandwidthPerSec.TabIndex = 68;
            this._numSingleBandwidthPerSec.ValueChanged += new System.EventHandler( this._numSingleBandwidthPerSec_ValueChanged );
            // 
            // _numSingleBandwidthCapAfter
            // 
            this._numSingleBandwidthCapAfter.Location = new System.Drawing.Point( 275, 170 );
            this._numSingleBandwidthCapAfter.Name = "_numSingleBandwidthCapAfter";
            this._numSingleBandwidthCapAfter.Size = new System.Drawing.Size( 96, 20 );
            this._numSingleBandwidthCapAfter.TabIndex = 69;
            this._numSingleBandwidthCapAfter.Visible = false;
            this._numSingleBandwidthCapAfter.ValueChanged += new System.EventHandler( this._numSingleBandwidthCapAfter_ValueChanged );
            // 
            // SettingsControlClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._numSingleBandwidthCapAfter );
            this.Controls.Add( this._numSingleBandwidthPerSec );
            this.Controls.Add( this._numSingleConnectionsPerSec );
            this.Controls.Add( this._numSingleConnectionsMax );
            this.Controls.Add( this._numTotalConnectionsMax );
            this.Controls.Add( this._btnDefaults );
            this.Controls.Add( this.label13 );
            this.Controls.Add( this.label12 );
            this.Controls.Add( this.label11 );
            this.Controls.Add( this.label10 );
            this.Controls.Add( this.label8 );
            this.Controls.Add( this.label9 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this._chkEnable );
            this.Controls.Add( this.label1 );
            this.Name = "SettingsControlClient";
            this.Size = new System.Drawing.Size( 544, 508 );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numTotalConnectionsMax ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numSingleConnectionsMax ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numSingleConnectionsPerSec ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numSingleBandwidthPerSec ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._numSingleBandwidthCapAfter ) ).EndInit( );
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkEnable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button _btnDefaults;
        private System.Windows.Forms.NumericUpDown _numTotalConnectionsMax;
        private System.Windows.Forms.NumericUpDown _numSingleConnectionsMax;
        private System.Windows.Forms.NumericUpDown _numSingleConnectionsPerSec;
        private System.Windows.Forms.NumericUpDown _numSingleBandwidthPerSec;
        private System.Windows.Forms.NumericUpDown _numSingleBandwidthCapAfter;
    }
}
