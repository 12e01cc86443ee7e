namespace PickMasterPP.UI
{
  partial class FrmPMConfiguration
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Button _btnCancel;
    private System.Windows.Forms.Button _btnOK;
    private System.Windows.Forms.ToolTip m_toolTip;
    private System.Windows.Forms.Button _btnHelp;
    private UCPMConfiguration ucpmConfiguration1;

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
      this._btnCancel = new System.Windows.Forms.Button();
      this._btnOK = new System.Windows.Forms.Button();
      this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
      this._btnHelp = new System.Windows.Forms.Button();
      this.ucpmConfiguration1 = new PickMasterPP.UI.UCPMConfiguration();
      this.SuspendLayout();
      // 
      // _btnCancel
      // 
      this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btnCancel.Location = new System.Drawing.Point(255, 178);
      this._btnCancel.Name = "_btnCancel";
      this._btnCancel.Size = new System.Drawing.Size(63, 23);
      this._btnCancel.TabIndex = 10;
      this._btnCancel.Text = "Cancel";
      this._btnCancel.UseVisualStyleBackColor = true;
      this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
      // 
      // _btnOK
      // 
      this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btnOK.Location = new System.Drawing.Point(186, 178);
      this._btnOK.Name = "_btnOK";
      this._btnOK.Size = new System.Drawing.Size(63, 23);
      this._btnOK.TabIndex = 9;
      this._btnOK.Text = "OK";
      this._btnOK.UseVisualStyleBackColor = true;
      this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
      // 
      // _btnHelp
      // 
      this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
      this._btnHelp.Location = new System.Drawing.Point(12, 176);
      this._btnHelp.Name = "_btnHelp";
      this._btnHelp.Size = new System.Drawing.Size(25, 25);
      this._btnHelp.TabIndex = 8;
      this._btnHelp.UseVisualStyleBackColor = true;
      this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
      // 
      // ucpmConfiguration1
      // 
      this.ucpmConfiguration1.ControlHeaderText = null;
      this.ucpmConfiguration1.ControlVisibleFlag = true;
      this.ucpmConfiguration1.HelpTopic = null;
      this.ucpmConfiguration1.LastWindowPosition = new System.Drawing.Point(0, 0);
      this.ucpmConfiguration1.LastWindowSize = new System.Drawing.Size(0, 0);
      this.ucpmConfiguration1.Location = new System.Drawing.Point(0, 12);
      this.ucpmConfiguration1.Name = "ucpmConfiguration1";
      this.ucpmConfiguration1.ParentObject = null;
      this.ucpmConfiguration1.Size = new System.Drawing.Size(318, 143);
      this.ucpmConfiguration1.TabIndex = 0;
      this.ucpmConfiguration1.UcDataChanged = false;
      this.ucpmConfiguration1.UcSizable = true;
      this.ucpmConfiguration1.UndoStepName = null;
      // 
      // FrmPMConfiguration
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(330, 213);
      this.Controls.Add(this.ucpmConfiguration1);
      this.Controls.Add(this._btnHelp);
      this.Controls.Add(this._btnOK);
      this.Controls.Add(this._btnCancel);
      this.Name = "FrmPMConfiguration";
      this.Text = "PickMaster Settings";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
