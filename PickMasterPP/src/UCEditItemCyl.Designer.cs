namespace PickMasterPP.UI
{
    partial class UCEditItemCyl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this._grSettings = new System.Windows.Forms.GroupBox();
            this._numItemSize = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray();
            this._numItemWeight = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox();
            this._grFacing = new System.Windows.Forms.GroupBox();
            this._ckbFacingUp = new System.Windows.Forms.CheckBox();
            this._grSettings.SuspendLayout();
            this._grFacing.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grSettings
            // 
            this._grSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grSettings.Controls.Add(this._numItemSize);
            this._grSettings.Controls.Add(this._numItemWeight);
            this._grSettings.Location = new System.Drawing.Point(3, 3);
            this._grSettings.Name = "_grSettings";
            this._grSettings.Size = new System.Drawing.Size(293, 95);
            this._grSettings.TabIndex = 7;
            this._grSettings.TabStop = false;
            this._grSettings.Text = "Setting";
            // 
            // _numItemSize
            // 
            this._numItemSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._numItemSize.ErrorProviderControl = null;
            this._numItemSize.ExpressionErrorString = "Bad Expression";
            this._numItemSize.LabelQuantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.Length;
            this._numItemSize.LabelText = "Radius and height";
            this._numItemSize.Location = new System.Drawing.Point(6, 15);
            this._numItemSize.MaxValueErrorString = "Value exceeds maximum";
            this._numItemSize.MinValueErrorString = "Value is below minimum";
            this._numItemSize.Name = "_numItemSize";
            this._numItemSize.NumTextBoxes = 2;
            this._numItemSize.ReadOnly = false;
            this._numItemSize.ShowLabel = true;
            this._numItemSize.Size = new System.Drawing.Size(281, 33);
            this._numItemSize.TabIndex = 6;
            this._numItemSize.Text = "numericTextBoxArray1";
            this._numItemSize.VerticalLayout = false;
            this._numItemSize.ValueChanged += new System.EventHandler(this._numItemSize_ValueChanged);
            // 
            // _numItemWeight
            // 
            this._numItemWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._numItemWeight.ErrorProviderControl = null;
            this._numItemWeight.ExpressionErrorString = "Bad Expression";
            this._numItemWeight.LabelText = "Weight";
            this._numItemWeight.Location = new System.Drawing.Point(6, 54);
            this._numItemWeight.MaxValue = 1000000000D;
            this._numItemWeight.MaxValueErrorString = "Value exceeds maximum";
            this._numItemWeight.MinValue = 0D;
            this._numItemWeight.MinValueErrorString = "Value is below minimum";
            this._numItemWeight.Name = "_numItemWeight";
            this._numItemWeight.Quantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.None;
            this._numItemWeight.ReadOnly = false;
            this._numItemWeight.ShowLabel = true;
            this._numItemWeight.Size = new System.Drawing.Size(281, 33);
            this._numItemWeight.StepSize = 1D;
            this._numItemWeight.TabIndex = 7;
            this._numItemWeight.Text = "numericTextBox1";
            this._numItemWeight.UserEdited = false;
            this._numItemWeight.Value = 0D;
            this._numItemWeight.ValueChanged += new System.EventHandler(this._numItemWeight_ValueChanged);
            // 
            // _grFacing
            // 
            this._grFacing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._grFacing.Controls.Add(this._ckbFacingUp);
            this._grFacing.Location = new System.Drawing.Point(302, 4);
            this._grFacing.Name = "_grFacing";
            this._grFacing.Size = new System.Drawing.Size(156, 95);
            this._grFacing.TabIndex = 9;
            this._grFacing.TabStop = false;
            this._grFacing.Text = "Label location";
            // 
            // _ckbFacingUp
            // 
            this._ckbFacingUp.AutoSize = true;
            this._ckbFacingUp.Location = new System.Drawing.Point(57, 43);
            this._ckbFacingUp.Name = "_ckbFacingUp";
            this._ckbFacingUp.Size = new System.Drawing.Size(40, 17);
            this._ckbFacingUp.TabIndex = 4;
            this._ckbFacingUp.Text = "Up";
            this._ckbFacingUp.UseVisualStyleBackColor = true;
            this._ckbFacingUp.CheckedChanged += new System.EventHandler(this._ckbFacingUp_CheckedChanged);
            // 
            // UCEditItemCyl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grFacing);
            this.Controls.Add(this._grSettings);
            this.Name = "UCEditItemCyl";
            this.Size = new System.Drawing.Size(461, 102);
            this._grSettings.ResumeLayout(false);
            this._grFacing.ResumeLayout(false);
            this._grFacing.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _grSettings;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox _numItemWeight;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray _numItemSize;
        private System.Windows.Forms.GroupBox _grFacing;
        private System.Windows.Forms.CheckBox _ckbFacingUp;
    }
}
