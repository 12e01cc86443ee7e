/*
 * Edits a box Item's size, weight and five label-side flags. UpdateDataToControls fills the
 * controls while _blockEventFlag is set, so that filling them does not report an edit. After that,
 * user edits call SendDataChanged(true). UpdateDataFromControls writes the values back and calls
 * UpdateLinkedGC only when the size or a facing flag changed. ItemData must hold an Item before
 * either update runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    class UCEditItemBox : UCEditItemBase
    {
        /// <summary>
        /// Null when ItemData is given something other than an Item, because the setter casts with
        /// as.
        /// </summary>
        private Item m_item;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox _ckbFacingUp;
        private System.Windows.Forms.CheckBox _ckbFacingLeft;
        private System.Windows.Forms.GroupBox _grSettings;
        private System.Windows.Forms.CheckBox _ckbFacingFront;
        private System.Windows.Forms.CheckBox _ckbFacingRight;
        private System.Windows.Forms.CheckBox _ckbFacingBack;
        private System.Windows.Forms.GroupBox _grFacing;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray _numItemSize;
        private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox _numItemWeight;

        #region Property summary

        public override BaseObject ItemData
        {
            get
            {
                return m_item;
            }
            set
            {
                m_item = value as Item;
            }
        }

        #endregion End of Property Summary

        #region Methods

        public UCEditItemBox()
        {
            InitializeComponent();

            BuildControl();
            // InitializeComponent already attached this handler, so removing it and then adding it
            // again leaves exactly one subscription, and each change is handled once.
            _numItemSize.ValueChanged -= new EventHandler(_numItemSize_ValueChanged);
            _numItemSize.ValueChanged += new EventHandler(_numItemSize_ValueChanged);
        }
        private void BuildControl()
        {
            _grSettings.Text = Resources.EditItem_Setting;
            _numItemSize.Text = Resources.EditItem_ItemSize;
            _numItemWeight.Text = Resources.EditItem_ItemWeight;
            _ckbFacingBack.Text = Resources.EditItem_FacingBack;
            _ckbFacingFront.Text = Resources.EditItem_FacingFront;
            _ckbFacingLeft.Text = Resources.EditItem_FacingLeft;
            _ckbFacingRight.Text = Resources.EditItem_FacingRight;
            _ckbFacingUp.Text = Resources.EditItem_FacingUp;
        }
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            // The assignments below fire ValueChanged and CheckedChanged; the flag makes those
            // handlers return early until it is cleared at the end.
            _blockEventFlag = true;

            _numItemSize.LabelText = Resources.EditItem_ItemSize;
            // Only the weight label gets the "(kg)" suffix; the size box carries its unit through
            // the designer's Length quantity.
            _numItemWeight.LabelText = Resources.EditItem_ItemWeight + "(kg)";

            Helper.SetNumericArrayLength(_numItemSize, m_item.Size, true);

            _numItemWeight.Value = m_item.Weight;

            _ckbFacingUp.Checked    = m_item.FacingData.Up;
            _ckbFacingFront.Checked = m_item.FacingData.Front;
            _ckbFacingBack.Checked  = m_item.FacingData.Back;
            _ckbFacingLeft.Checked  = m_item.FacingData.Left;
            _ckbFacingRight.Checked = m_item.FacingData.Right;

            _blockEventFlag = false;
        }

        private void _numItemWeight_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;

            SendDataChanged(true);
        }

        private void _ckbFacing_CheckedChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;

            SendDataChanged(true);
        }

        private void _numItemSize_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;
            // The Helper validation is run with a minimum of 1 before the change is reported.
            Helper.ValidateNumericArrayMinValue(_numItemSize, 1, false, true);
            SendDataChanged(true);
        }

        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            bool changed = false;
            // AlmostEquals ignores tiny rounding differences, so reading back an unchanged size
            // such as 0.3, 0.2, 0.1 does not count as an edit.
            Vector3 vSize = Helper.ReadNumericArrayLength(_numItemSize, true);
            //maybe user only change object's location.
            if (!m_item.Size.AlmostEquals(vSize))
            {
                m_item.Size = vSize;
                changed = true;
            }

            // Each side is compared on its own and only flags that differ are written; any one
            // difference sets changed.
            if (m_item.FacingData.Up != _ckbFacingUp.Checked)
            {
                m_item.FacingData.Up = _ckbFacingUp.Checked;
                changed = true;
            }
            if (m_item.FacingData.Front != _ckbFacingFront.Checked)
            {
                m_item.FacingData.Front = _ckbFacingFront.Checked;
                changed = true;
            }
            if (m_item.FacingData.Back != _ckbFacingBack.Checked)
            {
                m_item.FacingData.Back = _ckbFacingBack.Checked;
                changed = true;
            }
            if (m_item.FacingData.Left != _ckbFacingLeft.Checked)
            {
                m_item.FacingData.Left = _ckbFacingLeft.Checked;
                changed = true;
            }
            if (m_item.FacingData.Right != _ckbFacingRight.Checked)
            {
                m_item.FacingData.Right = _ckbFacingRight.Checked;
                changed = true;
            }
            // UpdateLinkedGC runs once, and only if the size or at least one side changed.
            if (changed)
            {
                m_item.UpdateLinkedGC(false);
            }

            // Weight is written every time and does not count toward changed, so a weight-only
            // edit never calls UpdateLinkedGC.
            m_item.Weight = _numItemWeight.Value;
        }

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
            this._ckbFacingUp = new System.Windows.Forms.CheckBox();
            this._ckbFacingLeft = new System.Windows.Forms.CheckBox();
            this._grSettings = new System.Windows.Forms.GroupBox();
            this._numItemSize = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBoxArray();
            this._numItemWeight = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox();
            this._ckbFacingFront = new System.Windows.Forms.CheckBox();
            this._ckbFacingRight = new System.Windows.Forms.CheckBox();
            this._ckbFacingBack = new System.Windows.Forms.CheckBox();
            this._grFacing = new System.Windows.Forms.GroupBox();
            this._grSettings.SuspendLayout();
            this._grFacing.SuspendLayout();
            this.SuspendLayout();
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
            this._ckbFacingUp.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
            //
            // _ckbFacingLeft
            //
            this._ckbFacingLeft.AutoSize = true;
            this._ckbFacingLeft.Location = new System.Drawing.Point(6, 42);
            this._ckbFacingLeft.Name = "_ckbFacingLeft";
            this._ckbFacingLeft.Size = new System.Drawing.Size(44, 17);
            this._ckbFacingLeft.TabIndex = 2;
            this._ckbFacingLeft.Text = "Left";
            this._ckbFacingLeft.UseVisualStyleBackColor = true;
            this._ckbFacingLeft.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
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
            this._numItemSize.LabelText = "Size";
            this._numItemSize.Location = new System.Drawing.Point(6, 15);
            this._numItemSize.MaxValueErrorString = "Value exceeds maximum";
            this._numItemSize.MinValueErrorString = "Value is below minimum";
            this._numItemSize.Name = "_numItemSize";
            this._numItemSize.NumTextBoxes = 3;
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
            // _ckbFacingFront
            //
            this._ckbFacingFront.AutoSize = true;
            this._ckbFacingFront.Location = new System.Drawing.Point(57, 70);
            this._ckbFacingFront.Name = "_ckbFacingFront";
            this._ckbFacingFront.Size = new System.Drawing.Size(50, 17);
            this._ckbFacingFront.TabIndex = 0;
            this._ckbFacingFront.Text = "Front";
            this._ckbFacingFront.UseVisualStyleBackColor = true;
            this._ckbFacingFront.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
            //
            // _ckbFacingRight
            //
            this._ckbFacingRight.AutoSize = true;
            this._ckbFacingRight.Location = new System.Drawing.Point(99, 42);
            this._ckbFacingRight.Name = "_ckbFacingRight";
            this._ckbFacingRight.Size = new System.Drawing.Size(51, 17);
            this._ckbFacingRight.TabIndex = 3;
            this._ckbFacingRight.Text = "Right";
            this._ckbFacingRight.UseVisualStyleBackColor = true;
            this._ckbFacingRight.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
            //
            // _ckbFacingBack
            //
            this._ckbFacingBack.AutoSize = true;
            this._ckbFacingBack.Location = new System.Drawing.Point(57, 19);
            this._ckbFacingBack.Name = "_ckbFacingBack";
            this._ckbFacingBack.Size = new System.Drawing.Size(51, 17);
            this._ckbFacingBack.TabIndex = 1;
            this._ckbFacingBack.Text = "Back";
            this._ckbFacingBack.UseVisualStyleBackColor = true;
            this._ckbFacingBack.CheckedChanged += new System.EventHandler(this._ckbFacing_CheckedChanged);
            //
            // _grFacing
            //
            this._grFacing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._grFacing.Controls.Add(this._ckbFacingUp);
            this._grFacing.Controls.Add(this._ckbFacingLeft);
            this._grFacing.Controls.Add(this._ckbFacingFront);
            this._grFacing.Controls.Add(this._ckbFacingRight);
            this._grFacing.Controls.Add(this._ckbFacingBack);
            this._grFacing.Location = new System.Drawing.Point(302, 3);
            this._grFacing.Name = "_grFacing";
            this._grFacing.Size = new System.Drawing.Size(156, 95);
            this._grFacing.TabIndex = 8;
            this._grFacing.TabStop = false;
            this._grFacing.Text = "Label location";
            //
            // UCEditItemBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grSettings);
            this.Controls.Add(this._grFacing);
            this.Name = "UCEditItemBox";
            this.Size = new System.Drawing.Size(461, 102);
            this._grSettings.ResumeLayout(false);
            this._grFacing.ResumeLayout(false);
            this._grFacing.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion End of Methods

    }
}
