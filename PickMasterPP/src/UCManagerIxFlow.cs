/*
 * Edits one indexed position flow: its detection (camera or I/O), the work areas that take part
 * and each area's position flow signal map. PosFlow must be set before UpdateDataToControls, which
 * fills the camera and work area lists from the project and shows the flow's current values.
 * Checking a work area creates a working copy in IxWACopies, and signal edits and validation act
 * only on these copies. UpdateDataFromControls writes the detection, the copies' signal maps and
 * the checked areas back to the project objects, then raises the indexed flow change notification.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
  public partial class UCManagerIxFlow : UCBase
  {
    /// <summary>
    /// Passing null starts a new flow and leaves _bNewFlow true, so every listed work area starts
    /// checked and the flow is added to the project on save; any other value marks the flow as
    /// existing.
    /// </summary>
    public LgPosFlowIx PosFlow
    {
      get { return _posFlow; }
      set
      {
        _posFlow = value;
        if (_posFlow == null)
          _posFlow = new LgPosFlowIx();
        else
          _bNewFlow = false;
      }
    }

    /// <summary>
    /// Rebuilds the collection on each read and also changes the work areas: checked ones get this
    /// flow and an Order counted from 1 in list order, unchecked ones lose their flow. For items A
    /// checked, B unchecked and C checked, A gets Order 1, C gets Order 2 and B gets PositionFlow
    /// null.
    /// </summary>
    public LgIxWACollection IxWAs
    {
      get
      {
        _ixWAs.Clear();
        var i = 1;
        foreach (ListViewItem item in _lsvWorkAreas.Items)
        {
          var ixWa = item.Tag as LgIxWA;
          if (item.Checked)
          {
            ixWa.PositionFlow = _posFlow;
            ixWa.Order = i++;
            _ixWAs.Add(ixWa);
          }
          else
            ixWa.PositionFlow = null;
        }
        return _ixWAs;
      }
    }

    public LgIxWACollection IxWACopies
    {
      get { return _ixWACopies; }
    }

    /// <summary>
    /// Reading writes the controls into _detection and links objects. In camera mode the selected
    /// camera gets this flow, and with no selection the previous camera stays. In I/O mode the
    /// previous camera is released. Trigger is always PosFlow.
    /// </summary>
    public ItemDetection Detection
    {
      get
      {
        if (_rbtnCamera.Checked)
        {
          _detection.Detection = DetectionType.Camera;
          var cam = _cbCamera.SelectedItem as LgCamera;
          if (cam != null)
          {
            if (_detection.Camera != null && _detection.Camera != cam)
              _detection.Camera.PositionFlow = null;
            cam.PositionFlow = PosFlow;
            _detection.Camera = cam;
          }
        }
        else
        {
          _detection.Detection = DetectionType.IO;
          if (_detection.Camera != null)
          {
            _detection.Camera.PositionFlow = null;
            _detection.Camera = null;
          }
        }

        _detection.Trigger = TriggerType.IO;
        return _detection;
      }
      // Setting the radio buttons raises their CheckedChanged handlers. A stored camera that is
      // not in the list falls back to the first listed camera.
      set
      {
        _detection = value;
        if (_detection.Detection == DetectionType.Camera)
        {
          _rbtnCamera.Checked = true;
          if (_detection.Camera != null && _cbCamera.Items.Contains(_detection.Camera))
          {
            _cbCamera.SelectedItem = _detection.Camera;
            return;
          }
          if (_cbCamera.Items.Count > 0)
          {
            _cbCamera.SelectedIndex = 0;
            return;
          }
        }
        else
          _rbtnIO.Checked = true;
      }
    }

    #region private attributes

    private LgIxWACollection _ixWAs = new LgIxWACollection();
    private LgIxWACollection _ixWACopies = new LgIxWACollection();
    private LgPosFlowIx _posFlow;
    private ItemDetection _detection = new ItemDetection();
    /// <summary>
    /// Stays true until PosFlow is given a non-null flow.
    /// </summary>
    private bool _bNewFlow = true;

    #endregion

    public UCManagerIxFlow()
    {
      InitializeComponent();
      BuildControl();
    }

    #region private method

    private void BuildControl()
    {
      _gbWorkArea.Text = Resources.AddIxFlow_WorkAreaSelection;
      _gbItemDetection.Text = Resources.AddIxFlow_ItemDetection;
      _chWorkArea.Text = Resources.AddIxFlow_WorkArea;
      _rbtnCamera.Text = Resources.AddIxFlow_Camera;
      _rbtnIO.Text = Resources.AddIxFlow_IO;

      _btnSigConfig.Text = Resources.AddIxFlow_SigEdt;
      _gbSigConfig.Text = Resources.AddIxFlow_SigConfig;
      _ckbDefaultSig.Text = Resources.AddIxFlow_UseDefaultSig;
    }

    public override void UpdateDataToControls()
    {
      base.UpdateDataToControls();

      if (_posFlow.UseDefaultSignals)
        _ckbDefaultSig.Checked = true;
      else
        _ckbDefaultSig.Checked = false;

      // A camera is offered only when no conveyor position flow and no other indexed flow uses it,
      // so the current flow's own camera stays available.
      foreach (LgCamera cam in PPProject.Project.Cameras)
      {
        var bCamAvailable = false;
        foreach (LgPosFlowConv posFlow in PPProject.Project.PosFlowConvs)
          if (posFlow.Detection.Camera == cam)
          {
            bCamAvailable = true;
            break;
          }

        foreach (LgPosFlowIx posFlow in PPProject.Project.PosFlowIxs)
          if (posFlow != _posFlow && posFlow.Detection.Camera == cam)
          {
            bCamAvailable = true;
            break;
          }

        if (!bCamAvailable)
          _cbCamera.Items.Add(cam);
      }
      if (_cbCamera.Items.Count > 0)
        _cbCamera.SelectedIndex = 0;

      // Runs after the camera list is filled so the stored camera can be found in it; for a new
      // flow the first camera stays selected.
      if (!_bNewFlow)
        Detection = _posFlow.Detection;

      //Add all available workareas
      foreach (LgTask task in PPProject.Project.GetAllTasks())
        foreach (LgIxWA ixWA in task.IxWAs)
          if (ixWA.PositionFlow == null || ixWA.PositionFlow == _posFlow)
          {
            var item = new ListViewItem(ixWA.Name) {Tag = ixWA};
            _lsvWorkAreas.Items.Add(item);
            // An area is listed only when it is free or already in this flow, and it is checked
            // when it belongs to this flow or when the flow is new.
            if (_posFlow.IxWAs.GetBaseObjectByID(ixWA.ID) != null || _bNewFlow)
              item.Checked = true;
          }
      UpdateHighLighting();
    }

    public override void UpdateDataFromControls()
    {
      base.UpdateDataFromControls();
      _posFlow.Detection = Detection;
      // Each copy's signal map replaces the map of the first work area with the same ID across all
      // tasks; copies with no match are skipped.
      foreach (LgIxWA ixWACopy in IxWACopies)
        foreach (LgTask task in PPProject.Project.GetAllTasks())
        {
          var ixWa = task.IxWAs.GetBaseObjectByID(ixWACopy.ID) as LgIxWA;
          if (ixWa != null)
          {
            ixWa.PosFlowIOMap.Clear();
            foreach (WorkAreaSignal key in ixWACopy.PosFlowIOMap.Keys)
              ixWa.PosFlowIOMap.Add(key, ixWACopy.PosFlowIOMap[key]);

            break;
          }
        }
      _posFlow.UseDefaultSignals = _ckbDefaultSig.Checked;
      // The flow's list is cleared and refilled from IxWAs, whose getter also sets PositionFlow
      // and Order on every listed area.
      _posFlow.IxWAs.Clear();
      foreach (LgIxWA ixWa in IxWAs)
        _posFlow.IxWAs.Add(ixWa);
      // Only a new flow is added here, so an existing flow is not added a second time.
      if (_bNewFlow)
        PPProject.Project.PosFlowIxs.Add(_posFlow);
      PPProject.Project.SendIndexedFlowCollectionChanged();
    }

    /// <summary>
    /// Call before UpdateDataFromControls. Returns false and shows an error when camera detection
    /// is chosen without a camera.
    /// </summary>
    public bool CheckAddPositionFlow()
    {
      if (_rbtnCamera.Checked == true && _cbCamera.SelectedItem == null)
      {
        Helper.ShowPPPMessageBox(Resources.AddIxFlow_NoCamera, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Checks every given area's map and joins the error texts of all invalid ones into one tooltip
    /// on the status label. An empty collection counts as valid.
    /// </summary>
    private void VerifySignals(LgIxWACollection workAreas)
    {
      var strErrorMsg = string.Empty;
      var strErrorTooltip = string.Empty;
      var signalsAreValid = true;

      foreach (LgIxWA ixWa in workAreas)
      {
        var ioMapInfo = LgWABase.CheckIoMapValid(ixWa, ixWa.RefTask, ixWa.PosFlowIOMap);

        if (!ioMapInfo.isValid)
        {
          strErrorMsg =
            string.Format(Resources.AddIxFlow_InvalidSigConfig, ixWa.Name)
            + "\n"
            + ioMapInfo.ioMapErrorMsg;

          strErrorTooltip += strErrorMsg;
          if (signalsAreValid == true)
            signalsAreValid = false;
        }
      }

      // Cleared first so a tooltip from an earlier check does not remain once the signals become
      // valid.
      _errorProvider.Clear(); //clear error tooltip

      if (signalsAreValid)
      {
        _lbSigInfo.Text = Resources.AddIdxWA_MsgSignalsArevalid;
        _ucStatusLight.LightStatus = eStatusLight.Green;
      }
      else
      {
        _lbSigInfo.Text = Resources.AddIdxWA_MsgSignalsAreInvalid;
        _errorProvider.SetError(_lbSigInfo, strErrorTooltip);
        _ucStatusLight.LightStatus = eStatusLight.Red;
      }
    }

    /// <summary>
    /// Replaces the station selection with the checked areas' geometry and task mechanisms and, in
    /// camera mode, the selected camera's virtual camera.
    /// </summary>
    private void UpdateHighLighting()
    {
      Helper.ClearSelectionInStation();
      foreach (ListViewItem item in _lsvWorkAreas.Items)
        if (item.Checked && item.Tag != null)
        {
          var ixWA = (LgIxWA) item.Tag;
          Helper.AddSelectionInStation(ixWA.LinkedGC);
          if (ixWA.RefTask != null && ixWA.RefTask.Task != null)
            Helper.AddSelectionInStation(ixWA.RefTask.Task.Mechanism);
        }
      if (_rbtnCamera.Checked && _cbCamera.SelectedItem != null)
      {
        var camera = (LgCamera) _cbCamera.SelectedItem;
        if (camera.VirtualCamera != null)
          Helper.AddSelectionInStation(camera.VirtualCamera);
      }
    }

    #endregion

    #region UI event handlers

    /// <summary>
    /// Checking adds a copy of the area holding either the default map or its current map;
    /// unchecking removes the copy with the same ID. The original area is not changed here.
    /// </summary>
    private void _lsvWorkAreas_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
      var ixWa = e.Item.Tag as LgIxWA;
      if (e.Item.Checked)
      {
        var ixWaNew = new LgIxWA();
        ixWa.Copy(ixWaNew);

        // Defaults are used when the checkbox is set or the area has no mapping yet, so a copy of
        // an unmapped area starts from the defaults.
        if (_ckbDefaultSig.Checked || ixWa.PosFlowIOMap.Count == 0)
          ixWaNew.SetDefaultPosFlowIOMap();
        else
          foreach (WorkAreaSignal key in ixWa.PosFlowIOMap.Keys)
            ixWaNew.PosFlowIOMap.Add(key, ixWa.PosFlowIOMap[key]);

        IxWACopies.Add(ixWaNew);
      }
      else
      {
        var ixWA = IxWACopies.GetBaseObjectByID(ixWa.ID) as LgIxWA;
        IxWACopies.Remove(ixWA);
      }
      VerifySignals(IxWACopies);
      UpdateHighLighting();
    }

    private void _rbtnCamera_CheckedChanged(object sender, EventArgs e)
    {
      if (_rbtnCamera.Checked)
        _cbCamera.Enabled = true;
      UpdateHighLighting();
    }

    private void _rbtnIO_CheckedChanged(object sender, EventArgs e)
    {
      if (_rbtnIO.Checked)
        _cbCamera.Enabled = false;
      UpdateHighLighting();
    }

    /// <summary>
    /// Only checking resets the maps; unchecking keeps the copies' current maps, defaults included,
    /// for further editing.
    /// </summary>
    private void _ckbDefaultSig_CheckedChanged(object sender, EventArgs e)
    {
      if (_ckbDefaultSig.Checked)
      {
        foreach (LgIxWA ixWa in IxWACopies)
          ixWa.SetDefaultPosFlowIOMap();

        VerifySignals(IxWACopies);
      }
    }

    /// <summary>
    /// The editor is given IxWACopies and the checkbox state, and on OK its result is read back
    /// before the checkbox is synced.
    /// </summary>
    private void _btnSigConfig_Click(object sender, EventArgs e)
    {
      var ucEditor = new UCPosFlowSignalConnections
                       {
                         WorkAreas = IxWACopies,
                         UseDefaultSignals = _ckbDefaultSig.Checked
                       };
      ucEditor.UpdateDataToControls();

      var frm = new FrmBase(ucEditor, Resources.Title_PosFlow_EditIOSignals, true, false, true)
                  {StartPosition = FormStartPosition.WindowsDefaultLocation};
      var result = frm.ShowDialog();
      if (result == DialogResult.OK)
      {
        ucEditor.UpdateDataFromControls();
        // Setting the checkbox to true raises its handler, which resets every copy to the default
        // map.
        if (ucEditor.UseDefaultSignals)
          _ckbDefaultSig.Checked = true;
        else
          _ckbDefaultSig.Checked = false;
      }

      frm.Dispose();

      // Runs whether or not the dialog was accepted, so the status always matches the copies as
      // they are now.
      VerifySignals(IxWACopies);
    }

    #endregion
  }
}
