namespace PickMasterPP.UI
{
    partial class UCRobotProperties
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
            this._lbController = new System.Windows.Forms.Label();
            this._lbTask = new System.Windows.Forms.Label();
            this._tbTaskName = new System.Windows.Forms.TextBox();
            this._tbControllerName = new System.Windows.Forms.TextBox();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._gbMotion = new System.Windows.Forms.GroupBox();
            this._btnFullSpeed = new System.Windows.Forms.Button();
            this._numSpeed = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox();
            this._gbRAPID = new System.Windows.Forms.GroupBox();
            this._btnBrowseEditor = new System.Windows.Forms.Button();
            this._tbRapidEditor = new System.Windows.Forms.TextBox();
            this._lbRAPIDEditor = new System.Windows.Forms.Label();
            this._btnExport = new System.Windows.Forms.Button();
            this._btnEditRapid = new System.Windows.Forms.Button();
            this._btnDeleteRapid = new System.Windows.Forms.Button();
            this._btnAddRapid = new System.Windows.Forms.Button();
            this._tbRapidFile = new System.Windows.Forms.TextBox();
            this._gbMotion.SuspendLayout();
            this._gbRAPID.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbController
            // 
            this._lbController.AutoSize = true;
            this._lbController.Location = new System.Drawing.Point(3, 3);
            this._lbController.Name = "_lbController";
            this._lbController.Size = new System.Drawing.Size(51, 13);
            this._lbController.TabIndex = 0;
            this._lbController.Text = "Controller";
            // 
            // _lbTask
            // 
            this._lbTask.AutoSize = true;
            this._lbTask.Location = new System.Drawing.Point(3, 33);
            this._lbTask.Name = "_lbTask";
            this._lbTask.Size = new System.Drawing.Size(36, 13);
            this._lbTask.TabIndex = 2;
            this._lbTask.Text = "Robot";
            // 
            // _tbTaskName
            // 
            this._tbTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbTaskName.Enabled = false;
            this._tbTaskName.Location = new System.Drawing.Point(69, 29);
            this._tbTaskName.Name = "_tbTaskName";
            this._tbTaskName.Size = new System.Drawing.Size(287, 20);
            this._tbTaskName.TabIndex = 3;
            // 
            // _tbControllerName
            // 
            this._tbControllerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbControllerName.Enabled = false;
            this._tbControllerName.Location = new System.Drawing.Point(69, 3);
            this._tbControllerName.Name = "_tbControllerName";
            this._tbControllerName.Size = new System.Drawing.Size(287, 20);
            this._tbControllerName.TabIndex = 1;
            // 
            // _gbMotion
            // 
            this._gbMotion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbMotion.Controls.Add(this._btnFullSpeed);
            this._gbMotion.Controls.Add(this._numSpeed);
            this._gbMotion.Location = new System.Drawing.Point(6, 55);
            this._gbMotion.Name = "_gbMotion";
            this._gbMotion.Size = new System.Drawing.Size(350, 65);
            this._gbMotion.TabIndex = 5;
            this._gbMotion.TabStop = false;
            this._gbMotion.Text = "Motion";
            // 
            // _btnFullSpeed
            // 
            this._btnFullSpeed.Location = new System.Drawing.Point(218, 29);
            this._btnFullSpeed.Name = "_btnFullSpeed";
            this._btnFullSpeed.Size = new System.Drawing.Size(114, 23);
            this._btnFullSpeed.TabIndex = 2;
            this._btnFullSpeed.Text = "Set to Full Speed";
            this._btnFullSpeed.UseVisualStyleBackColor = true;
            this._btnFullSpeed.Click += new System.EventHandler(this._btnFullSpeed_Click);
            // 
            // _numSpeed
            // 
            this._numSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._numSpeed.ErrorProviderControl = null;
            this._numSpeed.ExpressionErrorString = "Bad Expression";
            this._numSpeed.LabelText = "Speed";
            this._numSpeed.Location = new System.Drawing.Point(6, 19);
            this._numSpeed.MaxValue = 1000000D;
            this._numSpeed.MaxValueErrorString = "Value exceeds maximum";
            this._numSpeed.MinValue = 0D;
            this._numSpeed.MinValueErrorString = "Value is below minimum";
            this._numSpeed.Name = "_numSpeed";
            this._numSpeed.Quantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.Speed;
            this._numSpeed.ReadOnly = false;
            this._numSpeed.ShowLabel = true;
            this._numSpeed.Size = new System.Drawing.Size(196, 34);
            this._numSpeed.StepSize = 1D;
            this._numSpeed.TabIndex = 1;
            this._numSpeed.UserEdited = false;
            this._numSpeed.Value = 0D;
            this._numSpeed.ValueChanged += new System.EventHandler(this._numSpeed_ValueChanged);
            // 
            // _gbRAPID
            // 
            this._gbRAPID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbRAPID.Controls.Add(this._btnBrowseEditor);
            this._gbRAPID.Controls.Add(this._tbRapidEditor);
            this._gbRAPID.Controls.Add(this._lbRAPIDEditor);
            this._gbRAPID.Controls.Add(this._btnExport);
            this._gbRAPID.Controls.Add(this._btnEditRapid);
            this._gbRAPID.Controls.Add(this._btnDeleteRapid);
            this._gbRAPID.Controls.Add(this._btnAddRapid);
            this._gbRAPID.Controls.Add(this._tbRapidFile);
            this._gbRAPID.Location = new System.Drawing.Point(6, 130);
            this._gbRAPID.Name = "_gbRAPID";
            this._gbRAPID.Size = new System.Drawing.Size(350, 122);
            this._gbRAPID.TabIndex = 6;
            this._gbRAPID.TabStop = false;
            this._gbRAPID.Text = "RAPID";
            // 
            // _btnBrowseEditor
            // 
            this._btnBrowseEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnBrowseEditor.Location = new System.Drawing.Point(249, 81);
            this._btnBrowseEditor.Name = "_btnBrowseEditor";
            this._btnBrowseEditor.Size = new System.Drawing.Size(75, 23);
            this._btnBrowseEditor.TabIndex = 9;
            this._btnBrowseEditor.Text = "Browse...";
            this._btnBrowseEditor.UseVisualStyleBackColor = true;
            this._btnBrowseEditor.Click += new System.EventHandler(this._btnBrowseEditor_Click);
            // 
            // _tbRapidEditor
            // 
            this._tbRapidEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbRapidEditor.Location = new System.Drawing.Point(79, 83);
            this._tbRapidEditor.Name = "_tbRapidEditor";
            this._tbRapidEditor.Size = new System.Drawing.Size(161, 20);
            this._tbRapidEditor.TabIndex = 8;
            // 
            // _lbRAPIDEditor
            // 
            this._lbRAPIDEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lbRAPIDEditor.AutoSize = true;
            this._lbRAPIDEditor.Location = new System.Drawing.Point(3, 86);
            this._lbRAPIDEditor.Name = "_lbRAPIDEditor";
            this._lbRAPIDEditor.Size = new System.Drawing.Size(70, 13);
            this._lbRAPIDEditor.TabIndex = 7;
            this._lbRAPIDEditor.Text = "RAPID Editor";
            // 
            // _btnExport
            // 
            this._btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnExport.Location = new System.Drawing.Point(249, 48);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(75, 23);
            this._btnExport.TabIndex = 6;
            this._btnExport.Text = "Export...";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new System.EventHandler(this._btnExport_Click);
            // 
            // _btnEditRapid
            // 
            this._btnEditRapid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnEditRapid.Location = new System.Drawing.Point(168, 48);
            this._btnEditRapid.Name = "_btnEditRapid";
            this._btnEditRapid.Size = new System.Drawing.Size(75, 23);
            this._btnEditRapid.TabIndex = 5;
            this._btnEditRapid.Text = "Edit...";
            this._btnEditRapid.UseVisualStyleBackColor = true;
            this._btnEditRapid.Click += new System.EventHandler(this._btnEditRapid_Click);
            // 
            // _btnDeleteRapid
            // 
            this._btnDeleteRapid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDeleteRapid.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
            this._btnDeleteRapid.Location = new System.Drawing.Point(87, 48);
            this._btnDeleteRapid.Name = "_btnDeleteRapid";
            this._btnDeleteRapid.Size = new System.Drawing.Size(75, 23);
            this._btnDeleteRapid.TabIndex = 4;
            this._btnDeleteRapid.UseVisualStyleBackColor = true;
            this._btnDeleteRapid.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnAddRapid
            // 
            this._btnAddRapid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAddRapid.Location = new System.Drawing.Point(6, 48);
            this._btnAddRapid.Name = "_btnAddRapid";
            this._btnAddRapid.Size = new System.Drawing.Size(75, 23);
            this._btnAddRapid.TabIndex = 3;
            this._btnAddRapid.Text = "Add...";
            this._btnAddRapid.UseVisualStyleBackColor = true;
            this._btnAddRapid.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _tbRapidFile
            // 
            this._tbRapidFile.Location = new System.Drawing.Point(6, 19);
            this._tbRapidFile.Name = "_tbRapidFile";
            this._tbRapidFile.Size = new System.Drawing.Size(318, 20);
            this._tbRapidFile.TabIndex = 0;
            // 
            // UCRobotProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbRAPID);
            this.Controls.Add(this._gbMotion);
            this.Controls.Add(this._tbControllerName);
            this.Controls.Add(this._tbTaskName);
            this.Controls.Add(this._lbController);
            this.Controls.Add(this._lbTask);
            this.HelpTopic = "tbd";
            this.Name = "UCRobotProperties";
            this.Size = new System.Drawing.Size(359, 266);
            this._gbMotion.ResumeLayout(false);
            this._gbRAPID.ResumeLayout(false);
            this._gbRAPID.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lbController;
        private System.Windows.Forms.Label _lbTask;
        private System.Windows.Forms.TextBox _tbTaskName;
        private System.Windows.Forms.TextBox _tbControllerName;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.GroupBox _gbMotion;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox _numSpeed;
        private System.Windows.Forms.Button _btnFullSpeed;
        private System.Windows.Forms.GroupBox _gbRAPID;
        private System.Windows.Forms.Button _btnBrowseEditor;
        private System.Windows.Forms.TextBox _tbRapidEditor;
        private System.Windows.Forms.Label _lbRAPIDEditor;
        private System.Windows.Forms.Button _btnExport;
        private System.Windows.Forms.Button _btnEditRapid;
        private System.Windows.Forms.Button _btnDeleteRapid;
        private System.Windows.Forms.Button _btnAddRapid;
        private System.Windows.Forms.TextBox _tbRapidFile;
    }
}
