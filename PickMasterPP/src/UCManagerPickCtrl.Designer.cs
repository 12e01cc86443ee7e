namespace PickMasterPP.UI
{
    partial class UCManagerPickCtrl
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
            this._gbConveyors = new System.Windows.Forms.GroupBox();
            this._lsvConveyors = new PickMasterPP.Common.ListViewEx();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this._gbVirtualControllers = new System.Windows.Forms.GroupBox();
            this._lsvVirtualControllers = new PickMasterPP.Common.ListViewEx();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this._gbRobots = new System.Windows.Forms.GroupBox();
            this._lsvRobots = new PickMasterPP.Common.ListViewEx();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this._gbConveyors.SuspendLayout();
            this._gbVirtualControllers.SuspendLayout();
            this._gbRobots.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbConveyors
            // 
            this._gbConveyors.BackColor = System.Drawing.SystemColors.Control;
            this._gbConveyors.Controls.Add(this._lsvConveyors);
            this._gbConveyors.Location = new System.Drawing.Point(169, 168);
            this._gbConveyors.Name = "_gbConveyors";
            this._gbConveyors.Size = new System.Drawing.Size(160, 219);
            this._gbConveyors.TabIndex = 10;
            this._gbConveyors.TabStop = false;
            this._gbConveyors.Text = "Use CNV boards";
            // 
            // _lsvConveyors
            // 
            this._lsvConveyors.CheckBoxes = true;
            this._lsvConveyors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10});
            this._lsvConveyors.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvConveyors.EnableSort = true;
            this._lsvConveyors.FullRowSelect = true;
            this._lsvConveyors.Location = new System.Drawing.Point(6, 19);
            this._lsvConveyors.Name = "_lsvConveyors";
            this._lsvConveyors.Scrollable = false;
            this._lsvConveyors.SelectedItem = null;
            this._lsvConveyors.SelectedSubItemIndex = 0;
            this._lsvConveyors.Size = new System.Drawing.Size(147, 194);
            this._lsvConveyors.TabIndex = 0;
            this._lsvConveyors.UseCompatibleStateImageBehavior = false;
            this._lsvConveyors.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Conveyor";
            this.columnHeader10.Width = 150;
            // 
            // _gbVirtualControllers
            // 
            this._gbVirtualControllers.Controls.Add(this._lsvVirtualControllers);
            this._gbVirtualControllers.Location = new System.Drawing.Point(3, 3);
            this._gbVirtualControllers.Name = "_gbVirtualControllers";
            this._gbVirtualControllers.Size = new System.Drawing.Size(326, 159);
            this._gbVirtualControllers.TabIndex = 0;
            this._gbVirtualControllers.TabStop = false;
            this._gbVirtualControllers.Text = "Select Robot System";
            // 
            // _lsvVirtualControllers
            // 
            this._lsvVirtualControllers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this._lsvVirtualControllers.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvVirtualControllers.EnableSort = true;
            this._lsvVirtualControllers.FullRowSelect = true;
            this._lsvVirtualControllers.Location = new System.Drawing.Point(6, 19);
            this._lsvVirtualControllers.MultiSelect = false;
            this._lsvVirtualControllers.Name = "_lsvVirtualControllers";
            this._lsvVirtualControllers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lsvVirtualControllers.SelectedItem = null;
            this._lsvVirtualControllers.SelectedSubItemIndex = 0;
            this._lsvVirtualControllers.Size = new System.Drawing.Size(314, 134);
            this._lsvVirtualControllers.TabIndex = 0;
            this._lsvVirtualControllers.UseCompatibleStateImageBehavior = false;
            this._lsvVirtualControllers.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "System Name";
            this.columnHeader6.Width = 350;
            // 
            // _gbRobots
            // 
            this._gbRobots.BackColor = System.Drawing.SystemColors.Control;
            this._gbRobots.Controls.Add(this._lsvRobots);
            this._gbRobots.Location = new System.Drawing.Point(3, 168);
            this._gbRobots.Name = "_gbRobots";
            this._gbRobots.Size = new System.Drawing.Size(160, 219);
            this._gbRobots.TabIndex = 1;
            this._gbRobots.TabStop = false;
            this._gbRobots.Text = "Use robots";
            // 
            // _lsvRobots
            // 
            this._lsvRobots.CheckBoxes = true;
            this._lsvRobots.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this._lsvRobots.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._lsvRobots.EnableSort = true;
            this._lsvRobots.FullRowSelect = true;
            this._lsvRobots.Location = new System.Drawing.Point(6, 19);
            this._lsvRobots.Name = "_lsvRobots";
            this._lsvRobots.Scrollable = false;
            this._lsvRobots.SelectedItem = null;
            this._lsvRobots.SelectedSubItemIndex = 0;
            this._lsvRobots.Size = new System.Drawing.Size(147, 194);
            this._lsvRobots.TabIndex = 0;
            this._lsvRobots.UseCompatibleStateImageBehavior = false;
            this._lsvRobots.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Robot";
            this.columnHeader7.Width = 150;
            // 
            // UCManagerPickCtrl
            // 
            this.AccessibleName = PickMasterPP.Properties.Resources.EditItemManager_Title;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this._gbConveyors);
            this.Controls.Add(this._gbVirtualControllers);
            this.Controls.Add(this._gbRobots);
            this.Name = "UCManagerPickCtrl";
            this.Size = new System.Drawing.Size(333, 388);
            this._gbConveyors.ResumeLayout(false);
            this._gbVirtualControllers.ResumeLayout(false);
            this._gbRobots.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _gbRobots;
        private System.Windows.Forms.GroupBox _gbVirtualControllers;
        private PickMasterPP.Common.ListViewEx _lsvVirtualControllers;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.GroupBox _gbConveyors;
        private PickMasterPP.Common.ListViewEx _lsvRobots;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private PickMasterPP.Common.ListViewEx _lsvConveyors;
        private System.Windows.Forms.ColumnHeader columnHeader10;
    }
}
