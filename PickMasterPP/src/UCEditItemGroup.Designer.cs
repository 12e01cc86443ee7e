namespace PickMasterPP.UI
{
    partial class UCEditItemGroup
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
            this._btnDeleteItem = new System.Windows.Forms.Button();
            this._btnEditLayout = new System.Windows.Forms.Button();
            this._lsvProducts = new PickMasterPP.Common.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this._btnAddItems = new System.Windows.Forms.Button();
            this._grSettings = new System.Windows.Forms.GroupBox();
            this._cbAssembled = new System.Windows.Forms.CheckBox();
            this._numItemSize = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray();
            this._grSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnDeleteItem
            // 
            this._btnDeleteItem.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
            this._btnDeleteItem.Location = new System.Drawing.Point(393, 27);
            this._btnDeleteItem.Name = "_btnDeleteItem";
            this._btnDeleteItem.Size = new System.Drawing.Size(25, 25);
            this._btnDeleteItem.TabIndex = 11;
            this._btnDeleteItem.UseVisualStyleBackColor = true;
            this._btnDeleteItem.Click += new System.EventHandler(this._btnDeleteItem_Click);
            // 
            // _btnEditLayout
            // 
            this._btnEditLayout.Location = new System.Drawing.Point(343, 58);
            this._btnEditLayout.Name = "_btnEditLayout";
            this._btnEditLayout.Size = new System.Drawing.Size(75, 40);
            this._btnEditLayout.TabIndex = 10;
            this._btnEditLayout.Text = "Edit layout";
            this._btnEditLayout.UseVisualStyleBackColor = true;
            this._btnEditLayout.Click += new System.EventHandler(this._btnEditLayout_Click);
            // 
            // _lsvProducts
            // 
            this._lsvProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this._lsvProducts.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvProducts.EnableSort = true;
            this._lsvProducts.FullRowSelect = true;
            this._lsvProducts.Location = new System.Drawing.Point(239, 3);
            this._lsvProducts.Name = "_lsvProducts";
            this._lsvProducts.SelectedItem = null;
            this._lsvProducts.SelectedSubItemIndex = 0;
            this._lsvProducts.Size = new System.Drawing.Size(95, 96);
            this._lsvProducts.TabIndex = 9;
            this._lsvProducts.UseCompatibleStateImageBehavior = false;
            this._lsvProducts.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Items";
            this.columnHeader1.Width = 160;
            // 
            // _btnAddItems
            // 
            this._btnAddItems.Location = new System.Drawing.Point(343, 2);
            this._btnAddItems.Name = "_btnAddItems";
            this._btnAddItems.Size = new System.Drawing.Size(75, 23);
            this._btnAddItems.TabIndex = 8;
            this._btnAddItems.Text = "Add item";
            this._btnAddItems.UseVisualStyleBackColor = true;
            this._btnAddItems.Click += new System.EventHandler(this._btnAddItems_Click);
            // 
            // _grSettings
            // 
            this._grSettings.Controls.Add(this._cbAssembled);
            this._grSettings.Controls.Add(this._numItemSize);
            this._grSettings.Location = new System.Drawing.Point(3, 3);
            this._grSettings.Name = "_grSettings";
            this._grSettings.Size = new System.Drawing.Size(230, 95);
            this._grSettings.TabIndex = 7;
            this._grSettings.TabStop = false;
            this._grSettings.Text = "Setting";
            // 
            // _cbAssembled
            // 
            this._cbAssembled.AutoSize = true;
            this._cbAssembled.Location = new System.Drawing.Point(6, 68);
            this._cbAssembled.Name = "_cbAssembled";
            this._cbAssembled.Size = new System.Drawing.Size(77, 17);
            this._cbAssembled.TabIndex = 7;
            this._cbAssembled.Text = "Assembled";
            this._cbAssembled.UseVisualStyleBackColor = true;
            this._cbAssembled.CheckedChanged += new System.EventHandler(this._cbAssembled_CheckedChanged);
            // 
            // _numItemSize
            // 
            this._numItemSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._numItemSize.ErrorProviderControl = null;
            this._numItemSize.ExpressionErrorString = "Bad Expression";
            this._numItemSize.LabelQuantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.Length;
            this._numItemSize.LabelText = "Size";
            this._numItemSize.Location = new System.Drawing.Point(6, 24);
            this._numItemSize.MaxValueErrorString = "Value exceeds maximum";
            this._numItemSize.MinValueErrorString = "Value is below minimum";
            this._numItemSize.Name = "_numItemSize";
            this._numItemSize.NumTextBoxes = 3;
            this._numItemSize.ReadOnly = false;
            this._numItemSize.ShowLabel = true;
            this._numItemSize.Size = new System.Drawing.Size(218, 34);
            this._numItemSize.TabIndex = 6;
            this._numItemSize.Text = "numericTextBoxArray1";
            this._numItemSize.VerticalLayout = false;
            this._numItemSize.ValueChanged += new System.EventHandler(this._numItemSize_ValueChanged);
            // 
            // UCEditItemGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnDeleteItem);
            this.Controls.Add(this._btnEditLayout);
            this.Controls.Add(this._lsvProducts);
            this.Controls.Add(this._btnAddItems);
            this.Controls.Add(this._grSettings);
            this.Name = "UCEditItemGroup";
            this.Size = new System.Drawing.Size(461, 102);
            this._grSettings.ResumeLayout(false);
            this._grSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _grSettings;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray _numItemSize;
        private System.Windows.Forms.Button _btnAddItems;
        private PickMasterPP.Common.ListViewEx _lsvProducts;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button _btnEditLayout;
        private System.Windows.Forms.Button _btnDeleteItem;
        private System.Windows.Forms.CheckBox _cbAssembled;
    }
}
