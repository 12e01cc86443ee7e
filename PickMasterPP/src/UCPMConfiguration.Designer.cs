namespace PickMasterPP.UI
{
  partial class UCPMConfiguration
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.ImageList imageList1;

    private System.Windows.Forms.GroupBox _gbProperties;
    private System.Windows.Forms.Label _lblShowVPM;
    private System.Windows.Forms.CheckBox _cbxAutostartVPM;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label _lblVPMVersion;
    private System.Windows.Forms.ComboBox _cbxVPMInstallations;
    private System.Windows.Forms.ComboBox _cmbDisplayMode;
    private System.Windows.Forms.CheckBox _cbxGenerateLine;
    private System.Windows.Forms.Label label1;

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
      this.components = new System.ComponentModel.Container();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this._gbProperties = new System.Windows.Forms.GroupBox();
      this._cbxGenerateLine = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this._cmbDisplayMode = new System.Windows.Forms.ComboBox();
      this._lblVPMVersion = new System.Windows.Forms.Label();
      this._cbxVPMInstallations = new System.Windows.Forms.ComboBox();
      this._lblShowVPM = new System.Windows.Forms.Label();
      this._cbxAutostartVPM = new System.Windows.Forms.CheckBox();
      this.label3 = new System.Windows.Forms.Label();
      this._gbProperties.SuspendLayout();
      this.SuspendLayout();
      // 
      // imageList1
      // 
      this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imageList1.ImageSize = new System.Drawing.Size(64, 64);
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // _gbProperties
      // 
      this._gbProperties.Controls.Add(this._cbxGenerateLine);
      this._gbProperties.Controls.Add(this.label1);
      this._gbProperties.Controls.Add(this._cmbDisplayMode);
      this._gbProperties.Controls.Add(this._lblVPMVersion);
      this._gbProperties.Controls.Add(this._cbxVPMInstallations);
      this._gbProperties.Controls.Add(this._lblShowVPM);
      this._gbProperties.Controls.Add(this._cbxAutostartVPM);
      this._gbProperties.Controls.Add(this.label3);
      this._gbProperties.Location = new System.Drawing.Point(4, 4);
      this._gbProperties.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this._gbProperties.Name = "_gbProperties";
      this._gbProperties.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this._gbProperties.Size = new System.Drawing.Size(420, 183);
      this._gbProperties.TabIndex = 6;
      this._gbProperties.TabStop = false;
      this._gbProperties.Text = "Properties";
      // 
      // _cbxGenerateLine
      // 
      this._cbxGenerateLine.AutoSize = true;
      this._cbxGenerateLine.Location = new System.Drawing.Point(377, 151);
      this._cbxGenerateLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this._cbxGenerateLine.Name = "_cbxGenerateLine";
      this._cbxGenerateLine.Size = new System.Drawing.Size(18, 17);
      this._cbxGenerateLine.TabIndex = 4;
      this._cbxGenerateLine.UseVisualStyleBackColor = true;
      this._cbxGenerateLine.CheckStateChanged += new System.EventHandler(this._cbxGenerateLine_CheckedChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(9, 151);
      this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(270, 17);
      this.label1.TabIndex = 24;
      this.label1.Text = "Update project and line at simulation start";
      // 
      // _cmbDisplayMode
      // 
      this._cmbDisplayMode.DisplayMember = "DisplayName";
      this._cmbDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._cmbDisplayMode.FormattingEnabled = true;
      this._cmbDisplayMode.Location = new System.Drawing.Point(204, 68);
      this._cmbDisplayMode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this._cmbDisplayMode.Name = "_cmbDisplayMode";
      this._cmbDisplayMode.Size = new System.Drawing.Size(192, 24);
      this._cmbDisplayMode.TabIndex = 2;
      this._cmbDisplayMode.ValueMember = "InstallLocation";
      // 
      // _lblVPMVersion
      // 
      this._lblVPMVersion.AutoSize = true;
      this._lblVPMVersion.Location = new System.Drawing.Point(9, 111);
      this._lblVPMVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this._lblVPMVersion.Name = "_lblVPMVersion";
      this._lblVPMVersion.Size = new System.Drawing.Size(56, 17);
      this._lblVPMVersion.TabIndex = 20;
      this._lblVPMVersion.Text = "Version";
      // 
      // _cbxVPMInstallations
      // 
      this._cbxVPMInstallations.DisplayMember = "DisplayName";
      this._cbxVPMInstallations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._cbxVPMInstallations.FormattingEnabled = true;
      this._cbxVPMInstallations.Location = new System.Drawing.Point(204, 107);
      this._cbxVPMInstallations.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this._cbxVPMInstallations.Name = "_cbxVPMInstallations";
      this._cbxVPMInstallations.Size = new System.Drawing.Size(192, 24);
      this._cbxVPMInstallations.TabIndex = 3;
      this._cbxVPMInstallations.ValueMember = "InstallLocation";
      // 
      // _lblShowVPM
      // 
      this._lblShowVPM.AutoSize = true;
      this._lblShowVPM.Location = new System.Drawing.Point(9, 71);
      this._lblShowVPM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this._lblShowVPM.Name = "_lblShowVPM";
      this._lblShowVPM.Size = new System.Drawing.Size(89, 17);
      this._lblShowVPM.TabIndex = 14;
      this._lblShowVPM.Text = "DisplayMode";
      // 
      // _cbxAutostartVPM
      // 
      this._cbxAutostartVPM.AutoSize = true;
      this._cbxAutostartVPM.Location = new System.Drawing.Point(377, 37);
      this._cbxAutostartVPM.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this._cbxAutostartVPM.Name = "_cbxAutostartVPM";
      this._cbxAutostartVPM.Size = new System.Drawing.Size(18, 17);
      this._cbxAutostartVPM.TabIndex = 1;
      this._cbxAutostartVPM.UseVisualStyleBackColor = true;
      this._cbxAutostartVPM.CheckedChanged += new System.EventHandler(this._cbxAutostartVPM_CheckedChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(9, 38);
      this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(182, 17);
      this.label3.TabIndex = 12;
      this.label3.Text = "Autostart Virtual PickMaster";
      // 
      // UCPMConfiguration
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gbProperties);
      this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.Name = "UCPMConfiguration";
      this.Size = new System.Drawing.Size(424, 196);
      this._gbProperties.ResumeLayout(false);
      this._gbProperties.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
