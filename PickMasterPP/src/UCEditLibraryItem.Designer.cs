namespace PickMasterPP.UI
{
	partial class UCEditLibraryItem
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
			this._splitContainer = new System.Windows.Forms.SplitContainer();
			this._grPicture = new System.Windows.Forms.GroupBox();
			this._uc3DView = new PickMasterPP.UI.UC3DView();
			this._grEdit = new System.Windows.Forms.GroupBox();
			this._ucEditLibraryItemContainer = new PickMasterPP.UI.UCEditLibraryItemContainer();
			this._grAdvanced = new System.Windows.Forms.GroupBox();
			this._ucEditItemAdvanced = new PickMasterPP.UI.UCEditItemAdvanced();
			((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
			this._splitContainer.Panel1.SuspendLayout();
			this._splitContainer.Panel2.SuspendLayout();
			this._splitContainer.SuspendLayout();
			this._grPicture.SuspendLayout();
			this._grEdit.SuspendLayout();
			this._grAdvanced.SuspendLayout();
			this.SuspendLayout();
			// 
			// _splitContainer
			// 
			this._splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._splitContainer.Location = new System.Drawing.Point(3, 3);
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
			this._splitContainer.Size = new System.Drawing.Size(862, 573);
			this._splitContainer.SplitterDistance = 465;
			this._splitContainer.TabIndex = 0;
			// 
			// _grPicture
			// 
			this._grPicture.Controls.Add(this._uc3DView);
			this._grPicture.Location = new System.Drawing.Point(3, 277);
			this._grPicture.Name = "_grPicture";
			this._grPicture.Size = new System.Drawing.Size(456, 293);
			this._grPicture.TabIndex = 0;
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
			this._uc3DView.Size = new System.Drawing.Size(444, 268);
			this._uc3DView.TabIndex = 0;
			this._uc3DView.UcDataChanged = false;
			this._uc3DView.UcSizable = true;
			this._uc3DView.UndoStepName = null;
			// 
			// _grEdit
			// 
			this._grEdit.Controls.Add(this._ucEditLibraryItemContainer);
			this._grEdit.Location = new System.Drawing.Point(3, 3);
			this._grEdit.Name = "_grEdit";
			this._grEdit.Size = new System.Drawing.Size(456, 268);
			this._grEdit.TabIndex = 1;
			this._grEdit.TabStop = false;
			this._grEdit.Text = "Properties";
			// 
			// _ucEditLibraryItemContainer
			// 
			this._ucEditLibraryItemContainer.ControlHeaderText = null;
			this._ucEditLibraryItemContainer.ControlVisibleFlag = true;
			this._ucEditLibraryItemContainer.HelpTopic = null;
			this._ucEditLibraryItemContainer.ItemData = null;
			this._ucEditLibraryItemContainer.LastWindowPosition = new System.Drawing.Point(0, 0);
			this._ucEditLibraryItemContainer.LastWindowSize = new System.Drawing.Size(0, 0);
			this._ucEditLibraryItemContainer.Location = new System.Drawing.Point(6, 19);
			this._ucEditLibraryItemContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this._ucEditLibraryItemContainer.Name = "_ucEditLibraryItemContainer";
			this._ucEditLibraryItemContainer.ParentObject = null;
			this._ucEditLibraryItemContainer.Size = new System.Drawing.Size(444, 243);
			this._ucEditLibraryItemContainer.TabIndex = 0;
			this._ucEditLibraryItemContainer.UcDataChanged = false;
			this._ucEditLibraryItemContainer.UcSizable = true;
			this._ucEditLibraryItemContainer.UndoStepName = null;
			this._ucEditLibraryItemContainer.SwitchAdvancedSettings += new System.EventHandler(this.UcEditCommon_SwitchAdvancedSettings);
			this._ucEditLibraryItemContainer.DataChanged += new PickMasterPP.UI.UCBase.UCBaseDataChangedEvent(this._editItemFt_UCDataChanged);
			// 
			// _grAdvanced
			// 
			this._grAdvanced.Controls.Add(this._ucEditItemAdvanced);
			this._grAdvanced.Location = new System.Drawing.Point(3, 3);
			this._grAdvanced.Name = "_grAdvanced";
			this._grAdvanced.Size = new System.Drawing.Size(382, 567);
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
			this._ucEditItemAdvanced.Location = new System.Drawing.Point(6, 19);
			this._ucEditItemAdvanced.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this._ucEditItemAdvanced.Name = "_ucEditItemAdvanced";
			this._ucEditItemAdvanced.ParentObject = null;
			this._ucEditItemAdvanced.RefItem = null;
			this._ucEditItemAdvanced.Size = new System.Drawing.Size(337, 542);
			this._ucEditItemAdvanced.TabIndex = 0;
			this._ucEditItemAdvanced.UcDataChanged = false;
			this._ucEditItemAdvanced.UcSizable = true;
			this._ucEditItemAdvanced.UndoStepName = null;
			this._ucEditItemAdvanced.DataChanged += new PickMasterPP.UI.UCBase.UCBaseDataChangedEvent(this._editItemFt_UCDataChanged);
			// 
			// UCEditLibraryItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._splitContainer);
			this.Name = "UCEditLibraryItem";
			this.Size = new System.Drawing.Size(868, 576);
			this._splitContainer.Panel1.ResumeLayout(false);
			this._splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
			this._splitContainer.ResumeLayout(false);
			this._grPicture.ResumeLayout(false);
			this._grEdit.ResumeLayout(false);
			this._grAdvanced.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.SplitContainer _splitContainer;
		private System.Windows.Forms.GroupBox _grPicture;
		private UC3DView _uc3DView;
		private System.Windows.Forms.GroupBox _grEdit;
		private System.Windows.Forms.GroupBox _grAdvanced;
		private UCEditItemAdvanced _ucEditItemAdvanced;
		private UCEditLibraryItemContainer _ucEditLibraryItemContainer;
	}
}
