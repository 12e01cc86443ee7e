namespace PickMasterPP.UI
{
    partial class UCLocation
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
            this._refCoordSys = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.RefCoordSys();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._locationName = new System.Windows.Forms.TextBox();
            this._pnLocation = new System.Windows.Forms.Panel();
            this._btnRotateClockWise = new System.Windows.Forms.Button();
            this._btnRotateAntiClockWise = new System.Windows.Forms.Button();
            this._lbRef = new System.Windows.Forms.Label();
            this._ocRotation = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.OrientationControl();
            this._pcPosition = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.PositionControl();
            this._cbRefSys = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.ReferenceComboBox();
            this._lbName = new System.Windows.Forms.Label();
            this._btnApply = new System.Windows.Forms.Button();
            this._pnLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // _refCoordSys
            // 
            this._refCoordSys.Current = null;
            // 
            // _locationName
            // 
            this._locationName.Location = new System.Drawing.Point(71, 0);
            this._locationName.Name = "_locationName";
            this._locationName.Size = new System.Drawing.Size(153, 20);
            this._locationName.TabIndex = 1;
            this._locationName.TextChanged += new System.EventHandler(this._locationName_TextChanged);
            // 
            // _pnLocation
            // 
            this._pnLocation.Controls.Add(this._btnRotateClockWise);
            this._pnLocation.Controls.Add(this._btnRotateAntiClockWise);
            this._pnLocation.Controls.Add(this._lbRef);
            this._pnLocation.Controls.Add(this._ocRotation);
            this._pnLocation.Controls.Add(this._pcPosition);
            this._pnLocation.Controls.Add(this._cbRefSys);
            this._pnLocation.Location = new System.Drawing.Point(0, 22);
            this._pnLocation.Name = "_pnLocation";
            this._pnLocation.Size = new System.Drawing.Size(227, 115);
            this._pnLocation.TabIndex = 2;
            // 
            // _btnRotateClockWise
            // 
            this._btnRotateClockWise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRotateClockWise.Image = PickMasterPP.Properties.Resources.Ctrl_Rotate_Clockwise_16;
            this._btnRotateClockWise.Location = new System.Drawing.Point(177, 84);
            this._btnRotateClockWise.Name = "_btnRotateClockWise";
            this._btnRotateClockWise.Size = new System.Drawing.Size(24, 24);
            this._btnRotateClockWise.TabIndex = 4;
            this._btnRotateClockWise.UseVisualStyleBackColor = true;
            this._btnRotateClockWise.Click += new System.EventHandler(this._btnRotateClockWise_Click);
            // 
            // _btnRotateAntiClockWise
            // 
            this._btnRotateAntiClockWise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRotateAntiClockWise.Image = PickMasterPP.Properties.Resources.Ctrl_Rotate_Anti_Clockwise_16;
            this._btnRotateAntiClockWise.Location = new System.Drawing.Point(203, 84);
            this._btnRotateAntiClockWise.Name = "_btnRotateAntiClockWise";
            this._btnRotateAntiClockWise.Size = new System.Drawing.Size(24, 24);
            this._btnRotateAntiClockWise.TabIndex = 5;
            this._btnRotateAntiClockWise.UseVisualStyleBackColor = true;
            this._btnRotateAntiClockWise.Click += new System.EventHandler(this._btnRotateAntiClockWise_Click);
            // 
            // _lbRef
            // 
            this._lbRef.AutoSize = true;
            this._lbRef.Location = new System.Drawing.Point(3, 11);
            this._lbRef.Name = "_lbRef";
            this._lbRef.Size = new System.Drawing.Size(57, 13);
            this._lbRef.TabIndex = 0;
            this._lbRef.Text = "Reference";
            // 
            // _ocRotation
            // 
            this._ocRotation.ErrorProviderControl = null;
            this._ocRotation.ExpressionErrorString = "Bad Expression";
            this._ocRotation.LabelQuantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.Angle;
            this._ocRotation.LabelText = "Orientation";
            this._ocRotation.Location = new System.Drawing.Point(0, 75);
            this._ocRotation.MaxValueErrorString = "Value exceeds maximum";
            this._ocRotation.MinValueErrorString = "Value is below minimum";
            this._ocRotation.Name = "_ocRotation";
            this._ocRotation.NumTextBoxes = 3;
            this._ocRotation.ReadOnly = false;
            this._ocRotation.ShowLabel = true;
            this._ocRotation.Size = new System.Drawing.Size(171, 34);
            this._ocRotation.TabIndex = 3;
            this._ocRotation.Text = "orientationControl1";
            this._ocRotation.VerticalLayout = false;
            this._ocRotation.ValueChanged += new System.EventHandler(this._ocModel_ValueChanged);
            // 
            // _pcPosition
            // 
            this._pcPosition.ErrorProviderControl = null;
            this._pcPosition.ExpressionErrorString = "Bad Expression";
            this._pcPosition.LabelQuantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.Length;
            this._pcPosition.LabelText = "Position";
            this._pcPosition.Location = new System.Drawing.Point(0, 35);
            this._pcPosition.MaxValueErrorString = "Value exceeds maximum";
            this._pcPosition.MinValueErrorString = "Value is below minimum";
            this._pcPosition.Name = "_pcPosition";
            this._pcPosition.NumTextBoxes = 3;
            this._pcPosition.ReadOnly = false;
            this._pcPosition.RefCoordSys = null;
            this._pcPosition.ShowLabel = true;
            this._pcPosition.Size = new System.Drawing.Size(227, 34);
            this._pcPosition.TabIndex = 2;
            this._pcPosition.Text = "positionControl1";
            this._pcPosition.VerticalLayout = false;
            this._pcPosition.ValueChanged += new System.EventHandler(this._pcModel_ValueChanged);
            // 
            // _cbRefSys
            // 
            this._cbRefSys.GraphicalFrameSize = 0.25D;
            this._cbRefSys.GraphicalFrameWidth = 5;
            this._cbRefSys.Location = new System.Drawing.Point(71, 7);
            this._cbRefSys.Name = "_cbRefSys";
            this._cbRefSys.RefCoordSys = null;
            this._cbRefSys.ShowGraphicalFrame = true;
            this._cbRefSys.Size = new System.Drawing.Size(153, 21);
            this._cbRefSys.TabIndex = 1;
            this._cbRefSys.Text = "Reference System";
            this._cbRefSys.SelectionChanged += new System.EventHandler(this._cbRefSys_SelectionChanged);
            // 
            // _lbName
            // 
            this._lbName.AutoSize = true;
            this._lbName.Location = new System.Drawing.Point(3, 3);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(35, 13);
            this._lbName.TabIndex = 0;
            this._lbName.Text = "Name";
            // 
            // _btnApply
            // 
            this._btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnApply.Enabled = false;
            this._btnApply.Location = new System.Drawing.Point(159, 143);
            this._btnApply.Name = "_btnApply";
            this._btnApply.Size = new System.Drawing.Size(75, 23);
            this._btnApply.TabIndex = 3;
            this._btnApply.Text = "Apply";
            this._btnApply.UseVisualStyleBackColor = true;
            this._btnApply.Click += new System.EventHandler(this._btnApply_Click);
            // 
            // UCLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._locationName);
            this.Controls.Add(this._pnLocation);
            this.Controls.Add(this._lbName);
            this.Controls.Add(this._btnApply);
            this.Name = "UCLocation";
            this.Size = new System.Drawing.Size(234, 169);
            this._pnLocation.ResumeLayout(false);
            this._pnLocation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lbRef;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.ReferenceComboBox _cbRefSys;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.PositionControl _pcPosition;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.OrientationControl _ocRotation;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.RefCoordSys _refCoordSys;
        private System.Windows.Forms.Button _btnApply;
        private System.Windows.Forms.Label _lbName;
        private System.Windows.Forms.TextBox _locationName;
        private System.Windows.Forms.Panel _pnLocation;
        private System.Windows.Forms.Button _btnRotateClockWise;
        private System.Windows.Forms.Button _btnRotateAntiClockWise;
        private System.Windows.Forms.ToolTip m_toolTip;



    }
}
