using System.Windows.Forms;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
  partial class UCManagerIxFlow
  {
    private System.ComponentModel.IContainer components;
    private GroupBox _gbWorkArea;
    private ListViewEx _lsvWorkAreas;
    private ColumnHeader _chWorkArea;
    private GroupBox _gbItemDetection;
    private ComboBox _cbCamera;
    private RadioButton _rbtnCamera;
    private RadioButton _rbtnIO;
    private GroupBox _gbSigConfig;
    private CheckBox _ckbDefaultSig;
    private UCStatusLight _ucStatusLight;
    private Button _btnSigConfig;
    private Label _lbSigInfo;
    private ErrorProvider _errorProvider;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this._gbSigConfig = new System.Windows.Forms.GroupBox();
      this._ckbDefaultSig = new System.Windows.Forms.CheckBox();
      this._ucStatusLight = new PickMasterPP.UI.UCStatusLight();
      this._btnSigConfig = new System.Windows.Forms.Button();
      this._lbSigInfo = new System.Windows.Forms.Label();
      this._gbItemDetection = new System.Windows.Forms.GroupBox();
      this._cbCamera = new System.Windows.Forms.ComboBox();
      this._rbtnCamera = new System.Windows.Forms.RadioButton();
      this._rbtnIO = new System.Windows.Forms.RadioButton();
      this._gbWorkArea = new System.Windows.Forms.GroupBox();
      this._lsvWorkAreas = new PickMasterPP.Common.ListViewEx();
      this._chWorkArea = new System.Windows.Forms.ColumnHeader();
      this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this._gbSigConfig.SuspendLayout();
      this._gbItemDetection.SuspendLayout();
      this._gbWorkArea.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // _gbSigConfig
      // 
      this._gbSigConfig.Controls.Add(this._ckbDefaultSig);
      this._gbSigConfig.Controls.Add(this._ucStatusLight);
      this._gbSigConfig.Controls.Add(this._btnSigConfig);
      this._gbSigConfig.Controls.Add(this._lbSigInfo);
      this._gbSigConfig.Location = new System.Drawing.Point(3, 270);
      this._gbSigConfig.Name = "_gbSigConfig";
      this._gbSigConfig.Size = new System.Drawing.Size(228, 81);
      this._gbSigConfig.TabIndex = 20;
      this._gbSigConfig.TabStop = false;
      this._gbSigConfig.Text = "Signal Configuration";
      // 
      // _ckbDefaultSig
      // 
      this._ckbDefaultSig.AutoSize = true;
      this._ckbDefaultSig.Location = new System.Drawing.Point(9, 54);
      this._ckbDefaultSig.Name = "_ckbDefaultSig";
      this._ckbDefaultSig.Size = new System.Drawing.Size(80, 17);
      this._ckbDefaultSig.TabIndex = 21;
      this._ckbDefaultSig.Text = "Use default";
      this._ckbDefaultSig.UseVisualStyleBackColor = true;
      this._ckbDefaultSig.CheckedChanged += new System.EventHandler(this._ckbDefaultSig_CheckedChanged);
      // 
      // _ucStatusLight
      // 
      this._ucStatusLight.LightStatus = PickMasterPP.Common.eStatusLight.Green;
      this._ucStatusLight.Location = new System.Drawing.Point(100, 50);
      this._ucStatusLight.Name = "_ucStatusLight";
      this._ucStatusLight.ReachStatus = PickMasterPP.Common.eReachStatus.Unknown;
      this._ucStatusLight.Size = new System.Drawing.Size(24, 24);
      this._ucStatusLight.TabIndex = 10;
      this._ucStatusLight.ToolTip = "";
      // 
      // _btnSigConfig
      // 
      this._btnSigConfig.Location = new System.Drawing.Point(130, 50);
      this._btnSigConfig.Name = "_btnSigConfig";
      this._btnSigConfig.Size = new System.Drawing.Size(92, 23);
      this._btnSigConfig.TabIndex = 22;
      this._btnSigConfig.Text = "Edit Signals...";
      this._btnSigConfig.UseVisualStyleBackColor = true;
      this._btnSigConfig.Click += new System.EventHandler(this._btnSigConfig_Click);
      // 
      // _lbSigInfo
      // 
      this._lbSigInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._lbSigInfo.AutoSize = true;
      this._lbSigInfo.Location = new System.Drawing.Point(6, 26);
      this._lbSigInfo.Name = "_lbSigInfo";
      this._lbSigInfo.Size = new System.Drawing.Size(87, 13);
      this._lbSigInfo.TabIndex = 9;
      this._lbSigInfo.Text = "Signals are valid!";
      // 
      // _gbItemDetection
      // 
      this._gbItemDetection.Controls.Add(this._cbCamera);
      this._gbItemDetection.Controls.Add(this._rbtnCamera);
      this._gbItemDetection.Controls.Add(this._rbtnIO);
      this._gbItemDetection.Location = new System.Drawing.Point(3, 7);
      this._gbItemDetection.Name = "_gbItemDetection";
      this._gbItemDetection.Size = new System.Drawing.Size(228, 85);
      this._gbItemDetection.TabIndex = 0;
      this._gbItemDetection.TabStop = false;
      this._gbItemDetection.Text = "Item detection";
      // 
      // _cbCamera
      // 
      this._cbCamera.FormattingEnabled = true;
      this._cbCamera.Location = new System.Drawing.Point(70, 25);
      this._cbCamera.Name = "_cbCamera";
      this._cbCamera.Size = new System.Drawing.Size(121, 21);
      this._cbCamera.TabIndex = 2;
      // 
      // _rbtnCamera
      // 
      this._rbtnCamera.AutoSize = true;
      this._rbtnCamera.Location = new System.Drawing.Point(6, 25);
      this._rbtnCamera.Name = "_rbtnCamera";
      this._rbtnCamera.Size = new System.Drawing.Size(61, 17);
      this._rbtnCamera.TabIndex = 1;
      this._rbtnCamera.TabStop = true;
      this._rbtnCamera.Text = "Camera";
      this._rbtnCamera.UseVisualStyleBackColor = true;
      this._rbtnCamera.CheckedChanged += new System.EventHandler(this._rbtnCamera_CheckedChanged);
      // 
      // _rbtnIO
      // 
      this._rbtnIO.AutoSize = true;
      this._rbtnIO.Location = new System.Drawing.Point(6, 57);
      this._rbtnIO.Name = "_rbtnIO";
      this._rbtnIO.Size = new System.Drawing.Size(41, 17);
      this._rbtnIO.TabIndex = 3;
      this._rbtnIO.TabStop = true;
      this._rbtnIO.Text = "I/O";
      this._rbtnIO.UseVisualStyleBackColor = true;
      this._rbtnIO.CheckedChanged += new System.EventHandler(this._rbtnIO_CheckedChanged);
      // 
      // _gbWorkArea
      // 
      this._gbWorkArea.Controls.Add(this._lsvWorkAreas);
      this._gbWorkArea.Location = new System.Drawing.Point(3, 98);
      this._gbWorkArea.Name = "_gbWorkArea";
      this._gbWorkArea.Size = new System.Drawing.Size(228, 166);
      this._gbWorkArea.TabIndex = 10;
      this._gbWorkArea.TabStop = false;
      this._gbWorkArea.Text = "Work Area selection";
      // 
      // _lsvWorkAreas
      // 
      this._lsvWorkAreas.CheckBoxes = true;
      this._lsvWorkAreas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chWorkArea});
      this._lsvWorkAreas.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._lsvWorkAreas.EnableSort = true;
      this._lsvWorkAreas.FullRowSelect = true;
      this._lsvWorkAreas.Location = new System.Drawing.Point(9, 28);
      this._lsvWorkAreas.Name = "_lsvWorkAreas";
      this._lsvWorkAreas.SelectedItem = null;
      this._lsvWorkAreas.SelectedSubItemIndex = 0;
      this._lsvWorkAreas.Size = new System.Drawing.Size(182, 125);
      this._lsvWorkAreas.TabIndex = 11;
      this._lsvWorkAreas.UseCompatibleStateImageBehavior = false;
      this._lsvWorkAreas.View = System.Windows.Forms.View.Details;
      this._lsvWorkAreas.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._lsvWorkAreas_ItemChecked);
      // 
      // _chWorkArea
      // 
      this._chWorkArea.Text = "Work Area";
      this._chWorkArea.Width = 139;
      // 
      // _errorProvider
      // 
      this._errorProvider.ContainerControl = this;
      // 
      // UCManagerIxFlow
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gbSigConfig);
      this.Controls.Add(this._gbItemDetection);
      this.Controls.Add(this._gbWorkArea);
      this.Name = "UCManagerIxFlow";
      this.Size = new System.Drawing.Size(239, 358);
      this._gbSigConfig.ResumeLayout(false);
      this._gbSigConfig.PerformLayout();
      this._gbItemDetection.ResumeLayout(false);
      this._gbItemDetection.PerformLayout();
      this._gbWorkArea.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
