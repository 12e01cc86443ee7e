using System.Drawing;
using System.Windows.Forms;
using PickMasterPP.Common;
namespace PickMasterPP.UI
{
    partial class UCManagerConvFlow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {            
            this.components = new System.ComponentModel.Container();
            this._gbSigConfig = new System.Windows.Forms.GroupBox();
            this._ckbDefaultSig = new System.Windows.Forms.CheckBox();
            this._ucStatusLight = new PickMasterPP.UI.UCStatusLight();
            this._btnSigConfig = new System.Windows.Forms.Button();
            this._lbSigInfo = new System.Windows.Forms.Label();
            this._gbItemDetection = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._cbIOSensor2 = new System.Windows.Forms.ComboBox();
            this._ckbIOSensor2 = new System.Windows.Forms.CheckBox();
            this._panTrigger = new System.Windows.Forms.Panel();
            this._cbIOSensor = new System.Windows.Forms.ComboBox();
            this._rbtnDistTrig = new System.Windows.Forms.RadioButton();
            this._ckbIOSensor = new System.Windows.Forms.CheckBox();
            this._cbCamera = new System.Windows.Forms.ComboBox();
            this._rbtnIOTrig = new System.Windows.Forms.RadioButton();
            this._rbtnCamera = new System.Windows.Forms.RadioButton();
            this._rbtnIO = new System.Windows.Forms.RadioButton();
            this._rbtnConvDist = new System.Windows.Forms.RadioButton();
            this._gbWorkArea = new System.Windows.Forms.GroupBox();
            this._lsvWorkAreas = new PickMasterPP.Common.ListViewEx();
            this._chWorkArea = new System.Windows.Forms.ColumnHeader();
            this._lbConveyor = new System.Windows.Forms.Label();
            this._cbConveyor = new System.Windows.Forms.ComboBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._gbSigConfig.SuspendLayout();
            this._gbItemDetection.SuspendLayout();
            this.panel1.SuspendLayout();
            this._panTrigger.SuspendLayout();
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
            this._gbSigConfig.Location = new System.Drawing.Point(6, 491);
            this._gbSigConfig.Name = "_gbSigConfig";
            this._gbSigConfig.Size = new System.Drawing.Size(332, 75);
            this._gbSigConfig.TabIndex = 30;
            this._gbSigConfig.TabStop = false;
            this._gbSigConfig.Text = "Signal Configuration";
            // 
            // _ckbDefaultSig
            // 
            this._ckbDefaultSig.AutoSize = true;
            this._ckbDefaultSig.Location = new System.Drawing.Point(9, 50);
            this._ckbDefaultSig.Name = "_ckbDefaultSig";
            this._ckbDefaultSig.Size = new System.Drawing.Size(80, 17);
            this._ckbDefaultSig.TabIndex = 31;
            this._ckbDefaultSig.Text = "Use default";
            this._ckbDefaultSig.UseVisualStyleBackColor = true;
            this._ckbDefaultSig.CheckedChanged += new System.EventHandler(this._ckbDefaultSig_CheckedChanged);
            //
            // _ucStatusLight
            //
            this._ucStatusLight.LightStatus = PickMasterPP.Common.eStatusLight.Green;
            this._ucStatusLight.Location = new System.Drawing.Point(175, 42);
            this._ucStatusLight.Margin = new System.Windows.Forms.Padding(4);
            this._ucStatusLight.Name = "_ucStatusLight";
            this._ucStatusLight.ReachStatus = PickMasterPP.Common.eReachStatus.Unknown;
            this._ucStatusLight.Size = new System.Drawing.Size(24, 24);
            this._ucStatusLight.TabIndex = 10;
            this._ucStatusLight.ToolTip = "";
            // 
            // _btnSigConfig
            // 
            this._btnSigConfig.Location = new System.Drawing.Point(208, 44);
            this._btnSigConfig.Name = "_btnSigConfig";
            this._btnSigConfig.Size = new System.Drawing.Size(92, 23);
            this._btnSigConfig.TabIndex = 32;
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
            this._lbSigInfo.TabIndex = 40;
            this._lbSigInfo.Text = "Signals are valid!";
            // 
            // _gbItemDetection
            // 
            this._gbItemDetection.Controls.Add(this.panel2);
            this._gbItemDetection.Controls.Add(this.panel1);
            this._gbItemDetection.Controls.Add(this._panTrigger);
            this._gbItemDetection.Controls.Add(this._rbtnCamera);
            this._gbItemDetection.Controls.Add(this._rbtnIO);
            this._gbItemDetection.Controls.Add(this._rbtnConvDist);
            this._gbItemDetection.Location = new System.Drawing.Point(6, 6);
            this._gbItemDetection.Name = "_gbItemDetection";
            this._gbItemDetection.Size = new System.Drawing.Size(332, 242);
            this._gbItemDetection.TabIndex = 1;
            this._gbItemDetection.TabStop = false;
            this._gbItemDetection.Text = "Item detection";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Location = new System.Drawing.Point(84, 119+80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 28);
            this.panel2.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this._cbIOSensor2);
            this.panel1.Controls.Add(this._ckbIOSensor2);
            this.panel1.Location = new System.Drawing.Point(84, 72+80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 40);
            this.panel1.TabIndex = 12;
            // 
            // _cbIOSensor2
            // 
            this._cbIOSensor2.FormattingEnabled = true;
            this._cbIOSensor2.Location = new System.Drawing.Point(95, 9);
            this._cbIOSensor2.Name = "_cbIOSensor2";
            this._cbIOSensor2.Size = new System.Drawing.Size(121, 21);
            this._cbIOSensor2.TabIndex = 10;
            this._cbIOSensor2.SelectedIndexChanged += new System.EventHandler(this._cbIOSensor2_SelectedIndexChanged);
            // 
            // _ckbIOSensor2
            // 
            this._ckbIOSensor2.AutoSize = true;
            this._ckbIOSensor2.Location = new System.Drawing.Point(13, 11);
            this._ckbIOSensor2.Name = "_ckbIOSensor2";
            this._ckbIOSensor2.Size = new System.Drawing.Size(76, 17);
            this._ckbIOSensor2.TabIndex = 9;
            this._ckbIOSensor2.Text = "I/O sensor";
            this._ckbIOSensor2.UseVisualStyleBackColor = true;
            this._ckbIOSensor2.CheckedChanged += new System.EventHandler(this._ckbIOSensor2_CheckedChanged);
            // 
            // _panTrigger
            // 
            this._panTrigger.BackColor = System.Drawing.Color.Transparent;
            this._panTrigger.Controls.Add(this._cbIOSensor);
            this._panTrigger.Controls.Add(this._rbtnDistTrig);
            this._panTrigger.Controls.Add(this._ckbIOSensor);
            this._panTrigger.Controls.Add(this._cbCamera);
            this._panTrigger.Controls.Add(this._rbtnIOTrig);
            this._panTrigger.Location = new System.Drawing.Point(84, 21);
            this._panTrigger.Name = "_panTrigger";
            this._panTrigger.Size = new System.Drawing.Size(238, 124);
            this._panTrigger.TabIndex = 3;
            // 
            // _cbIOSensor
            // 
            this._cbIOSensor.FormattingEnabled = true;
            this._cbIOSensor.Location = new System.Drawing.Point(110, 98);
            this._cbIOSensor.Name = "_cbIOSensor";
            this._cbIOSensor.Size = new System.Drawing.Size(121, 21);
            this._cbIOSensor.TabIndex = 7;
            this._cbIOSensor.SelectedIndexChanged += new System.EventHandler(this._cbIOSensor_SelectedIndexChanged);
            // 
            // _rbtnDistTrig
            // 
            this._rbtnDistTrig.AutoSize = true;
            this._rbtnDistTrig.Location = new System.Drawing.Point(11, 44);
            this._rbtnDistTrig.Name = "_rbtnDistTrig";
            this._rbtnDistTrig.Size = new System.Drawing.Size(99, 17);
            this._rbtnDistTrig.TabIndex = 5;
            this._rbtnDistTrig.TabStop = true;
            this._rbtnDistTrig.Text = "Distance trigger";
            this._rbtnDistTrig.UseVisualStyleBackColor = true;
            this._rbtnDistTrig.CheckedChanged += new System.EventHandler(this._rbtnDistTrig_CheckedChanged);
            // 
            // _ckbIOSensor
            // 
            this._ckbIOSensor.AutoSize = true;
            this._ckbIOSensor.Location = new System.Drawing.Point(28, 102);
            this._ckbIOSensor.Name = "_ckbIOSensor";
            this._ckbIOSensor.Size = new System.Drawing.Size(76, 17);
            this._ckbIOSensor.TabIndex = 6;
            this._ckbIOSensor.Text = "I/O sensor";
            this._ckbIOSensor.UseVisualStyleBackColor = true;
            this._ckbIOSensor.CheckedChanged += new System.EventHandler(this._ckbIOSensor_CheckedChanged);
            // 
            // _cbCamera
            // 
            this._cbCamera.FormattingEnabled = true;
            this._cbCamera.Location = new System.Drawing.Point(11, 14);
            this._cbCamera.Name = "_cbCamera";
            this._cbCamera.Size = new System.Drawing.Size(121, 21);
            this._cbCamera.TabIndex = 4;
            this._cbCamera.SelectedIndexChanged += new System.EventHandler(this._cbCamera_SelectedIndexChanged);
            // 
            // _rbtnIOTrig
            // 
            this._rbtnIOTrig.AutoSize = true;
            this._rbtnIOTrig.Location = new System.Drawing.Point(11, 75);
            this._rbtnIOTrig.Name = "_rbtnIOTrig";
            this._rbtnIOTrig.Size = new System.Drawing.Size(73, 17);
            this._rbtnIOTrig.TabIndex = 5;
            this._rbtnIOTrig.TabStop = true;
            this._rbtnIOTrig.Text = "I/O trigger";
            this._rbtnIOTrig.UseVisualStyleBackColor = true;
            this._rbtnIOTrig.CheckedChanged += new System.EventHandler(this._rbtnIOTrig_CheckedChanged);
            // 
            // _rbtnCamera
            // 
            this._rbtnCamera.AutoSize = true;
            this._rbtnCamera.Location = new System.Drawing.Point(6, 39);
            this._rbtnCamera.Name = "_rbtnCamera";
            this._rbtnCamera.Size = new System.Drawing.Size(61, 17);
            this._rbtnCamera.TabIndex = 2;
            this._rbtnCamera.TabStop = true;
            this._rbtnCamera.Text = "Camera";
            this._rbtnCamera.UseVisualStyleBackColor = true;
            this._rbtnCamera.CheckedChanged += new System.EventHandler(this._rbtnCamera_CheckedChanged);
            // 
            // _rbtnIO
            // 
            this._rbtnIO.AutoSize = true;
            this._rbtnIO.Location = new System.Drawing.Point(6, 162);
            this._rbtnIO.Name = "_rbtnIO";
            this._rbtnIO.Size = new System.Drawing.Size(41, 17);
            this._rbtnIO.TabIndex = 8;
            this._rbtnIO.TabStop = true;
            this._rbtnIO.Text = "I/O";
            this._rbtnIO.UseVisualStyleBackColor = true;
            this._rbtnIO.CheckedChanged += new System.EventHandler(this._rbtnIO_CheckedChanged);
            // 
            // _rbtnConvDist
            // 
            this._rbtnConvDist.AutoSize = true;
            this._rbtnConvDist.Location = new System.Drawing.Point(6, 205);
            this._rbtnConvDist.Name = "_rbtnConvDist";
            this._rbtnConvDist.Size = new System.Drawing.Size(67, 17);
            this._rbtnConvDist.TabIndex = 11;
            this._rbtnConvDist.TabStop = true;
            this._rbtnConvDist.Text = "Distance";
            this._rbtnConvDist.UseVisualStyleBackColor = true;
            this._rbtnConvDist.CheckedChanged += new System.EventHandler(this._rbtnConvDist_CheckedChanged);
            // 
            // _gbWorkArea
            // 
            this._gbWorkArea.Controls.Add(this._lsvWorkAreas);
            this._gbWorkArea.Controls.Add(this._lbConveyor);
            this._gbWorkArea.Controls.Add(this._cbConveyor);
            this._gbWorkArea.Location = new System.Drawing.Point(6, 254);
            this._gbWorkArea.Name = "_gbWorkArea";
            this._gbWorkArea.Size = new System.Drawing.Size(332, 231);
            this._gbWorkArea.TabIndex = 20;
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
            this._lsvWorkAreas.Location = new System.Drawing.Point(84, 56);
            this._lsvWorkAreas.Name = "_lsvWorkAreas";
            this._lsvWorkAreas.SelectedItem = null;
            this._lsvWorkAreas.SelectedSubItemIndex = 0;
            this._lsvWorkAreas.Size = new System.Drawing.Size(182, 169);
            this._lsvWorkAreas.TabIndex = 22;
            this._lsvWorkAreas.UseCompatibleStateImageBehavior = false;
            this._lsvWorkAreas.View = System.Windows.Forms.View.Details;
            this._lsvWorkAreas.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._lsvWorkAreas_ItemChecked);
            // 
            // _chWorkArea
            // 
            this._chWorkArea.Text = "Work Area";
            this._chWorkArea.Width = 139;
            // 
            // _lbConveyor
            // 
            this._lbConveyor.AutoSize = true;
            this._lbConveyor.Location = new System.Drawing.Point(9, 31);
            this._lbConveyor.Name = "_lbConveyor";
            this._lbConveyor.Size = new System.Drawing.Size(52, 13);
            this._lbConveyor.TabIndex = 4;
            this._lbConveyor.Text = "Conveyor";
            // 
            // _cbConveyor
            // 
            this._cbConveyor.FormattingEnabled = true;
            this._cbConveyor.Location = new System.Drawing.Point(84, 29);
            this._cbConveyor.Name = "_cbConveyor";
            this._cbConveyor.Size = new System.Drawing.Size(182, 21);
            this._cbConveyor.TabIndex = 21;
            this._cbConveyor.SelectedIndexChanged += new System.EventHandler(this._cbConveyor_SelectedIndexChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // UCManagerConvFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbSigConfig);
            this.Controls.Add(this._gbItemDetection);
            this.Controls.Add(this._gbWorkArea);
            this.Name = "UCManagerConvFlow";
            this.Size = new System.Drawing.Size(346, 573);
            this._gbSigConfig.ResumeLayout(false);
            this._gbSigConfig.PerformLayout();
            this._gbItemDetection.ResumeLayout(false);
            this._gbItemDetection.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._panTrigger.ResumeLayout(false);
            this._panTrigger.PerformLayout();
            this._gbWorkArea.ResumeLayout(false);
            this._gbWorkArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();            
            this.ResumeLayout(false);            
        }

        #endregion

        private GroupBox _gbWorkArea;
        private Label _lbConveyor;
        private ComboBox _cbConveyor;
        private GroupBox _gbItemDetection;
        private ListViewEx _lsvWorkAreas;
        private ColumnHeader _chWorkArea;
        private RadioButton _rbtnIO;
        private RadioButton _rbtnConvDist;
        private RadioButton _rbtnCamera;
        private ComboBox _cbCamera;
        private ComboBox _cbIOSensor2;
        private CheckBox _ckbIOSensor2;
        private Button _btnSigConfig;
        private Label _lbSigInfo;
        private GroupBox _gbSigConfig;
        private ErrorProvider _errorProvider;
        private UCStatusLight _ucStatusLight;
        private CheckBox _ckbDefaultSig;
        private Panel panel2;
        private Panel panel1;
        private Panel _panTrigger;
        private ComboBox _cbIOSensor;
        private RadioButton _rbtnDistTrig;
        private CheckBox _ckbIOSensor;
        private RadioButton _rbtnIOTrig;
    }
}
