namespace PickMasterPP.UI
{
    partial class UCSimRecordedProductFlow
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
            this._lbFlowInfo = new System.Windows.Forms.Label();
            this._ucStatusLight = new PickMasterPP.UI.UCStatusLight();
            this._grProductMap = new System.Windows.Forms.GroupBox();
            this._lsvProductMap = new PickMasterPP.Common.ListViewEx();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._lbPath = new System.Windows.Forms.Label();
            this._tbFilePath = new System.Windows.Forms.TextBox();
            this._btnLoad = new System.Windows.Forms.Button();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._btnRefresh = new System.Windows.Forms.Button();
            this._grProductMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbFlowInfo
            // 
            this._lbFlowInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lbFlowInfo.AutoSize = true;
            this._lbFlowInfo.Location = new System.Drawing.Point(41, 48);
            this._lbFlowInfo.Name = "_lbFlowInfo";
            this._lbFlowInfo.Size = new System.Drawing.Size(111, 13);
            this._lbFlowInfo.TabIndex = 12;
            this._lbFlowInfo.Text = "Flow has been loaded";
            // 
            // _ucStatusLight
            // 
            this._ucStatusLight.LightStatus = PickMasterPP.Common.eStatusLight.Green;
            this._ucStatusLight.Location = new System.Drawing.Point(8, 41);
            this._ucStatusLight.Margin = new System.Windows.Forms.Padding(4);
            this._ucStatusLight.Name = "_ucStatusLight";
            this._ucStatusLight.ReachStatus = PickMasterPP.Common.eReachStatus.Unknown;
            this._ucStatusLight.Size = new System.Drawing.Size(24, 24);
            this._ucStatusLight.TabIndex = 11;
            this._ucStatusLight.ToolTip = "";
            // 
            // _grProductMap
            // 
            this._grProductMap.Controls.Add(this._lsvProductMap);
            this._grProductMap.Location = new System.Drawing.Point(3, 72);
            this._grProductMap.Name = "_grProductMap";
            this._grProductMap.Size = new System.Drawing.Size(257, 235);
            this._grProductMap.TabIndex = 3;
            this._grProductMap.TabStop = false;
            this._grProductMap.Text = "Import mapping";
            // 
            // _lsvProductMap
            // 
            this._lsvProductMap.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._lsvProductMap.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this._lsvProductMap.EnableSort = true;
            this._lsvProductMap.FullRowSelect = true;
            this._lsvProductMap.Location = new System.Drawing.Point(3, 16);
            this._lsvProductMap.MultiSelect = false;
            this._lsvProductMap.Name = "_lsvProductMap";
            this._lsvProductMap.SelectedItem = null;
            this._lsvProductMap.SelectedSubItemIndex = 0;
            this._lsvProductMap.Size = new System.Drawing.Size(254, 217);
            this._lsvProductMap.TabIndex = 2;
            this._lsvProductMap.UseCompatibleStateImageBehavior = false;
            this._lsvProductMap.View = System.Windows.Forms.View.Details;
            this._lsvProductMap.EditControlShowing += new System.EventHandler(this._lsProductMap_EditControlShowing);
            this._lsvProductMap.EditComboBoxTextChanged += new System.EventHandler(this._lsProductMap_EditComboBoxTextChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = global::PickMasterPP.Properties.Resources.EditFlow_ImportedItemOrContainer;
            this.columnHeader1.Width = 87;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = global::PickMasterPP.Properties.Resources.EditFlow_ConfiguredItemOrContainer;
            this.columnHeader2.Width = 160;
            // 
            // _lbPath
            // 
            this._lbPath.AutoSize = true;
            this._lbPath.Location = new System.Drawing.Point(3, 17);
            this._lbPath.Name = "_lbPath";
            this._lbPath.Size = new System.Drawing.Size(29, 13);
            this._lbPath.TabIndex = 2;
            this._lbPath.Text = "Path";
            // 
            // _tbFilePath
            // 
            this._tbFilePath.Location = new System.Drawing.Point(44, 14);
            this._tbFilePath.Name = "_tbFilePath";
            this._tbFilePath.ReadOnly = true;
            this._tbFilePath.Size = new System.Drawing.Size(160, 20);
            this._tbFilePath.TabIndex = 1;
            // 
            // _btnLoad
            // 
            this._btnLoad.Location = new System.Drawing.Point(211, 12);
            this._btnLoad.Name = "_btnLoad";
            this._btnLoad.Size = new System.Drawing.Size(75, 23);
            this._btnLoad.TabIndex = 0;
            this._btnLoad.Text = global::PickMasterPP.Properties.Resources.EditFlow_ImportFlow;
            this._btnLoad.UseVisualStyleBackColor = true;
            this._btnLoad.Click += new System.EventHandler(this._btnLoad_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _btnRefresh
            // 
            this._btnRefresh.Location = new System.Drawing.Point(211, 43);
            this._btnRefresh.Name = "_btnRefresh";
            this._btnRefresh.Size = new System.Drawing.Size(75, 23);
            this._btnRefresh.TabIndex = 1;
            this._btnRefresh.Text = global::PickMasterPP.Properties.Resources.EditFlow_Refresh;
            this._btnRefresh.UseVisualStyleBackColor = true;
            this._btnRefresh.Click += new System.EventHandler(this._btnRefresh_Click);
            // 
            // UCSimRecordedProductFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnRefresh);
            this.Controls.Add(this._lbFlowInfo);
            this.Controls.Add(this._ucStatusLight);
            this.Controls.Add(this._grProductMap);
            this.Controls.Add(this._lbPath);
            this.Controls.Add(this._tbFilePath);
            this.Controls.Add(this._btnLoad);
            this.Name = "UCSimRecordedProductFlow";
            this.Size = new System.Drawing.Size(293, 310);
            this._grProductMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _btnLoad;
        private System.Windows.Forms.TextBox _tbFilePath;
        private System.Windows.Forms.Label _lbPath;
        private System.Windows.Forms.GroupBox _grProductMap;
        private PickMasterPP.Common.ListViewEx _lsvProductMap;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private PickMasterPP.UI.UCStatusLight _ucStatusLight;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.Label _lbFlowInfo;
        private System.Windows.Forms.Button _btnRefresh;
    }
}
