namespace PickMasterPP.UI
{
    partial class UCEditItemAdvanced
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this._tpPickPlace = new System.Windows.Forms.TabPage();
            this._gbRapid = new System.Windows.Forms.GroupBox();
            this._nudRejectedType = new System.Windows.Forms.NumericUpDown();
            this._lbRejectedType = new System.Windows.Forms.Label();
            this._nudAcceptedType = new System.Windows.Forms.NumericUpDown();
            this._lbAcceptedType = new System.Windows.Forms.Label();
            this._grGripLocation = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._nudGripAngleZ = new System.Windows.Forms.NumericUpDown();
            this._nudGripAngleY = new System.Windows.Forms.NumericUpDown();
            this._nudGripAngleX = new System.Windows.Forms.NumericUpDown();
            this._lbGripAngleZ = new System.Windows.Forms.Label();
            this._lbGripAngleY = new System.Windows.Forms.Label();
            this._lbGripAngleX = new System.Windows.Forms.Label();
            this._nudGripZ = new System.Windows.Forms.NumericUpDown();
            this._nudGripY = new System.Windows.Forms.NumericUpDown();
            this._nudGripX = new System.Windows.Forms.NumericUpDown();
            this._lbGripZ = new System.Windows.Forms.Label();
            this._lbGripY = new System.Windows.Forms.Label();
            this._lbGripX = new System.Windows.Forms.Label();
            this._tpCAD = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._cbShowOrigin = new System.Windows.Forms.CheckBox();
            this._cbShowOutline = new System.Windows.Forms.CheckBox();
            this._cbCustomerizedModel = new System.Windows.Forms.CheckBox();
            this._grCustormizedModel = new System.Windows.Forms.GroupBox();
            this._nudModelEuler = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.OrientationControl();
            this._nudModelOffset = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray();
            this._tbModelPath = new System.Windows.Forms.TextBox();
            this._btnBrowseModel = new System.Windows.Forms.Button();
            this._lbLabelPic = new System.Windows.Forms.Label();
            this._btnColor = new System.Windows.Forms.Button();
            this._lbColor = new System.Windows.Forms.Label();
            this._cbUseTexture = new System.Windows.Forms.CheckBox();
            this._tbLabelPicPath = new System.Windows.Forms.TextBox();
            this._btnBrowseLabel = new System.Windows.Forms.Button();
            this._tbItemTexturePath = new System.Windows.Forms.TextBox();
            this._btnBrowseTexture = new System.Windows.Forms.Button();
            this._lbItemName = new System.Windows.Forms.Label();
            this._tbItemName = new System.Windows.Forms.TextBox();
            this._gbSensorDetection = new System.Windows.Forms.GroupBox();
            this._cbIgnoreOrientation = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this._tpPickPlace.SuspendLayout();
            this._gbRapid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nudRejectedType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudAcceptedType)).BeginInit();
            this._grGripLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripAngleZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripAngleY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripAngleX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripX)).BeginInit();
            this._tpCAD.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._grCustormizedModel.SuspendLayout();
            this._gbSensorDetection.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this._tpPickPlace);
            this.tabControl1.Controls.Add(this._tpCAD);
            this.tabControl1.Location = new System.Drawing.Point(1, 33);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(327, 427);
            this.tabControl1.TabIndex = 2;
            // 
            // _tpPickPlace
            // 
            this._tpPickPlace.Controls.Add(this._gbSensorDetection);
            this._tpPickPlace.Controls.Add(this._gbRapid);
            this._tpPickPlace.Controls.Add(this._grGripLocation);
            this._tpPickPlace.Location = new System.Drawing.Point(4, 22);
            this._tpPickPlace.Name = "_tpPickPlace";
            this._tpPickPlace.Size = new System.Drawing.Size(319, 401);
            this._tpPickPlace.TabIndex = 3;
            this._tpPickPlace.Text = "Pick settings";
            this._tpPickPlace.UseVisualStyleBackColor = true;
            // 
            // _gbRapid
            // 
            this._gbRapid.Controls.Add(this._nudRejectedType);
            this._gbRapid.Controls.Add(this._lbRejectedType);
            this._gbRapid.Controls.Add(this._nudAcceptedType);
            this._gbRapid.Controls.Add(this._lbAcceptedType);
            this._gbRapid.Location = new System.Drawing.Point(3, 128);
            this._gbRapid.Name = "_gbRapid";
            this._gbRapid.Size = new System.Drawing.Size(313, 89);
            this._gbRapid.TabIndex = 5;
            this._gbRapid.TabStop = false;
            this._gbRapid.Text = "Rapid properties";
            // 
            // _nudRejectedType
            // 
            this._nudRejectedType.Location = new System.Drawing.Point(89, 59);
            this._nudRejectedType.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this._nudRejectedType.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this._nudRejectedType.Name = "_nudRejectedType";
            this._nudRejectedType.Size = new System.Drawing.Size(49, 20);
            this._nudRejectedType.TabIndex = 25;
            this._nudRejectedType.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nudRejectedType.ValueChanged += new System.EventHandler(this._nudRejectedType_ValueChanged);
            // 
            // _lbRejectedType
            // 
            this._lbRejectedType.AutoSize = true;
            this._lbRejectedType.Location = new System.Drawing.Point(6, 61);
            this._lbRejectedType.Name = "_lbRejectedType";
            this._lbRejectedType.Size = new System.Drawing.Size(73, 13);
            this._lbRejectedType.TabIndex = 24;
            this._lbRejectedType.Text = "Rejected type";
            // 
            // _nudAcceptedType
            // 
            this._nudAcceptedType.Location = new System.Drawing.Point(89, 23);
            this._nudAcceptedType.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this._nudAcceptedType.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this._nudAcceptedType.Name = "_nudAcceptedType";
            this._nudAcceptedType.Size = new System.Drawing.Size(49, 20);
            this._nudAcceptedType.TabIndex = 23;
            this._nudAcceptedType.ValueChanged += new System.EventHandler(this._nudAcceptedType_ValueChanged);
            // 
            // _lbAcceptedType
            // 
            this._lbAcceptedType.AutoSize = true;
            this._lbAcceptedType.Location = new System.Drawing.Point(6, 25);
            this._lbAcceptedType.Name = "_lbAcceptedType";
            this._lbAcceptedType.Size = new System.Drawing.Size(76, 13);
            this._lbAcceptedType.TabIndex = 22;
            this._lbAcceptedType.Text = "Accepted type";
            // 
            // _grGripLocation
            // 
            this._grGripLocation.Controls.Add(this.label6);
            this._grGripLocation.Controls.Add(this.label5);
            this._grGripLocation.Controls.Add(this.label4);
            this._grGripLocation.Controls.Add(this.label3);
            this._grGripLocation.Controls.Add(this.label2);
            this._grGripLocation.Controls.Add(this.label1);
            this._grGripLocation.Controls.Add(this._nudGripAngleZ);
            this._grGripLocation.Controls.Add(this._nudGripAngleY);
            this._grGripLocation.Controls.Add(this._nudGripAngleX);
            this._grGripLocation.Controls.Add(this._lbGripAngleZ);
            this._grGripLocation.Controls.Add(this._lbGripAngleY);
            this._grGripLocation.Controls.Add(this._lbGripAngleX);
            this._grGripLocation.Controls.Add(this._nudGripZ);
            this._grGripLocation.Controls.Add(this._nudGripY);
            this._grGripLocation.Controls.Add(this._nudGripX);
            this._grGripLocation.Controls.Add(this._lbGripZ);
            this._grGripLocation.Controls.Add(this._lbGripY);
            this._grGripLocation.Controls.Add(this._lbGripX);
            this._grGripLocation.Location = new System.Drawing.Point(3, 3);
            this._grGripLocation.Name = "_grGripLocation";
            this._grGripLocation.Size = new System.Drawing.Size(313, 122);
            this._grGripLocation.TabIndex = 4;
            this._grGripLocation.TabStop = false;
            this._grGripLocation.Text = "Grip location";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(283, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "deg";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(283, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "deg";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(283, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "deg";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(100, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "mm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "mm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(100, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "mm";
            // 
            // _nudGripAngleZ
            // 
            this._nudGripAngleZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._nudGripAngleZ.Location = new System.Drawing.Point(211, 78);
            this._nudGripAngleZ.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this._nudGripAngleZ.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this._nudGripAngleZ.Name = "_nudGripAngleZ";
            this._nudGripAngleZ.Size = new System.Drawing.Size(66, 20);
            this._nudGripAngleZ.TabIndex = 31;
            this._nudGripAngleZ.ValueChanged += new System.EventHandler(this._nudGripAngleZ_ValueChanged);
            // 
            // _nudGripAngleY
            // 
            this._nudGripAngleY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._nudGripAngleY.Location = new System.Drawing.Point(211, 52);
            this._nudGripAngleY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this._nudGripAngleY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this._nudGripAngleY.Name = "_nudGripAngleY";
            this._nudGripAngleY.Size = new System.Drawing.Size(66, 20);
            this._nudGripAngleY.TabIndex = 30;
            this._nudGripAngleY.ValueChanged += new System.EventHandler(this._nudGripAngleY_ValueChanged);
            // 
            // _nudGripAngleX
            // 
            this._nudGripAngleX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._nudGripAngleX.Location = new System.Drawing.Point(211, 26);
            this._nudGripAngleX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this._nudGripAngleX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this._nudGripAngleX.Name = "_nudGripAngleX";
            this._nudGripAngleX.Size = new System.Drawing.Size(66, 20);
            this._nudGripAngleX.TabIndex = 29;
            this._nudGripAngleX.ValueChanged += new System.EventHandler(this._nudGripAngleX_ValueChanged);
            // 
            // _lbGripAngleZ
            // 
            this._lbGripAngleZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbGripAngleZ.AutoSize = true;
            this._lbGripAngleZ.Location = new System.Drawing.Point(161, 80);
            this._lbGripAngleZ.Name = "_lbGripAngleZ";
            this._lbGripAngleZ.Size = new System.Drawing.Size(44, 13);
            this._lbGripAngleZ.TabIndex = 28;
            this._lbGripAngleZ.Text = "Angle Z";
            // 
            // _lbGripAngleY
            // 
            this._lbGripAngleY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbGripAngleY.AutoSize = true;
            this._lbGripAngleY.Location = new System.Drawing.Point(161, 54);
            this._lbGripAngleY.Name = "_lbGripAngleY";
            this._lbGripAngleY.Size = new System.Drawing.Size(44, 13);
            this._lbGripAngleY.TabIndex = 27;
            this._lbGripAngleY.Text = "Angle Y";
            // 
            // _lbGripAngleX
            // 
            this._lbGripAngleX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbGripAngleX.AutoSize = true;
            this._lbGripAngleX.Location = new System.Drawing.Point(161, 28);
            this._lbGripAngleX.Name = "_lbGripAngleX";
            this._lbGripAngleX.Size = new System.Drawing.Size(44, 13);
            this._lbGripAngleX.TabIndex = 23;
            this._lbGripAngleX.Text = "Angle X";
            // 
            // _nudGripZ
            // 
            this._nudGripZ.DecimalPlaces = 1;
            this._nudGripZ.Location = new System.Drawing.Point(28, 78);
            this._nudGripZ.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this._nudGripZ.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this._nudGripZ.Name = "_nudGripZ";
            this._nudGripZ.Size = new System.Drawing.Size(66, 20);
            this._nudGripZ.TabIndex = 22;
            this._nudGripZ.ValueChanged += new System.EventHandler(this._nudGripZ_ValueChanged);
            // 
            // _nudGripY
            // 
            this._nudGripY.DecimalPlaces = 1;
            this._nudGripY.Location = new System.Drawing.Point(28, 52);
            this._nudGripY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this._nudGripY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this._nudGripY.Name = "_nudGripY";
            this._nudGripY.Size = new System.Drawing.Size(66, 20);
            this._nudGripY.TabIndex = 21;
            this._nudGripY.ValueChanged += new System.EventHandler(this._nudGripY_ValueChanged);
            // 
            // _nudGripX
            // 
            this._nudGripX.DecimalPlaces = 1;
            this._nudGripX.Location = new System.Drawing.Point(28, 26);
            this._nudGripX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this._nudGripX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this._nudGripX.Name = "_nudGripX";
            this._nudGripX.Size = new System.Drawing.Size(66, 20);
            this._nudGripX.TabIndex = 18;
            this._nudGripX.ValueChanged += new System.EventHandler(this._nudGripX_ValueChanged);
            // 
            // _lbGripZ
            // 
            this._lbGripZ.AutoSize = true;
            this._lbGripZ.Location = new System.Drawing.Point(6, 80);
            this._lbGripZ.Name = "_lbGripZ";
            this._lbGripZ.Size = new System.Drawing.Size(14, 13);
            this._lbGripZ.TabIndex = 20;
            this._lbGripZ.Text = "Z";
            // 
            // _lbGripY
            // 
            this._lbGripY.AutoSize = true;
            this._lbGripY.Location = new System.Drawing.Point(6, 54);
            this._lbGripY.Name = "_lbGripY";
            this._lbGripY.Size = new System.Drawing.Size(14, 13);
            this._lbGripY.TabIndex = 19;
            this._lbGripY.Text = "Y";
            // 
            // _lbGripX
            // 
            this._lbGripX.AutoSize = true;
            this._lbGripX.Location = new System.Drawing.Point(6, 28);
            this._lbGripX.Name = "_lbGripX";
            this._lbGripX.Size = new System.Drawing.Size(14, 13);
            this._lbGripX.TabIndex = 18;
            this._lbGripX.Text = "X";
            // 
            // _tpCAD
            // 
            this._tpCAD.Controls.Add(this.groupBox1);
            this._tpCAD.Location = new System.Drawing.Point(4, 22);
            this._tpCAD.Name = "_tpCAD";
            this._tpCAD.Size = new System.Drawing.Size(319, 401);
            this._tpCAD.TabIndex = 2;
            this._tpCAD.Text = "Appearance";
            this._tpCAD.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._cbShowOrigin);
            this.groupBox1.Controls.Add(this._cbShowOutline);
            this.groupBox1.Controls.Add(this._cbCustomerizedModel);
            this.groupBox1.Controls.Add(this._grCustormizedModel);
            this.groupBox1.Controls.Add(this._lbLabelPic);
            this.groupBox1.Controls.Add(this._btnColor);
            this.groupBox1.Controls.Add(this._lbColor);
            this.groupBox1.Controls.Add(this._cbUseTexture);
            this.groupBox1.Controls.Add(this._tbLabelPicPath);
            this.groupBox1.Controls.Add(this._btnBrowseLabel);
            this.groupBox1.Controls.Add(this._tbItemTexturePath);
            this.groupBox1.Controls.Add(this._btnBrowseTexture);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(313, 316);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CAD";
            // 
            // _cbShowOrigin
            // 
            this._cbShowOrigin.AutoSize = true;
            this._cbShowOrigin.Location = new System.Drawing.Point(10, 291);
            this._cbShowOrigin.Name = "_cbShowOrigin";
            this._cbShowOrigin.Size = new System.Drawing.Size(150, 17);
            this._cbShowOrigin.TabIndex = 10;
            this._cbShowOrigin.Text = "Show Origin in CAD model";
            this._cbShowOrigin.UseVisualStyleBackColor = true;
            this._cbShowOrigin.CheckedChanged += new System.EventHandler(this._cbShowOrigin_CheckedChanged);
            // 
            // _cbShowOutline
            // 
            this._cbShowOutline.AutoSize = true;
            this._cbShowOutline.Location = new System.Drawing.Point(10, 270);
            this._cbShowOutline.Name = "_cbShowOutline";
            this._cbShowOutline.Size = new System.Drawing.Size(156, 17);
            this._cbShowOutline.TabIndex = 7;
            this._cbShowOutline.Text = "Show Outline in CAD model";
            this._cbShowOutline.UseVisualStyleBackColor = true;
            this._cbShowOutline.CheckedChanged += new System.EventHandler(this._cbShowOutline_CheckedChanged);
            // 
            // _cbCustomerizedModel
            // 
            this._cbCustomerizedModel.AutoSize = true;
            this._cbCustomerizedModel.Location = new System.Drawing.Point(11, 128);
            this._cbCustomerizedModel.Name = "_cbCustomerizedModel";
            this._cbCustomerizedModel.Size = new System.Drawing.Size(134, 17);
            this._cbCustomerizedModel.TabIndex = 6;
            this._cbCustomerizedModel.Text = "Use Customized Model";
            this._cbCustomerizedModel.UseVisualStyleBackColor = true;
            this._cbCustomerizedModel.CheckedChanged += new System.EventHandler(this._cbCustomerizedModel_CheckedChanged);
            // 
            // _grCustormizedModel
            // 
            this._grCustormizedModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grCustormizedModel.Controls.Add(this._nudModelEuler);
            this._grCustormizedModel.Controls.Add(this._nudModelOffset);
            this._grCustormizedModel.Controls.Add(this._tbModelPath);
            this._grCustormizedModel.Controls.Add(this._btnBrowseModel);
            this._grCustormizedModel.Enabled = false;
            this._grCustormizedModel.Location = new System.Drawing.Point(11, 130);
            this._grCustormizedModel.Name = "_grCustormizedModel";
            this._grCustormizedModel.Size = new System.Drawing.Size(296, 127);
            this._grCustormizedModel.TabIndex = 6;
            this._grCustormizedModel.TabStop = false;
            // 
            // _nudModelEuler
            // 
            this._nudModelEuler.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._nudModelEuler.ErrorProviderControl = null;
            this._nudModelEuler.ExpressionErrorString = "Bad Expression";
            this._nudModelEuler.LabelQuantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.Angle;
            this._nudModelEuler.LabelText = "Orientation";
            this._nudModelEuler.Location = new System.Drawing.Point(5, 85);
            this._nudModelEuler.MaxValueErrorString = "Value exceeds maximum";
            this._nudModelEuler.MinValueErrorString = "Value is below minimum";
            this._nudModelEuler.Name = "_nudModelEuler";
            this._nudModelEuler.NumTextBoxes = 3;
            this._nudModelEuler.ReadOnly = false;
            this._nudModelEuler.ShowLabel = true;
            this._nudModelEuler.Size = new System.Drawing.Size(288, 34);
            this._nudModelEuler.TabIndex = 3;
            this._nudModelEuler.Text = "orientationControl1";
            this._nudModelEuler.VerticalLayout = false;
            this._nudModelEuler.ValueChanged += new System.EventHandler(this._nudModelEuler_ValueChanged);
            // 
            // _nudModelOffset
            // 
            this._nudModelOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._nudModelOffset.ErrorProviderControl = null;
            this._nudModelOffset.ExpressionErrorString = "Bad Expression";
            this._nudModelOffset.LabelQuantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.Length;
            this._nudModelOffset.LabelText = "Offset";
            this._nudModelOffset.Location = new System.Drawing.Point(5, 46);
            this._nudModelOffset.MaxValueErrorString = "Value exceeds maximum";
            this._nudModelOffset.MinValueErrorString = "Value is below minimum";
            this._nudModelOffset.Name = "_nudModelOffset";
            this._nudModelOffset.NumTextBoxes = 3;
            this._nudModelOffset.ReadOnly = false;
            this._nudModelOffset.ShowLabel = true;
            this._nudModelOffset.Size = new System.Drawing.Size(288, 34);
            this._nudModelOffset.TabIndex = 2;
            this._nudModelOffset.Text = "numericTextBoxArray2";
            this._nudModelOffset.VerticalLayout = false;
            this._nudModelOffset.ValueChanged += new System.EventHandler(this._nudModelOffset_ValueChanged);
            // 
            // _tbModelPath
            // 
            this._tbModelPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbModelPath.Location = new System.Drawing.Point(5, 17);
            this._tbModelPath.Name = "_tbModelPath";
            this._tbModelPath.ReadOnly = true;
            this._tbModelPath.Size = new System.Drawing.Size(220, 20);
            this._tbModelPath.TabIndex = 0;
            // 
            // _btnBrowseModel
            // 
            this._btnBrowseModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnBrowseModel.Location = new System.Drawing.Point(228, 17);
            this._btnBrowseModel.Name = "_btnBrowseModel";
            this._btnBrowseModel.Size = new System.Drawing.Size(65, 23);
            this._btnBrowseModel.TabIndex = 1;
            this._btnBrowseModel.Text = "Browse...";
            this._btnBrowseModel.UseVisualStyleBackColor = true;
            this._btnBrowseModel.Click += new System.EventHandler(this._btnBrowseCadModel_Click);
            // 
            // _lbLabelPic
            // 
            this._lbLabelPic.AutoSize = true;
            this._lbLabelPic.Location = new System.Drawing.Point(8, 16);
            this._lbLabelPic.Name = "_lbLabelPic";
            this._lbLabelPic.Size = new System.Drawing.Size(69, 13);
            this._lbLabelPic.TabIndex = 0;
            this._lbLabelPic.Text = "Label Picture";
            // 
            // _btnColor
            // 
            this._btnColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnColor.Location = new System.Drawing.Point(272, 270);
            this._btnColor.Name = "_btnColor";
            this._btnColor.Size = new System.Drawing.Size(35, 23);
            this._btnColor.TabIndex = 9;
            this._btnColor.UseVisualStyleBackColor = true;
            this._btnColor.Click += new System.EventHandler(this._btnColor_Click);
            // 
            // _lbColor
            // 
            this._lbColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbColor.AutoSize = true;
            this._lbColor.Location = new System.Drawing.Point(225, 275);
            this._lbColor.Name = "_lbColor";
            this._lbColor.Size = new System.Drawing.Size(31, 13);
            this._lbColor.TabIndex = 8;
            this._lbColor.Text = "Color";
            // 
            // _cbUseTexture
            // 
            this._cbUseTexture.AutoSize = true;
            this._cbUseTexture.Location = new System.Drawing.Point(11, 68);
            this._cbUseTexture.Name = "_cbUseTexture";
            this._cbUseTexture.Size = new System.Drawing.Size(84, 17);
            this._cbUseTexture.TabIndex = 3;
            this._cbUseTexture.Text = "Use Texture";
            this._cbUseTexture.UseVisualStyleBackColor = true;
            this._cbUseTexture.CheckedChanged += new System.EventHandler(this._cbTexture_CheckedChanged);
            // 
            // _tbLabelPicPath
            // 
            this._tbLabelPicPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbLabelPicPath.Location = new System.Drawing.Point(10, 42);
            this._tbLabelPicPath.Name = "_tbLabelPicPath";
            this._tbLabelPicPath.ReadOnly = true;
            this._tbLabelPicPath.Size = new System.Drawing.Size(226, 20);
            this._tbLabelPicPath.TabIndex = 1;
            // 
            // _btnBrowseLabel
            // 
            this._btnBrowseLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnBrowseLabel.Location = new System.Drawing.Point(242, 40);
            this._btnBrowseLabel.Name = "_btnBrowseLabel";
            this._btnBrowseLabel.Size = new System.Drawing.Size(65, 23);
            this._btnBrowseLabel.TabIndex = 2;
            this._btnBrowseLabel.Text = "Browse...";
            this._btnBrowseLabel.UseVisualStyleBackColor = true;
            this._btnBrowseLabel.Click += new System.EventHandler(this._btnBrowseLabel_Click);
            // 
            // _tbItemTexturePath
            // 
            this._tbItemTexturePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbItemTexturePath.Enabled = false;
            this._tbItemTexturePath.Location = new System.Drawing.Point(10, 92);
            this._tbItemTexturePath.Name = "_tbItemTexturePath";
            this._tbItemTexturePath.ReadOnly = true;
            this._tbItemTexturePath.Size = new System.Drawing.Size(226, 20);
            this._tbItemTexturePath.TabIndex = 4;
            // 
            // _btnBrowseTexture
            // 
            this._btnBrowseTexture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnBrowseTexture.Enabled = false;
            this._btnBrowseTexture.Location = new System.Drawing.Point(242, 90);
            this._btnBrowseTexture.Name = "_btnBrowseTexture";
            this._btnBrowseTexture.Size = new System.Drawing.Size(65, 23);
            this._btnBrowseTexture.TabIndex = 5;
            this._btnBrowseTexture.Text = "Browse...";
            this._btnBrowseTexture.UseVisualStyleBackColor = true;
            this._btnBrowseTexture.Click += new System.EventHandler(this._btnBrowseTexture_Click);
            // 
            // _lbItemName
            // 
            this._lbItemName.AutoSize = true;
            this._lbItemName.Location = new System.Drawing.Point(0, 10);
            this._lbItemName.Name = "_lbItemName";
            this._lbItemName.Size = new System.Drawing.Size(35, 13);
            this._lbItemName.TabIndex = 0;
            this._lbItemName.Text = "Name";
            // 
            // _tbItemName
            // 
            this._tbItemName.Location = new System.Drawing.Point(35, 7);
            this._tbItemName.Name = "_tbItemName";
            this._tbItemName.ReadOnly = true;
            this._tbItemName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._tbItemName.Size = new System.Drawing.Size(290, 20);
            this._tbItemName.TabIndex = 1;
            this._tbItemName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _gbSensorDetection
            // 
            this._gbSensorDetection.Controls.Add(this._cbIgnoreOrientation);
            this._gbSensorDetection.Location = new System.Drawing.Point(3, 223);
            this._gbSensorDetection.Name = "_gbSensorDetection";
            this._gbSensorDetection.Size = new System.Drawing.Size(313, 73);
            this._gbSensorDetection.TabIndex = 6;
            this._gbSensorDetection.TabStop = false;
            this._gbSensorDetection.Text = "Sensor detection";
            // 
            // _cbIgnoreOrientation
            // 
            this._cbIgnoreOrientation.AutoSize = true;
            this._cbIgnoreOrientation.Location = new System.Drawing.Point(9, 29);
            this._cbIgnoreOrientation.Name = "_cbIgnoreOrientation";
            this._cbIgnoreOrientation.Size = new System.Drawing.Size(108, 17);
            this._cbIgnoreOrientation.TabIndex = 1;
            this._cbIgnoreOrientation.Text = "Ignore orientation";
            this._cbIgnoreOrientation.UseVisualStyleBackColor = true;
            this._cbIgnoreOrientation.CheckedChanged += new System.EventHandler(this._cbIgnoreOrientation_CheckedChanged);
            // 
            // UCEditItemAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this._lbItemName);
            this.Controls.Add(this._tbItemName);
            this.Name = "UCEditItemAdvanced";
            this.Size = new System.Drawing.Size(328, 462);
            this.tabControl1.ResumeLayout(false);
            this._tpPickPlace.ResumeLayout(false);
            this._gbRapid.ResumeLayout(false);
            this._gbRapid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nudRejectedType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudAcceptedType)).EndInit();
            this._grGripLocation.ResumeLayout(false);
            this._grGripLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripAngleZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripAngleY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripAngleX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudGripX)).EndInit();
            this._tpCAD.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._grCustormizedModel.ResumeLayout(false);
            this._grCustormizedModel.PerformLayout();
            this._gbSensorDetection.ResumeLayout(false);
            this._gbSensorDetection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lbItemName;
        private System.Windows.Forms.TextBox _tbItemName;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.TabPage _tpPickPlace;
        private System.Windows.Forms.GroupBox _grGripLocation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _nudGripAngleZ;
        private System.Windows.Forms.NumericUpDown _nudGripAngleY;
        private System.Windows.Forms.NumericUpDown _nudGripAngleX;
        private System.Windows.Forms.Label _lbGripAngleZ;
        private System.Windows.Forms.Label _lbGripAngleY;
        private System.Windows.Forms.Label _lbGripAngleX;
        private System.Windows.Forms.NumericUpDown _nudGripZ;
        private System.Windows.Forms.NumericUpDown _nudGripY;
        private System.Windows.Forms.NumericUpDown _nudGripX;
        private System.Windows.Forms.Label _lbGripZ;
        private System.Windows.Forms.Label _lbGripY;
        private System.Windows.Forms.Label _lbGripX;
        private System.Windows.Forms.TabPage _tpCAD;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox _cbShowOrigin;
        private System.Windows.Forms.CheckBox _cbShowOutline;
        private System.Windows.Forms.CheckBox _cbCustomerizedModel;
        private System.Windows.Forms.GroupBox _grCustormizedModel;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.OrientationControl _nudModelEuler;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray _nudModelOffset;
        private System.Windows.Forms.TextBox _tbModelPath;
        private System.Windows.Forms.Button _btnBrowseModel;
        private System.Windows.Forms.Label _lbLabelPic;
        private System.Windows.Forms.Button _btnColor;
        private System.Windows.Forms.Label _lbColor;
        private System.Windows.Forms.CheckBox _cbUseTexture;
        private System.Windows.Forms.TextBox _tbLabelPicPath;
        private System.Windows.Forms.Button _btnBrowseLabel;
        private System.Windows.Forms.TextBox _tbItemTexturePath;
        private System.Windows.Forms.Button _btnBrowseTexture;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.GroupBox _gbRapid;
        private System.Windows.Forms.NumericUpDown _nudRejectedType;
        private System.Windows.Forms.Label _lbRejectedType;
        private System.Windows.Forms.NumericUpDown _nudAcceptedType;
        private System.Windows.Forms.Label _lbAcceptedType;
        private System.Windows.Forms.GroupBox _gbSensorDetection;
        private System.Windows.Forms.CheckBox _cbIgnoreOrientation;
    }
}
