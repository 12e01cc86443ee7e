namespace PickMasterPP.UI
{
    partial class UCControllerProperties
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _lbSystemName;
        private System.Windows.Forms.TabPage _tpReplace;
        private System.Windows.Forms.TabControl _tabControlSettings;
        private System.Windows.Forms.GroupBox _gbController;
        private System.Windows.Forms.GroupBox _gbRobots;
        private PickMasterPP.Common.ListViewEx _lsvRobots;
        private System.Windows.Forms.ColumnHeader _chRobot;
        private System.Windows.Forms.Button _btnChange;
        private PickMasterPP.Common.ListViewEx _lsvConveyors;
        private System.Windows.Forms.ColumnHeader _chConveyor;
        private System.Windows.Forms.Label _lbSystem;
        private System.Windows.Forms.Label _lbController;
        private System.Windows.Forms.Label _lbCtrlName;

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
            this._tabControlSettings = new System.Windows.Forms.TabControl();
            this._tpReplace = new System.Windows.Forms.TabPage();
            this._gbRobots = new System.Windows.Forms.GroupBox();
            this._lsvConveyors = new PickMasterPP.Common.ListViewEx();
            this._chConveyor = new System.Windows.Forms.ColumnHeader();
            this._lsvRobots = new PickMasterPP.Common.ListViewEx();
            this._chRobot = new System.Windows.Forms.ColumnHeader();
            this._gbController = new System.Windows.Forms.GroupBox();
            this._lbCtrlName = new System.Windows.Forms.Label();
            this._lbSystem = new System.Windows.Forms.Label();
            this._lbController = new System.Windows.Forms.Label();
            this._btnChange = new System.Windows.Forms.Button();
            this._lbSystemName = new System.Windows.Forms.Label();
            this._tabControlSettings.SuspendLayout();
            this._tpReplace.SuspendLayout();
            this._gbRobots.SuspendLayout();
            this._gbController.SuspendLayout();
            this.SuspendLayout();
            //
            // _tabControlSettings
            //
            this._tabControlSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this._tabControlSettings.Controls.Add(this._tpReplace);
            this._tabControlSettings.Location = new System.Drawing.Point(3, 3);
            this._tabControlSettings.Name = "_tabControlSettings";
            this._tabControlSettings.SelectedIndex = 0;
            this._tabControlSettings.Size = new System.Drawing.Size(293, 405);
            this._tabControlSettings.TabIndex = 3;
            //
            // _tpReplace
            //
            this._tpReplace.Controls.Add(this._gbRobots);
            this._tpReplace.Controls.Add(this._gbController);
            this._tpReplace.Location = new System.Drawing.Point(4, 22);
            this._tpReplace.Name = "_tpReplace";
            this._tpReplace.Padding = new System.Windows.Forms.Padding(3);
            this._tpReplace.Size = new System.Drawing.Size(285, 379);
            this._tpReplace.TabIndex = 0;
            this._tpReplace.Text = "Configuration";
            this._tpReplace.UseVisualStyleBackColor = true;
            //
            // _gbRobots
            //
            this._gbRobots.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbRobots.Controls.Add(this._lsvConveyors);
            this._gbRobots.Controls.Add(this._lsvRobots);
            this._gbRobots.Location = new System.Drawing.Point(6, 126);
            this._gbRobots.Name = "_gbRobots";
            this._gbRobots.Size = new System.Drawing.Size(273, 252);
            this._gbRobots.TabIndex = 12;
            this._gbRobots.TabStop = false;
            this._gbRobots.Text = "Controller resource usage";
            //
            // _lsvConveyors
            //
            this._lsvConveyors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lsvConveyors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chConveyor});
            this._lsvConveyors.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvConveyors.EnableSort = true;
            this._lsvConveyors.FullRowSelect = true;
            this._lsvConveyors.Location = new System.Drawing.Point(137, 16);
            this._lsvConveyors.Name = "_lsvConveyors";
            this._lsvConveyors.SelectedItem = null;
            this._lsvConveyors.SelectedSubItemIndex = 0;
            this._lsvConveyors.Size = new System.Drawing.Size(130, 210);
            this._lsvConveyors.TabIndex = 0;
            this._lsvConveyors.UseCompatibleStateImageBehavior = false;
            this._lsvConveyors.View = System.Windows.Forms.View.Details;
            //
            // _chConveyor
            //
            this._chConveyor.Text = "Conveyor";
            this._chConveyor.Width = 120;
            //
            // _lsvRobots
            //
            this._lsvRobots.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lsvRobots.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chRobot});
            this._lsvRobots.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvRobots.EnableSort = true;
            this._lsvRobots.FullRowSelect = true;
            this._lsvRobots.Location = new System.Drawing.Point(3, 16);
            this._lsvRobots.Name = "_lsvRobots";
            this._lsvRobots.SelectedItem = null;
            this._lsvRobots.SelectedSubItemIndex = 0;
            this._lsvRobots.Size = new System.Drawing.Size(128, 210);
            this._lsvRobots.TabIndex = 0;
            this._lsvRobots.UseCompatibleStateImageBehavior = false;
            this._lsvRobots.View = System.Windows.Forms.View.Details;
            //
            // _chRobot
            //
            this._chRobot.Text = "Robot";
            this._chRobot.Width = 120;
            //
            // _gbController
            //
            this._gbController.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbController.Controls.Add(this._lbCtrlName);
            this._gbController.Controls.Add(this._lbSystem);
            this._gbController.Controls.Add(this._lbController);
            this._gbController.Controls.Add(this._btnChange);
            this._gbController.Controls.Add(this._lbSystemName);
            this._gbController.Location = new System.Drawing.Point(6, 6);
            this._gbController.Name = "_gbController";
            this._gbController.Size = new System.Drawing.Size(273, 116);
            this._gbController.TabIndex = 0;
            this._gbController.TabStop = false;
            this._gbController.Text = "Controller";
            //
            // _lbCtrlName
            //
            this._lbCtrlName.AutoSize = true;
            this._lbCtrlName.Location = new System.Drawing.Point(71, 26);
            this._lbCtrlName.Name = "_lbCtrlName";
            this._lbCtrlName.Size = new System.Drawing.Size(35, 13);
            this._lbCtrlName.TabIndex = 5;
            this._lbCtrlName.Text = "label1";
            //
            // _lbSystem
            //
            this._lbSystem.AutoSize = true;
            this._lbSystem.Location = new System.Drawing.Point(71, 50);
            this._lbSystem.Name = "_lbSystem";
            this._lbSystem.Size = new System.Drawing.Size(35, 13);
            this._lbSystem.TabIndex = 4;
            this._lbSystem.Text = "label1";
            //
            // _lbController
            //
            this._lbController.AutoSize = true;
            this._lbController.Location = new System.Drawing.Point(6, 26);
            this._lbController.Name = "_lbController";
            this._lbController.Size = new System.Drawing.Size(51, 13);
            this._lbController.TabIndex = 3;
            this._lbController.Text = "Controller";
            //
            // _btnChange
            //
            this._btnChange.Location = new System.Drawing.Point(74, 79);
            this._btnChange.Name = "_btnChange";
            this._btnChange.Size = new System.Drawing.Size(117, 23);
            this._btnChange.TabIndex = 1;
            this._btnChange.Text = "Change...";
            this._btnChange.UseVisualStyleBackColor = true;
            this._btnChange.Click += new System.EventHandler(this._btnChange_Click);
            //
            // _lbSystemName
            //
            this._lbSystemName.AutoSize = true;
            this._lbSystemName.Location = new System.Drawing.Point(6, 50);
            this._lbSystemName.Name = "_lbSystemName";
            this._lbSystemName.Size = new System.Drawing.Size(41, 13);
            this._lbSystemName.TabIndex = 1;
            this._lbSystemName.Text = "System";
            //
            // UCControllerProperties
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tabControlSettings);
            this.Name = "UCControllerProperties";
            this.Size = new System.Drawing.Size(296, 408);
            this._tabControlSettings.ResumeLayout(false);
            this._tpReplace.ResumeLayout(false);
            this._gbRobots.ResumeLayout(false);
            this._gbController.ResumeLayout(false);
            this._gbController.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
