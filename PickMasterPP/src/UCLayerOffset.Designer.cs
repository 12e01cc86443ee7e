namespace PickMasterPP.UI
{
    partial class UCLayerOffset
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label _lbOffset;
        private System.Windows.Forms.NumericUpDown _numOffset;
        private System.Windows.Forms.Label _lbUnit;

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
            this._lbOffset = new System.Windows.Forms.Label();
            this._numOffset = new System.Windows.Forms.NumericUpDown();
            this._lbUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._numOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbOffset
            // 
            this._lbOffset.AutoSize = true;
            this._lbOffset.Location = new System.Drawing.Point(8, 14);
            this._lbOffset.Name = "_lbOffset";
            this._lbOffset.Size = new System.Drawing.Size(35, 13);
            this._lbOffset.TabIndex = 0;
            this._lbOffset.Text = "Offset";
            // 
            // _numOffset
            // 
            this._numOffset.DecimalPlaces = 1;
            this._numOffset.Location = new System.Drawing.Point(80, 12);
            this._numOffset.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._numOffset.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this._numOffset.Name = "_numOffset";
            this._numOffset.Size = new System.Drawing.Size(90, 20);
            this._numOffset.TabIndex = 1;
            // 
            // _lbUnit
            // 
            this._lbUnit.AutoSize = true;
            this._lbUnit.Location = new System.Drawing.Point(176, 14);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(23, 13);
            this._lbUnit.TabIndex = 2;
            this._lbUnit.Text = "mm";
            // 
            // UCLayerOffset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lbOffset);
            this.Controls.Add(this._numOffset);
            this.Controls.Add(this._lbUnit);
            this.Name = "UCLayerOffset";
            this.Size = new System.Drawing.Size(220, 44);
            ((System.ComponentModel.ISupportInitialize)(this._numOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
