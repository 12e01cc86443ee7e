namespace PickMasterPP.UI
{
    partial class UCActivatorSignalConnections
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _grIOConnections;
        private PickMasterPP.Common.ListViewEx _lsvWASignals;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel _pnErrorIcon;
        private System.Windows.Forms.ImageList _imageList;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.CheckBox _ckbDefaultSig;
        private System.Windows.Forms.TextBox _tbLoading;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCActivatorSignalConnections));
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._ckbDefaultSig = new System.Windows.Forms.CheckBox();
            this._grIOConnections = new System.Windows.Forms.GroupBox();
            this._tbLoading = new System.Windows.Forms.TextBox();
            this._pnErrorIcon = new System.Windows.Forms.Panel();
            this._lsvWASignals = new PickMasterPP.Common.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._grIOConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "");
            this._imageList.Images.SetKeyName(1, "");
            this._imageList.Images.SetKeyName(2, "");
            this._imageList.Images.SetKeyName(3, "");
            // 
            // _ckbDefaultSig
            // 
            this._ckbDefaultSig.AutoSize = true;
            this._ckbDefaultSig.Location = new System.Drawing.Point(6, 157);
            this._ckbDefaultSig.Name = "_ckbDefaultSig";
            this._ckbDefaultSig.Size = new System.Drawing.Size(80, 17);
            this._ckbDefaultSig.TabIndex = 8;
            this._ckbDefaultSig.Text = "Use default";
            this._ckbDefaultSig.UseVisualStyleBackColor = true;
            this._ckbDefaultSig.Visible = false;
            this._ckbDefaultSig.CheckedChanged += new System.EventHandler(this._ckbDefaultSig_CheckedChanged);
            // 
            // _grIOConnections
            // 
            this._grIOConnections.Controls.Add(this._tbLoading);
            this._grIOConnections.Controls.Add(this._pnErrorIcon);
            this._grIOConnections.Controls.Add(this._lsvWASignals);
            this._grIOConnections.Location = new System.Drawing.Point(0, 0);
            this._grIOConnections.Name = "_grIOConnections";
            this._grIOConnections.Size = new System.Drawing.Size(335, 151);
            this._grIOConnections.TabIndex = 0;
            this._grIOConnections.TabStop = false;
            this._grIOConnections.Text = "Activator I/O Connection";
            // 
            // _tbLoading
            // 
            this._tbLoading.Location = new System.Drawing.Point(6, 35);
            this._tbLoading.Name = "_tbLoading";
            this._tbLoading.ReadOnly = true;
            this._tbLoading.Size = new System.Drawing.Size(319, 20);
            this._tbLoading.TabIndex = 7;
            this._tbLoading.Text = "Loading signals, please wait...";
            // 
            // _pnErrorIcon
            // 
            this._pnErrorIcon.Location = new System.Drawing.Point(148, 19);
            this._pnErrorIcon.Name = "_pnErrorIcon";
            this._pnErrorIcon.Size = new System.Drawing.Size(28, 10);
            this._pnErrorIcon.TabIndex = 6;
            // 
            // _lsvWASignals
            // 
            this._lsvWASignals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._lsvWASignals.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this._lsvWASignals.EnableSort = true;
            this._lsvWASignals.FullRowSelect = true;
            this._lsvWASignals.LargeImageList = this._imageList;
            this._lsvWASignals.Location = new System.Drawing.Point(6, 35);
            this._lsvWASignals.MultiSelect = false;
            this._lsvWASignals.Name = "_lsvWASignals";
            this._lsvWASignals.SelectedItem = null;
            this._lsvWASignals.SelectedSubItemIndex = 0;
            this._lsvWASignals.Size = new System.Drawing.Size(319, 106);
            this._lsvWASignals.SmallImageList = this._imageList;
            this._lsvWASignals.StateImageList = this._imageList;
            this._lsvWASignals.TabIndex = 4;
            this._lsvWASignals.UseCompatibleStateImageBehavior = false;
            this._lsvWASignals.View = System.Windows.Forms.View.Details;
            this._lsvWASignals.EditControlShowing += new System.EventHandler(this._lsvConvWASignals_EditControlShowing);
            this._lsvWASignals.EditComboBoxTextChanged += new System.EventHandler(this._lsvConvWASignals_EditComboBoxTextChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Activator I/O";
            this.columnHeader1.Width = 114;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Controller I/O";
            this.columnHeader2.Width = 168;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // UCActivatorSignalConnections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ckbDefaultSig);
            this.Controls.Add(this._grIOConnections);
            this.Name = "UCActivatorSignalConnections";
            this.Size = new System.Drawing.Size(335, 186);
            this._grIOConnections.ResumeLayout(false);
            this._grIOConnections.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
