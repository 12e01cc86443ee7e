namespace PickMasterPP.UI
{
    partial class UCPattern
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._btnDeleteItem = new System.Windows.Forms.Button();
            this._btnDeleteAllLayers = new System.Windows.Forms.Button();
            this._btnDeleteLayers = new System.Windows.Forms.Button();
            this._btnAddItems = new System.Windows.Forms.Button();
            this._tbcPattern = new System.Windows.Forms.TabControl();
            this._tbpItems = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._lsvItems = new PickMasterPP.Common.ListViewEx();
            this._chItemName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._chItemType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.label1 = new System.Windows.Forms.Label();
            this._lbItemMargin = new System.Windows.Forms.Label();
            this._numItemMargin = new System.Windows.Forms.NumericUpDown();
            this._btnItemTabNext = new System.Windows.Forms.Button();
            this._gbItemSelection = new System.Windows.Forms.GroupBox();
            this._cbUseContainer = new System.Windows.Forms.CheckBox();
            this._lblPatternBase = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._numContainerMargin = new System.Windows.Forms.NumericUpDown();
            this._lbPalletMargin = new System.Windows.Forms.Label();
            this._lbPalletArea = new System.Windows.Forms.Label();
            this._cmbContainer = new System.Windows.Forms.ComboBox();
            this._numPatternBase = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray();
            this._tbpLayouts = new System.Windows.Forms.TabPage();
            this._btnLayoutsNextTab = new System.Windows.Forms.Button();
            this._gbItems = new System.Windows.Forms.GroupBox();
            this._lsvLayouts = new PickMasterPP.Common.ListViewEx();
            this._chLayoutName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._chLayoutItem = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._chLayoutItemCount = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._chLayoutCoverage = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._lbLayoutSource = new System.Windows.Forms.Label();
            this._cmbLayoutSource = new System.Windows.Forms.ComboBox();
            this._btnAddLayers = new System.Windows.Forms.Button();
            this._btnAddToSelectedLayouts = new System.Windows.Forms.Button();
            this._gpPalletPattern = new System.Windows.Forms.GroupBox();
            this._lsvSelectedLayouts = new PickMasterPP.Common.ListViewEx();
            this._chSelectedLayoutName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._chSelectedLayoutItem = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._chSelectedLayoutItemCount = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._btnSaveToLib = new System.Windows.Forms.Button();
            this._btnDeleteLayout = new System.Windows.Forms.Button();
            this._btnEditLayout = new System.Windows.Forms.Button();
            this._tbpLayers = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._tbTotalHeight = new System.Windows.Forms.TextBox();
            this._lsvLayers = new PickMasterPP.Common.ListViewEx();
            this._chLayerIndex = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._chLayerLayoutName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._chLayerItem = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._chOffset = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._btnProperties = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this._gbSortingMethod = new System.Windows.Forms.GroupBox();
            this._rbStrict = new System.Windows.Forms.RadioButton();
            this._rbXdir = new System.Windows.Forms.RadioButton();
            this._rbNone = new System.Windows.Forms.RadioButton();
            this._btnCopyLayers = new System.Windows.Forms.Button();
            this._lbTotalHeight = new System.Windows.Forms.Label();
            this._lbTotalProductCount = new System.Windows.Forms.Label();
            this._tbWeight = new System.Windows.Forms.TextBox();
            this._btnLayerMoveDown = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this._btnLayerMoveUp = new System.Windows.Forms.Button();
            this._tbProductCount = new System.Windows.Forms.TextBox();
            this._lbTotalWeight = new System.Windows.Forms.Label();
            this._tbPPName = new System.Windows.Forms.TextBox();
            this._lbPatternName = new System.Windows.Forms.Label();
            this._uc2DView = new PickMasterPP.GraphicDraw.TwoDDrawingControl();
            this._uc3DView = new PickMasterPP.UI.UC3DView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._tbcPattern.SuspendLayout();
            this._tbpItems.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numItemMargin)).BeginInit();
            this._gbItemSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numContainerMargin)).BeginInit();
            this._tbpLayouts.SuspendLayout();
            this._gbItems.SuspendLayout();
            this._gpPalletPattern.SuspendLayout();
            this._tbpLayers.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this._gbSortingMethod.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnDeleteItem
            // 
            this._btnDeleteItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDeleteItem.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
            this._btnDeleteItem.Location = new System.Drawing.Point(269, 197);
            this._btnDeleteItem.Name = "_btnDeleteItem";
            this._btnDeleteItem.Size = new System.Drawing.Size(25, 25);
            this._btnDeleteItem.TabIndex = 7;
            this.m_toolTip.SetToolTip(this._btnDeleteItem, "Delete");
            this._btnDeleteItem.UseVisualStyleBackColor = true;
            this._btnDeleteItem.Click += new System.EventHandler(this._btnDeleteItem_Click);
            // 
            // _btnDeleteAllLayers
            // 
            this._btnDeleteAllLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDeleteAllLayers.Image = global::PickMasterPP.Properties.Resources.Ctrl_DeleAllLayers_16;
            this._btnDeleteAllLayers.Location = new System.Drawing.Point(434, 215);
            this._btnDeleteAllLayers.Name = "_btnDeleteAllLayers";
            this._btnDeleteAllLayers.Size = new System.Drawing.Size(25, 25);
            this._btnDeleteAllLayers.TabIndex = 27;
            this.m_toolTip.SetToolTip(this._btnDeleteAllLayers, "Delete All");
            this._btnDeleteAllLayers.UseVisualStyleBackColor = true;
            this._btnDeleteAllLayers.Click += new System.EventHandler(this._btnDeleteAllLayers_Click);
            // 
            // _btnDeleteLayers
            // 
            this._btnDeleteLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDeleteLayers.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
            this._btnDeleteLayers.Location = new System.Drawing.Point(404, 215);
            this._btnDeleteLayers.Name = "_btnDeleteLayers";
            this._btnDeleteLayers.Size = new System.Drawing.Size(25, 25);
            this._btnDeleteLayers.TabIndex = 26;
            this.m_toolTip.SetToolTip(this._btnDeleteLayers, "Delete");
            this._btnDeleteLayers.UseVisualStyleBackColor = true;
            this._btnDeleteLayers.Click += new System.EventHandler(this._btnDeleteLayer_Click);
            // 
            // _btnAddItems
            // 
            this._btnAddItems.Image = global::PickMasterPP.Properties.Resources.Ctrl_Arrow_Right_16;
            this._btnAddItems.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnAddItems.Location = new System.Drawing.Point(269, 119);
            this._btnAddItems.Name = "_btnAddItems";
            this._btnAddItems.Size = new System.Drawing.Size(80, 39);
            this._btnAddItems.TabIndex = 4;
            this._btnAddItems.Text = "Add items";
            this._btnAddItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_toolTip.SetToolTip(this._btnAddItems, "Add items...");
            this._btnAddItems.UseVisualStyleBackColor = true;
            this._btnAddItems.Click += new System.EventHandler(this._btnAddItems_Click);
            // 
            // _tbcPattern
            // 
            this._tbcPattern.Controls.Add(this._tbpItems);
            this._tbcPattern.Controls.Add(this._tbpLayouts);
            this._tbcPattern.Controls.Add(this._tbpLayers);
            this._tbcPattern.Location = new System.Drawing.Point(10, 226);
            this._tbcPattern.Name = "_tbcPattern";
            this._tbcPattern.SelectedIndex = 0;
            this._tbcPattern.Size = new System.Drawing.Size(674, 358);
            this._tbcPattern.TabIndex = 6;
            this._tbcPattern.SelectedIndexChanged += new System.EventHandler(this._tbcPattern_SelectedIndexChanged);
            // 
            // _tbpItems
            // 
            this._tbpItems.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbpItems.Controls.Add(this.groupBox3);
            this._tbpItems.Controls.Add(this._btnItemTabNext);
            this._tbpItems.Controls.Add(this._gbItemSelection);
            this._tbpItems.Controls.Add(this._btnAddItems);
            this._tbpItems.Location = new System.Drawing.Point(4, 22);
            this._tbpItems.Name = "_tbpItems";
            this._tbpItems.Padding = new System.Windows.Forms.Padding(3);
            this._tbpItems.Size = new System.Drawing.Size(666, 332);
            this._tbpItems.TabIndex = 0;
            this._tbpItems.Text = "1. Containers/Items";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._btnDeleteItem);
            this.groupBox3.Controls.Add(this._lsvItems);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this._lbItemMargin);
            this.groupBox3.Controls.Add(this._numItemMargin);
            this.groupBox3.Location = new System.Drawing.Point(355, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(305, 236);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "2. Select items";
            // 
            // _lsvItems
            // 
            this._lsvItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lsvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chItemName,
            this._chItemType});
            this._lsvItems.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvItems.EnableSort = true;
            this._lsvItems.FullRowSelect = true;
            this._lsvItems.GridLines = true;
            this._lsvItems.HideSelection = false;
            this._lsvItems.Location = new System.Drawing.Point(6, 20);
            this._lsvItems.Name = "_lsvItems";
            this._lsvItems.SelectedItem = null;
            this._lsvItems.SelectedSubItemIndex = 0;
            this._lsvItems.Size = new System.Drawing.Size(289, 171);
            this._lsvItems.TabIndex = 5;
            this._lsvItems.UseCompatibleStateImageBehavior = false;
            this._lsvItems.View = System.Windows.Forms.View.Details;
            // 
            // _chItemName
            // 
            this._chItemName.Text = "Name";
            this._chItemName.Width = 112;
            // 
            // _chItemType
            // 
            this._chItemType.Text = "Type";
            this._chItemType.Width = 80;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(120, 201);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "(mm)";
            // 
            // _lbItemMargin
            // 
            this._lbItemMargin.AutoSize = true;
            this._lbItemMargin.Location = new System.Drawing.Point(2, 200);
            this._lbItemMargin.Name = "_lbItemMargin";
            this._lbItemMargin.Size = new System.Drawing.Size(61, 13);
            this._lbItemMargin.TabIndex = 18;
            this._lbItemMargin.Text = "Item margin";
            // 
            // _numItemMargin
            // 
            this._numItemMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._numItemMargin.Location = new System.Drawing.Point(69, 198);
            this._numItemMargin.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this._numItemMargin.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this._numItemMargin.Name = "_numItemMargin";
            this._numItemMargin.Size = new System.Drawing.Size(49, 20);
            this._numItemMargin.TabIndex = 6;
            this._numItemMargin.ValueChanged += new System.EventHandler(this._numItemMargin_ValueChanged);
            // 
            // _btnItemTabNext
            // 
            this._btnItemTabNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnItemTabNext.Image = global::PickMasterPP.Properties.Resources.Ctrl_Arrow_Right_16;
            this._btnItemTabNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnItemTabNext.Location = new System.Drawing.Point(490, 286);
            this._btnItemTabNext.Name = "_btnItemTabNext";
            this._btnItemTabNext.Size = new System.Drawing.Size(170, 40);
            this._btnItemTabNext.TabIndex = 8;
            this._btnItemTabNext.Text = "Go to Layouts...";
            this._btnItemTabNext.UseVisualStyleBackColor = true;
            this._btnItemTabNext.Click += new System.EventHandler(this._btnItemTabNext_Click);
            // 
            // _gbItemSelection
            // 
            this._gbItemSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbItemSelection.Controls.Add(this._cbUseContainer);
            this._gbItemSelection.Controls.Add(this._lblPatternBase);
            this._gbItemSelection.Controls.Add(this.label4);
            this._gbItemSelection.Controls.Add(this._numContainerMargin);
            this._gbItemSelection.Controls.Add(this._lbPalletMargin);
            this._gbItemSelection.Controls.Add(this._lbPalletArea);
            this._gbItemSelection.Controls.Add(this._cmbContainer);
            this._gbItemSelection.Controls.Add(this._numPatternBase);
            this._gbItemSelection.Location = new System.Drawing.Point(6, 10);
            this._gbItemSelection.Name = "_gbItemSelection";
            this._gbItemSelection.Size = new System.Drawing.Size(257, 236);
            this._gbItemSelection.TabIndex = 0;
            this._gbItemSelection.TabStop = false;
            this._gbItemSelection.Text = "1. Select container and items";
            // 
            // _cbUseContainer
            // 
            this._cbUseContainer.AutoSize = true;
            this._cbUseContainer.Location = new System.Drawing.Point(138, 165);
            this._cbUseContainer.Name = "_cbUseContainer";
            this._cbUseContainer.Size = new System.Drawing.Size(92, 17);
            this._cbUseContainer.TabIndex = 3;
            this._cbUseContainer.Text = "Use container";
            this._cbUseContainer.UseVisualStyleBackColor = true;
            this._cbUseContainer.CheckedChanged += new System.EventHandler(this._cbUseContainer_CheckedChanged);
            // 
            // _lblPatternBase
            // 
            this._lblPatternBase.AutoSize = true;
            this._lblPatternBase.Location = new System.Drawing.Point(6, 79);
            this._lblPatternBase.Name = "_lblPatternBase";
            this._lblPatternBase.Size = new System.Drawing.Size(13, 13);
            this._lblPatternBase.TabIndex = 14;
            this._lblPatternBase.Text = "()";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(56, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "(mm)";
            // 
            // _numContainerMargin
            // 
            this._numContainerMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._numContainerMargin.Location = new System.Drawing.Point(5, 163);
            this._numContainerMargin.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this._numContainerMargin.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this._numContainerMargin.Name = "_numContainerMargin";
            this._numContainerMargin.Size = new System.Drawing.Size(49, 20);
            this._numContainerMargin.TabIndex = 2;
            this._numContainerMargin.ValueChanged += new System.EventHandler(this._numContainerMargin_ValueChanged);
            // 
            // _lbPalletMargin
            // 
            this._lbPalletMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbPalletMargin.AutoSize = true;
            this._lbPalletMargin.Location = new System.Drawing.Point(5, 145);
            this._lbPalletMargin.Name = "_lbPalletMargin";
            this._lbPalletMargin.Size = new System.Drawing.Size(86, 13);
            this._lbPalletMargin.TabIndex = 9;
            this._lbPalletMargin.Text = "Container margin";
            // 
            // _lbPalletArea
            // 
            this._lbPalletArea.AutoSize = true;
            this._lbPalletArea.Location = new System.Drawing.Point(5, 23);
            this._lbPalletArea.Name = "_lbPalletArea";
            this._lbPalletArea.Size = new System.Drawing.Size(85, 13);
            this._lbPalletArea.TabIndex = 7;
            this._lbPalletArea.Text = "Container / Area";
            // 
            // _cmbContainer
            // 
            this._cmbContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmbContainer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbContainer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._cmbContainer.FormattingEnabled = true;
            this._cmbContainer.Location = new System.Drawing.Point(5, 39);
            this._cmbContainer.Name = "_cmbContainer";
            this._cmbContainer.Size = new System.Drawing.Size(225, 21);
            this._cmbContainer.TabIndex = 1;
            this._cmbContainer.SelectedIndexChanged += new System.EventHandler(this._cmbContainer_SelectedIndexChanged);
            // 
            // _numPatternBase
            // 
            this._numPatternBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._numPatternBase.ErrorProviderControl = null;
            this._numPatternBase.ExpressionErrorString = "Bad Expression";
            this._numPatternBase.LabelQuantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.None;
            this._numPatternBase.LabelText = null;
            this._numPatternBase.Location = new System.Drawing.Point(5, 25);
            this._numPatternBase.MaxValueErrorString = "Value exceeds maximum";
            this._numPatternBase.MinValueErrorString = "Value is below minimum";
            this._numPatternBase.Name = "_numPatternBase";
            this._numPatternBase.NumTextBoxes = 2;
            this._numPatternBase.ReadOnly = false;
            this._numPatternBase.ShowLabel = true;
            this._numPatternBase.Size = new System.Drawing.Size(160, 34);
            this._numPatternBase.TabIndex = 12;
            this._numPatternBase.Text = "numericTextBoxArray1";
            this._numPatternBase.VerticalLayout = false;
            this._numPatternBase.ValueChanged += new System.EventHandler(this._numPatternBase_ValueChanged);
            // 
            // _tbpLayouts
            // 
            this._tbpLayouts.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbpLayouts.Controls.Add(this._btnLayoutsNextTab);
            this._tbpLayouts.Controls.Add(this._gbItems);
            this._tbpLayouts.Controls.Add(this._btnAddLayers);
            this._tbpLayouts.Controls.Add(this._btnAddToSelectedLayouts);
            this._tbpLayouts.Controls.Add(this._gpPalletPattern);
            this._tbpLayouts.Location = new System.Drawing.Point(4, 22);
            this._tbpLayouts.Name = "_tbpLayouts";
            this._tbpLayouts.Padding = new System.Windows.Forms.Padding(3);
            this._tbpLayouts.Size = new System.Drawing.Size(666, 332);
            this._tbpLayouts.TabIndex = 1;
            this._tbpLayouts.Text = "2. Layouts";
            // 
            // _btnLayoutsNextTab
            // 
            this._btnLayoutsNextTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnLayoutsNextTab.Image = global::PickMasterPP.Properties.Resources.Ctrl_Arrow_Right_16;
            this._btnLayoutsNextTab.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnLayoutsNextTab.Location = new System.Drawing.Point(490, 301);
            this._btnLayoutsNextTab.Name = "_btnLayoutsNextTab";
            this._btnLayoutsNextTab.Size = new System.Drawing.Size(170, 28);
            this._btnLayoutsNextTab.TabIndex = 16;
            this._btnLayoutsNextTab.Text = "Go to Layers...";
            this._btnLayoutsNextTab.UseVisualStyleBackColor = true;
            this._btnLayoutsNextTab.Click += new System.EventHandler(this._btnLayoutsNextTab_Click);
            // 
            // _gbItems
            // 
            this._gbItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbItems.Controls.Add(this._lsvLayouts);
            this._gbItems.Controls.Add(this._lbLayoutSource);
            this._gbItems.Controls.Add(this._cmbLayoutSource);
            this._gbItems.Location = new System.Drawing.Point(6, 6);
            this._gbItems.Name = "_gbItems";
            this._gbItems.Size = new System.Drawing.Size(288, 297);
            this._gbItems.TabIndex = 0;
            this._gbItems.TabStop = false;
            this._gbItems.Text = "1.Available layouts";
            // 
            // _lsvLayouts
            // 
            this._lsvLayouts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lsvLayouts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chLayoutName,
            this._chLayoutItem,
            this._chLayoutItemCount,
            this._chLayoutCoverage});
            this._lsvLayouts.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvLayouts.EnableSort = true;
            this._lsvLayouts.FullRowSelect = true;
            this._lsvLayouts.GridLines = true;
            this._lsvLayouts.HideSelection = false;
            this._lsvLayouts.Location = new System.Drawing.Point(6, 19);
            this._lsvLayouts.Name = "_lsvLayouts";
            this._lsvLayouts.SelectedItem = null;
            this._lsvLayouts.SelectedSubItemIndex = 0;
            this._lsvLayouts.Size = new System.Drawing.Size(276, 242);
            this._lsvLayouts.TabIndex = 9;
            this._lsvLayouts.UseCompatibleStateImageBehavior = false;
            this._lsvLayouts.View = System.Windows.Forms.View.Details;
            this._lsvLayouts.SelectedIndexChanged += new System.EventHandler(this._lsvLayouts_SelectedIndexChanged);
            // 
            // _chLayoutName
            // 
            this._chLayoutName.Text = "Name";
            this._chLayoutName.Width = 87;
            // 
            // _chLayoutItem
            // 
            this._chLayoutItem.Text = "Item";
            this._chLayoutItem.Width = 70;
            // 
            // _chLayoutItemCount
            // 
            this._chLayoutItemCount.Text = "Count";
            this._chLayoutItemCount.Width = 45;
            // 
            // _chLayoutCoverage
            // 
            this._chLayoutCoverage.Text = "Coverage(%)";
            this._chLayoutCoverage.Width = 42;
            // 
            // _lbLayoutSource
            // 
            this._lbLayoutSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lbLayoutSource.AutoSize = true;
            this._lbLayoutSource.Location = new System.Drawing.Point(6, 270);
            this._lbLayoutSource.Name = "_lbLayoutSource";
            this._lbLayoutSource.Size = new System.Drawing.Size(76, 13);
            this._lbLayoutSource.TabIndex = 13;
            this._lbLayoutSource.Text = "Layout Source";
            // 
            // _cmbLayoutSource
            // 
            this._cmbLayoutSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cmbLayoutSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbLayoutSource.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._cmbLayoutSource.FormattingEnabled = true;
            this._cmbLayoutSource.Items.AddRange(new object[] {
            LayoutGeneration_AutoGenerated,
            LayoutGeneration_FromLibrary});
            this._cmbLayoutSource.Location = new System.Drawing.Point(165, 267);
            this._cmbLayoutSource.Name = "_cmbLayoutSource";
            this._cmbLayoutSource.Size = new System.Drawing.Size(117, 21);
            this._cmbLayoutSource.TabIndex = 14;
            this._cmbLayoutSource.SelectedIndexChanged += new System.EventHandler(this._cmbLayoutSource_SelectedIndexChanged);
            // 
            // _btnAddLayers
            // 
            this._btnAddLayers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAddLayers.Image = global::PickMasterPP.Properties.Resources.Ctrl_Arrow_Right_16;
            this._btnAddLayers.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnAddLayers.Location = new System.Drawing.Point(490, 263);
            this._btnAddLayers.Name = "_btnAddLayers";
            this._btnAddLayers.Size = new System.Drawing.Size(170, 32);
            this._btnAddLayers.TabIndex = 15;
            this._btnAddLayers.Text = "Add selected to layers...";
            this._btnAddLayers.UseVisualStyleBackColor = true;
            this._btnAddLayers.Click += new System.EventHandler(this._btnAddLayers_Click);
            // 
            // _btnAddToSelectedLayouts
            // 
            this._btnAddToSelectedLayouts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._btnAddToSelectedLayouts.Image = global::PickMasterPP.Properties.Resources.Ctrl_Arrow_Right_16;
            this._btnAddToSelectedLayouts.Location = new System.Drawing.Point(300, 86);
            this._btnAddToSelectedLayouts.Name = "_btnAddToSelectedLayouts";
            this._btnAddToSelectedLayouts.Size = new System.Drawing.Size(40, 109);
            this._btnAddToSelectedLayouts.TabIndex = 10;
            this._btnAddToSelectedLayouts.UseVisualStyleBackColor = true;
            this._btnAddToSelectedLayouts.Click += new System.EventHandler(this._btnAddToSelectedLayouts_Click);
            // 
            // _gpPalletPattern
            // 
            this._gpPalletPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gpPalletPattern.Controls.Add(this._lsvSelectedLayouts);
            this._gpPalletPattern.Controls.Add(this._btnSaveToLib);
            this._gpPalletPattern.Controls.Add(this._btnDeleteLayout);
            this._gpPalletPattern.Controls.Add(this._btnEditLayout);
            this._gpPalletPattern.Location = new System.Drawing.Point(346, 6);
            this._gpPalletPattern.Name = "_gpPalletPattern";
            this._gpPalletPattern.Size = new System.Drawing.Size(314, 251);
            this._gpPalletPattern.TabIndex = 2;
            this._gpPalletPattern.TabStop = false;
            this._gpPalletPattern.Text = "2. Selected Layouts";
            // 
            // _lsvSelectedLayouts
            // 
            this._lsvSelectedLayouts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lsvSelectedLayouts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chSelectedLayoutName,
            this._chSelectedLayoutItem,
            this._chSelectedLayoutItemCount});
            this._lsvSelectedLayouts.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvSelectedLayouts.EnableSort = true;
            this._lsvSelectedLayouts.FullRowSelect = true;
            this._lsvSelectedLayouts.GridLines = true;
            this._lsvSelectedLayouts.HideSelection = false;
            this._lsvSelectedLayouts.Location = new System.Drawing.Point(8, 19);
            this._lsvSelectedLayouts.Name = "_lsvSelectedLayouts";
            this._lsvSelectedLayouts.SelectedItem = null;
            this._lsvSelectedLayouts.SelectedSubItemIndex = 0;
            this._lsvSelectedLayouts.Size = new System.Drawing.Size(300, 185);
            this._lsvSelectedLayouts.TabIndex = 11;
            this._lsvSelectedLayouts.UseCompatibleStateImageBehavior = false;
            this._lsvSelectedLayouts.View = System.Windows.Forms.View.Details;
            this._lsvSelectedLayouts.SelectedIndexChanged += new System.EventHandler(this._lstSelectedLayouts_SelectedIndexChanged);
            this._lsvSelectedLayouts.KeyDown += new System.Windows.Forms.KeyEventHandler(this._lstSelectedLayouts_KeyDown);
            this._lsvSelectedLayouts.Leave += new System.EventHandler(this._lstSelectedLayouts_Leave);
            this._lsvSelectedLayouts.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._lstSelectedLayouts_MouseDoubleClick);
            this._lsvSelectedLayouts.MouseUp += new System.Windows.Forms.MouseEventHandler(this._lsvSelectedLayouts_MouseUp);
            // 
            // _chSelectedLayoutName
            // 
            this._chSelectedLayoutName.Text = "Name";
            this._chSelectedLayoutName.Width = 113;
            // 
            // _chSelectedLayoutItem
            // 
            this._chSelectedLayoutItem.Text = "Item";
            this._chSelectedLayoutItem.Width = 92;
            // 
            // _chSelectedLayoutItemCount
            // 
            this._chSelectedLayoutItemCount.Text = "Count";
            this._chSelectedLayoutItemCount.Width = 47;
            // 
            // _btnSaveToLib
            // 
            this._btnSaveToLib.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSaveToLib.Location = new System.Drawing.Point(119, 220);
            this._btnSaveToLib.Name = "_btnSaveToLib";
            this._btnSaveToLib.Size = new System.Drawing.Size(107, 25);
            this._btnSaveToLib.TabIndex = 13;
            this._btnSaveToLib.Text = global::PickMasterPP.Properties.Resources.ContainerPattern_SaveAsLibrary;
            this._btnSaveToLib.UseVisualStyleBackColor = true;
            this._btnSaveToLib.Click += new System.EventHandler(this._btnSaveToLib_Click);
            // 
            // _btnDeleteLayout
            // 
            this._btnDeleteLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDeleteLayout.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
            this._btnDeleteLayout.Location = new System.Drawing.Point(282, 220);
            this._btnDeleteLayout.Name = "_btnDeleteLayout";
            this._btnDeleteLayout.Size = new System.Drawing.Size(26, 25);
            this._btnDeleteLayout.TabIndex = 14;
            this._btnDeleteLayout.UseVisualStyleBackColor = true;
            this._btnDeleteLayout.Click += new System.EventHandler(this._btnDeleteLayout_Click);
            // 
            // _btnEditLayout
            // 
            this._btnEditLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnEditLayout.Location = new System.Drawing.Point(6, 220);
            this._btnEditLayout.Name = "_btnEditLayout";
            this._btnEditLayout.Size = new System.Drawing.Size(107, 25);
            this._btnEditLayout.TabIndex = 12;
            this._btnEditLayout.Text = "Edit Layout...";
            this._btnEditLayout.UseVisualStyleBackColor = true;
            this._btnEditLayout.Click += new System.EventHandler(this._btnEditLayout_Click);
            // 
            // _tbpLayers
            // 
            this._tbpLayers.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbpLayers.Controls.Add(this.groupBox4);
            this._tbpLayers.Location = new System.Drawing.Point(4, 22);
            this._tbpLayers.Name = "_tbpLayers";
            this._tbpLayers.Padding = new System.Windows.Forms.Padding(3);
            this._tbpLayers.Size = new System.Drawing.Size(666, 332);
            this._tbpLayers.TabIndex = 2;
            this._tbpLayers.Text = "3. Layers";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._tbTotalHeight);
            this.groupBox4.Controls.Add(this._lsvLayers);
            this.groupBox4.Controls.Add(this._btnProperties);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this._gbSortingMethod);
            this.groupBox4.Controls.Add(this._btnCopyLayers);
            this.groupBox4.Controls.Add(this._lbTotalHeight);
            this.groupBox4.Controls.Add(this._btnDeleteAllLayers);
            this.groupBox4.Controls.Add(this._lbTotalProductCount);
            this.groupBox4.Controls.Add(this._btnDeleteLayers);
            this.groupBox4.Controls.Add(this._tbWeight);
            this.groupBox4.Controls.Add(this._btnLayerMoveDown);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this._btnLayerMoveUp);
            this.groupBox4.Controls.Add(this._tbProductCount);
            this.groupBox4.Controls.Add(this._lbTotalWeight);
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(660, 254);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Layers";
            // 
            // _tbTotalHeight
            // 
            this._tbTotalHeight.BackColor = System.Drawing.Color.White;
            this._tbTotalHeight.Enabled = false;
            this._tbTotalHeight.Location = new System.Drawing.Point(92, 220);
            this._tbTotalHeight.Name = "_tbTotalHeight";
            this._tbTotalHeight.ReadOnly = true;
            this._tbTotalHeight.Size = new System.Drawing.Size(51, 20);
            this._tbTotalHeight.TabIndex = 20;
            // 
            // _lsvLayers
            // 
            this._lsvLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lsvLayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chLayerIndex,
            this._chLayerLayoutName,
            this._chLayerItem,
            this._chOffset});
            this._lsvLayers.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvLayers.EnableSort = true;
            this._lsvLayers.FullRowSelect = true;
            this._lsvLayers.HideSelection = false;
            this._lsvLayers.Location = new System.Drawing.Point(3, 19);
            this._lsvLayers.Name = "_lsvLayers";
            this._lsvLayers.SelectedItem = null;
            this._lsvLayers.SelectedSubItemIndex = 0;
            this._lsvLayers.Size = new System.Drawing.Size(488, 170);
            this._lsvLayers.TabIndex = 17;
            this._lsvLayers.UseCompatibleStateImageBehavior = false;
            this._lsvLayers.View = System.Windows.Forms.View.Details;
            this._lsvLayers.SelectedIndexChanged += new System.EventHandler(this._lsvLayers_SelectedIndexChanged);
            this._lsvLayers.KeyDown += new System.Windows.Forms.KeyEventHandler(this._lsvLayers_KeyDown);
            this._lsvLayers.Leave += new System.EventHandler(this._lsvLayers_Leave);
            // 
            // _chLayerIndex
            // 
            this._chLayerIndex.Text = " #";
            this._chLayerIndex.Width = 22;
            // 
            // _chLayerLayoutName
            // 
            this._chLayerLayoutName.Text = "Layout";
            this._chLayerLayoutName.Width = 102;
            // 
            // _chLayerItem
            // 
            this._chLayerItem.Text = "Item";
            this._chLayerItem.Width = 75;
            // 
            // _chOffset
            // 
            this._chOffset.Tag = "";
            this._chOffset.Text = "Offset (mm)";
            this._chOffset.Width = 75;
            // 
            // _btnProperties
            // 
            this._btnProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnProperties.Image = global::PickMasterPP.Properties.Resources.Ctrl_Properties_16;
            this._btnProperties.Location = new System.Drawing.Point(277, 215);
            this._btnProperties.Name = "_btnProperties";
            this._btnProperties.Size = new System.Drawing.Size(25, 25);
            this._btnProperties.TabIndex = 22;
            this._btnProperties.UseVisualStyleBackColor = true;
            this._btnProperties.Click += new System.EventHandler(this._btnProperties_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(60, 224);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "kg";
            // 
            // _gbSortingMethod
            // 
            this._gbSortingMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._gbSortingMethod.Controls.Add(this._rbStrict);
            this._gbSortingMethod.Controls.Add(this._rbXdir);
            this._gbSortingMethod.Controls.Add(this._rbNone);
            this._gbSortingMethod.Location = new System.Drawing.Point(497, 19);
            this._gbSortingMethod.Name = "_gbSortingMethod";
            this._gbSortingMethod.Size = new System.Drawing.Size(121, 170);
            this._gbSortingMethod.TabIndex = 18;
            this._gbSortingMethod.TabStop = false;
            this._gbSortingMethod.Text = "Sorting method";
            // 
            // _rbStrict
            // 
            this._rbStrict.AutoSize = true;
            this._rbStrict.Location = new System.Drawing.Point(7, 77);
            this._rbStrict.Name = "_rbStrict";
            this._rbStrict.Size = new System.Drawing.Size(49, 17);
            this._rbStrict.TabIndex = 2;
            this._rbStrict.TabStop = true;
            this._rbStrict.Text = "Strict";
            this._rbStrict.UseVisualStyleBackColor = true;
            this._rbStrict.CheckedChanged += new System.EventHandler(this._rbStrict_CheckedChanged);
            // 
            // _rbXdir
            // 
            this._rbXdir.AutoSize = true;
            this._rbXdir.Location = new System.Drawing.Point(7, 49);
            this._rbXdir.Name = "_rbXdir";
            this._rbXdir.Size = new System.Drawing.Size(75, 17);
            this._rbXdir.TabIndex = 1;
            this._rbXdir.TabStop = true;
            this._rbXdir.Text = "X direction";
            this._rbXdir.UseVisualStyleBackColor = true;
            this._rbXdir.CheckedChanged += new System.EventHandler(this._rbXdir_CheckedChanged);
            // 
            // _rbNone
            // 
            this._rbNone.AutoSize = true;
            this._rbNone.Location = new System.Drawing.Point(7, 20);
            this._rbNone.Name = "_rbNone";
            this._rbNone.Size = new System.Drawing.Size(51, 17);
            this._rbNone.TabIndex = 0;
            this._rbNone.TabStop = true;
            this._rbNone.Text = "None";
            this._rbNone.UseVisualStyleBackColor = true;
            this._rbNone.CheckedChanged += new System.EventHandler(this._rbNone_CheckedChanged);
            // 
            // _btnCopyLayers
            // 
            this._btnCopyLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCopyLayers.Image = global::PickMasterPP.Properties.Resources.Ctrl_Copy_16;
            this._btnCopyLayers.Location = new System.Drawing.Point(311, 215);
            this._btnCopyLayers.Name = "_btnCopyLayers";
            this._btnCopyLayers.Size = new System.Drawing.Size(25, 25);
            this._btnCopyLayers.TabIndex = 23;
            this._btnCopyLayers.UseVisualStyleBackColor = true;
            this._btnCopyLayers.Click += new System.EventHandler(this._btnCopyLayers_Click);
            // 
            // _lbTotalHeight
            // 
            this._lbTotalHeight.AutoSize = true;
            this._lbTotalHeight.Location = new System.Drawing.Point(89, 204);
            this._lbTotalHeight.Name = "_lbTotalHeight";
            this._lbTotalHeight.Size = new System.Drawing.Size(38, 13);
            this._lbTotalHeight.TabIndex = 4;
            this._lbTotalHeight.Text = "Height";
            // 
            // _lbTotalProductCount
            // 
            this._lbTotalProductCount.AutoSize = true;
            this._lbTotalProductCount.Location = new System.Drawing.Point(177, 204);
            this._lbTotalProductCount.Name = "_lbTotalProductCount";
            this._lbTotalProductCount.Size = new System.Drawing.Size(35, 13);
            this._lbTotalProductCount.TabIndex = 8;
            this._lbTotalProductCount.Text = "Count";
            // 
            // _tbWeight
            // 
            this._tbWeight.BackColor = System.Drawing.Color.White;
            this._tbWeight.Enabled = false;
            this._tbWeight.Location = new System.Drawing.Point(8, 220);
            this._tbWeight.Name = "_tbWeight";
            this._tbWeight.ReadOnly = true;
            this._tbWeight.Size = new System.Drawing.Size(46, 20);
            this._tbWeight.TabIndex = 19;
            // 
            // _btnLayerMoveDown
            // 
            this._btnLayerMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnLayerMoveDown.Image = global::PickMasterPP.Properties.Resources.Ctrl_Arrow_Down_16;
            this._btnLayerMoveDown.Location = new System.Drawing.Point(373, 215);
            this._btnLayerMoveDown.Name = "_btnLayerMoveDown";
            this._btnLayerMoveDown.Size = new System.Drawing.Size(25, 25);
            this._btnLayerMoveDown.TabIndex = 25;
            this._btnLayerMoveDown.UseVisualStyleBackColor = true;
            this._btnLayerMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(147, 223);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "mm";
            // 
            // _btnLayerMoveUp
            // 
            this._btnLayerMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnLayerMoveUp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Arrow_Up_16;
            this._btnLayerMoveUp.Location = new System.Drawing.Point(342, 215);
            this._btnLayerMoveUp.Name = "_btnLayerMoveUp";
            this._btnLayerMoveUp.Size = new System.Drawing.Size(25, 25);
            this._btnLayerMoveUp.TabIndex = 24;
            this._btnLayerMoveUp.UseVisualStyleBackColor = true;
            this._btnLayerMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
            // 
            // _tbProductCount
            // 
            this._tbProductCount.BackColor = System.Drawing.Color.White;
            this._tbProductCount.Enabled = false;
            this._tbProductCount.Location = new System.Drawing.Point(180, 220);
            this._tbProductCount.Name = "_tbProductCount";
            this._tbProductCount.ReadOnly = true;
            this._tbProductCount.Size = new System.Drawing.Size(51, 20);
            this._tbProductCount.TabIndex = 21;
            // 
            // _lbTotalWeight
            // 
            this._lbTotalWeight.AutoSize = true;
            this._lbTotalWeight.Location = new System.Drawing.Point(8, 204);
            this._lbTotalWeight.Name = "_lbTotalWeight";
            this._lbTotalWeight.Size = new System.Drawing.Size(41, 13);
            this._lbTotalWeight.TabIndex = 2;
            this._lbTotalWeight.Text = "Weight";
            // 
            // _tbPPName
            // 
            this._tbPPName.Location = new System.Drawing.Point(53, 196);
            this._tbPPName.Name = "_tbPPName";
            this._tbPPName.Size = new System.Drawing.Size(179, 20);
            this._tbPPName.TabIndex = 1;
            this._tbPPName.TextChanged += new System.EventHandler(this._tbPPName_TextChanged);
            // 
            // _lbPatternName
            // 
            this._lbPatternName.AutoSize = true;
            this._lbPatternName.Location = new System.Drawing.Point(11, 201);
            this._lbPatternName.Name = "_lbPatternName";
            this._lbPatternName.Size = new System.Drawing.Size(35, 13);
            this._lbPatternName.TabIndex = 0;
            this._lbPatternName.Text = "Name";
            // 
            // _uc2DView
            // 
            this._uc2DView.AccMove = 0;
            this._uc2DView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uc2DView.AutoSize = true;
            this._uc2DView.BackColor = System.Drawing.Color.White;
            this._uc2DView.CurrentLayout = null;
            this._uc2DView.IsTransparent = false;
            this._uc2DView.Location = new System.Drawing.Point(6, 19);
            this._uc2DView.MaximumSize = new System.Drawing.Size(318, 194);
            this._uc2DView.Name = "_uc2DView";
            this._uc2DView.ReadOnly = false;
            this._uc2DView.Rot = 0;
            this._uc2DView.SelectedObject = null;
            this._uc2DView.ShowOrder = true;
            this._uc2DView.Size = new System.Drawing.Size(280, 154);
            this._uc2DView.TabIndex = 0;
            // 
            // _uc3DView
            // 
            this._uc3DView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uc3DView.AutoSize = true;
            this._uc3DView.ControlHeaderText = null;
            this._uc3DView.ControlVisibleFlag = true;
            this._uc3DView.GraphicCtrl = null;
            this._uc3DView.HelpTopic = null;
            this._uc3DView.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._uc3DView.LastWindowSize = new System.Drawing.Size(0, 0);
            this._uc3DView.Location = new System.Drawing.Point(6, 19);
            this._uc3DView.MaximumSize = new System.Drawing.Size(318, 194);
            this._uc3DView.Name = "_uc3DView";
            this._uc3DView.ParentObject = null;
            this._uc3DView.Size = new System.Drawing.Size(267, 154);
            this._uc3DView.TabIndex = 0;
            this._uc3DView.UcDataChanged = false;
            this._uc3DView.UcSizable = true;
            this._uc3DView.UndoStepName = null;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this._uc2DView);
            this.groupBox1.Location = new System.Drawing.Point(10, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(294, 185);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Layout view";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this._uc3DView);
            this.groupBox2.Location = new System.Drawing.Point(340, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(279, 185);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Layer view";
            // 
            // UCPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._tbcPattern);
            this.Controls.Add(this._tbPPName);
            this.Controls.Add(this._lbPatternName);
            this.Name = "UCPattern";
            this.Size = new System.Drawing.Size(937, 627);
            this.Load += new System.EventHandler(this.UCPattern_Load);
            this._tbcPattern.ResumeLayout(false);
            this._tbpItems.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numItemMargin)).EndInit();
            this._gbItemSelection.ResumeLayout(false);
            this._gbItemSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numContainerMargin)).EndInit();
            this._tbpLayouts.ResumeLayout(false);
            this._gbItems.ResumeLayout(false);
            this._gbItems.PerformLayout();
            this._gpPalletPattern.ResumeLayout(false);
            this._tbpLayers.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this._gbSortingMethod.ResumeLayout(false);
            this._gbSortingMethod.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PickMasterPP.Common.ListViewEx _lsvLayers;
        private System.Windows.Forms.ColumnHeader _chLayerIndex;
        private System.Windows.Forms.ColumnHeader _chLayerItem;
        private System.Windows.Forms.ColumnHeader _chLayerLayoutName;
        private System.Windows.Forms.ColumnHeader _chOffset;
        private System.Windows.Forms.Button _btnLayerMoveUp;
        private System.Windows.Forms.Button _btnDeleteLayout;
        private System.Windows.Forms.Button _btnAddLayers;
        private System.Windows.Forms.Button _btnLayerMoveDown;
        private System.Windows.Forms.Button _btnDeleteLayers;
        private System.Windows.Forms.GroupBox _gpPalletPattern;
        private System.Windows.Forms.Button _btnEditLayout;
        private System.Windows.Forms.Button _btnAddToSelectedLayouts;
        private System.Windows.Forms.GroupBox _gbItems;
        private System.Windows.Forms.TextBox _tbPPName;
        private System.Windows.Forms.Label _lbPatternName;
        private PickMasterPP.Common.ListViewEx _lsvSelectedLayouts;
        private System.Windows.Forms.Label _lbTotalWeight;
        private System.Windows.Forms.TextBox _tbWeight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox _tbTotalHeight;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label _lbTotalHeight;
        private System.Windows.Forms.ToolTip m_toolTip;
        private UC3DView _uc3DView;
        private System.Windows.Forms.Button _btnDeleteAllLayers;
        private PickMasterPP.Common.ListViewEx _lsvLayouts;
        private System.Windows.Forms.ColumnHeader _chLayoutName;
        private System.Windows.Forms.ColumnHeader _chLayoutItem;
        private System.Windows.Forms.ColumnHeader _chLayoutCoverage;
        private System.Windows.Forms.Label _lbLayoutSource;
        private System.Windows.Forms.ComboBox _cmbLayoutSource;
        private System.Windows.Forms.TextBox _tbProductCount;
        private System.Windows.Forms.Label _lbTotalProductCount;
        private System.Windows.Forms.ColumnHeader _chSelectedLayoutName;
        private System.Windows.Forms.ColumnHeader _chSelectedLayoutItem;
        private System.Windows.Forms.Button _btnSaveToLib;
        private System.Windows.Forms.ColumnHeader _chLayoutItemCount;
        private System.Windows.Forms.ColumnHeader _chSelectedLayoutItemCount;
        private PickMasterPP.GraphicDraw.TwoDDrawingControl _uc2DView;
        private System.Windows.Forms.Button _btnCopyLayers;
        private System.Windows.Forms.GroupBox _gbItemSelection;
        private System.Windows.Forms.Label _lblPatternBase;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _numContainerMargin;
        private System.Windows.Forms.Label _lbPalletMargin;
        private System.Windows.Forms.Label _lbPalletArea;
        private System.Windows.Forms.ComboBox _cmbContainer;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray _numPatternBase;
        private System.Windows.Forms.Button _btnDeleteItem;
        private System.Windows.Forms.Button _btnAddItems;
        private PickMasterPP.Common.ListViewEx _lsvItems;
        private System.Windows.Forms.ColumnHeader _chItemName;
        private System.Windows.Forms.ColumnHeader _chItemType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _numItemMargin;
        private System.Windows.Forms.Label _lbItemMargin;
        private System.Windows.Forms.CheckBox _cbUseContainer;
        private System.Windows.Forms.GroupBox _gbSortingMethod;
        private System.Windows.Forms.RadioButton _rbStrict;
        private System.Windows.Forms.RadioButton _rbXdir;
        private System.Windows.Forms.RadioButton _rbNone;
        private System.Windows.Forms.Button _btnProperties;
        private System.Windows.Forms.TabControl _tbcPattern;
        private System.Windows.Forms.TabPage _tbpItems;
        private System.Windows.Forms.TabPage _tbpLayouts;
        private System.Windows.Forms.TabPage _tbpLayers;
        private System.Windows.Forms.Button _btnItemTabNext;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button _btnLayoutsNextTab;
    }
}
