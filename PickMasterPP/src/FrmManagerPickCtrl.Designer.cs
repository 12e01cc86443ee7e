namespace PickMasterPP.UI
{
    partial class FrmManagerPickCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManagerPickCtrl));
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._ucManagerPickCtrl = new PickMasterPP.UI.UCManagerPickCtrl();
            this._btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOK.Location = new System.Drawing.Point(156, 405);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(74, 32);
            this._btnOK.TabIndex = 1;
            this._btnOK.Text = "OK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(250, 404);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(74, 32);
            this._btnCancel.TabIndex = 2;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _ucManagerPickCtrl
            // 
            this._ucManagerPickCtrl.AccessibleName = "Product/Pallet/Sheet";
            this._ucManagerPickCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ucManagerPickCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ucManagerPickCtrl.ControlHeaderText = null;
            this._ucManagerPickCtrl.Controller = null;
            this._ucManagerPickCtrl.ControlVisibleFlag = true;
            this._ucManagerPickCtrl.HelpTopic = null;
            this._ucManagerPickCtrl.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucManagerPickCtrl.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucManagerPickCtrl.Location = new System.Drawing.Point(0, 0);
            this._ucManagerPickCtrl.Margin = new System.Windows.Forms.Padding(4);
            this._ucManagerPickCtrl.Name = "_ucManagerPickCtrl";
            this._ucManagerPickCtrl.ParentObject = null;
            this._ucManagerPickCtrl.RSController = null;
            this._ucManagerPickCtrl.Size = new System.Drawing.Size(335, 397);
            this._ucManagerPickCtrl.TabIndex = 0;
            this._ucManagerPickCtrl.UcDataChanged = false;
            this._ucManagerPickCtrl.UcSizable = true;
            this._ucManagerPickCtrl.UndoStepName = null;
            // 
            // _btnHelp
            // 
            this._btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("_btnHelp.Image")));
            this._btnHelp.Location = new System.Drawing.Point(12, 408);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(25, 25);
            this._btnHelp.TabIndex = 4;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
            // 
            // FrmManagerPickCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 439);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._ucManagerPickCtrl);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Name = "FrmManagerPickCtrl";
            this.Text = "Picking Controller Manager";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private UCManagerPickCtrl _ucManagerPickCtrl;
        private System.Windows.Forms.Button _btnHelp;
    }
}
