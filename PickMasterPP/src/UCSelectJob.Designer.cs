namespace PickMasterPP.UI
{
    partial class UCSelectJob
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label _lbJob;
        private System.Windows.Forms.ListBox _lbJobs;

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
            this._lbJob = new System.Windows.Forms.Label();
            this._lbJobs = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // _lbJob
            // 
            this._lbJob.AutoSize = true;
            this._lbJob.Location = new System.Drawing.Point(3, 6);
            this._lbJob.Name = "_lbJob";
            this._lbJob.Size = new System.Drawing.Size(27, 13);
            this._lbJob.TabIndex = 0;
            this._lbJob.Text = "Job:";
            // 
            // _lbJobs
            // 
            this._lbJobs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbJobs.FormattingEnabled = true;
            this._lbJobs.Location = new System.Drawing.Point(6, 24);
            this._lbJobs.Name = "_lbJobs";
            this._lbJobs.Size = new System.Drawing.Size(208, 134);
            this._lbJobs.TabIndex = 1;
            this._lbJobs.DoubleClick += new System.EventHandler(this._lbJobs_DoubleClick);
            // 
            // UCSelectJob
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lbJob);
            this.Controls.Add(this._lbJobs);
            this.Name = "UCSelectJob";
            this.Size = new System.Drawing.Size(220, 164);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
