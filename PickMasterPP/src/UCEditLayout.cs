/*
 * Binds a ContainerLayout to a 2D drawing control and keeps the numeric fields, buttons and info
 * list in step with it. Data runs both ways. The drawing control's select, count and position
 * events push the selection's centre, angle, order and rejected flag into the fields through
 * UpdatePatternInfo. Field edits go back through SetSelectedItemPosition, Rotate, SetSelectedOrder
 * and SetSelectedAccepted, and the inherited _blockEventFlag stops a programmatic field update
 * from being written back as an edit. CurrentLayout and RefItems must be set before
 * UpdateDataToControls runs, and UpdateDataFromControls writes the name and pending item changes
 * back into the layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PickMasterPP.GraphicDraw;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterPP.UI
{
    public partial class UCEditLayout : UCBase
    {
        /// <summary>
        /// Static, so every instance of the panel shares it; only RotateLayout writes it, with the
        /// selection's rotation read just before the delta is applied.
        /// </summary>
        static float lastAngle;

        // the layout will be edited
        ContainerLayout m_refLayout;

        // the item can be used(for pick)
        BaseObjectCollection m_refItems;

        /// <summary>
        /// Decides in UpdateDataToControls which order, show-order and rejected controls are
        /// hidden; the same value is given to the drawing control in the constructor.
        /// </summary>
        eLayoutType m_layoutType;
        /// <summary>
        /// Passed to UpdateView each time CurrentLayout is assigned.
        /// </summary>
        bool m_origoInCenter;

        /// <summary>
        /// Must be set before UpdateDataToControls, which reads its Name, and before any edit,
        /// because SetGraphicsChanged writes to it.
        /// </summary>
        public ContainerLayout CurrentLayout
        {
            get
            {
                return m_refLayout;
            }

            // Giving the layout to the drawing control and calling UpdateView redraws it at once
            // with the origin setting chosen at construction.
            set
            {
                m_refLayout = value;
                _layoutEdit.CurrentLayout = value;
                _layoutEdit.UpdateView(m_origoInCenter);
            }
        }

        /// <summary>
        /// Entries offered in the Add combo box; UpdateDataToControls enumerates it, so it must be
        /// assigned first.
        /// </summary>
        public BaseObjectCollection RefItems
        {
            get { return m_refItems; }
            set { m_refItems = value; }
        }

        /// <summary>
        /// The three TCP offsets are write-only and go straight to the drawing control; this panel
        /// never reads them.
        /// </summary>
        public double TCPXOffset
        {
            set
            {
                _layoutEdit.TCPXOffset = value;
            }
        }

        public double TCPYOffset
        {
            set
            {
                _layoutEdit.TCPYOffset = value;
            }
        }

        public double TCPAngleOffset
        {
            set
            {
                _layoutEdit.TCPAngleOffset = value;
            }
        }

        /// <summary>
        /// Null while the combo box is empty or has no selection, which leaves the Add button
        /// disabled.
        /// </summary>
        public BaseObject CurrentItem
        {
            get { return _cmbItems.SelectedItem as BaseObject; }
        }

        public bool ShowOrder
        {
            get { return _layoutEdit.ShowOrder; }
        }

        #region Construct
        /// <summary>
        /// Handlers are attached before anything else so the drawing control's select, count and
        /// position events reach this panel.
        /// </summary>
        public UCEditLayout(PickMasterPP.DataLayer.eLayoutType layoutType, bool origoInCenter)
        {
            InitializeComponent();
            _layoutEdit.SelectChange += new TwoDDrawingControl.SelectChangetHandler(_layoutEdit_SelectChange);
            _layoutEdit.ItemCountChange += new TwoDDrawingControl.ItemCountChangeHandler(_layoutEdit_ItemCountChange);
            _layoutEdit.PositionChange += new TwoDDrawingControl.ItemPositionChangeHandler(_layoutEdit_PositionChange);

            _layoutEdit.LayoutType = layoutType;
            m_layoutType = layoutType;
            m_origoInCenter = origoInCenter;

            BuildControl();
        }

        /// <summary>
        /// Replaces the designer's fixed tooltip and caption texts with strings from Resources.
        /// </summary>
        private void BuildControl()
        {
            this.m_toolTip.SetToolTip(this.btnAdd, Resources.EditLayout_EditItem_AddHelp);
            this.m_toolTip.SetToolTip(this.btnRemove, Resources.EditLayout_EditItem_RemoveHelp);
            this.m_toolTip.SetToolTip(this.btnRotate, Resources.EditLayout_EditItem_RotateHelp);
            this.m_toolTip.SetToolTip(this.btnSelectAll, Resources.EditLayout_EditItem_SelectAllHelp);

            this.m_toolTip.SetToolTip(this.btnLeftAlign, Resources.EditLayout_EditItem_AlignLeftHelp);
            this.m_toolTip.SetToolTip(this.btnRightAlign, Resources.EditLayout_EditItem_AlignRightHelp);
            this.m_toolTip.SetToolTip(this.btnTopAlign, Resources.EditLayout_EditItem_AlignTopHelp);
            this.m_toolTip.SetToolTip(this.btnBottomAlign, Resources.EditLayout_EditItem_AlignBottomHelp);
            this.m_toolTip.SetToolTip(this.btnAlignX, Resources.EditLayout_EditItem_AlignMiddleXHelp);
            this.m_toolTip.SetToolTip(this.btnAlignY, Resources.EditLayout_EditItem_AlignMiddleYHelp);
            this.m_toolTip.SetToolTip(this.btnDistributeHorizen, Resources.EditLayout_EditItem_DistributeXHelp);
            this.m_toolTip.SetToolTip(this.btnDistributeVertical, Resources.EditLayout_EditItem_DistributeYHelp);

            this._grLayoutEditor.Text = Resources.EditLayout_LayoutEditor;

            this._grAlign.Text = Resources.EditLayout_EditItem_Align;
            this._grDistribute.Text = Resources.EditLayout_EditItem_Distribute;

            this._grItemPosition.Text = Resources.EditLayout_SelectedItems;
            this._lbPosition.Text = Resources.EditLayout_SelectedItems_Position;
            this._lbItemPositionHelp.Text = Resources.EditLayout_SelectedItems_PositionHelp;

            this._lblName.Text = Resources.Name;
        }
        #endregion

        #region BaseControl override

        /// <summary>
        /// Runs with _blockEventFlag set, so filling the name box and check boxes does not report
        /// edits back.
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            _blockEventFlag = true;

            this._cmbItems.Items.Clear();
            foreach (BaseObject item in m_refItems)
            {
                this._cmbItems.Items.Add(item);
            }

            // Selecting the first entry fires _cmbItems_SelectedIndexChanged, which ignores
            // _blockEventFlag, so the size label and the drawing control's SelectedObject are
            // filled here.
            if(this._cmbItems.Items.Count > 0)
                this._cmbItems.SelectedItem = this._cmbItems.Items[0];

            this._tbName.Text = CurrentLayout.Name;

            // Zeroes the fields and disables them because nothing is selected yet.
            UpdatePatternInfo(0, 0, 0, 0);
            SetNumControlEnabled(false);

            // This comes after the combo box selection above, whose handler calls
            // SendDataChanged(true).
            SendDataChanged(false);
            // Called directly so that the button states follow the drawing control's current
            // selection count; the zero position is used only if something is already selected.
            _layoutEdit_SelectChange(0, 0, 0);
            UpdateOnSelectedItem();

            // Simple hides the order controls, Stack and Unload also hide Rejected, and every
            // other type keeps the order controls and hides Rejected. SetNumControlEnabled later
            // enables numOrder and _ckbRejected again but does not show them, so they stay hidden.
            if (m_layoutType == eLayoutType.Simple)
            {
                this._ckbShowOrder.Enabled = false;
                this._ckbShowOrder.Hide();
                this._layoutEdit.ShowOrder = false;
                this._lbOrder.Enabled = false;
                this._lbOrder.Hide();
                this.numOrder.Enabled = false;
                this.numOrder.Hide();
            }
            else if ((m_layoutType == eLayoutType.Stack) || (m_layoutType == eLayoutType.Unload))
            {
                this._ckbShowOrder.Enabled = false;
                this._ckbShowOrder.Hide();
                this._layoutEdit.ShowOrder = false;
                this._lbOrder.Enabled = false;
                this._lbOrder.Hide();
                this.numOrder.Enabled = false;
                this.numOrder.Hide();
                this._ckbRejected.Enabled = false;
                this._ckbRejected.Hide();
            }
            else //MIX
            {
                // Checked fires _ckbShowOrder_CheckedChanged only when the value changes, so
                // ShowOrder is also set directly on the next line.
                this._ckbShowOrder.Checked = PPProject.Project.LastEditedInfo.ShowItemOrdersInLayouts;
                this._layoutEdit.ShowOrder = PPProject.Project.LastEditedInfo.ShowItemOrdersInLayouts;
                this._ckbRejected.Enabled = false;
                this._ckbRejected.Hide();
            }

            // If this changes the box, _ckbName_CheckedChanged writes the same value back to
            // LastEditedInfo and repaints.
            this._ckbShowName.Checked = PPProject.Project.LastEditedInfo.ShowItemsNamesInLayouts;

            _blockEventFlag = false;
        }

        
        #endregion

        #region Respond event
        /// <summary>
        /// An Item shows its own SizeForDisplay. Anything else is taken as a ContainerPattern and
        /// shows its container's size, or PatternBase when it has no container.
        /// </summary>
        private void _cmbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOnSelectedItem();
            if (this.CurrentItem == null)
                return;

            if (this.CurrentItem is Item)
            {
                this._lbRefItemSize.Text = (this.CurrentItem as Item).SizeForDisplay.ToString() + "mm";
            }
            else
            {
                ContainerPattern pattern = this.CurrentItem as ContainerPattern;

                if (pattern.UsedContainer != null)
                {
                    this._lbRefItemSize.Text = pattern.UsedContainer.SizeForDisplay.ToString() + "mm";
                }
                else
                {
                    this._lbRefItemSize.Text = pattern.PatternBase + "mm";
                }
            }
            _layoutEdit.SelectedObject = this.CurrentItem;
            _layoutEdit.Invalidate();

            SendDataChanged(true);
        }

        /// <summary>
        /// Only ever enables the groups; when there is no item it disables Add and nothing else.
        /// </summary>
        private void UpdateOnSelectedItem()
        {
            if (this.CurrentItem == null)
            {
                this.btnAdd.Enabled = false;
                return;
            }

            this.btnAdd.Enabled = true;
            this._grAlign.Enabled = true;
            this._grDistribute.Enabled = true;
            this._grItemPosition.Enabled = true;
        }

        /// <summary>
        /// The field value is passed negated and UpdatePatternInfo negates it back, so the angle
        /// field keeps its value. Example: a field value of 30 is passed as -30, turned back into
        /// 30 and stays 30 after wrapping.
        /// </summary>
        void _layoutEdit_PositionChange(float x, float y, float z)
        {
            _blockEventFlag = true;
            UpdatePatternInfo(x, y, z, -(float)this.rotAngle.Value);
            SetGraphicsChanged();
            _blockEventFlag = false;
        }

        /// <summary>
        /// Passes angle 0, so the angle field reads 0 after items are added or removed.
        /// </summary>
        void _layoutEdit_ItemCountChange(float x, float y, float z)
        {
            _blockEventFlag = true;
            UpdatePatternInfo(x, y, z, 0);
            SetGraphicsChanged();
            _blockEventFlag = false;
        }

        /// <summary>
        /// One selected item enables Remove, Rotate and the fields; two or more also enable align
        /// and distribute; none disables all of them.
        /// </summary>
        void _layoutEdit_SelectChange(float x, float y, float z)
        {
            _blockEventFlag = true;
            int selCnt = _layoutEdit.SelectCount;
            if (selCnt >= 1)
            {
                SetNeedAtLeastOneStatus(true);
                if (selCnt >= 2)
                {
                    SetNeedMoreItemStatus(true);
                }
                else
                {
                    SetNeedMoreItemStatus(false);
                }

                SetNumControlEnabled(true);

                // Note! here is the special case, user only select one item, then can rotate it
                float selAngle = _layoutEdit.GetSelectedItemRotation();
                // The rotation is passed unnegated, so the field shows its negative. Example: a
                // drawing rotation of 90 shows as -90.
                UpdatePatternInfo(x, y, z, selAngle);
            }
            else
            {
                SetNeedAtLeastOneStatus(false);
                SetNeedMoreItemStatus(false);
                SetNumControlEnabled(false);
            }
            _blockEventFlag = false;
        }

        private void SetNumControlEnabled(bool enable)
        {
            numX.Enabled = enable;
            numY.Enabled = enable;
            numZ.Enabled = enable;
            rotAngle.Enabled = enable;
            numOrder.Enabled = enable;
            _ckbRejected.Enabled = enable;
        }

        private void SetNeedAtLeastOneStatus(bool enable)
        {
            this.btnRemove.Enabled = enable;
            this.btnRotate.Enabled = enable;
        }

        private void SetNeedMoreItemStatus(bool enable)
        {
            this.btnLeftAlign.Enabled = enable;
            this.btnRightAlign.Enabled = enable;
            this.btnAlignY.Enabled = enable;
            this.btnAlignX.Enabled = enable;
            this.btnTopAlign.Enabled = enable;
            this.btnBottomAlign.Enabled = enable;

            this.btnDistributeHorizen.Enabled = enable;
            this.btnDistributeVertical.Enabled = enable;
        }

        /// <summary>
        /// The field holds the negative of the drawing angle, truncated to int. The selection is
        /// rotated by the difference from its current rotation. Example: a current rotation of 30
        /// with the field set to -90 gives newAngle 90 and Rotate(60). The centre is then read back
        /// so the position fields follow the rotation.
        /// </summary>
        private void RotateLayout()
        {
            if (_blockEventFlag == true) return;
            int newAngle = (int)-rotAngle.Value;

            lastAngle = _layoutEdit.GetSelectedItemRotation();
            _layoutEdit.Rotate(newAngle - lastAngle);
            float x = 0.0f;
            float y = 0.0f;
            float z = 0.0f;
            _layoutEdit.GetSelectedItemCenterPoint(ref  x, ref  y, ref  z);
            UpdatePatternInfo(x, y, z, -(float)rotAngle.Value);
            SetGraphicsChanged();
        }

        /// <summary>
        /// Pushes a position and angle into the fields and rebuilds the info list. The caller's
        /// angle uses the drawing's sign, and the field shows its negative.
        /// </summary>
        private void UpdatePatternInfo(float x, float y, float z, float angle)
        {
            decimal d_x = Convert.ToDecimal(x);
            decimal d_y = (decimal)(_layoutEdit.CurrentLayout.PatternBase.y * 1000 - y);
            decimal d_z = Convert.ToDecimal(z);

            bool wasBlocked = _blockEventFlag;
            _blockEventFlag = true;
            // Negates the angle, drops the fraction, and takes the DivRem remainder, which keeps
            // the dividend's sign and so lies in -359..359. The result is then folded into
            // -180..180. Example: 200 becomes -200, stays -200 after DivRem, and folds to 160;
            // -450 becomes 450 and then 90.
            angle = -angle;
            int tempAngle;
            Math.DivRem((int)angle, 360, out tempAngle);
            angle = tempAngle;
            
            if (angle > 180)
            {
                angle = angle - 360;
            }
            else if (angle < -180)
            {
                angle = angle + 360;
            }
            rotAngle.Value = Convert.ToDecimal(angle);

            // Values at or beyond the field limits are skipped, so the field keeps its old value;
            // assigning them would throw ArgumentOutOfRangeException.
            if (d_x > numX.Minimum && d_x < numX.Maximum)
            {
                numX.Value = d_x;
            }
            if (d_z > numZ.Minimum && d_z < numZ.Maximum)
            {
                numZ.Value = d_z;
            }
            if (d_y > numY.Minimum && d_y < numY.Maximum)
            {
                // y is shown mirrored against PatternBase.y scaled by 1000, and the numY, numX and
                // numZ handlers undo this. Example: PatternBase.y 0.4 and y 150 show 250.
                numY.Value = d_y;
            }

            numOrder.Value = _layoutEdit.GetSelectedOrder();
            // The check box shows Rejected, which is the inverse of the control's Accepted flag.
            _ckbRejected.Checked = _layoutEdit.GetSelectedAccepted() == false ? true : false;

            _lbInfo.Items.Clear();
            _lbInfo.Items.Add(Resources.EditLayout_Info_ItemCount + ":          " + _layoutEdit.ItemCount.ToString());
            double coverage = _layoutEdit.CalCoverage();
            // Coverage is a fraction shown as a percentage with format "##.0". Example: 0.456
            // shows "45.6%", and 0.004 shows ".4%" with no leading zero.
            _lbInfo.Items.Add(Resources.EditLayout_Info_Coverage + ":   " + (coverage * 100.0).ToString("##.0") + "%");
            _blockEventFlag = wasBlocked;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            _layoutEdit.SelectAll(true);
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Everything is deselected before adding. The runtime type of CurrentItem picks the
            // Add overload, and any other type adds nothing but still marks the graphics changed.
            _layoutEdit.SelectAll(false);
            if(CurrentItem is Item)
            {
                _layoutEdit.Add(CurrentItem as Item);
            }
            else if (CurrentItem is ContainerPattern)
            {
                _layoutEdit.Add(CurrentItem as ContainerPattern);
            }
            
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            _layoutEdit.Remove();
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void rotAngle_ValueChanged(object sender, EventArgs e)
        {
            if (this._blockEventFlag == true) return;
            RotateLayout();
        }

        /// <summary>
        /// Adds 90 to the current rotation, wraps it into -180..180 and writes the negated value to
        /// the field, whose ValueChanged runs RotateLayout. Example: 150 becomes 240, wraps to
        /// -120, and the field gets 120.
        /// </summary>
        private void btnRotate_Click(object sender, EventArgs e)
        {
            float curAngle = _layoutEdit.GetSelectedItemRotation();
            int newAngle = (int)(curAngle + 90);
            if (newAngle > 180)
            {
                newAngle -= 360;
            }
            else if (newAngle < -180)
            {
                newAngle += 360;
            }
            rotAngle.Value = -newAngle ;
        }

        /// <summary>
        /// The numY, numX and numZ handlers all resend the full position, turning the shown y back
        /// into the control's y with PatternBase.y times 1000 minus the field.
        /// </summary>
        private void numY_ValueChanged(object sender, EventArgs e)
        {
            if (this._blockEventFlag == true) return;
            float selY = (float)(_layoutEdit.CurrentLayout.PatternBase.y * 1000 - (double)numY.Value);
            _layoutEdit.SetSelectedItemPosition((float)numX.Value, selY, (float)numZ.Value);
        }

        private void numX_ValueChanged(object sender, EventArgs e)
        {
            if (this._blockEventFlag == true) return;
            float selY = (float)(_layoutEdit.CurrentLayout.PatternBase.y * 1000 - (double)numY.Value);
            _layoutEdit.SetSelectedItemPosition((float)numX.Value, selY, (float)numZ.Value);
        }

        private void numZ_ValueChanged(object sender, EventArgs e)
        {
            if (this._blockEventFlag == true) return;
            float selY = (float)(_layoutEdit.CurrentLayout.PatternBase.y * 1000 - (double)numY.Value);
            _layoutEdit.SetSelectedItemPosition((float)numX.Value, selY, (float)numZ.Value);
        }

        private void btnLayoutRotate_Click(object sender, EventArgs e)
        {
            _layoutEdit.LayoutRotate();
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void numPickOrder_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;
            // SetSelectedOrder returns the order it applied. Writing that value into the field
            // fires this handler again only when it differs from what the user entered.
            numOrder.Value = _layoutEdit.SetSelectedOrder((int)numOrder.Value);
        }

        private void btnLeftAlign_Click(object sender, EventArgs e)
        {
            // The drawing control does the alignment; this panel then marks the graphics changed
            // and gives focus back to the drawing control so arrow keys keep working.
            _layoutEdit.Align(TwoDDrawingControl.AlignType.LeftAlign);
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void btnRightAlign_Click(object sender, EventArgs e)
        {
            _layoutEdit.Align(TwoDDrawingControl.AlignType.RightAlign);
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        /// <summary>
        /// The designer wires btnAlignY to this handler, so that button runs XAlign.
        /// </summary>
        private void BtnMiddleAlign_Click(object sender, EventArgs e)
        {
            _layoutEdit.Align(TwoDDrawingControl.AlignType.XAlign);
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        /// <summary>
        /// The designer wires btnAlignX to this handler, so that button runs YAlign.
        /// </summary>
        private void btnCenterAlign_Click(object sender, EventArgs e)
        {
            _layoutEdit.Align(TwoDDrawingControl.AlignType.YAlign);
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void btnTopAlign_Click(object sender, EventArgs e)
        {
            _layoutEdit.Align(TwoDDrawingControl.AlignType.TopAlign);
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void btnBottomAlign_Click(object sender, EventArgs e)
        {
            _layoutEdit.Align(TwoDDrawingControl.AlignType.BottomAlign);
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void btnDistributeHorizen_Click(object sender, EventArgs e)
        {
            // true spreads the items horizontally; the vertical button passes false.
            _layoutEdit.Distribute(true);
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void btnDistributeVertical_Click(object sender, EventArgs e)
        {
            _layoutEdit.Distribute(false);
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        private void btnLayoutCenter_Click(object sender, EventArgs e)
        {
            _layoutEdit.MoveLayoutToCenterOfContainer();
            SetGraphicsChanged();
            this._layoutEdit.Focus();
        }

        /// <summary>
        /// Only reports the change; the name reaches the layout in UpdateDataFromControls.
        /// </summary>
        private void _tbName_TextChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;
            SendDataChanged(true);
        }

        /// <summary>
        /// apply controls' value to data
        /// 
        /// NOTE: this will be called by main dailog, so can not call this function in value-change-event.
        ///       otherwise it will cause serious bug.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            //apply to data
            CurrentLayout.Name = _tbName.Text;
            // The name is written first, then the drawing control commits its pending item changes
            // to the layout.
            this._layoutEdit.ApplyPatternLayoutChanges();
        }

        /// <summary>
        /// responde keydown event 
        /// arrow:move item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _layoutEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the four arrow keys are forwarded, with their modifiers, to the drawing
            // control.
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                _layoutEdit.SendKeyDownMessage(e);
            }
        }

        private void btnFlipHorizental_Click(object sender, EventArgs e)
        {
            // Unlike the other edit buttons, the mirror buttons do not give focus back to the
            // drawing control.
            _layoutEdit.MirrorX();
            SetGraphicsChanged();
        }

        private void btnFlipVertical_Click(object sender, EventArgs e)
        {
            _layoutEdit.MirrorY();
            SetGraphicsChanged();
        }

        private void _ckbShowOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the show-name box, this box does not store its state in LastEditedInfo.
            _layoutEdit.ShowOrder = _ckbShowOrder.Checked;
            _layoutEdit.Invalidate();
        }
        #endregion

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Helper.ShowSpecifiedHelpPage(this, @"doc17.html");
        }

        /// <summary>
        /// Every edit that changes the geometry ends here; it needs m_refLayout to be set.
        /// </summary>
        private void SetGraphicsChanged()
        {
            this.m_refLayout.LayoutGraphicsChanged = true;
            SendDataChanged(true);
        }

        private void _ckbName_CheckedChanged(object sender, EventArgs e)
        {
            // Stored in the project's LastEditedInfo, so UpdateDataToControls restores it the next
            // time the panel is filled.
            PPProject.Project.LastEditedInfo.ShowItemsNamesInLayouts = this._ckbShowName.Checked;
            _layoutEdit.Invalidate();
        }

        private void _ckbRejected_CheckedChanged(object sender, EventArgs e)
        {
            if (this._blockEventFlag)
                return;

            // Rejected is stored inverted as Accepted on the selected items.
            this._layoutEdit.SetSelectedAccepted(!this._ckbRejected.Checked);
        }
    }
}
