namespace PickMasterPP.UI
{
    partial class UCCheckAddTool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.GroupBox _gbRobot;
        private UCControllerTaskH _ucControllerTask;
        private System.Windows.Forms.GroupBox _gbTool;
        private System.Windows.Forms.Label _lbLibrary;
        private System.Windows.Forms.TextBox _tbLibraryFile;
        private System.Windows.Forms.ListBox _lsbTcps;
        private System.Windows.Forms.Button _btnAddTcp;
        private System.Windows.Forms.Button _btnDeleteTcp;
        private System.Windows.Forms.Label _lbTcpName;
        private System.Windows.Forms.TextBox _tbTcpName;
        private System.Windows.Forms.GroupBox _gbTcpLocation;
        private System.Windows.Forms.Label _lbPosition;
        private System.Windows.Forms.Label _lbOrientation;
        private System.Windows.Forms.NumericUpDown _numPosX;
        private System.Windows.Forms.NumericUpDown _numPosY;
        private System.Windows.Forms.NumericUpDown _numPosZ;
        private System.Windows.Forms.NumericUpDown _numRotX;
        private System.Windows.Forms.NumericUpDown _numRotY;
        private System.Windows.Forms.NumericUpDown _numRotZ;
        private System.Windows.Forms.GroupBox _gbSignals;
        private System.Windows.Forms.Button _btnEditSignals;
        private UCStatusLight _ucStatusLight;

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
            this._gbRobot = new System.Windows.Forms.GroupBox();
            this._ucControllerTask = new PickMasterPP.UI.UCControllerTaskH();
            this._gbTool = new System.Windows.Forms.GroupBox();
            this._lbLibrary = new System.Windows.Forms.Label();
            this._tbLibraryFile = new System.Windows.Forms.TextBox();
            this._lsbTcps = new System.Windows.Forms.ListBox();
            this._btnAddTcp = new System.Windows.Forms.Button();
            this._btnDeleteTcp = new System.Windows.Forms.Button();
            this._lbTcpName = new System.Windows.Forms.Label();
            this._tbTcpName = new System.Windows.Forms.TextBox();
            this._gbTcpLocation = new System.Windows.Forms.GroupBox();
            this._lbPosition = new System.Windows.Forms.Label();
            this._lbOrientation = new System.Windows.Forms.Label();
            this._numPosX = new System.Windows.Forms.NumericUpDown();
            this._numPosY = new System.Windows.Forms.NumericUpDown();
            this._numPosZ = new System.Windows.Forms.NumericUpDown();
            this._numRotX = new System.Windows.Forms.NumericUpDown();
            this._numRotY = new System.Windows.Forms.NumericUpDown();
            this._numRotZ = new System.Windows.Forms.NumericUpDown();
            this._gbSignals = new System.Windows.Forms.GroupBox();
            this._btnEditSignals = new System.Windows.Forms.Button();
            this._ucStatusLight = new PickMasterPP.UI.UCStatusLight();
            this._gbRobot.SuspendLayout();
            this._gbTool.SuspendLayout();
            this._gbTcpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numPosZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numRotX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numRotY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numRotZ)).BeginInit();
            this._gbSignals.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbRobot
            // 
            this._gbRobot.Controls.Add(this._ucControllerTask);
            this._gbRobot.Location = new System.Drawing.Point(3, 3);
            this._gbRobot.Name = "_gbRobot";
            this._gbRobot.Size = new System.Drawing.Size(324, 85);
            this._gbRobot.TabIndex = 0;
            this._gbRobot.TabStop = false;
            this._gbRobot.Text = "Select Robot";
            // 
            // _ucControllerTask
            // 
            this._ucControllerTask.Location = new System.Drawing.Point(6, 16);
            this._ucControllerTask.Name = "_ucControllerTask";
            this._ucControllerTask.Size = new System.Drawing.Size(310, 62);
            this._ucControllerTask.TabIndex = 0;
            // 
            // _gbTool
            // 
            this._gbTool.Controls.Add(this._lbLibrary);
            this._gbTool.Controls.Add(this._tbLibraryFile);
            this._gbTool.Controls.Add(this._lsbTcps);
            this._gbTool.Controls.Add(this._btnAddTcp);
            this._gbTool.Controls.Add(this._btnDeleteTcp);
            this._gbTool.Controls.Add(this._lbTcpName);
            this._gbTool.Controls.Add(this._tbTcpName);
            this._gbTool.Controls.Add(this._gbTcpLocation);
            this._gbTool.Location = new System.Drawing.Point(3, 94);
            this._gbTool.Name = "_gbTool";
            this._gbTool.Size = new System.Drawing.Size(324, 250);
            this._gbTool.TabIndex = 1;
            this._gbTool.TabStop = false;
            this._gbTool.Text = "Tool Settings";
            // 
            // _lbLibrary
            // 
            this._lbLibrary.AutoSize = true;
            this._lbLibrary.Location = new System.Drawing.Point(8, 22);
            this._lbLibrary.Name = "_lbLibrary";
            this._lbLibrary.Size = new System.Drawing.Size(80, 13);
            this._lbLibrary.TabIndex = 0;
            this._lbLibrary.Text = "Gripper Library";
            // 
            // _tbLibraryFile
            // 
            this._tbLibraryFile.Location = new System.Drawing.Point(110, 19);
            this._tbLibraryFile.Name = "_tbLibraryFile";
            this._tbLibraryFile.ReadOnly = true;
            this._tbLibraryFile.Size = new System.Drawing.Size(206, 20);
            this._tbLibraryFile.TabIndex = 1;
            // 
            // _lsbTcps
            // 
            this._lsbTcps.FormattingEnabled = true;
            this._lsbTcps.Location = new System.Drawing.Point(11, 48);
            this._lsbTcps.Name = "_lsbTcps";
            this._lsbTcps.Size = new System.Drawing.Size(150, 82);
            this._lsbTcps.TabIndex = 2;
            this._lsbTcps.SelectedIndexChanged += new System.EventHandler(this._lsbTcps_SelectedIndexChanged);
            // 
            // _btnAddTcp
            // 
            this._btnAddTcp.Location = new System.Drawing.Point(167, 48);
            this._btnAddTcp.Name = "_btnAddTcp";
            this._btnAddTcp.Size = new System.Drawing.Size(25, 25);
            this._btnAddTcp.TabIndex = 3;
            this._btnAddTcp.Text = "+";
            this._btnAddTcp.UseVisualStyleBackColor = true;
            this._btnAddTcp.Click += new System.EventHandler(this._btnAddTcp_Click);
            // 
            // _btnDeleteTcp
            // 
            this._btnDeleteTcp.Location = new System.Drawing.Point(167, 79);
            this._btnDeleteTcp.Name = "_btnDeleteTcp";
            this._btnDeleteTcp.Size = new System.Drawing.Size(25, 25);
            this._btnDeleteTcp.TabIndex = 4;
            this._btnDeleteTcp.Text = "-";
            this._btnDeleteTcp.UseVisualStyleBackColor = true;
            this._btnDeleteTcp.Click += new System.EventHandler(this._btnDeleteTcp_Click);
            // 
            // _lbTcpName
            // 
            this._lbTcpName.AutoSize = true;
            this._lbTcpName.Location = new System.Drawing.Point(8, 141);
            this._lbTcpName.Name = "_lbTcpName";
            this._lbTcpName.Size = new System.Drawing.Size(35, 13);
            this._lbTcpName.TabIndex = 5;
            this._lbTcpName.Text = "Name";
            // 
            // _tbTcpName
            // 
            this._tbTcpName.Location = new System.Drawing.Point(110, 138);
            this._tbTcpName.Name = "_tbTcpName";
            this._tbTcpName.Size = new System.Drawing.Size(206, 20);
            this._tbTcpName.TabIndex = 6;
            this._tbTcpName.TextChanged += new System.EventHandler(this._tbTcpName_TextChanged);
            // 
            // _gbTcpLocation
            // 
            this._gbTcpLocation.Controls.Add(this._lbPosition);
            this._gbTcpLocation.Controls.Add(this._lbOrientation);
            this._gbTcpLocation.Controls.Add(this._numPosX);
            this._gbTcpLocation.Controls.Add(this._numPosY);
            this._gbTcpLocation.Controls.Add(this._numPosZ);
            this._gbTcpLocation.Controls.Add(this._numRotX);
            this._gbTcpLocation.Controls.Add(this._numRotY);
            this._gbTcpLocation.Controls.Add(this._numRotZ);
            this._gbTcpLocation.Location = new System.Drawing.Point(6, 164);
            this._gbTcpLocation.Name = "_gbTcpLocation";
            this._gbTcpLocation.Size = new System.Drawing.Size(312, 80);
            this._gbTcpLocation.TabIndex = 7;
            this._gbTcpLocation.TabStop = false;
            this._gbTcpLocation.Text = "Tcp Location";
            // 
            // _lbPosition
            // 
            this._lbPosition.AutoSize = true;
            this._lbPosition.Location = new System.Drawing.Point(6, 24);
            this._lbPosition.Name = "_lbPosition";
            this._lbPosition.Size = new System.Drawing.Size(44, 13);
            this._lbPosition.TabIndex = 4;
            this._lbPosition.Text = "Position";
            // 
            // _lbOrientation
            // 
            this._lbOrientation.AutoSize = true;
            this._lbOrientation.Location = new System.Drawing.Point(6, 52);
            this._lbOrientation.Name = "_lbOrientation";
            this._lbOrientation.Size = new System.Drawing.Size(58, 13);
            this._lbOrientation.TabIndex = 8;
            this._lbOrientation.Text = "Orientation";
            // 
            // _numPosX
            // 
            this._numPosX.DecimalPlaces = 1;
            this._numPosX.Location = new System.Drawing.Point(90, 22);
            this._numPosX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._numPosX.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this._numPosX.Name = "_numPosX";
            this._numPosX.Size = new System.Drawing.Size(70, 20);
            this._numPosX.TabIndex = 5;
            this._numPosX.ValueChanged += new System.EventHandler(this._numTcp_ValueChanged);
            // 
            // _numPosY
            // 
            this._numPosY.DecimalPlaces = 1;
            this._numPosY.Location = new System.Drawing.Point(164, 22);
            this._numPosY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._numPosY.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this._numPosY.Name = "_numPosY";
            this._numPosY.Size = new System.Drawing.Size(70, 20);
            this._numPosY.TabIndex = 6;
            this._numPosY.ValueChanged += new System.EventHandler(this._numTcp_ValueChanged);
            // 
            // _numPosZ
            // 
            this._numPosZ.DecimalPlaces = 1;
            this._numPosZ.Location = new System.Drawing.Point(238, 22);
            this._numPosZ.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._numPosZ.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this._numPosZ.Name = "_numPosZ";
            this._numPosZ.Size = new System.Drawing.Size(70, 20);
            this._numPosZ.TabIndex = 7;
            this._numPosZ.ValueChanged += new System.EventHandler(this._numTcp_ValueChanged);
            // 
            // _numRotX
            // 
            this._numRotX.DecimalPlaces = 1;
            this._numRotX.Location = new System.Drawing.Point(90, 50);
            this._numRotX.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._numRotX.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this._numRotX.Name = "_numRotX";
            this._numRotX.Size = new System.Drawing.Size(70, 20);
            this._numRotX.TabIndex = 9;
            this._numRotX.ValueChanged += new System.EventHandler(this._numTcp_ValueChanged);
            // 
            // _numRotY
            // 
            this._numRotY.DecimalPlaces = 1;
            this._numRotY.Location = new System.Drawing.Point(164, 50);
            this._numRotY.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._numRotY.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this._numRotY.Name = "_numRotY";
            this._numRotY.Size = new System.Drawing.Size(70, 20);
            this._numRotY.TabIndex = 10;
            this._numRotY.ValueChanged += new System.EventHandler(this._numTcp_ValueChanged);
            // 
            // _numRotZ
            // 
            this._numRotZ.DecimalPlaces = 1;
            this._numRotZ.Location = new System.Drawing.Point(238, 50);
            this._numRotZ.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._numRotZ.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this._numRotZ.Name = "_numRotZ";
            this._numRotZ.Size = new System.Drawing.Size(70, 20);
            this._numRotZ.TabIndex = 11;
            this._numRotZ.ValueChanged += new System.EventHandler(this._numTcp_ValueChanged);
            // 
            // _gbSignals
            // 
            this._gbSignals.Controls.Add(this._btnEditSignals);
            this._gbSignals.Controls.Add(this._ucStatusLight);
            this._gbSignals.Location = new System.Drawing.Point(3, 350);
            this._gbSignals.Name = "_gbSignals";
            this._gbSignals.Size = new System.Drawing.Size(324, 56);
            this._gbSignals.TabIndex = 2;
            this._gbSignals.TabStop = false;
            this._gbSignals.Text = "Signal Configuration";
            // 
            // _btnEditSignals
            // 
            this._btnEditSignals.Location = new System.Drawing.Point(8, 20);
            this._btnEditSignals.Name = "_btnEditSignals";
            this._btnEditSignals.Size = new System.Drawing.Size(90, 23);
            this._btnEditSignals.TabIndex = 0;
            this._btnEditSignals.Text = "Edit...";
            this._btnEditSignals.UseVisualStyleBackColor = true;
            this._btnEditSignals.Click += new System.EventHandler(this._btnEditSignals_Click);
            // 
            // _ucStatusLight
            // 
            this._ucStatusLight.Location = new System.Drawing.Point(110, 20);
            this._ucStatusLight.Name = "_ucStatusLight";
            this._ucStatusLight.Size = new System.Drawing.Size(24, 24);
            this._ucStatusLight.TabIndex = 1;
            // 
            // UCCheckAddTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbRobot);
            this.Controls.Add(this._gbTool);
            this.Controls.Add(this._gbSignals);
            this.Name = "UCCheckAddTool";
            this.Size = new System.Drawing.Size(330, 410);
            this._gbRobot.ResumeLayout(false);
            this._gbTool.ResumeLayout(false);
            this._gbTool.PerformLayout();
            this._gbTcpLocation.ResumeLayout(false);
            this._gbTcpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numPosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numPosZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numRotX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numRotY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numRotZ)).EndInit();
            this._gbSignals.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
