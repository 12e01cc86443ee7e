/*
 * Binds one SimProductFlow model object to an editor panel and writes every edit straight back
 * into that object. UpdateDataToControls copies the model into the controls while _blockEventFlag
 * is raised, so the ValueChanged handlers it sets off still write to the model but do not notify
 * the parent. After loading, each handler stores its control's value, truncated to int, and calls
 * SendSimProductFlowDataChanged, which passes the change to the base class. Conveyor speed and
 * line throughput are linked through the trigger rate and the layout's item-area count, and the
 * chosen radio button decides which one is entered and which one is derived. ActiveSimProductFlow
 * must be set before UpdateDataToControls and before any handler runs, because every method
 * dereferences it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using PickMasterPP.Common;
using PickMasterPP.GraphicDraw;
using PickMasterPP.LayoutCalculator;
using DRAVEVIO.Robotics.Math;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Displays the simulated product flow properties and containment.
    /// </summary>
    public partial class UCSimProductFlow : UCBase
    {
        #region Properties

        /// <summary>
        /// Set/get the data class SimProductFlow which this control displays
        /// </summary>
        PickMasterPP.DataLayer.SimProductFlow m_activeSimProductFlow;
        /// <summary>
        /// The setter only stores the reference and refreshes nothing, so callers must follow it
        /// with UpdateDataToControls for the controls to show the new flow.
        /// </summary>
        public PickMasterPP.DataLayer.SimProductFlow ActiveSimProductFlow
        {
            get
            {
                return m_activeSimProductFlow;
            }
            set
            {
                if (m_activeSimProductFlow != value)
                {
                    m_activeSimProductFlow = value;
                }
            }
        }

        /// <summary>
        /// Pattern base given to a newly created layout in _btnEditLayout_Click. It is rewritten
        /// from _numLayoutBase on each edit and reset to (0.5, 0.3, 0) when a flow without a layout
        /// is loaded, while the box then shows 500 and 300.
        /// </summary>
        public Vector3 LayoutBase { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public UCSimProductFlow()
            : base()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the embedded recorded-flow control does
            // not exist before then.
            BuildControl();
        }

        /// <summary>
        /// Build components
        /// </summary>
        private void BuildControl()
        {
            // Relays edits made in the embedded recorded-flow control to this control's parent
            // through the same blocked-aware path.
            _ucSimRecordedProductFlow.DataChanged += new UCBase.UCBaseDataChangedEvent(_ucSimRecordedProductFlow_DataChanged);
        }

        #endregion

        #region overloaded UCBase methods

        /// <summary>
        /// Display the data of this control
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            // Every assignment below raises the control's ValueChanged or CheckedChanged handler,
            // which writes the value back into the model. The flag stops those handlers from
            // reporting a change while the data is only being loaded.
            _blockEventFlag = true;

            _tbSimProductFlowName.Text = m_activeSimProductFlow.Name;
            UpdateItemList();

            // The embedded control gets the same flow instance, so edits in either control land on
            // one shared object.
            _ucSimRecordedProductFlow.SimProductFlow = m_activeSimProductFlow;
            _ucSimRecordedProductFlow.UpdateDataToControls();
            // NumericUpDown.Value throws ArgumentOutOfRangeException if a model value lies outside
            // the designer range. The stability and rejection boxes keep the default 0 to 100, the
            // position boxes ±10000 and the angle boxes ±360.
            _numStability.Value = m_activeSimProductFlow.Stability;
            _numOriStability.Value = m_activeSimProductFlow.OrientationStability;
            _numAngleMax.Value = m_activeSimProductFlow.ZOriDevMax;
            _numAngleMin.Value = m_activeSimProductFlow.ZOriDevMin;
            _numPosStability.Value = m_activeSimProductFlow.PositionStability;
            _numRejectionRatio.Value = m_activeSimProductFlow.RejectionRatio;
            _numXPosMax.Value = m_activeSimProductFlow.XPosDevMax;
            _numXPosMin.Value = m_activeSimProductFlow.XPosDevMin;
            _numYPosMax.Value = m_activeSimProductFlow.YPosDevMax;
            _numYPosMin.Value = m_activeSimProductFlow.YPosDevMin;

            // When the Checked state actually changes, setting it also runs the radio button's
            // handler, which sets the group visibility and whether the trigger rate is enabled.
            if(m_activeSimProductFlow.Recorded)
            {
                _rbtnRecorded.Checked = true;
                _gbLayout.Hide();
                _ucSimRecordedProductFlow.VerifyRecordedFlow();
            }
            else
            {
                _rbtnDefined.Checked = true;
                _gbRecorded.Hide();
            }

            // Both inputs are loaded before the mode branch because CalculateLineThroughput reads
            // them from the controls, not from the model. The stored speed and throughput are read
            // first, because the handlers set off below may write derived values into the model.
            int storedConveyorSpeed = m_activeSimProductFlow.ConveyorSpeed;
            int storedThroughput = m_activeSimProductFlow.Throughput;
            _numTriggerRate.Value = m_activeSimProductFlow.TriggerRate;
            _numConveyorSpeed.Value = storedConveyorSpeed;
            // In conveyor-speed mode the stored Throughput is not shown. It is recomputed, and
            // setting the box makes _numLineTroughput_ValueChanged write the computed value back
            // into the model. If TriggerBase matches neither case, no mode button is checked here.
            if (m_activeSimProductFlow.TriggerBase == TriggerBase.ConveyorSpeed)
            {
                _rbtnCnvSpeed.Checked = true;
                _numConveyorSpeed.Enabled = true;
                _numLineTroughput.Enabled = false;
                _numLineTroughput.Value = CalculateLineThroughput();
            }
            else if (m_activeSimProductFlow.TriggerBase == TriggerBase.ThroughPut)
            {
                // The stored throughput is loaded before the radio button is checked, so the mode
                // branch of _numLineTroughput_ValueChanged follows whatever button state was in
                // place before the load.
                _numLineTroughput.Value = storedThroughput;
                _rbtnLineThroughput.Checked = true;
                _numLineTroughput.Enabled = true;
                _numConveyorSpeed.Enabled = false;
            }

            if (m_activeSimProductFlow.Layout != null)
            {
                _uc2DView.CurrentLayout = m_activeSimProductFlow.Layout;
                ContainerLayout containerLayout = m_activeSimProductFlow.Layout;
                // The layout's own pattern base fills the size boxes. LayoutBase is left unchanged
                // in this branch.
                Helper.SetNumericArrayLength(_numLayoutBase, new Vector2(containerLayout.PatternBase.x, containerLayout.PatternBase.y),
                    true);
            }
            else
            {
                // With no layout, the view is cleared and default sizes are shown. LayoutBase is
                // set directly because _numLayoutBase_ValueChanged returns early while the flag is
                // raised.
                _uc2DView.CurrentLayout = null;  // not layout yet
                Helper.SetNumericArrayLength(_numLayoutBase, new Vector2(500, 300), false);
                LayoutBase = new Vector3(0.5, 0.3, 0);
            }
            _uc2DView.UpdateView(false);
            // The preview only displays the layout; all editing goes through the Edit layout
            // dialog.
            _uc2DView.RemoveKeyAndMouseEvents(); // view is read only
            _uc2DView.ReadOnly = true;

            // Lowered only at the end, so none of the loading assignments above can reach the
            // parent.
            _blockEventFlag = false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Update the item list 
        /// </summary>
        private void UpdateItemList()
        {
            // The list is rebuilt from scratch. Each row's Tag holds the model object, which
            // deletion, removal by ID and the layout dialog read back.
            _lsvProducts.Items.Clear();
            foreach (BaseObject baseObject in m_activeSimProductFlow.Products)
            {
                ListViewItem item = new ListViewItem(baseObject.Name);
                item.Tag = baseObject;
                _lsvProducts.Items.Add(item);
            }
        }

        /// <summary>
        /// Adda a new product (item or container-pattern) to the simulated product flow
        /// </summary>
        /// <param name="obj">The product to add</param>
        private void AddNewProduct(BaseObject obj)
        {
            // Other BaseObject types are ignored, and so is null, because a null reference fails
            // both type tests. That covers a dialog that returns no selection.
            if (obj is Item || obj is ContainerPattern)
            {
                ListViewItem item = new ListViewItem(obj.Name);
                item.Tag = obj;
                _lsvProducts.Items.Add(item);
                // The list row and the model entry are added separately and must stay in step.
                // Nothing here checks for a product that is already in the flow.
                m_activeSimProductFlow.AddProduct(obj);
                SendSimProductFlowDataChanged();
            }
        }

        /// <summary>
        /// Fires event to the parent control when content of this control changes.
        /// </summary>
        private void SendSimProductFlowDataChanged()
        {
            // Suppresses notifications raised by the control assignments in UpdateDataToControls.
            if (_blockEventFlag)
            {
                return;
            }
            SendDataChanged(true);
        }

        /// <summary>
        /// Remove a product
        /// </summary>
        /// <param name="obj">The product to remove</param>
        public void RemoveProductFromListView(BaseObject obj)
        {
            // Walks backwards so that RemoveAt does not shift unvisited rows. Every row whose
            // product has the same ID is removed, and every Tag must be a BaseObject. Only the
            // views change: the model is not touched and no change is reported.
            for (int i = _lsvProducts.Items.Count - 1; i >= 0; i--)
            {
                if ((_lsvProducts.Items[i].Tag as BaseObject).ID == obj.ID)
                {
                    _lsvProducts.Items.RemoveAt(i);
                }
            }
            // The embedded recorded-flow control lists products as well, so it is cleared of the
            // same object.
            _ucSimRecordedProductFlow.RemoveProductFromListView(obj);
        }

        /// <summary>
        /// Lets outside code redraw the preview after changing the shared layout.
        /// </summary>
        public void Update2DView()
        {
            _uc2DView.UpdateView(false);
        }

        /// <summary>
        /// Calculate the line throughput from trigger rate, conveyor speed, and item amount.
        /// </summary>
        /// <returns>The calculated line throughput</returns>
        private decimal CalculateLineThroughput()
        {
            // Zero guards avoid a decimal DivideByZeroException and also cover a missing layout.
            // The result is item areas per trigger distance, converted to items per minute.
            // Example: 4 areas, a trigger distance of 200 mm and 100 mm/s give 200/100 = 2 s per
            // layout, 4/2 = 2 items/s and ×60 = 120 items/minute.
            if (_numTriggerRate.Value == 0 || _numConveyorSpeed.Value == 0 || m_activeSimProductFlow.Layout == null)
                return 0;
            else
                return m_activeSimProductFlow.Layout.ItemAreas.Count / (_numTriggerRate.Value / _numConveyorSpeed.Value) * 60;
        }

        /// <summary>
        /// Calculate the conveyor speed from trigger rate, line throughtput and item amount.
        /// </summary>
        /// <returns>The calculated conveyor speed</returns>
        private int CalculateConveyorSpeed()
        {
            // Inverse of CalculateLineThroughput. Only the area count is guarded, because it is
            // the only divisor. Example: 120 items/minute with 200 mm and 4 areas gives 120/60 ×
            // 200 / 4 = 100 mm/s. The cast truncates, so 100 items/minute with 3 areas gives 111.1
            // and becomes 111. A trigger rate of 0 gives 0.
            if (m_activeSimProductFlow.Layout == null || m_activeSimProductFlow.Layout.ItemAreas.Count == 0)
                return 0;
            else
            {
                decimal retVal = (_numLineTroughput.Value / 60 * _numTriggerRate.Value /
                    m_activeSimProductFlow.Layout.ItemAreas.Count);
                return (int)retVal;
            }
        }

        #endregion

        #region eventhandlers

        /// <summary>
        /// Click button Add a new item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnAddItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the flow's current items. A product is added only when the
            // dialog closes with OK.
            UCAddItem ucAddItem = new UCAddItem(false, false);
            ucAddItem.Items = m_activeSimProductFlow.GetItems();
            FrmBase frmEditPattern = new FrmBase(ucAddItem, Resources.Title_AddSimProdFlow_AddItem, 
                true /*show ok button*/, false, true);
            ucAddItem.UpdateDataToControls();
            DialogResult result = frmEditPattern.ShowDialog();
            if (result == DialogResult.OK)
            {
                AddNewProduct(ucAddItem.Item);
            }
        }

        /// <summary>
        /// Click button Add a new container pattern
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnAddPattern_Click(object sender, EventArgs e)
        {
            // Same flow as adding an item, using the flow's current container patterns.
            UCAddPattern ucAddPattern = new UCAddPattern();
            ucAddPattern.Patterns = m_activeSimProductFlow.GetPatterns();
            FrmBase frmEditPattern = new FrmBase(ucAddPattern, Resources.Title_AddSimProdFlow_AddContainer, true, false, true);
            ucAddPattern.UpdateDataToControls();
            frmEditPattern.StartPosition = FormStartPosition.CenterParent;
            if (frmEditPattern.ShowDialog() == DialogResult.OK)
            {
                AddNewProduct(ucAddPattern.Pattern);
            }
        }

        /// <summary>
        /// Click button delete an item from the flow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnDeleteItem_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (_lsvProducts.SelectedItem == null)
            {
                return;
            }
            // Removes from the model first, then the row, and reports one change.
            m_activeSimProductFlow.Products.Remove(_lsvProducts.SelectedItem.Tag as BaseObject);
            _lsvProducts.SelectedItem.Remove();
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// The iten text has changed, update data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbSimProductFlowName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke. During loading it writes the same name back without
            // notifying the parent.
            m_activeSimProductFlow.Name = _tbSimProductFlowName.Text;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Change between defined or recorded type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _rbtnDefined_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked, and both handlers notify. One switch of type therefore reports two changes.
            if (_rbtnDefined.Checked)
            {
                m_activeSimProductFlow.Recorded = false;
                _gbLayout.Show();
                _gbRecorded.Hide();
                // The trigger rate can be edited only for a user-defined flow.
                _numTriggerRate.Enabled = true;
            }
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Change between defined or recorded type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _rbtnRecorded_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbtnRecorded.Checked)
            {
                m_activeSimProductFlow.Recorded = true;
                _gbLayout.Hide();
                _gbRecorded.Show();
                _ucSimRecordedProductFlow.VerifyRecordedFlow();
                _numTriggerRate.Enabled = false;
            }
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Value in numEditBox changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numTriggerRate_ValueChanged(object sender, EventArgs e)
        {
            // Recomputes whichever value is derived in the current mode. The derived box's own
            // handler then stores it without recomputing the other value, because each handler
            // recalculates only in the mode where its box is the input, so the two boxes never
            // update each other in a loop.
            m_activeSimProductFlow.TriggerRate = (int)_numTriggerRate.Value;
            if (_rbtnCnvSpeed.Checked)
                _numLineTroughput.Value = CalculateLineThroughput();
            else if (_rbtnLineThroughput.Checked)
                _numConveyorSpeed.Value = CalculateConveyorSpeed();
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Value in numEditBox changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numConveyorSpeed_ValueChanged(object sender, EventArgs e)
        {
            // In line-throughput mode this box holds a derived, disabled value, so storing it
            // triggers no further recalculation.
            m_activeSimProductFlow.ConveyorSpeed = (int)_numConveyorSpeed.Value;
            if (_rbtnCnvSpeed.Checked)
                _numLineTroughput.Value = CalculateLineThroughput();
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Value in numEditBox changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numLineTroughput_ValueChanged(object sender, EventArgs e)
        {
            // The box allows one decimal place, but the model keeps an int, so 120.5 items/minute
            // is stored as 120 while the box still shows 120.5.
            m_activeSimProductFlow.Throughput = (int)_numLineTroughput.Value;
            if (_rbtnLineThroughput.Checked)
                _numConveyorSpeed.Value = CalculateConveyorSpeed();
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// The radiobutton is checked or unchecked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _rbtnCnvSpeed_CheckedChanged(object sender, EventArgs e)
        {
            // Switching mode does not recompute the derived value. This handler sends no
            // notification, but every switch also runs _rbtnLineThroughput_CheckedChanged, which
            // does.
            if (_rbtnCnvSpeed.Checked)
            {
                m_activeSimProductFlow.TriggerBase = TriggerBase.ConveyorSpeed;
                _numConveyorSpeed.Enabled = true;
            }
            else
                _numConveyorSpeed.Enabled = false;
        }

        /// <summary>
        /// The radiobutton is checked or unchecked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _rbtnLineThroughput_CheckedChanged(object sender, EventArgs e)
        {
            // TriggerBase is written only when a button becomes checked. The unchecked side only
            // disables its box.
            if (_rbtnLineThroughput.Checked)
            {
                m_activeSimProductFlow.TriggerBase = TriggerBase.ThroughPut;
                _numLineTroughput.Enabled = true;
            }
            else
            {
                _numLineTroughput.Enabled = false;
            }
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Layout parameter changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numLayoutBase_ValueChanged(object sender, EventArgs e)
        {
            // Needs its own guard because it does not go through SendSimProductFlowDataChanged.
            // Without it, loading would overwrite LayoutBase and the layout's PatternBase. It
            // never notifies the parent, so a size change reaches the parent only with a later
            // reported edit.
            if (_blockEventFlag)
            {
                return;
            }
            Vector2 pos = Helper.ReadNumericArrayLengthVec2(_numLayoutBase, true);
            LayoutBase = new Vector3(pos.u, pos.v, 0);
            if (m_activeSimProductFlow.Layout != null)
            {
                // Updates an existing layout in place. With no layout, the value waits in
                // LayoutBase until a layout is created.
                m_activeSimProductFlow.Layout.PatternBase = this.LayoutBase;
            }
            _uc2DView.UpdateView(false);
        }

        /// <summary>
        /// Numberbox for stability changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numStability_ValueChanged(object sender, EventArgs e)
        {
            // Like the other property boxes, this one stores a truncated int and reports the
            // change, which is blocked while loading.
            m_activeSimProductFlow.Stability = (int)_numStability.Value;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Numberbox for orientation stability changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numOriStability_ValueChanged(object sender, EventArgs e)
        {
            m_activeSimProductFlow.OrientationStability = (int)_numOriStability.Value;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Numberbox for position stability changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _numPosStability_ValueChanged(object sender, EventArgs e)
        {
            m_activeSimProductFlow.PositionStability = (int)_numPosStability.Value;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Click button Edit layout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnEditLayout_Click(object sender, EventArgs e)
        {
            // The reference items come from the list's row tags rather than the model, which is
            // why add and delete keep the two in step.
            UCEditLayout layoutCtrl = new UCEditLayout(eLayoutType.Flow,false);
            BaseObjectCollection items = new BaseObjectCollection();
            foreach (ListViewItem item in _lsvProducts.Items)
            {
                items.Add(item.Tag as BaseObject);
            }
            layoutCtrl.RefItems = items;
            // A layout is created lazily with the current LayoutBase and attached to the flow
            // before the dialog opens, so it stays on the flow even if the dialog is cancelled.
            if (m_activeSimProductFlow.Layout == null)
            {
                m_activeSimProductFlow.Layout = new ContainerLayout();
                m_activeSimProductFlow.Layout.PatternBase = LayoutBase;
            }
            layoutCtrl.CurrentLayout = m_activeSimProductFlow.Layout;
            layoutCtrl.UpdateDataToControls();
            FrmBase frmEditLayout = new FrmBase(layoutCtrl, Resources.Title_SimProdFlow_EditLayout, 
                true /*show ok button*/, false, true);
            DialogResult result = frmEditLayout.ShowDialog();
            if (result == DialogResult.OK)
            {
                // After OK, the preview is refreshed and the derived speed or throughput is
                // recomputed, because the number of item areas may have changed. The recomputation
                // sets off a second notification through the derived box's handler.
                _uc2DView.CurrentLayout = m_activeSimProductFlow.Layout;
                _uc2DView.UpdateView(false);
                SendSimProductFlowDataChanged();
                if (_rbtnCnvSpeed.Checked)
                    _numLineTroughput.Value = CalculateLineThroughput();
                else if (_rbtnLineThroughput.Checked)
                    _numConveyorSpeed.Value = CalculateConveyorSpeed();
            }
            else
            {
                // On cancel the preview is only redrawn.
                _uc2DView.UpdateView(false);
            }
        }

        /// <summary>
        /// UCSimRecordedProductFlow data has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="enable"></param>
        void _ucSimRecordedProductFlow_DataChanged(object sender, bool enable)
        {
            // The enable argument is ignored. Any change in the embedded control is reported as a
            // change of this flow.
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Numberbox for z angle minimum value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numAngleMin_ValueChanged(object sender, EventArgs e)
        {
            // Minimum and maximum are stored independently. Nothing here keeps the minimum at or
            // below the maximum, and both boxes allow -360 to 360.
            m_activeSimProductFlow.ZOriDevMin = (int)_numAngleMin.Value;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Numberbox for z angle maximum value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numAngleMax_ValueChanged(object sender, EventArgs e)
        {
            m_activeSimProductFlow.ZOriDevMax = (int)_numAngleMax.Value;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Numberbox for x distance minimum value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numXPosMin_ValueChanged(object sender, EventArgs e)
        {
            // Position deviation limits range from -10000 to 10000 mm and, like the angle limits,
            // are not cross-checked.
            m_activeSimProductFlow.XPosDevMin = (int)_numXPosMin.Value;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Numberbox for x distance maximum value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numXPosMax_ValueChanged(object sender, EventArgs e)
        {
            m_activeSimProductFlow.XPosDevMax = (int)_numXPosMax.Value;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Numberbox for Y distance minimum value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numYPosMin_ValueChanged(object sender, EventArgs e)
        {
            m_activeSimProductFlow.YPosDevMin = (int)_numYPosMin.Value;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Numberbox for Y distance maximum value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numYPosMax_ValueChanged(object sender, EventArgs e)
        {
            m_activeSimProductFlow.YPosDevMax = (int)_numYPosMax.Value;
            SendSimProductFlowDataChanged();
        }

        /// <summary>
        /// Numberbox for rejection ratio changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numRejectionRatio_ValueChanged(object sender, EventArgs e)
        {
            // The box keeps the NumericUpDown default range of 0 to 100, matching the percent
            // label.
            m_activeSimProductFlow.RejectionRatio = (int)_numRejectionRatio.Value;
            SendSimProductFlowDataChanged();
        }

        #endregion

    }
}
