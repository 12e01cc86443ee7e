namespace PickMasterPP.UI
{
    partial class UCEditItemCont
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
            this._numItemSize = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray();
            this._numItemWeight = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox();
            this._grSettings = new System.Windows.Forms.GroupBox();
            this._grFacing = new System.Windows.Forms.GroupBox();
            this._ckbFacingUp = new System.Windows.Forms.CheckBox();
            this._ckbFacingLeft = new System.Windows.Forms.CheckBox();
            this._ckbFacingFront = new System.Windows.Forms.CheckBox();
            this._ckbFacingRight = new System.Windows.Forms.CheckBox();
            this._ckbFacingBack = new System.Windows.Forms.CheckBox();
            this._grSettings.SuspendLayout();
            this._grFacing.SuspendLayout();
            this.SuspendLayout();
            // 
            // _numItemSize
            // 
            this._numItemSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._numItemSize.ErrorProviderControl = null;
            this._numItemSize.ExpressionErrorString = "Bad Expression";
            this._numItemSize.LabelQuantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.Length;
            this._numItemSize.LabelText = "Size";
            this._numItemSize.Location = new System.Drawing.Point(6, 19);
            this._numItemSize.MaxValueErrorString = "Value exceeds maximum";
            this._numItemSize.MinValueErrorString = "Value is below minimum";
            this._numItemSize.Name = "_numItemSize";
            this._numItemSize.NumTextBoxes = 3;
            this._numItemSize.ReadOnly = false;
            this._numItemSize.ShowLabel = true;
            this._numItemSize.Size = new System.Drawing.Size(279, 33);
            this._numItemSize.TabIndex = 0;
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
            this._numItemWeight.LabelText = "Weight (kg)";
            this._numItemWeight.Location = new System.Drawing.Point(6, 61);
            this._numItemWeight.MaxValue = 1000000000D;
            this._numItemWeight.MaxValueErrorString = "Value exceeds maximum";
            this._numItemWeight.MinValue = 0D;
            this._numItemWeight.MinValueErrorString = "Value is below minimum";
            this._numItemWeight.Name = "_numItemWeight";
            this._numItemWeight.Quantity = DRAVEVIO.Robotics.RobotStudio.BuiltinQuantity.None;
            this._numItemWeight.ReadOnly = false;
            this._numItemWeight.ShowLabel = true;
            this._numItemWeight.Size = new System.Drawing.Size(279, 33);
            this._numItemWeight.StepSize = 1D;
            this._numItemWeight.TabIndex = 1;
            this._numItemWeight.Text = "numericTextBox1";
            this._numItemWeight.UserEdited = false;
            this._numItemWeight.Value = 0D;
            this._numItemWeight.ValueChanged += new System.EventHandler(this._numItemWeight_ValueChanged);
            // 
            // _grSettings
            // 
            this._grSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grSettings.Controls.Add(this._numItemWeight);
            this._grSettings.Controls.Add(this._numItemSize);
            this._grSettings.Location = new System.Drawing.Point(3, 3);
            this._grSettings.Name = "_grSettings";
            this._grSettings.Size = new System.Drawing.Size(291, 109);
            this._grSettings.TabIndex = 0;
            this._grSettings.TabStop = false;
            this._grSettings.Text = "Setting";
            // 
            // _grFacing
            // 
            this._grFacing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._grFacing.Controls.Add(this._ckbFacingUp);
            this._grFacing.Controls.Add(this._ckbFacingLeft);
            this._grFacing.Controls.Add(this._ckbFacingFront);
            this._grFacing.Controls.Add(this._ckbFacingRight);
            this._grFacing.Controls.Add(this._ckbFacingBack);
            this._grFacing.Location = new System.Drawing.Point(300, 3);
            this._grFacing.Name = "_grFacing";
            this._grFacing.Size = new System.Drawing.Size(146, 109);
            this._grFacing.TabIndex = 1;
            this._grFacing.TabStop = false;
            this._grFacing.Text = "Label location";
            // 
            // _ckbFacingUp
            // 
            this._ckbFacingUp.AutoSize = true;
            this._ckbFacingUp.Location = new System.Drawing.Point(51, 46);
            this._ckbFacingUp.Name = "_ckbFacingUp";
            this._ckbFacingUp.Size = new System.Drawing.Size(40, 17);
            this._ckbFacingUp.TabIndex = 0;
            this._ckbFacingUp.Text = "Up";
            this._ckbFacingUp.UseVisualStyleBackColor = true;
            this._ckbFacingUp.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
            // 
            // _ckbFacingLeft
            // 
            this._ckbFacingLeft.AutoSize = true;
            this._ckbFacingLeft.Location = new System.Drawing.Point(6, 46);
            this._ckbFacingLeft.Name = "_ckbFacingLeft";
            this._ckbFacingLeft.Size = new System.Drawing.Size(44, 17);
            this._ckbFacingLeft.TabIndex = 3;
            this._ckbFacingLeft.Text = "Left";
            this._ckbFacingLeft.UseVisualStyleBackColor = true;
            this._ckbFacingLeft.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
            // 
            // _ckbFacingFront
            // 
            this._ckbFacingFront.AutoSize = true;
            this._ckbFacingFront.Location = new System.Drawing.Point(51, 77);
            this._ckbFacingFront.Name = "_ckbFacingFront";
            this._ckbFacingFront.Size = new System.Drawing.Size(50, 17);
            this._ckbFacingFront.TabIndex = 2;
            this._ckbFacingFront.Text = "Front";
            this._ckbFacingFront.UseVisualStyleBackColor = true;
            this._ckbFacingFront.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
            // 
            // _ckbFacingRight
            // 
            this._ckbFacingRight.AutoSize = true;
            this._ckbFacingRight.Location = new System.Drawing.Point(95, 46);
            this._ckbFacingRight.Name = "_ckbFacingRight";
            this._ckbFacingRight.Size = new System.Drawing.Size(51, 17);
            this._ckbFacingRight.TabIndex = 4;
            this._ckbFacingRight.Text = "Right";
            this._ckbFacingRight.UseVisualStyleBackColor = true;
            this._ckbFacingRight.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
            // 
            // _ckbFacingBack
            // 
            this._ckbFacingBack.AutoSize = true;
            this._ckbFacingBack.Location = new System.Drawing.Point(51, 18);
            this._ckbFacingBack.Name = "_ckbFacingBack";
            this._ckbFacingBack.Size = new System.Drawing.Size(51, 17);
            this._ckbFacingBack.TabIndex = 1;
            this._ckbFacingBack.Text = "Back";
            this._ckbFacingBack.UseVisualStyleBackColor = true;
            this._ckbFacingBack.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
            // 
            // UCEditItemCont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grFacing);
            this.Controls.Add(this._grSettings);
            this.Name = "UCEditItemPallet";
            this.Size = new System.Drawing.Size(449, 120);
            this._grSettings.ResumeLayout(false);
            this._grFacing.ResumeLayout(false);
            this._grFacing.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray _numItemSize;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox _numItemWeight;
        private System.Windows.Forms.GroupBox _grSettings;
        private System.Windows.Forms.GroupBox _grFacing;
        private System.Windows.Forms.CheckBox _ckbFacingUp;
        private System.Windows.Forms.CheckBox _ckbFacingLeft;
        private System.Windows.Forms.CheckBox _ckbFacingFront;
        private System.Windows.Forms.CheckBox _ckbFacingRight;
        private System.Windows.Forms.CheckBox _ckbFacingBack;
    }
}
