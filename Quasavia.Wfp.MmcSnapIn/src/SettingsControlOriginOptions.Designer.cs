namespace Quasavia.Wfp.MmcSnapIn
{
    partial class SettingsControlOriginOptions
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._parallelN = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._chkKeepAlive = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._parallelN)).BeginInit();
            this.SuspendLayout();
            // 
            // _parallelN
            // 
            this._parallelN.Location = new System.Drawing.Point(206, 41);
            this._parallelN.Margin = new System.Windows.Forms.Padding(1);
            this._parallelN.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this._parallelN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._parallelN.Name = "_parallelN";
            this._parallelN.Size = new System.Drawing.Size(51, 20);
            this._parallelN.TabIndex = 33;
            this._parallelN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._parallelN.ValueChanged += new System.EventHandler(this._parallelN_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 44);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(181, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Number of parallel origin connections";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(5, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(529, 29);
            this.label6.TabIndex = 37;
            this.label6.Text = "If the browser asks the proxy to connect to the origin server with multiple IP ad" +
    "dresses then establish at most N number of parallel connections. Default and rec" +
    "ommended number is 2.";
            // 
            // _chkKeepAlive
            // 
            this._chkKeepAlive.AutoSize = true;
            this._chkKeepAlive.Location = new System.Drawing.Point(8, 73);
            this._chkKeepAlive.Name = "_chkKeepAlive";
            this._chkKeepAlive.Size = new System.Drawing.Size(376, 17);
            this._chkKeepAlive.TabIndex = 47;
            this._chkKeepAlive.Text = "Set SO_KEEPALIVE socket option for origin connections. Recommended.";
            this._chkKeepAlive.UseVisualStyleBackColor = true;
            this._chkKeepAlive.CheckedChanged += new System.EventHandler(this._chkKeepAlive_CheckedChanged);
            // 
            // SettingsControlOriginOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chkKeepAlive);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._parallelN);
            this.Controls.Add(this.label3);
            this.Name = "SettingsControlOriginOptions";
            this.Size = new System.Drawing.Size(544, 508);
            ((System.ComponentModel.ISupportInitialize)(this._parallelN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown _parallelN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox _chkKeepAlive;
    }
}
