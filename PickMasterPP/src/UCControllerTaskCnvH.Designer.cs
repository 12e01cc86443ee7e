namespace PickMasterPP.UI
{
    partial class UCControllerTaskCnvH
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

        private void InitializeComponent()
        {
            this._lbController = new System.Windows.Forms.Label();
            this._cbController = new System.Windows.Forms.ComboBox();
            this._cbTask = new System.Windows.Forms.ComboBox();
            this._lbTask = new System.Windows.Forms.Label();
            this._lbCnvBoard = new System.Windows.Forms.Label();
            this._cbCnvBoard = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // _lbController
            // 
            this._lbController.AutoSize = true;
            this._lbController.Location = new System.Drawing.Point(3, 9);
            this._lbController.Name = "_lbController";
            this._lbController.Size = new System.Drawing.Size(51, 13);
            this._lbController.TabIndex = 1;
            this._lbController.Text = "Controller";
            // 
            // _cbController
            // 
            this._cbController.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbController.FormattingEnabled = true;
            this._cbController.Location = new System.Drawing.Point(139, 6);
            this._cbController.Name = "_cbController";
            this._cbController.Size = new System.Drawing.Size(143, 21);
            this._cbController.TabIndex = 2;
            this._cbController.SelectedIndexChanged += new System.EventHandler(this._cbController_SelectedIndexChanged);
            // 
            // _cbTask
            // 
            this._cbTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbTask.FormattingEnabled = true;
            this._cbTask.Location = new System.Drawing.Point(139, 33);
            this._cbTask.Name = "_cbTask";
            this._cbTask.Size = new System.Drawing.Size(143, 21);
            this._cbTask.TabIndex = 3;
            this._cbTask.SelectedIndexChanged += new System.EventHandler(this._cbTask_SelectedIndexChanged);
            // 
            // _lbTask
            // 
            this._lbTask.AutoSize = true;
            this._lbTask.Location = new System.Drawing.Point(3, 36);
            this._lbTask.Name = "_lbTask";
            this._lbTask.Size = new System.Drawing.Size(36, 13);
            this._lbTask.TabIndex = 4;
            this._lbTask.Text = "Robot";
            // 
            // _lbCnvBoard
            // 
            this._lbCnvBoard.AutoSize = true;
            this._lbCnvBoard.Location = new System.Drawing.Point(3, 63);
            this._lbCnvBoard.Name = "_lbCnvBoard";
            this._lbCnvBoard.Size = new System.Drawing.Size(82, 13);
            this._lbCnvBoard.TabIndex = 5;
            this._lbCnvBoard.Text = "Conveyor board";
            // 
            // _cbCnvBoard
            // 
            this._cbCnvBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCnvBoard.FormattingEnabled = true;
            this._cbCnvBoard.Location = new System.Drawing.Point(139, 60);
            this._cbCnvBoard.Name = "_cbCnvBoard";
            this._cbCnvBoard.Size = new System.Drawing.Size(143, 21);
            this._cbCnvBoard.TabIndex = 6;
            this._cbCnvBoard.SelectedIndexChanged += new System.EventHandler(this._cbCnvBoard_SelectedIndexChanged);
            // 
            // UCControllerTaskCnvH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cbCnvBoard);
            this.Controls.Add(this._lbCnvBoard);
            this.Controls.Add(this._lbTask);
            this.Controls.Add(this._cbTask);
            this.Controls.Add(this._cbController);
            this.Controls.Add(this._lbController);
            this.Name = "UCControllerTaskCnvH";
            this.Size = new System.Drawing.Size(286, 89);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _lbController;
        private System.Windows.Forms.ComboBox _cbController;
        private System.Windows.Forms.ComboBox _cbTask;
        private System.Windows.Forms.Label _lbTask;
        private System.Windows.Forms.Label _lbCnvBoard;
        private System.Windows.Forms.ComboBox _cbCnvBoard;
    }
}
