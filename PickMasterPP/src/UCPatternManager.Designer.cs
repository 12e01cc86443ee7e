namespace PickMasterPP.UI
{
    partial class UCPatternManager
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
            components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._btnHelp = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._gbAddPattern = new System.Windows.Forms.GroupBox();
            this._btnAddPattern = new System.Windows.Forms.Button();
            this._btnDelete = new System.Windows.Forms.Button();
            this._btnExport = new System.Windows.Forms.Button();
            this._btnImport = new System.Windows.Forms.Button();
            this._tvPatterns = new System.Windows.Forms.TreeView();
            this._gbProperties = new System.Windows.Forms.GroupBox();
            this._ucPattern = new PickMasterPP.UI.UCPattern();
            this._btnClose = new System.Windows.Forms.Button();
            this._btnApply = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this._gbAddPattern.SuspendLayout();
            this._gbProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))
            );
            this._btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
            this._btnHelp.Location = new System.Drawing.Point(3, 532);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(25, 25);
            this._btnHelp.TabIndex = 3;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))
            );
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._gbAddPattern);
            this.splitContainer1.Panel1.Controls.Add(this._tvPatterns);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = false;
            this.splitContainer1.Panel2.Controls.Add(this._gbProperties);
            this.splitContainer1.Size = new System.Drawing.Size(907, 523);
            this.splitContainer1.SplitterDistance = 156;
            this.splitContainer1.TabIndex = 0;
            // 
            // _gbAddPattern
            // 
            this._gbAddPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))
            );
            this._gbAddPattern.Controls.Add(this._btnAddPattern);
            this._gbAddPattern.Controls.Add(this._btnDelete);
            this._gbAddPattern.Controls.Add(this._btnExport);
            this._gbAddPattern.Controls.Add(this._btnImport);
            this._gbAddPattern.Location = new System.Drawing.Point(6, 362);
            this._gbAddPattern.Name = "_gbAddPattern";
            this._gbAddPattern.Size = new System.Drawing.Size(145, 154);
            this._gbAddPattern.TabIndex = 5;
            this._gbAddPattern.TabStop = false;
            this._gbAddPattern.Text = "Container pattern";
            // 
            // _btnAddPattern
            // 
            this._btnAddPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))
            );
            this._btnAddPattern.Location = new System.Drawing.Point(6, 27);
            this._btnAddPattern.Name = "_btnAddPattern";
            this._btnAddPattern.Size = new System.Drawing.Size(133, 25);
            this._btnAddPattern.TabIndex = 1;
            this._btnAddPattern.Text = "Add";
            this._btnAddPattern.UseVisualStyleBackColor = true;
            this._btnAddPattern.Click += new System.EventHandler(this._btnAddPattern_Click);
            // 
            // _btnDelete
            // 
            this._btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))
            );
            this._btnDelete.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
            this._btnDelete.Location = new System.Drawing.Point(6, 58);
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Size = new System.Drawing.Size(133, 25);
            this._btnDelete.TabIndex = 2;
            this._btnDelete.UseVisualStyleBackColor = true;
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnExport
            // 
            this._btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))
            );
            this._btnExport.Location = new System.Drawing.Point(6, 120);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(133, 25);
            this._btnExport.TabIndex = 4;
            this._btnExport.Text = "Export...";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new System.EventHandler(this._btnExport_Click);
            // 
            // _btnImport
            // 
            this._btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))
            );
            this._btnImport.Location = new System.Drawing.Point(6, 89);
            this._btnImport.Name = "_btnImport";
            this._btnImport.Size = new System.Drawing.Size(133, 25);
            this._btnImport.TabIndex = 3;
            this._btnImport.Text = "Import...";
            this._btnImport.UseVisualStyleBackColor = true;
            this._btnImport.Click += new System.EventHandler(this._btnImport_Click);
            // 
            // _tvPatterns
            // 
            this._tvPatterns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))
            );
            this._tvPatterns.HideSelection = false;
            this._tvPatterns.ImageIndex = 0;
            this._tvPatterns.ImageList = this.imageList1;
            this._tvPatterns.Location = new System.Drawing.Point(3, 10);
            this._tvPatterns.Name = "_tvPatterns";
            this._tvPatterns.SelectedImageIndex = 0;
            this._tvPatterns.Size = new System.Drawing.Size(149, 346);
            this._tvPatterns.TabIndex = 0;
            this._tvPatterns.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._tvPatterns_AfterSelect);
            this._tvPatterns.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tvPatterns_KeyDown);
            this._tvPatterns.MouseUp += new System.Windows.Forms.MouseEventHandler(this._tvPatterns_MouseUp);
            // 
            // _gbProperties
            // 
            this._gbProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))
            );
            this._gbProperties.AutoSize = true;
            this._gbProperties.Controls.Add(this._ucPattern);
            this._gbProperties.Location = new System.Drawing.Point(3, 3);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.Size = new System.Drawing.Size(721, 493);
            this._gbProperties.TabIndex = 0;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "Properties";
            // 
            // _ucPattern
            // 
            this._ucPattern.ActivePattern = null;
            this._ucPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))
            );
            this._ucPattern.AutoScroll = false;
            this._ucPattern.ControlHeaderText = null;
            this._ucPattern.ControlVisibleFlag = true;
            this._ucPattern.HelpTopic = null;
            this._ucPattern.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucPattern.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucPattern.Location = new System.Drawing.Point(6, 19);
            this._ucPattern.Name = "_ucPattern";
            this._ucPattern.ParentObject = null;
            this._ucPattern.Size = new System.Drawing.Size(712, 471);
            this._ucPattern.TabIndex = 4;
            this._ucPattern.UcDataChanged = false;
            this._ucPattern.UcSizable = true;
            this._ucPattern.UndoStepName = null;
            this._ucPattern.DataChanged += new PickMasterPP.UI.UCBase.UCBaseDataChangedEvent(this._ucPattern_DataChanged);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))
            );
            this._btnClose.Location = new System.Drawing.Point(840, 532);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(70, 25);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Close";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _btnApply
            // 
            this._btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))
            );
            this._btnApply.Enabled = false;
            this._btnApply.Location = new System.Drawing.Point(761, 532);
            this._btnApply.Name = "_btnApply";
            this._btnApply.Size = new System.Drawing.Size(70, 25);
            this._btnApply.TabIndex = 1;
            this._btnApply.Text = "Apply";
            this._btnApply.UseVisualStyleBackColor = true;
            this._btnApply.Click += new System.EventHandler(this._btnApply_Click);
            // 
            // UCPatternManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._btnApply);
            this.Name = "UCPatternManager";
            this.Size = new System.Drawing.Size(913, 560);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this._gbAddPattern.ResumeLayout(false);
            this._gbProperties.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView _tvPatterns;
        private System.Windows.Forms.GroupBox _gbProperties;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Button _btnApply;
        private System.Windows.Forms.Button _btnAddPattern;
        private System.Windows.Forms.Button _btnDelete;

        private System.Windows.Forms.Button _btnImport;
        private System.Windows.Forms.Button _btnExport;
        private System.Windows.Forms.SplitContainer splitContainer1;

        private UCPattern _ucPattern;
        private System.Windows.Forms.Button _btnHelp;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.GroupBox _gbAddPattern;
    }
}
