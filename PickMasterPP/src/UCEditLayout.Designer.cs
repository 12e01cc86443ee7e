namespace PickMasterPP.UI
{
    partial class UCEditLayout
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
            this.btnDistributeVertical = new System.Windows.Forms.Button();
            this.btnDistributeHorizen = new System.Windows.Forms.Button();
            this.btnBottomAlign = new System.Windows.Forms.Button();
            this.btnTopAlign = new System.Windows.Forms.Button();
            this.btnAlignX = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnRotate = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this._btnHelp = new System.Windows.Forms.Button();
            this._grLayoutEditor = new System.Windows.Forms.GroupBox();
            this._ckbShowName = new System.Windows.Forms.CheckBox();
            this._lblName = new System.Windows.Forms.Label();
            this._ckbShowOrder = new System.Windows.Forms.CheckBox();
            this._grSelect = new System.Windows.Forms.GroupBox();
            this._layoutEdit = new PickMasterPP.GraphicDraw.TwoDDrawingControl();
            this._tbName = new System.Windows.Forms.TextBox();
            this._grItemPosition = new System.Windows.Forms.GroupBox();
            this._ckbRejected = new System.Windows.Forms.CheckBox();
            this._lbOrder = new System.Windows.Forms.Label();
            this.numOrder = new System.Windows.Forms.NumericUpDown();
            this.numZ = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rotAngle = new System.Windows.Forms.NumericUpDown();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this._lbPosition = new System.Windows.Forms.Label();
            this._lbInfo = new System.Windows.Forms.ListBox();
            this._grDistribute = new System.Windows.Forms.GroupBox();
            this._grAlign = new System.Windows.Forms.GroupBox();
            this.btnAlignY = new System.Windows.Forms.Button();
            this.btnRightAlign = new System.Windows.Forms.Button();
            this.btnLeftAlign = new System.Windows.Forms.Button();
            this._grShape = new System.Windows.Forms.GroupBox();
            this._lbUsedItem = new System.Windows.Forms.Label();
            this._cmbItems = new System.Windows.Forms.ComboBox();
            this._lbRefItemSize = new System.Windows.Forms.Label();
            this._lbItemPositionHelp = new System.Windows.Forms.Label();
            this._grLayoutEditor.SuspendLayout();
            this._grSelect.SuspendLayout();
            this._grItemPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            this._grDistribute.SuspendLayout();
            this._grAlign.SuspendLayout();
            this._grShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDistributeVertical
            // 
            this.btnDistributeVertical.Image = global::PickMasterPP.Properties.Resources.Ctrl_Distribute_Vertical_16;
            this.btnDistributeVertical.Location = new System.Drawing.Point(37, 17);
            this.btnDistributeVertical.Name = "btnDistributeVertical";
            this.btnDistributeVertical.Size = new System.Drawing.Size(24, 24);
            this.btnDistributeVertical.TabIndex = 13;
            this.m_toolTip.SetToolTip(this.btnDistributeVertical, "Vertical Spacing");
            this.btnDistributeVertical.UseVisualStyleBackColor = true;
            this.btnDistributeVertical.Click += new System.EventHandler(this.btnDistributeVertical_Click);
            // 
            // btnDistributeHorizen
            // 
            this.btnDistributeHorizen.Image = global::PickMasterPP.Properties.Resources.Ctrl_Distribute_Horizontal_16;
            this.btnDistributeHorizen.Location = new System.Drawing.Point(7, 17);
            this.btnDistributeHorizen.Name = "btnDistributeHorizen";
            this.btnDistributeHorizen.Size = new System.Drawing.Size(24, 24);
            this.btnDistributeHorizen.TabIndex = 12;
            this.m_toolTip.SetToolTip(this.btnDistributeHorizen, "Horizontal Spacing");
            this.btnDistributeHorizen.UseVisualStyleBackColor = true;
            this.btnDistributeHorizen.Click += new System.EventHandler(this.btnDistributeHorizen_Click);
            // 
            // btnBottomAlign
            // 
            this.btnBottomAlign.Image = global::PickMasterPP.Properties.Resources.Ctrl_Align_Bottoms_16;
            this.btnBottomAlign.Location = new System.Drawing.Point(37, 60);
            this.btnBottomAlign.Name = "btnBottomAlign";
            this.btnBottomAlign.Size = new System.Drawing.Size(24, 24);
            this.btnBottomAlign.TabIndex = 11;
            this.m_toolTip.SetToolTip(this.btnBottomAlign, "Bottom Align");
            this.btnBottomAlign.UseVisualStyleBackColor = true;
            this.btnBottomAlign.Click += new System.EventHandler(this.btnBottomAlign_Click);
            // 
            // btnTopAlign
            // 
            this.btnTopAlign.Image = global::PickMasterPP.Properties.Resources.Ctrl_Align_Tops_16;
            this.btnTopAlign.Location = new System.Drawing.Point(7, 60);
            this.btnTopAlign.Name = "btnTopAlign";
            this.btnTopAlign.Size = new System.Drawing.Size(24, 24);
            this.btnTopAlign.TabIndex = 10;
            this.m_toolTip.SetToolTip(this.btnTopAlign, "Top Align");
            this.btnTopAlign.UseVisualStyleBackColor = true;
            this.btnTopAlign.Click += new System.EventHandler(this.btnTopAlign_Click);
            // 
            // btnAlignX
            // 
            this.btnAlignX.Image = global::PickMasterPP.Properties.Resources.Ctrl_Align_Middles_16;
            this.btnAlignX.Location = new System.Drawing.Point(37, 37);
            this.btnAlignX.Name = "btnAlignX";
            this.btnAlignX.Size = new System.Drawing.Size(24, 24);
            this.btnAlignX.TabIndex = 9;
            this.m_toolTip.SetToolTip(this.btnAlignX, "Middle align");
            this.btnAlignX.UseVisualStyleBackColor = true;
            this.btnAlignX.Click += new System.EventHandler(this.btnCenterAlign_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Image = global::PickMasterPP.Properties.Resources.Ctrl_Shape_SelectAll_16;
            this.btnSelectAll.Location = new System.Drawing.Point(8, 20);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(24, 24);
            this.btnSelectAll.TabIndex = 5;
            this.m_toolTip.SetToolTip(this.btnSelectAll, "Select All");
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnRotate
            // 
            this.btnRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRotate.Image = global::PickMasterPP.Properties.Resources.Ctrl_Shape_Rotate_16;
            this.btnRotate.Location = new System.Drawing.Point(541, 15);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Size = new System.Drawing.Size(24, 24);
            this.btnRotate.TabIndex = 11;
            this.m_toolTip.SetToolTip(this.btnRotate, "Rotate");
            this.btnRotate.UseVisualStyleBackColor = true;
            this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Image = global::PickMasterPP.Properties.Resources.Ctrl_Remove_Object_16;
            this.btnRemove.Location = new System.Drawing.Point(572, 15);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(24, 24);
            this.btnRemove.TabIndex = 12;
            this.m_toolTip.SetToolTip(this.btnRemove, "Delete");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::PickMasterPP.Properties.Resources.Ctrl_Add_Object_16;
            this.btnAdd.Location = new System.Drawing.Point(7, 18);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 24);
            this.btnAdd.TabIndex = 3;
            this.m_toolTip.SetToolTip(this.btnAdd, "Add");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
            this._btnHelp.Location = new System.Drawing.Point(9, 537);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(25, 25);
            this._btnHelp.TabIndex = 1;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
            // 
            // _grLayoutEditor
            // 
            this._grLayoutEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grLayoutEditor.Controls.Add(this._ckbShowName);
            this._grLayoutEditor.Controls.Add(this._lblName);
            this._grLayoutEditor.Controls.Add(this._ckbShowOrder);
            this._grLayoutEditor.Controls.Add(this._grSelect);
            this._grLayoutEditor.Controls.Add(this._layoutEdit);
            this._grLayoutEditor.Controls.Add(this._tbName);
            this._grLayoutEditor.Controls.Add(this._grItemPosition);
            this._grLayoutEditor.Controls.Add(this._lbInfo);
            this._grLayoutEditor.Controls.Add(this._grDistribute);
            this._grLayoutEditor.Controls.Add(this._grAlign);
            this._grLayoutEditor.Controls.Add(this._grShape);
            this._grLayoutEditor.Location = new System.Drawing.Point(3, 7);
            this._grLayoutEditor.Name = "_grLayoutEditor";
            this._grLayoutEditor.Size = new System.Drawing.Size(664, 525);
            this._grLayoutEditor.TabIndex = 0;
            this._grLayoutEditor.TabStop = false;
            this._grLayoutEditor.Text = "Layout Editor";
            // 
            // _ckbShowName
            // 
            this._ckbShowName.AutoSize = true;
            this._ckbShowName.Location = new System.Drawing.Point(367, 25);
            this._ckbShowName.Name = "_ckbShowName";
            this._ckbShowName.Size = new System.Drawing.Size(104, 17);
            this._ckbShowName.TabIndex = 21;
            this._ckbShowName.Text = "Show item name";
            this._ckbShowName.UseVisualStyleBackColor = true;
            this._ckbShowName.CheckedChanged += new System.EventHandler(this._ckbName_CheckedChanged);
            // 
            // _lblName
            // 
            this._lblName.AutoSize = true;
            this._lblName.Location = new System.Drawing.Point(17, 25);
            this._lblName.Name = "_lblName";
            this._lblName.Size = new System.Drawing.Size(35, 13);
            this._lblName.TabIndex = 15;
            this._lblName.Text = "Name";
            // 
            // _ckbShowOrder
            // 
            this._ckbShowOrder.AutoSize = true;
            this._ckbShowOrder.Location = new System.Drawing.Point(231, 25);
            this._ckbShowOrder.Name = "_ckbShowOrder";
            this._ckbShowOrder.Size = new System.Drawing.Size(102, 17);
            this._ckbShowOrder.TabIndex = 1;
            this._ckbShowOrder.Text = "Show item order";
            this._ckbShowOrder.UseVisualStyleBackColor = true;
            this._ckbShowOrder.CheckedChanged += new System.EventHandler(this._ckbShowOrder_CheckedChanged);
            // 
            // _grSelect
            // 
            this._grSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._grSelect.Controls.Add(this.btnSelectAll);
            this._grSelect.Location = new System.Drawing.Point(544, 167);
            this._grSelect.Name = "_grSelect";
            this._grSelect.Size = new System.Drawing.Size(114, 50);
            this._grSelect.TabIndex = 13;
            this._grSelect.TabStop = false;
            this._grSelect.Text = "Select";
            // 
            // _layoutEdit
            // 
            this._layoutEdit.AccMove = 0;
            this._layoutEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._layoutEdit.BackColor = System.Drawing.Color.White;
            this._layoutEdit.CurrentLayout = null;
            this._layoutEdit.IsTransparent = false;
            this._layoutEdit.Location = new System.Drawing.Point(10, 48);
            this._layoutEdit.Name = "_layoutEdit";
            this._layoutEdit.ReadOnly = false;
            this._layoutEdit.Rot = 0;
            this._layoutEdit.SelectedObject = null;
            this._layoutEdit.ShowOrder = false;
            this._layoutEdit.Size = new System.Drawing.Size(528, 379);
            this._layoutEdit.TabIndex = 2;
            // 
            // _tbName
            // 
            this._tbName.Location = new System.Drawing.Point(58, 22);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(147, 20);
            this._tbName.TabIndex = 0;
            this._tbName.TextChanged += new System.EventHandler(this._tbName_TextChanged);
            // 
            // _grItemPosition
            // 
            this._grItemPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grItemPosition.Controls.Add(this._ckbRejected);
            this._grItemPosition.Controls.Add(this._lbOrder);
            this._grItemPosition.Controls.Add(this.numOrder);
            this._grItemPosition.Controls.Add(this.btnRemove);
            this._grItemPosition.Controls.Add(this.numZ);
            this._grItemPosition.Controls.Add(this.btnRotate);
            this._grItemPosition.Controls.Add(this.label4);
            this._grItemPosition.Controls.Add(this.label1);
            this._grItemPosition.Controls.Add(this.rotAngle);
            this._grItemPosition.Controls.Add(this.numY);
            this._grItemPosition.Controls.Add(this.label3);
            this._grItemPosition.Controls.Add(this.numX);
            this._grItemPosition.Controls.Add(this.label2);
            this._grItemPosition.Controls.Add(this._lbPosition);
            this._grItemPosition.Location = new System.Drawing.Point(10, 430);
            this._grItemPosition.Name = "_grItemPosition";
            this._grItemPosition.Size = new System.Drawing.Size(648, 89);
            this._grItemPosition.TabIndex = 20;
            this._grItemPosition.TabStop = false;
            this._grItemPosition.Text = "Selected Item(s)";
            // 
            // _ckbRejected
            // 
            this._ckbRejected.AutoSize = true;
            this._ckbRejected.Location = new System.Drawing.Point(221, 55);
            this._ckbRejected.Name = "_ckbRejected";
            this._ckbRejected.Size = new System.Drawing.Size(69, 17);
            this._ckbRejected.TabIndex = 13;
            this._ckbRejected.Text = "Rejected";
            this._ckbRejected.UseVisualStyleBackColor = true;
            this._ckbRejected.CheckedChanged += new System.EventHandler(this._ckbRejected_CheckedChanged);
            // 
            // _lbOrder
            // 
            this._lbOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lbOrder.AutoSize = true;
            this._lbOrder.Location = new System.Drawing.Point(7, 54);
            this._lbOrder.Name = "_lbOrder";
            this._lbOrder.Size = new System.Drawing.Size(36, 13);
            this._lbOrder.TabIndex = 11;
            this._lbOrder.Text = "Order:";
            // 
            // numOrder
            // 
            this.numOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numOrder.Enabled = false;
            this.numOrder.Location = new System.Drawing.Point(96, 52);
            this.numOrder.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numOrder.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.numOrder.Name = "numOrder";
            this.numOrder.Size = new System.Drawing.Size(67, 20);
            this.numOrder.TabIndex = 10;
            this.numOrder.ValueChanged += new System.EventHandler(this.numPickOrder_ValueChanged);
            // 
            // numZ
            // 
            this.numZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numZ.DecimalPlaces = 1;
            this.numZ.Location = new System.Drawing.Point(334, 15);
            this.numZ.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numZ.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numZ.Name = "numZ";
            this.numZ.Size = new System.Drawing.Size(67, 20);
            this.numZ.TabIndex = 9;
            this.numZ.ValueChanged += new System.EventHandler(this.numZ_ValueChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(313, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "z:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(422, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Angle:";
            // 
            // rotAngle
            // 
            this.rotAngle.Enabled = false;
            this.rotAngle.Location = new System.Drawing.Point(465, 15);
            this.rotAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.rotAngle.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.rotAngle.Name = "rotAngle";
            this.rotAngle.Size = new System.Drawing.Size(67, 20);
            this.rotAngle.TabIndex = 10;
            this.rotAngle.ValueChanged += new System.EventHandler(this.rotAngle_ValueChanged);
            // 
            // numY
            // 
            this.numY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numY.DecimalPlaces = 1;
            this.numY.Location = new System.Drawing.Point(221, 15);
            this.numY.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numY.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numY.Name = "numY";
            this.numY.Size = new System.Drawing.Size(67, 20);
            this.numY.TabIndex = 4;
            this.numY.ValueChanged += new System.EventHandler(this.numY_ValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "y:";
            // 
            // numX
            // 
            this.numX.DecimalPlaces = 1;
            this.numX.Location = new System.Drawing.Point(96, 15);
            this.numX.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numX.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numX.Name = "numX";
            this.numX.Size = new System.Drawing.Size(67, 20);
            this.numX.TabIndex = 1;
            this.numX.ValueChanged += new System.EventHandler(this.numX_ValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(79, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "x:";
            // 
            // _lbPosition
            // 
            this._lbPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lbPosition.AutoSize = true;
            this._lbPosition.Location = new System.Drawing.Point(7, 19);
            this._lbPosition.Name = "_lbPosition";
            this._lbPosition.Size = new System.Drawing.Size(47, 13);
            this._lbPosition.TabIndex = 0;
            this._lbPosition.Text = "Position:";
            // 
            // _lbInfo
            // 
            this._lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbInfo.FormattingEnabled = true;
            this._lbInfo.Location = new System.Drawing.Point(544, 369);
            this._lbInfo.Name = "_lbInfo";
            this._lbInfo.Size = new System.Drawing.Size(114, 43);
            this._lbInfo.TabIndex = 14;
            // 
            // _grDistribute
            // 
            this._grDistribute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._grDistribute.Controls.Add(this.btnDistributeVertical);
            this._grDistribute.Controls.Add(this.btnDistributeHorizen);
            this._grDistribute.Location = new System.Drawing.Point(544, 318);
            this._grDistribute.Name = "_grDistribute";
            this._grDistribute.Size = new System.Drawing.Size(114, 45);
            this._grDistribute.TabIndex = 11;
            this._grDistribute.TabStop = false;
            this._grDistribute.Text = "Distribute";
            // 
            // _grAlign
            // 
            this._grAlign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._grAlign.Controls.Add(this.btnBottomAlign);
            this._grAlign.Controls.Add(this.btnTopAlign);
            this._grAlign.Controls.Add(this.btnAlignX);
            this._grAlign.Controls.Add(this.btnAlignY);
            this._grAlign.Controls.Add(this.btnRightAlign);
            this._grAlign.Controls.Add(this.btnLeftAlign);
            this._grAlign.Location = new System.Drawing.Point(545, 223);
            this._grAlign.Name = "_grAlign";
            this._grAlign.Size = new System.Drawing.Size(114, 89);
            this._grAlign.TabIndex = 10;
            this._grAlign.TabStop = false;
            this._grAlign.Text = "Align";
            // 
            // btnAlignY
            // 
            this.btnAlignY.Image = global::PickMasterPP.Properties.Resources.Ctrl_Align_Centers_16;
            this.btnAlignY.Location = new System.Drawing.Point(7, 37);
            this.btnAlignY.Name = "btnAlignY";
            this.btnAlignY.Size = new System.Drawing.Size(24, 24);
            this.btnAlignY.TabIndex = 8;
            this.btnAlignY.UseVisualStyleBackColor = true;
            this.btnAlignY.Click += new System.EventHandler(this.BtnMiddleAlign_Click);
            // 
            // btnRightAlign
            // 
            this.btnRightAlign.Image = global::PickMasterPP.Properties.Resources.Ctrl_Align_Rights_16;
            this.btnRightAlign.Location = new System.Drawing.Point(37, 14);
            this.btnRightAlign.Name = "btnRightAlign";
            this.btnRightAlign.Size = new System.Drawing.Size(24, 24);
            this.btnRightAlign.TabIndex = 7;
            this.btnRightAlign.UseVisualStyleBackColor = true;
            this.btnRightAlign.Click += new System.EventHandler(this.btnRightAlign_Click);
            // 
            // btnLeftAlign
            // 
            this.btnLeftAlign.Image = global::PickMasterPP.Properties.Resources.Ctrl_Align_Lefts_16;
            this.btnLeftAlign.Location = new System.Drawing.Point(7, 14);
            this.btnLeftAlign.Name = "btnLeftAlign";
            this.btnLeftAlign.Size = new System.Drawing.Size(24, 24);
            this.btnLeftAlign.TabIndex = 6;
            this.btnLeftAlign.UseVisualStyleBackColor = true;
            this.btnLeftAlign.Click += new System.EventHandler(this.btnLeftAlign_Click);
            // 
            // _grShape
            // 
            this._grShape.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._grShape.Controls.Add(this._lbUsedItem);
            this._grShape.Controls.Add(this.btnAdd);
            this._grShape.Controls.Add(this._cmbItems);
            this._grShape.Controls.Add(this._lbRefItemSize);
            this._grShape.Location = new System.Drawing.Point(545, 48);
            this._grShape.Name = "_grShape";
            this._grShape.Size = new System.Drawing.Size(120, 113);
            this._grShape.TabIndex = 8;
            this._grShape.TabStop = false;
            this._grShape.Text = "Add item";
            // 
            // _lbUsedItem
            // 
            this._lbUsedItem.AutoSize = true;
            this._lbUsedItem.Location = new System.Drawing.Point(6, 49);
            this._lbUsedItem.Name = "_lbUsedItem";
            this._lbUsedItem.Size = new System.Drawing.Size(71, 13);
            this._lbUsedItem.TabIndex = 1;
            this._lbUsedItem.Text = "Add selection";
            // 
            // _cmbItems
            // 
            this._cmbItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbItems.FormattingEnabled = true;
            this._cmbItems.Location = new System.Drawing.Point(7, 66);
            this._cmbItems.Name = "_cmbItems";
            this._cmbItems.Size = new System.Drawing.Size(101, 21);
            this._cmbItems.TabIndex = 4;
            this._cmbItems.SelectedIndexChanged += new System.EventHandler(this._cmbItems_SelectedIndexChanged);
            // 
            // _lbRefItemSize
            // 
            this._lbRefItemSize.AutoSize = true;
            this._lbRefItemSize.Location = new System.Drawing.Point(6, 91);
            this._lbRefItemSize.Name = "_lbRefItemSize";
            this._lbRefItemSize.Size = new System.Drawing.Size(13, 13);
            this._lbRefItemSize.TabIndex = 3;
            this._lbRefItemSize.Text = "()";
            // 
            // _lbItemPositionHelp
            // 
            this._lbItemPositionHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lbItemPositionHelp.AutoSize = true;
            this._lbItemPositionHelp.Location = new System.Drawing.Point(49, 543);
            this._lbItemPositionHelp.Name = "_lbItemPositionHelp";
            this._lbItemPositionHelp.Size = new System.Drawing.Size(240, 13);
            this._lbItemPositionHelp.TabIndex = 5;
            this._lbItemPositionHelp.Text = "Note: Also use Ctrl + Arrow keys to adjust position";
            // 
            // UCEditLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._grLayoutEditor);
            this.Controls.Add(this._lbItemPositionHelp);
            this.Name = "UCEditLayout";
            this.Size = new System.Drawing.Size(672, 566);
            this._grLayoutEditor.ResumeLayout(false);
            this._grLayoutEditor.PerformLayout();
            this._grSelect.ResumeLayout(false);
            this._grItemPosition.ResumeLayout(false);
            this._grItemPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            this._grDistribute.ResumeLayout(false);
            this._grAlign.ResumeLayout(false);
            this._grShape.ResumeLayout(false);
            this._grShape.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox _grLayoutEditor;
        private System.Windows.Forms.GroupBox _grDistribute;
        private System.Windows.Forms.Button btnDistributeVertical;
        private System.Windows.Forms.Button btnDistributeHorizen;
        private System.Windows.Forms.GroupBox _grAlign;
        private System.Windows.Forms.Button btnBottomAlign;
        private System.Windows.Forms.Button btnTopAlign;
        private System.Windows.Forms.Button btnAlignX;
        private System.Windows.Forms.Button btnAlignY;
        private System.Windows.Forms.Button btnRightAlign;
        private System.Windows.Forms.Button btnLeftAlign;
        private System.Windows.Forms.GroupBox _grShape;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnRotate;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox _grItemPosition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _lbPosition;
        private System.Windows.Forms.NumericUpDown numY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numX;
        private System.Windows.Forms.TextBox _tbName;
        private System.Windows.Forms.ComboBox _cmbItems;
        private System.Windows.Forms.Label _lbUsedItem;
        private System.Windows.Forms.Label _lbRefItemSize;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.Label _lbItemPositionHelp;
        private System.Windows.Forms.Button _btnHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown rotAngle;
        private PickMasterPP.GraphicDraw.TwoDDrawingControl _layoutEdit;
        private System.Windows.Forms.NumericUpDown numZ;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox _grSelect;
        private System.Windows.Forms.ListBox _lbInfo;
        private System.Windows.Forms.Label _lbOrder;
        private System.Windows.Forms.NumericUpDown numOrder;
        private System.Windows.Forms.CheckBox _ckbShowOrder;
        private System.Windows.Forms.Label _lblName;
        private System.Windows.Forms.CheckBox _ckbShowName;
        private System.Windows.Forms.CheckBox _ckbRejected;
    }
}
