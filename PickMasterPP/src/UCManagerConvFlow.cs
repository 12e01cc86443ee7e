/*
 * Edits one conveyor position flow through a fixed sequence. PosFlow must be set before
 * UpdateDataToControls, because that method reads _posFlow at once. UpdateDataToControls fills the
 * conveyor, camera and sensor combos with equipment that no other flow claims, then restores the
 * flow's own choices. Event handlers keep control enabling in step and refresh the highlighting in
 * the station. Checking a work area makes a private copy in _convWACopies, and signal edits apply
 * only to that copy. UpdateDataFromControls writes the result back, and the getters for Detection
 * and ConvWAs rewrite the project-wide PositionFlow back-references on cameras, sensors and work
 * areas as they do so.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.LayoutCalculator;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Overrides the UCBase pair UpdateDataToControls and UpdateDataFromControls, which move data
    /// between the flow object and the controls in opposite directions.
    /// </summary>
    public partial class UCManagerConvFlow : UCBase
    {
        #region Declarations

        #region Private member

        /// <summary>
        /// Stores the work area list
        /// </summary>
        LgConvWACollection _convWAs = new LgConvWACollection();

        /// <summary>
        /// Local work area list
        /// </summary>
        LgConvWACollection _convWACopies = new LgConvWACollection();

        /// <summary>
        /// Stores the detection settings 
        /// </summary>
        ItemDetection _detection = new ItemDetection();

        /// <summary>            
        /// The new flag initialized by project explorer when a new flow is created.
        /// </summary>  
        private bool _bNewFlow = true;

        /// <summary>            
        /// The pos flow.
        /// </summary>  
        LgPosFlowConv _posFlow;

        #endregion
        #endregion

        #region Public properties

        /// <summary>      
        /// Gets/sets the position flow. It will not render any changes to the controls.
        /// </summary>  
        public LgPosFlowConv PosFlow
        {
            get { return _posFlow; }
            // A non-null flow switches the panel into edit mode. A null value substitutes a fresh
            // LgPosFlowConv and leaves _bNewFlow unchanged, so later code never dereferences a
            // null _posFlow.
            set
            {
                _posFlow = value;
                if (_posFlow != null)
                {
                    _bNewFlow = false;
                }
                else
                {
                    _posFlow = new LgPosFlowConv();
                }
            }
        }

        /// <summary>      
        /// Gets/Sets the conveyor selection.
        /// </summary>  
        public LgConveyor Conveyor
        {
            // Returns null when nothing is selected; the combo only ever holds LgConveyor items.
            get
            {
                if (_cbConveyor.SelectedItem != null)
                {
                    return _cbConveyor.SelectedItem as LgConveyor;
                }
                else return null;
            }
            // UpdateDataToControls lists a conveyor only if it has a work area that no flow uses,
            // including this flow. A conveyor whose work areas all belong to the edited flow is
            // therefore absent, so it is added here before it is selected. Selecting it raises
            // _cbConveyor_SelectedIndexChanged, which rebuilds the work area list.
            set
            {
                if (value != null)
                {
                    if (!_cbConveyor.Items.Contains(value))
                        _cbConveyor.Items.Add(value);
                    _cbConveyor.SelectedItem = value;

                }
                else
                    _cbConveyor.SelectedItem = null;
            }
        }

        /// <summary>
        /// Reading this property changes project state. Every work area that points at this flow is
        /// released, and then each listed item is pointed at the flow if it is checked or released
        /// if not. The same _convWAs instance is rebuilt and returned on every read.
        /// </summary>
        public LgConvWACollection ConvWAs
        {
            get
            {
                _convWAs.Clear();

                //Clears the old work area.PositionFlow reference 
                foreach (LgWABase wa in PPProject.Project.GetAllWAs())
                {
                    // Needed because work areas of a conveyor that was selected earlier are no
                    // longer in the list. Without this pass they would keep pointing at this flow.
                    if (wa.PositionFlow == _posFlow)
                        wa.PositionFlow = null;
                }
                //Adds the PositionFlow to each selected work area.
                foreach (ListViewItem item in _lsvWorkAreas.Items)
                {
                    // The Tag holds the original project work area, not its copy in _convWACopies,
                    // so the back-reference lands on the real object.
                    LgConvWA wa = item.Tag as LgConvWA;
                    if (item.Checked)
                    {
                        wa.PositionFlow = _posFlow;
                        _convWAs.Add(wa);
                    }
                    else
                    {
                        // Clears the link for an unchecked work area even if another pass above
                        // already released it; an unchecked item is never left pointing at any
                        // flow.
                        wa.PositionFlow = null;
                    }
                }
                return _convWAs;
            }
        }

        /// <summary>      
        /// Gets the copy of selected conveyor work areas.
        /// </summary>  
        public LgConvWACollection ConvWACopies
        {
            // Filled by _lsvWorkAreas_ItemChecked with one copy per checked work area. The signal
            // dialog and the default-signal checkbox change these copies, and
            // UpdateDataFromControls later pushes their maps back to the originals.
            get { return this._convWACopies; }            
        }

        /// <summary>      
        /// The detection.
        /// </summary>  
        public ItemDetection Detection
        {
            // Reading this property syncs _detection with the radio buttons. Equipment that is no
            // longer used gets PositionFlow null and is dropped, and chosen equipment is pointed
            // at PosFlow. For example, camera detection with a distance trigger gives
            // Detection=Camera and Trigger=Distance, and any sensor that was attached is released.
            get
            {
                if (_rbtnCamera.Checked)
                {
                    _detection.Detection = DetectionType.Camera;
                    // Camera detection first releases any attached sensor. The sensor is attached
                    // again below only under an I/O trigger with its checkbox ticked.
                    if (_detection.Sensor != null)
                    {
                        _detection.Sensor.PositionFlow = null;
                        _detection.Sensor = null;
                    }
                    //camera
                    LgCamera camera = _cbCamera.SelectedItem as LgCamera;
                    // With no camera selected, whatever camera _detection already holds is kept
                    // unchanged.
                    if (camera != null)
                    {
                        if (_detection.Camera != null && _detection.Camera != camera)
                            _detection.Camera.PositionFlow = null;
                        camera.PositionFlow = PosFlow;
                        _detection.Camera = camera;
                    }
                    //trigger
                    if (_rbtnIOTrig.Checked)
                    {
                        // The sensor comes from the first sensor combo, the one inside the trigger
                        // panel.
                        _detection.Trigger = TriggerType.IO;
                        //checkbox
                        if (_ckbIOSensor.Checked)
                        {
                            LgIOSensor ioSensor = _cbIOSensor.SelectedItem as LgIOSensor;
                            if (ioSensor != null)
                            {
                                ioSensor.PositionFlow = PosFlow;
                                _detection.Sensor = ioSensor;
                            }
                        }
                        else if (_detection.Sensor != null)
                        {
                            _detection.Sensor.PositionFlow = null;
                            _detection.Sensor = null;
                        }
                    }
                    else
                    {
                        // A distance trigger needs no sensor.
                        _detection.Trigger = TriggerType.Distance;
                        if (_detection.Sensor != null)
                        {
                            _detection.Sensor.PositionFlow = null;
                            _detection.Sensor = null;
                        }
                    }
                }
                else if (_rbtnIO.Checked)
                {
                    // I/O detection uses the same sensor for detection and trigger, so both fields
                    // are IOSensor and the camera is released.
                    _detection.Detection = DetectionType.IO;
                    _detection.Trigger = TriggerType.IO;

                    if (_detection.Camera != null)
                    {
                        _detection.Camera.PositionFlow = null;
                        _detection.Camera = null;
                    }
                    // Releasing the old sensor before attaching the new one means a switch from
                    // sensor A to sensor B frees A's PositionFlow.
                    if (_detection.Sensor != null)
                    {
                        _detection.Sensor.PositionFlow = null;
                        _detection.Sensor = null;
                    }
                    //checkbox
                    if (_ckbIOSensor2.Checked)
                    {
                        // I/O detection reads the second sensor combo. Both combos hold the same
                        // sensors, but each keeps its own selection.
                        LgIOSensor ioSensor = _cbIOSensor2.SelectedItem as LgIOSensor;
                        if (ioSensor != null)
                        {
                            ioSensor.PositionFlow = PosFlow;
                            _detection.Sensor = ioSensor;
                        }
                    }
                    else if (_detection.Sensor != null)
                    {
                        _detection.Sensor.PositionFlow = null;
                        _detection.Sensor = null;
                    }
                }
                else
                {
                    // Reached when neither Camera nor I/O is checked, including the case where no
                    // radio button is checked at all. The designer checks none, so a new flow
                    // starts as distance detection.
                    _detection.Detection = DetectionType.Distance;
                    _detection.Trigger = TriggerType.Distance;
                    if (_detection.Camera != null)
                    {
                        _detection.Camera.PositionFlow = null;
                        _detection.Camera = null;
                    }
                    if (_detection.Sensor != null)
                    {
                        _detection.Sensor.PositionFlow = null;
                        _detection.Sensor = null;
                    }
                }
                // The returned object is the one last given to the setter. After Detection =
                // _posFlow.Detection, the getter therefore mutates the flow's own ItemDetection in
                // place.
                return _detection;
            }
            set
            {
                // Replaces the working object; later reads of the getter modify this instance.
                _detection = value;

                if (_detection != null)
                {
                    // Checking the radio buttons raises their CheckedChanged handlers, which set
                    // control enabling and highlighting before the combos are positioned.
                    if (_detection.Detection == DetectionType.Camera)
                    {
                        _rbtnCamera.Checked = true;
                        // The camera combo holds this flow's camera, because the fill loop skips
                        // this flow. A camera that is missing from the combo falls back to the
                        // first entry.
                        if (_detection.Camera != null && _cbCamera.Items.Contains(_detection.Camera))
                            _cbCamera.SelectedItem = _detection.Camera;
                        else if (_cbCamera.Items.Count > 0) _cbCamera.SelectedIndex = 0;

                        if (_detection.Trigger == TriggerType.IO)
                        {
                            _rbtnIOTrig.Checked = true;
                            if (_detection.Sensor != null)
                            {
                                // Ticking the box raises _ckbIOSensor_CheckedChanged, which
                                // enables the sensor combo.
                                _ckbIOSensor.Checked = true;
                                // A sensor missing from the combo leaves the combo at the default
                                // selection of index 0 that UpdateDataToControls set.
                                if (_cbIOSensor.Items.Contains(_detection.Sensor))
                                    _cbIOSensor.SelectedItem = _detection.Sensor;
                            }
                            else
                                _ckbIOSensor.Checked = false;
                        }
                        else
                            _rbtnDistTrig.Checked = true;
                    }
                    else if (_detection.Detection == DetectionType.IO)
                    {
                        // No trigger radio is touched here, because the trigger panel is disabled
                        // for I/O detection.
                        _rbtnIO.Checked = true;

                        if (_detection.Sensor != null)
                        {
                            _ckbIOSensor2.Checked = true;
                            if (_cbIOSensor2.Items.Contains(_detection.Sensor))
                                _cbIOSensor2.SelectedItem = _detection.Sensor;
                        }
                        else
                            _ckbIOSensor2.Checked = false;
                    }
                    else
                    {
                        // Distance detection needs no equipment, so only the radio button is set.
                        _rbtnConvDist.Checked = true;
                    }
                }

            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public UCManagerConvFlow()
        {
            // InitializeComponent creates the controls and wires the handlers, and BuildControl
            // must run afterwards because it writes into those controls.
            InitializeComponent();
            BuildControl();
        }

        ///<summary>
        /// Builds the control from properties
        ///</summary>
        private void BuildControl()
        {
            // Resource strings replace the texts set in the designer.
            _gbWorkArea.Text = Properties.Resources.AddConvFlow_WorkAreaSelection;
            _lbConveyor.Text = Properties.Resources.AddConvFlow_Conveyor;
            _gbItemDetection.Text = Properties.Resources.AddConvFlow_ItemDetection;
            _chWorkArea.Text = Properties.Resources.AddConvFlow_WorkArea;
            _rbtnCamera.Text = Properties.Resources.AddConvFlow_Camera;
            _rbtnIO.Text = Properties.Resources.AddConvFlow_IO;
            _rbtnConvDist.Text = Properties.Resources.AddConvFlow_ConvDist;
            _rbtnIOTrig.Text = Properties.Resources.AddConvFlow_IOTrigger;
            _rbtnDistTrig.Text = Properties.Resources.AddConvFlow_DistanceTrigger;
            _ckbIOSensor.Text = Properties.Resources.AddConvFlow_IOSensor;
            _btnSigConfig.Text = Properties.Resources.AddConvFlow_SigEdt;
            _gbSigConfig.Text = Properties.Resources.AddConvFlow_SigConfig;
            _ckbDefaultSig.Text = Properties.Resources.AddConvFlow_UseDefaultSig;
        }

        #endregion
                
        #region Overrides

        /// <summary>
        /// Updates controls from properties
        /// </summary>        
        public override void UpdateDataToControls()
        {
            // _posFlow is dereferenced immediately, so the PosFlow setter must have run before
            // this method is called.
            base.UpdateDataToControls();
            
            //Default sig update
            if (_posFlow.UseDefaultSignals) { _ckbDefaultSig.Checked = true; }
            else { _ckbDefaultSig.Checked = false; }

            //Load the conveyor list
            foreach (LgWABase wa in PPProject.Project.GetAllWAs())
            {
                // A conveyor is offered only through work areas that no conveyor flow lists, this
                // one included. For example, conveyor A with WA1 in flow F and WA2 free is listed,
                // while conveyor B whose only work area is in F is not.
                if (wa is LgConvWA)
                {
                    //The work area is checked if used by a flow.
                    bool bUsed = false;
                    foreach (LgPosFlowConv flow in PPProject.Project.PosFlowConvs)
                    {
                        if (flow.ConvWAs.Contains(wa))
                        {
                            bUsed = true;
                            break;
                        }
                    }
                    if (!bUsed)
                    {
                        // Several free work areas can share a conveyor, so the Contains check
                        // prevents duplicate entries.
                        LgConveyor conv = (wa as LgConvWA).Conveyor;
                        if (conv != null && !_cbConveyor.Items.Contains(conv))
                            _cbConveyor.Items.Add(conv);
                    }
                }
            }

            //Fill camera combo
            foreach (LgCamera camera in PPProject.Project.Cameras)
            {
                //Camera is checked if used in flows or item mapping.
                bool bUsed = false;
                foreach (LgPosFlowConv flow in PPProject.Project.PosFlowConvs)
                {
                    // The edited flow is skipped so that its own camera stays selectable.
                    if (flow == _posFlow) continue;
                    if (flow.Detection.Camera == camera)
                    {
                        bUsed = true;
                        break;
                    }
                }
                // Position flows of type LgPosFlowIx are never skipped, so a camera used by any of
                // them is always excluded.
                foreach (LgPosFlowIx flow in PPProject.Project.PosFlowIxs)
                {
                    if (flow.Detection.Camera == camera)
                    {
                        bUsed = true;
                        break;
                    }
                }
                if (!bUsed)
                    _cbCamera.Items.Add(camera);
            }
            // This is a default; for an existing flow the Detection setter below overrides it.
            if (_cbCamera.Items.Count > 0)
                _cbCamera.SelectedIndex = 0;

            //Fill sensor combos
            foreach (LgIOSensor sensor in PPProject.Project.IOSensors)
            {
                //Sensor is checked if used in flows.
                bool bUsed = false;
                foreach (LgPosFlowConv flow in PPProject.Project.PosFlowConvs)
                {
                    // Only conveyor flows are checked for sensors; sensors used by LgPosFlowIx
                    // flows are still offered.
                    if (flow == _posFlow) continue;
                    if (flow.Detection.Sensor == sensor)
                    {
                        bUsed = true;
                        break;
                    }
                }
                if (!bUsed)
                {
                    // Both combos receive the same sensors, so checking only the first combo's
                    // count is enough to index both.
                    _cbIOSensor.Items.Add(sensor);
                    _cbIOSensor2.Items.Add(sensor);
                }
            }
            if (_cbIOSensor.Items.Count > 0)
            {
                _cbIOSensor.SelectedIndex = 0;
                _cbIOSensor2.SelectedIndex = 0;
            }


            // For an existing flow, setting Conveyor raises SelectedIndexChanged, which lists and
            // checks the flow's work areas. The Detection setter then restores the radio buttons
            // and the combos.
            if (!_bNewFlow)
            {
                //Update the internal pos flow conv            
                Conveyor = _posFlow.Conveyor;

                Detection = _posFlow.Detection;
            }
            else
            {
                // For a new flow the first conveyor is preselected, and _bNewFlow makes all of its
                // free work areas come up checked.
                if (_cbConveyor.Items.Count > 0)
                    Conveyor = _cbConveyor.Items[0] as LgConveyor;
            }

            // A final refresh, because the handlers raised above ran while the controls were only
            // partly set.
            UpdateHighLighting();
        }

        /// <summary>
        /// Updates properties from controls
        /// </summary>            
        public override void UpdateDataFromControls()
        {
            // The order matters. The Conveyor getter runs before the signal copy, which looks up
            // originals in that conveyor. The ConvWAs getter runs last, after the Detection getter
            // has updated equipment back-references.
            base.UpdateDataFromControls();
            //Update the connections between flow and conveyor and work areas.
            _posFlow.Conveyor = Conveyor;

            //Updates the detection
            _posFlow.Detection = Detection;
            
            //Update work areas signals
            foreach (LgConvWA wa in ConvWACopies)
            {
                // Copies and originals share an ID, so each copy finds its original in the
                // selected conveyor. Copies exist only for that conveyor because a conveyor change
                // clears them.
                LgConvWA correspondingOriginalWA = Conveyor.ConvWAs.GetBaseObjectByID(wa.ID) as LgConvWA;
                // The map is replaced rather than merged, so a signal removed in the copy
                // disappears from the original too.
                correspondingOriginalWA.PosFlowIOMap.Clear();
                foreach (WorkAreaSignal signal in wa.PosFlowIOMap.Keys)
                {
                    correspondingOriginalWA.PosFlowIOMap.Add(signal, wa.PosFlowIOMap[signal]);
                }
            }

            //Updates default sig flag
            _posFlow.UseDefaultSignals = _ckbDefaultSig.Checked;

            //work areas
            _posFlow.ConvWAs.Clear();
            // Reading ConvWAs repoints PositionFlow on every work area, so checked ones now
            // reference this flow.
            foreach (LgConvWA wa in ConvWAs)
            {
                _posFlow.ConvWAs.Add(wa);
                wa.CheckBaseFrame();
            }

            //Add the flow to the collection            
            if (_bNewFlow)
            {
                // Only a new flow is added, so editing an existing flow does not add it to the
                // collection a second time.
                PPProject.Project.PosFlowConvs.Add(_posFlow);
            }
            //Updates the work areas according to the flow collection.            

            PPProject.Project.SendConveyorFlowCollectionChanged();
        }

        #endregion

        /// <summary>      
        /// The check the use of the detection.
        /// </summary>  
        public bool CheckAddPositionFlow()
        {
            // Returns false after showing an error when the selection is incomplete. Distance
            // detection, and I/O detection with the sensor box unticked, always pass.
            if (_rbtnCamera.Checked)
            {
                if (_cbCamera.SelectedItem == null)
                {
                    Helper.ShowPPPMessageBox(Properties.Resources.AddConvFlow_NoCamera, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (_ckbIOSensor.Checked)
                {
                    // Under a distance trigger the sensor box is disabled and ignored even if it
                    // is still ticked, so no sensor is required.
                    if (_cbIOSensor.SelectedItem == null && !_rbtnDistTrig.Checked)
                    {
                        Helper.ShowPPPMessageBox(Properties.Resources.AddConvFlow_NoIOSensor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            else if (_rbtnIO.Checked)
            {
                if (_ckbIOSensor2.Checked)
                {
                    if (_cbIOSensor2.SelectedItem == null)
                    {
                        Helper.ShowPPPMessageBox(Properties.Resources.AddConvFlow_NoIOSensor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Check or uncheck the user signals configuration.
        /// </summary>        
        /// <param name="workAreas">Work area selection used to check if all signal have been configured.</param>
        private void VerifySignals(LgConvWACollection workAreas)
        {
            // Collects one error block per invalid work area into a single message for the error
            // provider.
            string sTemp = string.Empty;
            string sMessage = string.Empty;
            bool bAllValid = true;

            //Checks only the listed work areas and the references.                     
            foreach (LgConvWA wa in workAreas)
            {
                // Validates the map of the copy, which holds the unsaved edits, against its
                // reference task.
                IOMapInfo ioMapInfo = LgConvWA.CheckIoMapValid(wa, wa.RefTask, wa.PosFlowIOMap);
                if (!ioMapInfo.isValid)
                {
                    // Each block is the formatted header with the work area name, a newline and
                    // the validator's error text. Blocks are appended in list order.
                    sTemp = string.Format(Properties.Resources.AddConvFlow_InvalidSigConfig, wa.Name) + "\n" + ioMapInfo.ioMapErrorMsg;
                    sMessage += sTemp;
                    if (bAllValid)
                        bAllValid = false;
                }
            }

            // Clearing first removes a stale error icon when the signals have become valid. An
            // empty collection counts as valid and shows green.
            _errorProvider.Clear();
            //Updates info label   
            if (bAllValid)
            {
                _lbSigInfo.Text = Properties.Resources.Signals_MsgSignalsAreValid;
                _ucStatusLight.LightStatus = eStatusLight.Green;
            }
            else
            {
                _lbSigInfo.Text = Properties.Resources.Signals_MsgSignalsAreInvalid;
                // The full combined message appears on the error provider next to the info label.
                _errorProvider.SetError(_lbSigInfo, sMessage);
                _ucStatusLight.LightStatus = eStatusLight.Red;
            }
        }

        /// <summary>
        /// Updates highlighting of selected mechanisms and controller logic design settings.
        /// </summary>
        private void UpdateHighLighting()
        {
            // Rebuilds the highlight from scratch, so equipment that was deselected loses its
            // highlight. It reads the controls directly, not _detection.
            Helper.ClearSelectionInStation();

            //Gets every checked work area ref task mechanism to be added to the selection to be highlighted
            foreach (ListViewItem item in _lsvWorkAreas.Items)
            {
                // The Tag check covers items without a work area attached.
                if (item.Checked && item.Tag != null)
                {
                    LgConvWA wa = item.Tag as LgConvWA;

                    if (wa.RefTask != null && wa.RefTask.Task != null)
                    {
                        // Highlights the mechanism of each checked work area's task; work areas
                        // without a task are skipped.
                        Helper.AddSelectionInStation(wa.RefTask.Task.Mechanism);
                    }
                }
            }

            //Add the selected conv to the selection to be highlighted
            if (_cbConveyor.SelectedItem != null)
            {
                // A direct cast is used because the combo holds only LgConveyor items.
                LgConveyor conv = (LgConveyor)_cbConveyor.SelectedItem;
                if (conv.ConveyorGC != null)
                {
                    Helper.AddSelectionInStation(conv.ConveyorGC);
                }
            }

            //Selects the selected sensors and camera
            if (_rbtnCamera.Checked)
            {
                if (_cbCamera.SelectedItem != null)
                {
                    LgCamera camera = (LgCamera)_cbCamera.SelectedItem;
                    if (camera.VirtualCamera != null)
                    {
                        Helper.AddSelectionInStation(camera.VirtualCamera);
                    }
                }

                // Same rule as the Detection getter: the trigger sensor counts only under an I/O
                // trigger with its box ticked.
                if (_rbtnIOTrig.Checked
                && _ckbIOSensor.Checked && _cbIOSensor.SelectedItem != null)
                {
                    LgIOSensor ioSensor = (LgIOSensor)_cbIOSensor.SelectedItem;
                    if (ioSensor.VirtualIOSensor != null)
                    {
                        Helper.AddSelectionInStation(ioSensor.VirtualIOSensor);
                    }
                }
            }
            else if (_rbtnIO.Checked
                && _ckbIOSensor2.Checked && _cbIOSensor2.SelectedItem != null)
            {
                // Under I/O detection the sensor comes from the second combo.
                LgIOSensor ioSensor = (LgIOSensor)_cbIOSensor2.SelectedItem;
                if (ioSensor.VirtualIOSensor != null)
                {
                    Helper.AddSelectionInStation(ioSensor.VirtualIOSensor);
                }
            }
        }

        /// <summary>      
        /// The __cb conveyor_ selected index changed.
        /// Updates the list of workareas when the user selects a new conv
        /// </summary>  
        /// <param name="sender">The __cb conveyor_ selected index changed sender.</param>
        /// <param name="e">The __cb conveyor_ selected index changed event arguments.</param>
        private void _cbConveyor_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Get work area collection 
            LgConveyor selectedConveyor = Conveyor;
            // With nothing selected, the current list and copies stay as they are.
            if (selectedConveyor == null)
                return;

            //Clear the current WA collection
            ConvWACopies.Clear();

            // The copies were cleared just above, so the list and _convWACopies start empty
            // together. Copies are rebuilt by _lsvWorkAreas_ItemChecked.
            _lsvWorkAreas.Items.Clear();
            //No WA found
            if (selectedConveyor.ConvWAs.Count == 0)
            {
                // No work areas means an empty collection, which VerifySignals reports as valid.
                VerifySignals(ConvWACopies);
                return;
            }

            //Fill list with conveyor work areas
            foreach (LgConvWA wa in selectedConveyor.ConvWAs)
            {
                // Work areas owned by another flow are hidden, so one work area never serves two
                // flows.
                if (wa.PositionFlow == null || wa.PositionFlow == _posFlow)
                {
                    ListViewItem item = new ListViewItem(wa.Name);
                    item.Tag = wa;
                    _lsvWorkAreas.Items.Add(item);
                    // Items are checked if they already belong to this flow; for a new flow every
                    // listed item is checked.
                    if (_posFlow.ConvWAs.GetBaseObjectByID(wa.ID) != null || _bNewFlow)
                    {
                        item.Checked = true;
                    }
                }
            }
            
            UpdateHighLighting();
        }

        /// <summary>
        /// Updates the camera and visibility of panels (only one detection available).
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _rbtnCamera_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the radio that loses the check as well as the one that
            // gains it. Only the gaining one changes enabling, but both refresh the highlighting.
            if (_rbtnCamera.Checked)
            {
                _cbCamera.Enabled = true;
                // The trigger panel holds the camera combo, both trigger radios and the first
                // sensor checkbox and combo.
                _panTrigger.Enabled = true;
                _ckbIOSensor2.Enabled = false;
                _cbIOSensor2.Enabled = false;
                // The sensor combo follows its checkbox, just as _ckbIOSensor_CheckedChanged does.
                if (_ckbIOSensor.Checked)
                {
                    _cbIOSensor.Enabled = true;
                }
                else
                {                    
                    _cbIOSensor.Enabled = false;
                }
            }
                        
            UpdateHighLighting();
        }

        /// <summary>
        /// Updates the camera and visibility of panels (only one detection available).
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _rbtnIO_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbtnIO.Checked)
            {                
                // The I/O sensor controls sit outside the trigger panel, so they are enabled
                // individually.
                _ckbIOSensor2.Enabled = true;
                _cbIOSensor2.Enabled = true;
                _cbCamera.Enabled = false;                
                _panTrigger.Enabled = false;
                // Corrects the combo enabled just above so that it follows its checkbox.
                if (_ckbIOSensor2.Checked)
                {
                    _cbIOSensor2.Enabled = true;
                }
                else
                {                    
                    _cbIOSensor2.Enabled = false;
                }
            }
            
            UpdateHighLighting();
        }

        /// <summary>
        /// Updates the camera and visibility of panels (only one detection available).
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _rbtnConvDist_CheckedChanged(object sender, EventArgs e)
        {
            // Distance detection disables every equipment control.
            if (_rbtnConvDist.Checked)
            {
                _ckbIOSensor2.Enabled = false;
                _cbIOSensor2.Enabled = false;               
                _cbCamera.Enabled = false;                
                _panTrigger.Enabled = false;
            }
            
            UpdateHighLighting();
        }

        /// <summary>
        /// Enables or disables io trigger
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _rbtnIOTrig_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the sensor checkbox; its combo is enabled only when the box is ticked.
            if (_rbtnIOTrig.Checked)
            {
                _ckbIOSensor.Enabled = true;
                if (_ckbIOSensor.Checked)
                {
                    _cbIOSensor.Enabled = true;                    
                }                
            }
            
            UpdateHighLighting();
        }

        /// <summary>
        /// Enables or disables distance trigger
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _rbtnDistTrig_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is disabled but keeps its checked state, which the Detection getter
            // ignores under a distance trigger.
            if (_rbtnDistTrig.Checked)
            {
                _ckbIOSensor.Enabled = false;
                _cbIOSensor.Enabled = false;                
            }
            
            UpdateHighLighting();
        }

        /// <summary>
        /// Enables or disables sensor with IOTrig radiobutton
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _ckbIOSensor_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes enabling; the sensor is attached when Detection is read.
            if (_ckbIOSensor.Checked)
            {
                _cbIOSensor.Enabled = true;
            }
            else
            {
                _cbIOSensor.Enabled = false;
            }
            
            UpdateHighLighting();
        }

        /// <summary>
        /// Enables or disables sensor with IO radiobutton
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _ckbIOSensor2_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the trigger sensor checkbox, but for the sensor used by I/O detection.
            if (_ckbIOSensor2.Checked)
            {
                _cbIOSensor2.Enabled = true;
            }
            else
            {
                _cbIOSensor2.Enabled = false;
            }
            
            UpdateHighLighting();
        }

        /// <summary>
        /// Restores the IO signal settings and verifies signal.
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _ckbDefaultSig_CheckedChanged(object sender, EventArgs e)
        {
            //Restore IO signals
            if (_ckbDefaultSig.Checked)
            {                
                // Acts only when the box is ticked; unticking keeps the current maps. It resets
                // the copies, and the originals change only in UpdateDataFromControls.
                foreach (LgConvWA wa in ConvWACopies)
                {
                    wa.SetDefaultPosFlowIOMap();
                }
                //Check signal
                VerifySignals(_convWACopies);                
            }
        }

        /// <summary>
        /// Updates the ConvWACopies check whether the item is checked.
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _lsvWorkAreas_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The Tag is the original work area that _cbConveyor_SelectedIndexChanged attached.
            LgConvWA originalWCCWA = e.Item.Tag as LgConvWA;

            //Update ConvWACopies
            if (e.Item.Checked)
            {
                //Copies the work area (FT #4)
                LgConvWA wa = new LgConvWA();
                // The copy is a separate LgConvWA, so signal edits stay off the original until
                // they are saved.
                originalWCCWA.Copy(wa);
                // The copy gets the default map when the default box is ticked or when the
                // original has no signals. For example, an original with an empty map gets
                // defaults even if the box is unticked.
                if (_ckbDefaultSig.Checked || originalWCCWA.PosFlowIOMap.Count == 0)
                {
                    wa.SetDefaultPosFlowIOMap();
                }
                else
                {
                    foreach (WorkAreaSignal signal in originalWCCWA.PosFlowIOMap.Keys)
                    {
                        // Entries go into the copy's own map, so later edits to the copy leave the
                        // original's dictionary unchanged.
                        wa.PosFlowIOMap.Add(signal, originalWCCWA.PosFlowIOMap[signal]);
                    }
                }
                ConvWACopies.Add(wa);
            }
            else
            {
                // The copy is a different object from the Tag, so it is found by the shared ID.
                LgConvWA wa = (ConvWACopies.GetBaseObjectByID(originalWCCWA.ID) as LgConvWA);
                //Remove work area from the list
                ConvWACopies.Remove(wa);
            }

            //Update signals
            VerifySignals(ConvWACopies);
            // Validation and highlighting follow every check change.
            UpdateHighLighting();
        }

        /// <summary>
        /// Opens the signal connection editing window.
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _btnSigConfig_Click(object sender, EventArgs e)
        {
            // The dialog receives the copy collection itself together with the current default
            // flag.
            UCPosFlowSignalConnections wpfConnection = new UCPosFlowSignalConnections();
            wpfConnection.WorkAreas = ConvWACopies;            
            wpfConnection.UseDefaultSignals = _ckbDefaultSig.Checked;
            wpfConnection.UpdateDataToControls();

            FrmBase modifyWindow = new FrmBase(wpfConnection, Properties.Resources.Title_PosFlow_EditIOSignals, true, false, true);
            modifyWindow.StartPosition = FormStartPosition.WindowsDefaultLocation;
            // ShowDialog blocks until the window closes.
            DialogResult result = modifyWindow.ShowDialog();

            if (result == DialogResult.OK)
            {
                wpfConnection.UpdateDataFromControls();

                // Ticking the default box from here raises _ckbDefaultSig_CheckedChanged only when
                // the box actually changes, and that handler resets the copies to default maps.
                if (wpfConnection.UseDefaultSignals)
                {
                    _ckbDefaultSig.Checked = true;
                }
                else
                {
                    _ckbDefaultSig.Checked = false;
                }
            }
            modifyWindow.Dispose();
            // Runs after both OK and Cancel, so the status light always matches the current
            // copies.
            VerifySignals(ConvWACopies);
        }

        /// <summary>
        /// Updates highlighting of possible changes in selected camera.
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _cbCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Highlighting changes only; the camera is attached when Detection is read.
            UpdateHighLighting();
        }

        /// <summary>
        /// Updates highlighting of possible changes in selected sensor.
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _cbIOSensor2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Highlighting changes only; the sensor is attached when Detection is read.
            UpdateHighLighting();
        }

        /// <summary>
        /// Updates highlighting of possible changes in selected sensor.
        /// </summary>        
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _cbIOSensor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Highlighting changes only; the trigger sensor is attached when Detection is read.
            UpdateHighLighting();
        }

        #region Dispose
        
        /// <summary>
        /// Implements IDisposable.
        /// </summary>        
        /// <param name="disposing">Clean up any resources being used.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the error provider that InitializeComponent created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    } //End of class
} //End of namespace
