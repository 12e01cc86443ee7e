namespace PickMasterPP.UI
{
    partial class FrmManagerCalibration
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _grCtrls;
        private UCCalibration _ucCalibration;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnHelp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._grCtrls = new System.Windows.Forms.GroupBox();
            this._ucCalibration = new UCCalibration();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnHelp = new System.Windows.Forms.Button();
            this._grCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grCtrls
            // 
            this._grCtrls.Controls.Add(this._ucCalibration);
            this._grCtrls.Location = new System.Drawing.Point(14, 12);
            this._grCtrls.Name = "_grCtrls";
            this._grCtrls.Size = new System.Drawing.Size(210, 349);
            this._grCtrls.TabIndex = 0;
            this._grCtrls.TabStop = false;
            this._grCtrls.Text = "Controllers";
            // 
            // _ucCalibration
            // 
            this._ucCalibration.ControlHeaderText = null;
            this._ucCalibration.ControlVisibleFlag = true;
            this._ucCalibration.HelpTopic = null;
            this._ucCalibration.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucCalibration.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucCalibration.Location = new System.Drawing.Point(3, 16);
            this._ucCalibration.Name = "_ucCalibration";
            this._ucCalibration.ParentObject = null;
            this._ucCalibration.Size = new System.Drawing.Size(204, 332);
            this._ucCalibration.TabIndex = 0;
            this._ucCalibration.UcDataChanged = false;
            this._ucCalibration.UcSizable = true;
            this._ucCalibration.UndoStepName = null;
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOK.Location = new System.Drawing.Point(78, 376);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(70, 25);
            this._btnOK.TabIndex = 2;
            this._btnOK.Text = "OK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(154, 376);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(70, 25);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
            this._btnHelp.Location = new System.Drawing.Point(12, 376);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(25, 25);
            this._btnHelp.TabIndex = 4;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
            // 
            // FrmManagerCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(238, 413);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._grCtrls);
            this.Name = "FrmManagerCalibration";
            this.Text = "Calibration";
            this._grCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
