namespace PickMasterPP.UI
{
    partial class UCItemManager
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._grAddContainer = new System.Windows.Forms.GroupBox();
            this._btnAddCont = new System.Windows.Forms.Button();
            this._btnHelp = new System.Windows.Forms.Button();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._grPicture = new System.Windows.Forms.GroupBox();
            this._uc3DView = new PickMasterPP.UI.UC3DView();
            this._grEdit = new System.Windows.Forms.GroupBox();
            this._grAdvanced = new System.Windows.Forms.GroupBox();
            this._ucEditItemAdvanced = new PickMasterPP.UI.UCEditItemAdvanced();
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnApply = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnExport = new System.Windows.Forms.Button();
            this._grAddProduct = new System.Windows.Forms.GroupBox();
            this._btnAddCyl = new System.Windows.Forms.Button();
            this._btnAddBox = new System.Windows.Forms.Button();
            this._btnAddItemGroup = new System.Windows.Forms.Button();
            this._btnDelete = new System.Windows.Forms.Button();
            this._btnImport = new System.Windows.Forms.Button();
            this._tvItems = new System.Windows.Forms.TreeView();
            this._grAddContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this._grPicture.SuspendLayout();
            this._grAdvanced.SuspendLayout();
            this.panel1.SuspendLayout();
            this._grAddProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _grAddContainer
            // 
            this._grAddContainer.Controls.Add(this._btnAddCont);
            this._grAddContainer.Location = new System.Drawing.Point(3, 130);
            this._grAddContainer.Name = "_grAddContainer";
            this._grAddContainer.Size = new System.Drawing.Size(152, 53);
            this._grAddContainer.TabIndex = 9;
            this._grAddContainer.TabStop = false;
            this._grAddContainer.Text = "Add container";
            // 
            // _btnAddCont
            // 
            this._btnAddCont.Location = new System.Drawing.Point(6, 19);
            this._btnAddCont.Name = "_btnAddCont";
            this._btnAddCont.Size = new System.Drawing.Size(140, 24);
            this._btnAddCont.TabIndex = 4;
            this._btnAddCont.Text = "Add Container";
            this._btnAddCont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnAddCont.UseVisualStyleBackColor = true;
            this._btnAddCont.Click += new System.EventHandler(this._btnAddCont_Click);
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
            this._btnHelp.Location = new System.Drawing.Point(9, 610);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(25, 25);
            this._btnHelp.TabIndex = 8;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
            // 
            // _splitContainer
            // 
            this._splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._splitContainer.Location = new System.Drawing.Point(161, 3);
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this._grPicture);
            this._splitContainer.Panel1.Controls.Add(this._grEdit);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._grAdvanced);
            this._splitContainer.Size = new System.Drawing.Size(810, 604);
            this._splitContainer.SplitterDistance = 455;
            this._splitContainer.TabIndex = 5;
            // 
            // _grPicture
            // 
            this._grPicture.Controls.Add(this._uc3DView);
            this._grPicture.Location = new System.Drawing.Point(3, 249);
            this._grPicture.Name = "_grPicture";
            this._grPicture.Size = new System.Drawing.Size(430, 349);
            this._grPicture.TabIndex = 1;
            this._grPicture.TabStop = false;
            this._grPicture.Text = "3D View";
            // 
            // _uc3DView
            // 
            this._uc3DView.ControlHeaderText = null;
            this._uc3DView.ControlVisibleFlag = true;
            this._uc3DView.GraphicCtrl = null;
            this._uc3DView.HelpTopic = null;
            this._uc3DView.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._uc3DView.LastWindowSize = new System.Drawing.Size(0, 0);
            this._uc3DView.Location = new System.Drawing.Point(6, 19);
            this._uc3DView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._uc3DView.Name = "_uc3DView";
            this._uc3DView.ParentObject = null;
            this._uc3DView.Size = new System.Drawing.Size(418, 325);
            this._uc3DView.TabIndex = 0;
            this._uc3DView.UcDataChanged = false;
            this._uc3DView.UcSizable = true;
            this._uc3DView.UndoStepName = null;
            // 
            // _grEdit
            // 
            this._grEdit.Location = new System.Drawing.Point(3, 3);
            this._grEdit.Name = "_grEdit";
            this._grEdit.Size = new System.Drawing.Size(430, 240);
            this._grEdit.TabIndex = 0;
            this._grEdit.TabStop = false;
            this._grEdit.Text = "Properties";
            // 
            // _grAdvanced
            // 
            this._grAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grAdvanced.Controls.Add(this._ucEditItemAdvanced);
            this._grAdvanced.Location = new System.Drawing.Point(3, 3);
            this._grAdvanced.Name = "_grAdvanced";
            this._grAdvanced.Size = new System.Drawing.Size(357, 596);
            this._grAdvanced.TabIndex = 0;
            this._grAdvanced.TabStop = false;
            this._grAdvanced.Text = "Advanced";
            this._grAdvanced.Visible = false;
            // 
            // _ucEditItemAdvanced
            // 
            this._ucEditItemAdvanced.ControlHeaderText = null;
            this._ucEditItemAdvanced.ControlVisibleFlag = true;
            this._ucEditItemAdvanced.HelpTopic = null;
            this._ucEditItemAdvanced.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucEditItemAdvanced.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucEditItemAdvanced.Location = new System.Drawing.Point(4, 19);
            this._ucEditItemAdvanced.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._ucEditItemAdvanced.Name = "_ucEditItemAdvanced";
            this._ucEditItemAdvanced.ParentObject = null;
            this._ucEditItemAdvanced.RefItem = null;
            this._ucEditItemAdvanced.Size = new System.Drawing.Size(338, 571);
            this._ucEditItemAdvanced.TabIndex = 0;
            this._ucEditItemAdvanced.UcDataChanged = false;
            this._ucEditItemAdvanced.UcSizable = true;
            this._ucEditItemAdvanced.UndoStepName = null;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this._btnApply);
            this.panel1.Controls.Add(this._btnCancel);
            this.panel1.Location = new System.Drawing.Point(161, 610);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(810, 28);
            this.panel1.TabIndex = 7;
            // 
            // _btnApply
            // 
            this._btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnApply.Location = new System.Drawing.Point(647, 3);
            this._btnApply.Name = "_btnApply";
            this._btnApply.Size = new System.Drawing.Size(70, 25);
            this._btnApply.TabIndex = 0;
            this._btnApply.Text = "Apply";
            this._btnApply.UseVisualStyleBackColor = true;
            this._btnApply.Click += new System.EventHandler(this._btnApply_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(737, 3);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(70, 25);
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "Close";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnExport
            // 
            this._btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnExport.Location = new System.Drawing.Point(90, 572);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(59, 25);
            this._btnExport.TabIndex = 4;
            this._btnExport.Text = "Export...";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new System.EventHandler(this._btnExport_Click);
            // 
            // _grAddProduct
            // 
            this._grAddProduct.Controls.Add(this._btnAddItemGroup);
            this._grAddProduct.Controls.Add(this._btnAddCyl);
            this._grAddProduct.Controls.Add(this._btnAddBox);
            this._grAddProduct.Location = new System.Drawing.Point(3, 7);
            this._grAddProduct.Name = "_grAddProduct";
            this._grAddProduct.Size = new System.Drawing.Size(152, 117);
            this._grAddProduct.TabIndex = 0;
            this._grAddProduct.TabStop = false;
            this._grAddProduct.Text = "Add item";
            // 
            // _btnAddCyl
            // 
            this._btnAddCyl.Location = new System.Drawing.Point(6, 51);
            this._btnAddCyl.Name = "_btnAddCyl";
            this._btnAddCyl.Size = new System.Drawing.Size(140, 25);
            this._btnAddCyl.TabIndex = 5;
            this._btnAddCyl.Text = "Add cylinder-shaped Item";
            this._btnAddCyl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnAddCyl.UseVisualStyleBackColor = true;
            this._btnAddCyl.Click += new System.EventHandler(this._btnAddCyl_Click);
            // 
            // _btnAddBox
            // 
            this._btnAddBox.Location = new System.Drawing.Point(6, 20);
            this._btnAddBox.Name = "_btnAddBox";
            this._btnAddBox.Size = new System.Drawing.Size(140, 25);
            this._btnAddBox.TabIndex = 0;
            this._btnAddBox.Text = "Add box-shaped Item";
            this._btnAddBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnAddBox.UseVisualStyleBackColor = true;
            this._btnAddBox.Click += new System.EventHandler(this._btnAddBox_Click);
            // 
            // _btnAddItemGroup
            // 
            this._btnAddItemGroup.Location = new System.Drawing.Point(6, 82);
            this._btnAddItemGroup.Name = "_btnAddItemGroup";
            this._btnAddItemGroup.Size = new System.Drawing.Size(140, 25);
            this._btnAddItemGroup.TabIndex = 6;
            this._btnAddItemGroup.Text = "Add Item group";
            this._btnAddItemGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnAddItemGroup.UseVisualStyleBackColor = true;
            this._btnAddItemGroup.Click += new System.EventHandler(this._btnAddItemGroup_Click);
            // 
            // _btnDelete
            // 
            this._btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnDelete.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
            this._btnDelete.Location = new System.Drawing.Point(9, 534);
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Size = new System.Drawing.Size(59, 25);
            this._btnDelete.TabIndex = 2;
            this._btnDelete.UseVisualStyleBackColor = true;
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnImport
            // 
            this._btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnImport.Location = new System.Drawing.Point(9, 572);
            this._btnImport.Name = "_btnImport";
            this._btnImport.Size = new System.Drawing.Size(59, 25);
            this._btnImport.TabIndex = 3;
            this._btnImport.Text = "Import...";
            this._btnImport.UseVisualStyleBackColor = true;
            this._btnImport.Click += new System.EventHandler(this._btnImport_Click);
            // 
            // _tvItems
            // 
            this._tvItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._tvItems.HideSelection = false;
            this._tvItems.ImageIndex = 0;
            this._tvItems.ImageList = this.imageList1;
            this._tvItems.Location = new System.Drawing.Point(3, 189);
            this._tvItems.Name = "_tvItems";
            this._tvItems.SelectedImageIndex = 0;
            this._tvItems.Size = new System.Drawing.Size(152, 339);
            this._tvItems.TabIndex = 0;
            this._tvItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._trvItems_AfterSelect);
            this._tvItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this._trvItems_KeyDown);
            this._tvItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this._tvItems_MouseUp);
            // 
            // UCItemManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grAddContainer);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._splitContainer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._btnExport);
            this.Controls.Add(this._grAddProduct);
            this.Controls.Add(this._btnDelete);
            this.Controls.Add(this._btnImport);
            this.Controls.Add(this._tvItems);
            this.Name = "UCItemManager";
            this.Size = new System.Drawing.Size(974, 641);
            this._grAddContainer.ResumeLayout(false);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this._grPicture.ResumeLayout(false);
            this._grAdvanced.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this._grAddProduct.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView _tvItems;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnAddBox;
        private System.Windows.Forms.Button _btnDelete;
        private System.Windows.Forms.Button _btnImport;
        private System.Windows.Forms.Button _btnApply;
        private System.Windows.Forms.GroupBox _grEdit;
        private System.Windows.Forms.GroupBox _grPicture;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.GroupBox _grAddProduct;
        private System.Windows.Forms.Button _btnExport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox _grAdvanced;
        private UCEditItemAdvanced _ucEditItemAdvanced;
        private System.Windows.Forms.SplitContainer _splitContainer;
        private UC3DView _uc3DView;
        private System.Windows.Forms.Button _btnHelp;
        private System.Windows.Forms.Button _btnAddCont;
        private System.Windows.Forms.Button _btnAddCyl;
        private System.Windows.Forms.GroupBox _grAddContainer;
        private System.Windows.Forms.Button _btnAddItemGroup;
    }
}
