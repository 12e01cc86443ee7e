namespace PickMasterPP.UI
{
  partial class FrmCheckAddCamera
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Button _btnHelp;
    private System.Windows.Forms.Button _btnCancel;
    private System.Windows.Forms.Button _btnOK;
    private UCCheckAddCamera _ucCheckAddCamera;
    private System.Windows.Forms.ToolTip m_toolTip;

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
      this.components = new System.ComponentModel.Container();
      this._btnHelp = new System.Windows.Forms.Button();
      this._btnCancel = new System.Windows.Forms.Button();
      this._btnOK = new System.Windows.Forms.Button();
      this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
      this._ucCheckAddCamera = new PickMasterPP.UI.UCCheckAddCamera();
      this.SuspendLayout();
      // 
      // _btnHelp
      // 
      this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
      this._btnHelp.Location = new System.Drawing.Point(8, 470);
      this._btnHelp.Name = "_btnHelp";
      this._btnHelp.Size = new System.Drawing.Size(25, 25);
      this._btnHelp.TabIndex = 42;
      this._btnHelp.UseVisualStyleBackColor = true;
      this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
      // 
      // _btnCancel
      // 
      this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btnCancel.Location = new System.Drawing.Point(273, 472);
      this._btnCancel.Name = "_btnCancel";
      this._btnCancel.Size = new System.Drawing.Size(63, 23);
      this._btnCancel.TabIndex = 41;
      this._btnCancel.Text = "Cancel";
      this._btnCancel.UseVisualStyleBackColor = true;
      this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
      // 
      // _btnOK
      // 
      this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btnOK.Location = new System.Drawing.Point(195, 472);
      this._btnOK.Name = "_btnOK";
      this._btnOK.Size = new System.Drawing.Size(63, 23);
      this._btnOK.TabIndex = 40;
      this._btnOK.Text = "OK";
      this._btnOK.UseVisualStyleBackColor = true;
      this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
      // 
      // _ucCheckAddCamera
      // 
      this._ucCheckAddCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._ucCheckAddCamera.Camera = null;
      this._ucCheckAddCamera.ControlHeaderText = null;
      this._ucCheckAddCamera.ControlVisibleFlag = true;
      this._ucCheckAddCamera.HelpTopic = null;
      this._ucCheckAddCamera.IsExtSensor = false;
      this._ucCheckAddCamera.LastWindowPosition = new System.Drawing.Point(0, 0);
      this._ucCheckAddCamera.LastWindowSize = new System.Drawing.Size(0, 0);
      this._ucCheckAddCamera.LibraryFile = "";
      this._ucCheckAddCamera.Location = new System.Drawing.Point(12, 12);
      this._ucCheckAddCamera.Name = "_ucCheckAddCamera";
      this._ucCheckAddCamera.ParentObject = null;
      this._ucCheckAddCamera.Size = new System.Drawing.Size(324, 452);
      this._ucCheckAddCamera.TabIndex = 0;
      this._ucCheckAddCamera.UcDataChanged = false;
      this._ucCheckAddCamera.UcSizable = true;
      this._ucCheckAddCamera.UndoStepName = null;
      // 
      // FrmCheckAddCamera
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(348, 506);
      this.Controls.Add(this._ucCheckAddCamera);
      this.Controls.Add(this._btnHelp);
      this.Controls.Add(this._btnCancel);
      this.Controls.Add(this._btnOK);
      this.Name = "FrmCheckAddCamera";
      this.Text = "Configure Camera";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
