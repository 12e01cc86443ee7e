namespace PickMasterPP.UI
{
    partial class UCCalibration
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
            this.components = new System.ComponentModel.Container();
            this._tvControllers = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._cbRestart = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _tvControllers
            // 
            this._tvControllers.CheckBoxes = true;
            this._tvControllers.ImageIndex = 0;
            this._tvControllers.ImageList = this.imageList1;
            this._tvControllers.Location = new System.Drawing.Point(2, 2);
            this._tvControllers.Name = "_tvControllers";
            this._tvControllers.SelectedImageIndex = 0;
            this._tvControllers.Size = new System.Drawing.Size(200, 300);
            this._tvControllers.TabIndex = 0;
            this._tvControllers.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this._tvControllers_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _cbRestart
            // 
            this._cbRestart.AutoSize = true;
            this._cbRestart.Location = new System.Drawing.Point(3, 308);
            this._cbRestart.Name = "_cbRestart";
            this._cbRestart.Size = new System.Drawing.Size(60, 17);
            this._cbRestart.TabIndex = 1;
            this._cbRestart.Text = "Restart";
            this._cbRestart.UseVisualStyleBackColor = true;
            // 
            // UCCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cbRestart);
            this.Controls.Add(this._tvControllers);
            this.Name = "UCCalibration";
            this.Size = new System.Drawing.Size(204, 332);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView _tvControllers;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox _cbRestart;
    }
}
