using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
    partial class UCSimProductFlow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label _lbSimProductFlowName;
        private TextBox _tbSimProductFlowName;
        private GroupBox _gbProducts;
        private SplitContainer splitContainer1;
        private Button _btnAddPattern;
        private Button _btnAddItem;
        private Button _btnDeleteItem;
        private ListViewEx _lsvProducts;
        private ColumnHeader columnHeader1;
        private GroupBox _gbEditFlow;
        private NumericUpDown _numLineTroughput;
        private NumericUpDown _numConveyorSpeed;
        private RadioButton _rbtnLineThroughput;
        private RadioButton _rbtnCnvSpeed;
        private NumericUpDown _numTriggerRate;
        private Label _lbTriggerRate;
        private Label _lbThroughputUnit;
        private Label _lbSpeedUnit;
        private RadioButton _rbtnRecorded;
        private RadioButton _rbtnDefined;
        private Button _btnEditLayout;
        private PickMasterPP.GraphicDraw.TwoDDrawingControl _uc2DView;
        private GroupBox _gbProperties;
        private GroupBox _gbLayout;
        private NumericTextBoxArray _numLayoutBase;
        private GroupBox _gbType;
        private GroupBox _gbRecorded;
        private UCSimRecordedProductFlow _ucSimRecordedProductFlow;
        private Label _lbPercent;
        private NumericUpDown _numStability;
        private Label _lbStability;
        private Label _lbOriPercent;
        private NumericUpDown _numOriStability;
        private Label _lbOriStability;
        private Label _lbTriggerRateUnit;
        private Label label1;
        private Label _lbAngle;
        private NumericUpDown _numAngleMax;
        private NumericUpDown _numAngleMin;
        private Label label2;
        private Label _lbXPosMinMax;
        private NumericUpDown _numXPosMax;
        private NumericUpDown _numXPosMin;
        private Label label4;
        private NumericUpDown _numPosStability;
        private Label _lbPositionStability;
        private Label label3;
        private Label _lbYPosMinMax;
        private NumericUpDown _numYPosMax;
        private NumericUpDown _numYPosMin;
        private Label _lbRejectUnity;
        private NumericUpDown _numRejectionRatio;
        private Label _lbRejection;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._gbProducts = new System.Windows.Forms.GroupBox();
            this._lsvProducts = new PickMasterPP.Common.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this._btnDeleteItem = new System.Windows.Forms.Button();
            this._btnAddPattern = new System.Windows.Forms.Button();
            this._btnAddItem = new System.Windows.Forms.Button();
            this._gbEditFlow = new System.Windows.Forms.GroupBox();
            this._gbType = new System.Windows.Forms.GroupBox();
            this._rbtnRecorded = new System.Windows.Forms.RadioButton();
            this._rbtnDefined = new System.Windows.Forms.RadioButton();
            this._gbProperties = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this._lbYPosMinMax = new System.Windows.Forms.Label();
            this._numYPosMax = new System.Windows.Forms.NumericUpDown();
            this._numYPosMin = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this._lbXPosMinMax = new System.Windows.Forms.Label();
            this._numXPosMax = new System.Windows.Forms.NumericUpDown();
            this._numXPosMin = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this._numPosStability = new System.Windows.Forms.NumericUpDown();
            this._lbPositionStability = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._lbAngle = new System.Windows.Forms.Label();
            this._numAngleMax = new System.Windows.Forms.NumericUpDown();
            this._numAngleMin = new System.Windows.Forms.NumericUpDown();
            this._lbTriggerRateUnit = new System.Windows.Forms.Label();
            this._lbOriPercent = new System.Windows.Forms.Label();
            this._numOriStability = new System.Windows.Forms.NumericUpDown();
            this._lbOriStability = new System.Windows.Forms.Label();
            this._lbPercent = new System.Windows.Forms.Label();
            this._numStability = new System.Windows.Forms.NumericUpDown();
            this._lbStability = new System.Windows.Forms.Label();
            this._numTriggerRate = new System.Windows.Forms.NumericUpDown();
            this._lbTriggerRate = new System.Windows.Forms.Label();
            this._rbtnCnvSpeed = new System.Windows.Forms.RadioButton();
            this._lbThroughputUnit = new System.Windows.Forms.Label();
            this._rbtnLineThroughput = new System.Windows.Forms.RadioButton();
            this._lbSpeedUnit = new System.Windows.Forms.Label();
            this._numConveyorSpeed = new System.Windows.Forms.NumericUpDown();
            this._numLineTroughput = new System.Windows.Forms.NumericUpDown();
            this._gbRecorded = new System.Windows.Forms.GroupBox();
            this._ucSimRecordedProductFlow = new PickMasterPP.UI.UCSimRecordedProductFlow();
            this._gbLayout = new System.Windows.Forms.GroupBox();
            this._numLayoutBase = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray();
            this._uc2DView = new PickMasterPP.GraphicDraw.TwoDDrawingControl();
            this._btnEditLayout = new System.Windows.Forms.Button();
            this._tbSimProductFlowName = new System.Windows.Forms.TextBox();
            this._lbSimProductFlowName = new System.Windows.Forms.Label();
            this._lbRejection = new System.Windows.Forms.Label();
            this._numRejectionRatio = new System.Windows.Forms.NumericUpDown();
            this._lbRejectUnity = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this._gbProducts.SuspendLayout();
            this._gbEditFlow.SuspendLayout();
            this._gbType.SuspendLayout();
            this._gbProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numYPosMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numYPosMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numXPosMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numXPosMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numPosStability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numAngleMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numAngleMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numOriStability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numStability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numTriggerRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numConveyorSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numLineTroughput)).BeginInit();
            this._gbRecorded.SuspendLayout();
            this._gbLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numRejectionRatio)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(3, 34);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._gbProducts);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._gbEditFlow);
            this.splitContainer1.Size = new System.Drawing.Size(827, 519);
            this.splitContainer1.SplitterDistance = 195;
            this.splitContainer1.TabIndex = 3;
            // 
            // _gbProducts
            // 
            this._gbProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbProducts.Controls.Add(this._lsvProducts);
            this._gbProducts.Controls.Add(this._btnDeleteItem);
            this._gbProducts.Controls.Add(this._btnAddPattern);
            this._gbProducts.Controls.Add(this._btnAddItem);
            this._gbProducts.Location = new System.Drawing.Point(3, 6);
            this._gbProducts.Name = "_gbProducts";
            this._gbProducts.Size = new System.Drawing.Size(189, 300);
            this._gbProducts.TabIndex = 1;
            this._gbProducts.TabStop = false;
            this._gbProducts.Text = "1. Items/Container patterns";
            // 
            // _lsvProducts
            // 
            this._lsvProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this._lsvProducts.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvProducts.EnableSort = true;
            this._lsvProducts.FullRowSelect = true;
            this._lsvProducts.Location = new System.Drawing.Point(6, 79);
            this._lsvProducts.Name = "_lsvProducts";
            this._lsvProducts.SelectedItem = null;
            this._lsvProducts.SelectedSubItemIndex = 0;
            this._lsvProducts.Size = new System.Drawing.Size(172, 221);
            this._lsvProducts.TabIndex = 4;
            this._lsvProducts.UseCompatibleStateImageBehavior = false;
            this._lsvProducts.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = global::PickMasterPP.Properties.Resources.EditFlow_ItemsContainerPatterns;
            this.columnHeader1.Width = 160;
            // 
            // _btnDeleteItem
            // 
            this._btnDeleteItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDeleteItem.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
            this._btnDeleteItem.Location = new System.Drawing.Point(159, 19);
            this._btnDeleteItem.Name = "_btnDeleteItem";
            this._btnDeleteItem.Size = new System.Drawing.Size(25, 25);
            this._btnDeleteItem.TabIndex = 3;
            this._btnDeleteItem.UseVisualStyleBackColor = true;
            this._btnDeleteItem.Click += new System.EventHandler(this._btnDeleteItem_Click);
            // 
            // _btnAddPattern
            // 
            this._btnAddPattern.Location = new System.Drawing.Point(6, 46);
            this._btnAddPattern.Name = "_btnAddPattern";
            this._btnAddPattern.Size = new System.Drawing.Size(141, 23);
            this._btnAddPattern.TabIndex = 2;
            this._btnAddPattern.Text = global::PickMasterPP.Properties.Resources.EditFlow_AddContainerPattern;
            this._btnAddPattern.UseVisualStyleBackColor = true;
            this._btnAddPattern.Click += new System.EventHandler(this._btnAddPattern_Click);
            // 
            // _btnAddItem
            // 
            this._btnAddItem.Location = new System.Drawing.Point(6, 19);
            this._btnAddItem.Name = "_btnAddItem";
            this._btnAddItem.Size = new System.Drawing.Size(141, 23);
            this._btnAddItem.TabIndex = 1;
            this._btnAddItem.Text = global::PickMasterPP.Properties.Resources.EditFlow_AddItem;
            this._btnAddItem.UseVisualStyleBackColor = true;
            this._btnAddItem.Click += new System.EventHandler(this._btnAddItem_Click);
            // 
            // _gbEditFlow
            // 
            this._gbEditFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbEditFlow.Controls.Add(this._gbType);
            this._gbEditFlow.Controls.Add(this._gbProperties);
            this._gbEditFlow.Controls.Add(this._gbRecorded);
            this._gbEditFlow.Controls.Add(this._gbLayout);
            this._gbEditFlow.Location = new System.Drawing.Point(3, 6);
            this._gbEditFlow.Name = "_gbEditFlow";
            this._gbEditFlow.Size = new System.Drawing.Size(622, 510);
            this._gbEditFlow.TabIndex = 10;
            this._gbEditFlow.TabStop = false;
            this._gbEditFlow.Text = "2. Edit flow";
            // 
            // _gbType
            // 
            this._gbType.Controls.Add(this._rbtnRecorded);
            this._gbType.Controls.Add(this._rbtnDefined);
            this._gbType.Location = new System.Drawing.Point(7, 20);
            this._gbType.Name = "_gbType";
            this._gbType.Size = new System.Drawing.Size(299, 99);
            this._gbType.TabIndex = 0;
            this._gbType.TabStop = false;
            this._gbType.Text = "Type";
            // 
            // _rbtnRecorded
            // 
            this._rbtnRecorded.AutoSize = true;
            this._rbtnRecorded.Location = new System.Drawing.Point(9, 52);
            this._rbtnRecorded.Name = "_rbtnRecorded";
            this._rbtnRecorded.Size = new System.Drawing.Size(72, 17);
            this._rbtnRecorded.TabIndex = 2;
            this._rbtnRecorded.TabStop = true;
            this._rbtnRecorded.Text = global::PickMasterPP.Properties.Resources.EditFlow_RecordedType;
            this._rbtnRecorded.UseVisualStyleBackColor = true;
            this._rbtnRecorded.CheckedChanged += new System.EventHandler(this._rbtnRecorded_CheckedChanged);
            // 
            // _rbtnDefined
            // 
            this._rbtnDefined.AutoSize = true;
            this._rbtnDefined.Location = new System.Drawing.Point(9, 29);
            this._rbtnDefined.Name = "_rbtnDefined";
            this._rbtnDefined.Size = new System.Drawing.Size(57, 17);
            this._rbtnDefined.TabIndex = 1;
            this._rbtnDefined.TabStop = true;
            this._rbtnDefined.Text = global::PickMasterPP.Properties.Resources.EditFlow_UserDefined;
            this._rbtnDefined.UseVisualStyleBackColor = true;
            this._rbtnDefined.CheckedChanged += new System.EventHandler(this._rbtnDefined_CheckedChanged);
            // 
            // _gbProperties
            // 
            this._gbProperties.Controls.Add(this._lbRejectUnity);
            this._gbProperties.Controls.Add(this._numRejectionRatio);
            this._gbProperties.Controls.Add(this._lbRejection);
            this._gbProperties.Controls.Add(this.label3);
            this._gbProperties.Controls.Add(this._lbYPosMinMax);
            this._gbProperties.Controls.Add(this._numYPosMax);
            this._gbProperties.Controls.Add(this._numYPosMin);
            this._gbProperties.Controls.Add(this.label2);
            this._gbProperties.Controls.Add(this._lbXPosMinMax);
            this._gbProperties.Controls.Add(this._numXPosMax);
            this._gbProperties.Controls.Add(this._numXPosMin);
            this._gbProperties.Controls.Add(this.label4);
            this._gbProperties.Controls.Add(this._numPosStability);
            this._gbProperties.Controls.Add(this._lbPositionStability);
            this._gbProperties.Controls.Add(this.label1);
            this._gbProperties.Controls.Add(this._lbAngle);
            this._gbProperties.Controls.Add(this._numAngleMax);
            this._gbProperties.Controls.Add(this._numAngleMin);
            this._gbProperties.Controls.Add(this._lbTriggerRateUnit);
            this._gbProperties.Controls.Add(this._lbOriPercent);
            this._gbProperties.Controls.Add(this._numOriStability);
            this._gbProperties.Controls.Add(this._lbOriStability);
            this._gbProperties.Controls.Add(this._lbPercent);
            this._gbProperties.Controls.Add(this._numStability);
            this._gbProperties.Controls.Add(this._lbStability);
            this._gbProperties.Controls.Add(this._numTriggerRate);
            this._gbProperties.Controls.Add(this._lbTriggerRate);
            this._gbProperties.Controls.Add(this._rbtnCnvSpeed);
            this._gbProperties.Controls.Add(this._lbThroughputUnit);
            this._gbProperties.Controls.Add(this._rbtnLineThroughput);
            this._gbProperties.Controls.Add(this._lbSpeedUnit);
            this._gbProperties.Controls.Add(this._numConveyorSpeed);
            this._gbProperties.Controls.Add(this._numLineTroughput);
            this._gbProperties.Location = new System.Drawing.Point(7, 125);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.Size = new System.Drawing.Size(300, 356);
            this._gbProperties.TabIndex = 3;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "Properties";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(231, 224);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "mm";
            // 
            // _lbYPosMinMax
            // 
            this._lbYPosMinMax.AutoSize = true;
            this._lbYPosMinMax.Location = new System.Drawing.Point(7, 228);
            this._lbYPosMinMax.Name = "_lbYPosMinMax";
            this._lbYPosMinMax.Size = new System.Drawing.Size(98, 13);
            this._lbYPosMinMax.TabIndex = 35;
            this._lbYPosMinMax.Text = "Y pos dev min/max";
            // 
            // _numYPosMax
            // 
            this._numYPosMax.Location = new System.Drawing.Point(177, 222);
            this._numYPosMax.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._numYPosMax.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this._numYPosMax.Name = "_numYPosMax";
            this._numYPosMax.Size = new System.Drawing.Size(54, 20);
            this._numYPosMax.TabIndex = 11;
            this._numYPosMax.ValueChanged += new System.EventHandler(this._numYPosMax_ValueChanged);
            // 
            // _numYPosMin
            // 
            this._numYPosMin.Location = new System.Drawing.Point(125, 222);
            this._numYPosMin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._numYPosMin.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this._numYPosMin.Name = "_numYPosMin";
            this._numYPosMin.Size = new System.Drawing.Size(55, 20);
            this._numYPosMin.TabIndex = 10;
            this._numYPosMin.ValueChanged += new System.EventHandler(this._numYPosMin_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(231, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "mm";
            // 
            // _lbXPosMinMax
            // 
            this._lbXPosMinMax.AutoSize = true;
            this._lbXPosMinMax.Location = new System.Drawing.Point(7, 193);
            this._lbXPosMinMax.Name = "_lbXPosMinMax";
            this._lbXPosMinMax.Size = new System.Drawing.Size(98, 13);
            this._lbXPosMinMax.TabIndex = 31;
            this._lbXPosMinMax.Text = "X pos dev min/max";
            // 
            // _numXPosMax
            // 
            this._numXPosMax.Location = new System.Drawing.Point(177, 187);
            this._numXPosMax.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._numXPosMax.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this._numXPosMax.Name = "_numXPosMax";
            this._numXPosMax.Size = new System.Drawing.Size(54, 20);
            this._numXPosMax.TabIndex = 9;
            this._numXPosMax.ValueChanged += new System.EventHandler(this._numXPosMax_ValueChanged);
            // 
            // _numXPosMin
            // 
            this._numXPosMin.Location = new System.Drawing.Point(125, 187);
            this._numXPosMin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._numXPosMin.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this._numXPosMin.Name = "_numXPosMin";
            this._numXPosMin.Size = new System.Drawing.Size(55, 20);
            this._numXPosMin.TabIndex = 8;
            this._numXPosMin.ValueChanged += new System.EventHandler(this._numXPosMin_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(231, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "%";
            // 
            // _numPosStability
            // 
            this._numPosStability.Location = new System.Drawing.Point(125, 151);
            this._numPosStability.Name = "_numPosStability";
            this._numPosStability.Size = new System.Drawing.Size(106, 20);
            this._numPosStability.TabIndex = 7;
            this._numPosStability.ValueChanged += new System.EventHandler(this._numPosStability_ValueChanged);
            // 
            // _lbPositionStability
            // 
            this._lbPositionStability.AutoSize = true;
            this._lbPositionStability.Location = new System.Drawing.Point(7, 153);
            this._lbPositionStability.Name = "_lbPositionStability";
            this._lbPositionStability.Size = new System.Drawing.Size(81, 13);
            this._lbPositionStability.TabIndex = 26;
            this._lbPositionStability.Text = "Position stability";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(231, 292);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "°";
            // 
            // _lbAngle
            // 
            this._lbAngle.AutoSize = true;
            this._lbAngle.Location = new System.Drawing.Point(7, 296);
            this._lbAngle.Name = "_lbAngle";
            this._lbAngle.Size = new System.Drawing.Size(92, 13);
            this._lbAngle.TabIndex = 24;
            this._lbAngle.Text = "Z ori dev min/max";
            // 
            // _numAngleMax
            // 
            this._numAngleMax.Location = new System.Drawing.Point(177, 290);
            this._numAngleMax.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._numAngleMax.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this._numAngleMax.Name = "_numAngleMax";
            this._numAngleMax.Size = new System.Drawing.Size(54, 20);
            this._numAngleMax.TabIndex = 14;
            this._numAngleMax.ValueChanged += new System.EventHandler(this._numAngleMax_ValueChanged);
            // 
            // _numAngleMin
            // 
            this._numAngleMin.Location = new System.Drawing.Point(125, 290);
            this._numAngleMin.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._numAngleMin.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this._numAngleMin.Name = "_numAngleMin";
            this._numAngleMin.Size = new System.Drawing.Size(55, 20);
            this._numAngleMin.TabIndex = 13;
            this._numAngleMin.ValueChanged += new System.EventHandler(this._numAngleMin_ValueChanged);
            // 
            // _lbTriggerRateUnit
            // 
            this._lbTriggerRateUnit.AutoSize = true;
            this._lbTriggerRateUnit.Location = new System.Drawing.Point(231, 21);
            this._lbTriggerRateUnit.Name = "_lbTriggerRateUnit";
            this._lbTriggerRateUnit.Size = new System.Drawing.Size(23, 13);
            this._lbTriggerRateUnit.TabIndex = 21;
            this._lbTriggerRateUnit.Text = "mm";
            // 
            // _lbOriPercent
            // 
            this._lbOriPercent.AutoSize = true;
            this._lbOriPercent.Location = new System.Drawing.Point(231, 259);
            this._lbOriPercent.Name = "_lbOriPercent";
            this._lbOriPercent.Size = new System.Drawing.Size(15, 13);
            this._lbOriPercent.TabIndex = 20;
            this._lbOriPercent.Text = "%";
            // 
            // _numOriStability
            // 
            this._numOriStability.Location = new System.Drawing.Point(125, 257);
            this._numOriStability.Name = "_numOriStability";
            this._numOriStability.Size = new System.Drawing.Size(106, 20);
            this._numOriStability.TabIndex = 12;
            this._numOriStability.ValueChanged += new System.EventHandler(this._numOriStability_ValueChanged);
            // 
            // _lbOriStability
            // 
            this._lbOriStability.AutoSize = true;
            this._lbOriStability.Location = new System.Drawing.Point(7, 259);
            this._lbOriStability.Name = "_lbOriStability";
            this._lbOriStability.Size = new System.Drawing.Size(95, 13);
            this._lbOriStability.TabIndex = 18;
            this._lbOriStability.Text = "Orientation stability";
            // 
            // _lbPercent
            // 
            this._lbPercent.AutoSize = true;
            this._lbPercent.Location = new System.Drawing.Point(231, 119);
            this._lbPercent.Name = "_lbPercent";
            this._lbPercent.Size = new System.Drawing.Size(15, 13);
            this._lbPercent.TabIndex = 17;
            this._lbPercent.Text = "%";
            // 
            // _numStability
            // 
            this._numStability.Location = new System.Drawing.Point(125, 117);
            this._numStability.Name = "_numStability";
            this._numStability.Size = new System.Drawing.Size(106, 20);
            this._numStability.TabIndex = 6;
            this._numStability.ValueChanged += new System.EventHandler(this._numStability_ValueChanged);
            // 
            // _lbStability
            // 
            this._lbStability.AutoSize = true;
            this._lbStability.Location = new System.Drawing.Point(7, 119);
            this._lbStability.Name = "_lbStability";
            this._lbStability.Size = new System.Drawing.Size(43, 13);
            this._lbStability.TabIndex = 15;
            this._lbStability.Text = "Stability";
            // 
            // _numTriggerRate
            // 
            this._numTriggerRate.Location = new System.Drawing.Point(125, 19);
            this._numTriggerRate.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this._numTriggerRate.Name = "_numTriggerRate";
            this._numTriggerRate.Size = new System.Drawing.Size(106, 20);
            this._numTriggerRate.TabIndex = 1;
            this._numTriggerRate.ValueChanged += new System.EventHandler(this._numTriggerRate_ValueChanged);
            // 
            // _lbTriggerRate
            // 
            this._lbTriggerRate.AutoSize = true;
            this._lbTriggerRate.Location = new System.Drawing.Point(7, 21);
            this._lbTriggerRate.Name = "_lbTriggerRate";
            this._lbTriggerRate.Size = new System.Drawing.Size(115, 13);
            this._lbTriggerRate.TabIndex = 7;
            this._lbTriggerRate.Text = "Layout  regenerate dist";
            // 
            // _rbtnCnvSpeed
            // 
            this._rbtnCnvSpeed.AutoSize = true;
            this._rbtnCnvSpeed.Location = new System.Drawing.Point(10, 58);
            this._rbtnCnvSpeed.Name = "_rbtnCnvSpeed";
            this._rbtnCnvSpeed.Size = new System.Drawing.Size(102, 17);
            this._rbtnCnvSpeed.TabIndex = 2;
            this._rbtnCnvSpeed.TabStop = true;
            this._rbtnCnvSpeed.Text = global::PickMasterPP.Properties.Resources.EditFlow_ConveyorSpeed;
            this._rbtnCnvSpeed.UseVisualStyleBackColor = true;
            this._rbtnCnvSpeed.CheckedChanged += new System.EventHandler(this._rbtnCnvSpeed_CheckedChanged);
            // 
            // _lbThroughputUnit
            // 
            this._lbThroughputUnit.AutoSize = true;
            this._lbThroughputUnit.Location = new System.Drawing.Point(231, 83);
            this._lbThroughputUnit.Name = "_lbThroughputUnit";
            this._lbThroughputUnit.Size = new System.Drawing.Size(67, 13);
            this._lbThroughputUnit.TabIndex = 14;
            this._lbThroughputUnit.Text = "items/minute";
            // 
            // _rbtnLineThroughput
            // 
            this._rbtnLineThroughput.AutoSize = true;
            this._rbtnLineThroughput.Location = new System.Drawing.Point(10, 81);
            this._rbtnLineThroughput.Name = "_rbtnLineThroughput";
            this._rbtnLineThroughput.Size = new System.Drawing.Size(80, 17);
            this._rbtnLineThroughput.TabIndex = 4;
            this._rbtnLineThroughput.TabStop = true;
            this._rbtnLineThroughput.Text = global::PickMasterPP.Properties.Resources.EditFlow_Throughput;
            this._rbtnLineThroughput.UseVisualStyleBackColor = true;
            this._rbtnLineThroughput.CheckedChanged += new System.EventHandler(this._rbtnLineThroughput_CheckedChanged);
            // 
            // _lbSpeedUnit
            // 
            this._lbSpeedUnit.AutoSize = true;
            this._lbSpeedUnit.Location = new System.Drawing.Point(231, 60);
            this._lbSpeedUnit.Name = "_lbSpeedUnit";
            this._lbSpeedUnit.Size = new System.Drawing.Size(33, 13);
            this._lbSpeedUnit.TabIndex = 13;
            this._lbSpeedUnit.Text = "mm/s";
            // 
            // _numConveyorSpeed
            // 
            this._numConveyorSpeed.Location = new System.Drawing.Point(125, 55);
            this._numConveyorSpeed.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this._numConveyorSpeed.Name = "_numConveyorSpeed";
            this._numConveyorSpeed.Size = new System.Drawing.Size(106, 20);
            this._numConveyorSpeed.TabIndex = 3;
            this._numConveyorSpeed.ValueChanged += new System.EventHandler(this._numConveyorSpeed_ValueChanged);
            // 
            // _numLineTroughput
            // 
            this._numLineTroughput.DecimalPlaces = 1;
            this._numLineTroughput.Location = new System.Drawing.Point(125, 81);
            this._numLineTroughput.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this._numLineTroughput.Name = "_numLineTroughput";
            this._numLineTroughput.Size = new System.Drawing.Size(106, 20);
            this._numLineTroughput.TabIndex = 5;
            this._numLineTroughput.ValueChanged += new System.EventHandler(this._numLineTroughput_ValueChanged);
            // 
            // _gbRecorded
            // 
            this._gbRecorded.Controls.Add(this._ucSimRecordedProductFlow);
            this._gbRecorded.Location = new System.Drawing.Point(311, 20);
            this._gbRecorded.Name = "_gbRecorded";
            this._gbRecorded.Size = new System.Drawing.Size(313, 461);
            this._gbRecorded.TabIndex = 20;
            this._gbRecorded.TabStop = false;
            this._gbRecorded.Text = "Recorded flow";
            // 
            // _ucSimRecordedProductFlow
            // 
            this._ucSimRecordedProductFlow.ControlHeaderText = null;
            this._ucSimRecordedProductFlow.ControlVisibleFlag = true;
            this._ucSimRecordedProductFlow.HelpTopic = null;
            this._ucSimRecordedProductFlow.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucSimRecordedProductFlow.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucSimRecordedProductFlow.Location = new System.Drawing.Point(6, 17);
            this._ucSimRecordedProductFlow.Name = "_ucSimRecordedProductFlow";
            this._ucSimRecordedProductFlow.ParentObject = null;
            this._ucSimRecordedProductFlow.SimProductFlow = null;
            this._ucSimRecordedProductFlow.Size = new System.Drawing.Size(293, 374);
            this._ucSimRecordedProductFlow.TabIndex = 21;
            this._ucSimRecordedProductFlow.UcDataChanged = false;
            this._ucSimRecordedProductFlow.UcSizable = true;
            this._ucSimRecordedProductFlow.UndoStepName = null;
            // 
            // _gbLayout
            // 
            this._gbLayout.Controls.Add(this._numLayoutBase);
            this._gbLayout.Controls.Add(this._uc2DView);
            this._gbLayout.Controls.Add(this._btnEditLayout);
            this._gbLayout.Location = new System.Drawing.Point(312, 20);
            this._gbLayout.Name = "_gbLayout";
            this._gbLayout.Size = new System.Drawing.Size(310, 331);
            this._gbLayout.TabIndex = 18;
            this._gbLayout.TabStop = false;
            this._gbLayout.Text = "Trigger layout";
            // 
            // _numLayoutBase
            // 
            this._numLayoutBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                                                | System.Windows.Forms.AnchorStyles.Right)));
            this._numLayoutBase.ErrorProviderControl = null;
            this._numLayoutBase.ExpressionErrorString = global::PickMasterPP.Properties.Resources.EditFlow_BadExpression;
            this._numLayoutBase.LabelQuantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.Length;
            this._numLayoutBase.LabelText = global::PickMasterPP.Properties.Resources.EditFlow_LayoutSize;
            this._numLayoutBase.Location = new System.Drawing.Point(18, 292);
            this._numLayoutBase.MaxValueErrorString = global::PickMasterPP.Properties.Resources.EditFlow_ValuesExceedsMax;
            this._numLayoutBase.MinValueErrorString = global::PickMasterPP.Properties.Resources.EditFlow_ValueExceedsMin;
            this._numLayoutBase.Name = "_numLayoutBase";
            this._numLayoutBase.NumTextBoxes = 2;
            this._numLayoutBase.ReadOnly = false;
            this._numLayoutBase.ShowLabel = true;
            this._numLayoutBase.Size = new System.Drawing.Size(124, 34);
            this._numLayoutBase.TabIndex = 17;
            this._numLayoutBase.Text = "numericTextBoxArray1";
            this._numLayoutBase.VerticalLayout = false;
            this._numLayoutBase.ValueChanged += new System.EventHandler(this._numLayoutBase_ValueChanged);
            // 
            // _uc2DView
            // 
            this._uc2DView.AccMove = 0;
            this._uc2DView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._uc2DView.BackColor = System.Drawing.Color.White;
            this._uc2DView.CurrentLayout = null;
            this._uc2DView.IsTransparent = false;
            this._uc2DView.Location = new System.Drawing.Point(18, 17);
            this._uc2DView.Name = "_uc2DView";
            this._uc2DView.ReadOnly = false;
            this._uc2DView.Rot = 0;
            this._uc2DView.SelectedObject = null;
            this._uc2DView.ShowOrder = false;
            this._uc2DView.Size = new System.Drawing.Size(273, 263);
            this._uc2DView.TabIndex = 16;
            // 
            // _btnEditLayout
            // 
            this._btnEditLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                                                   | System.Windows.Forms.AnchorStyles.Right)));
            this._btnEditLayout.Location = new System.Drawing.Point(183, 301);
            this._btnEditLayout.Name = "_btnEditLayout";
            this._btnEditLayout.Size = new System.Drawing.Size(82, 25);
            this._btnEditLayout.TabIndex = 15;
            this._btnEditLayout.Text = global::PickMasterPP.Properties.Resources.EditFlow_EditLayout;
            this._btnEditLayout.UseVisualStyleBackColor = true;
            this._btnEditLayout.Click += new System.EventHandler(this._btnEditLayout_Click);
            // 
            // _tbSimProductFlowName
            // 
            this._tbSimProductFlowName.Location = new System.Drawing.Point(45, 8);
            this._tbSimProductFlowName.Name = "_tbSimProductFlowName";
            this._tbSimProductFlowName.Size = new System.Drawing.Size(179, 20);
            this._tbSimProductFlowName.TabIndex = 0;
            this._tbSimProductFlowName.TextChanged += new System.EventHandler(this._tbSimProductFlowName_TextChanged);
            // 
            // _lbSimProductFlowName
            // 
            this._lbSimProductFlowName.AutoSize = true;
            this._lbSimProductFlowName.Location = new System.Drawing.Point(3, 13);
            this._lbSimProductFlowName.Name = "_lbSimProductFlowName";
            this._lbSimProductFlowName.Size = new System.Drawing.Size(35, 13);
            this._lbSimProductFlowName.TabIndex = 1;
            this._lbSimProductFlowName.Text = "Name";
            // 
            // _lbRejection
            // 
            this._lbRejection.AutoSize = true;
            this._lbRejection.Location = new System.Drawing.Point(8, 327);
            this._lbRejection.Name = "_lbRejection";
            this._lbRejection.Size = new System.Drawing.Size(75, 13);
            this._lbRejection.TabIndex = 37;
            this._lbRejection.Text = "Rejection ratio";
            // 
            // _numRejectionRatio
            // 
            this._numRejectionRatio.Location = new System.Drawing.Point(125, 325);
            this._numRejectionRatio.Name = "_numRejectionRatio";
            this._numRejectionRatio.Size = new System.Drawing.Size(106, 20);
            this._numRejectionRatio.TabIndex = 38;
            this._numRejectionRatio.ValueChanged += new System.EventHandler(this._numRejectionRatio_ValueChanged);
            // 
            // _lbRejectUnity
            // 
            this._lbRejectUnity.AutoSize = true;
            this._lbRejectUnity.Location = new System.Drawing.Point(231, 327);
            this._lbRejectUnity.Name = "_lbRejectUnity";
            this._lbRejectUnity.Size = new System.Drawing.Size(15, 13);
            this._lbRejectUnity.TabIndex = 39;
            this._lbRejectUnity.Text = "%";
            // 
            // UCSimProductFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._tbSimProductFlowName);
            this.Controls.Add(this._lbSimProductFlowName);
            this.Name = "UCSimProductFlow";
            this.Size = new System.Drawing.Size(847, 556);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this._gbProducts.ResumeLayout(false);
            this._gbEditFlow.ResumeLayout(false);
            this._gbType.ResumeLayout(false);
            this._gbType.PerformLayout();
            this._gbProperties.ResumeLayout(false);
            this._gbProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numYPosMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numYPosMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numXPosMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numXPosMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numPosStability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numAngleMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numAngleMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numOriStability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numStability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numTriggerRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numConveyorSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numLineTroughput)).EndInit();
            this._gbRecorded.ResumeLayout(false);
            this._gbLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._numRejectionRatio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
