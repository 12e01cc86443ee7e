/*
 * Edits hotspots in a working list. UpdateDataToControls fills that list from the model, shows it
 * and selects the first entry. Selecting an entry loads its world location and name into the
 * location editor, and each edit there is written back to the selected hotspot. Add and Delete
 * change only the working list, and UpdateDataFromControls copies it back into the model. While a
 * hotspot is selected, a translucent white plate and a frame marker sit at its location and the
 * view centres on it. _blockEventFlag silences the selection and location handlers while controls
 * are filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Properties;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
using System.Collections.Generic;

namespace PickMasterPP.UI
{
  public partial class UCEditHotspots : UCBase
  {
    #region Class Declaration ////////////////////////////////////////////////////
    /// <summary>
    /// Supplies the location editor's local base transform and the owner of newly added hotspots;
    /// UpdateDataToControls may replace it from the first hotspot's binding object.
    /// </summary>
    private GraphicComponent m_refGC;
    /// <summary>
    /// referenced item size
    /// </summary>
    private double m_refItemSize;
    /// <summary>
    /// Created on the first indicator update and set back to null by RemoveDummyIndicator.
    /// </summary>
    private Item m_dummyIndicator = null;
    private IndicatorObject itemOriginIndicator;

    #region Properties

    public GraphicComponent RefGC
    {
      get { return m_refGC; }
      set
      {
        // Null is ignored, so the previous component and base transform stay in place.
        if (value == null) return;

        m_refGC = value;
        _ucFrameLocation.LocalBaseTransform = m_refGC.Transform;
      }
    }

    public double RefItemSize
    {
      get { return m_refItemSize; }
      set { m_refItemSize = value; }
    }

    public Hotspot SelectedHotspot
    {
      get
      {
        // The list is single-select, so the first selected item is the selection; a Tag that is
        // not a Hotspot yields null.
        if (_lsvHotspots.SelectedItems.Count == 0) return null;
        return _lsvHotspots.SelectedItems[0].Tag as Hotspot;
      }
    }

    private HotspotCollection m_modelHotspots = new HotspotCollection();
    public HotspotCollection ModelHotspots
    {
      get { return m_modelHotspots; }
      set
      {
        // Null is ignored and the previous collection is kept; the default is an empty collection.
        if (value == null) return;
        m_modelHotspots = value;
      }
    }

    /// <summary>
    /// List entries, add and delete all act on this list; the model only changes in
    /// UpdateDataFromControls.
    /// </summary>
    private HotspotCollection m_modelHotspotsCopy = new HotspotCollection();
    #endregion // Properties

    public UCEditHotspots()
    {
      InitializeComponent();
      BuildControl();
    }
    private void BuildControl()
    {
      // Runs in the constructor, where UpdateIndicator returns at once because nothing is selected
      // yet.
      EnableGraphicPick();
      UpdateIndicator();
    }

    public override void UpdateDataToControls()
    {
      base.UpdateDataToControls();

      _blockEventFlag = true;

      _ucFrameLocation.UpdateDataToControls();
      // The working list is reloaded from the model on every call, and list entries are tagged
      // with its items.
      m_modelHotspotsCopy.CloneFrom(m_modelHotspots);

      if (m_modelHotspotsCopy.Count > 0)
      {
        // The first hotspot's binding object picks the base frame: a conveyor gives its conveyor
        // component, an LgIxWA gives its linked component, and anything else clears m_refGC while
        // the editor keeps its previous base transform. With no hotspots, m_refGC is left as it
        // was.
        object q = m_modelHotspotsCopy[0].BindingObject;
        if (q is LgConveyor)
        {
          m_refGC = ((LgConveyor)q).ConveyorGC;
        }
        else if (q is LgIxWA)
        {
          m_refGC = ((LgIxWA)q).LinkedGC;
        }
        else
        {
          m_refGC = null;
        }

        if (m_refGC != null)
        {
          _ucFrameLocation.LocalBaseTransform = m_refGC.Transform;
        }
      }

      _lsvHotspots.Items.Clear();
      foreach (Hotspot p in m_modelHotspotsCopy)
      {
        AddIntoList(p);
      }

      // This selection happens while the flag is still set, so the selection handler returns early
      // and the buttons and location editor are not refreshed here.
      if (_lsvHotspots.Items.Count > 0)
        _lsvHotspots.Items[0].Selected = true;

      _blockEventFlag = false;
    }

    private ListViewItem AddIntoList(Hotspot hotspot)
    {
      ListViewItem item = new ListViewItem(hotspot.Name);
      item.Tag = hotspot;
      _lsvHotspots.Items.Add(item);
      return item;
    }

    private void UpdateButtonStatusOnSelectedHotspot()
    {
      if (_lsvHotspots.SelectedItems.Count > 0)
      {
        // The first hotspot can be moved but not renamed or deleted; any later one allows all
        // three.
        if (_lsvHotspots.SelectedItems[0].Index == 0)
        {
          _ucFrameLocation.Enabled = true;
          _ucFrameLocation.EnableLocationName(false);
          _btnDeleteCorner.Enabled = false;
        }
        else
        {
          _ucFrameLocation.Enabled = true;
          _ucFrameLocation.EnableLocationName(true);
          _btnDeleteCorner.Enabled = true;
        }
      }
      else
      {
        // No selection, No button enabled.
        _ucFrameLocation.Enabled = false;
        _ucFrameLocation.EnableLocationName(false);
        _btnDeleteCorner.Enabled = false;
      }
    }

    private void UpdateHotspotDataToUI()
    {
      if (SelectedHotspot == null) return;
      // If setting these values raises the editor's change event, that handler returns early, so
      // half-loaded values are not written back to the hotspot.
      _blockEventFlag = true;

      _grHotspot.Text = SelectedHotspot.Name;

      Hotspot hs = SelectedHotspot;
      _ucFrameLocation.SetTransformInWorldFrame(hs.GlobalLocation, false);
      _ucFrameLocation.LocationName = hs.Name;

      _blockEventFlag = false;

      // Runs after the flag is cleared, once the editor holds this hotspot's location.
      UpdateIndicator();
    }

    private void UpdateHotspotDataFromUI()
    {
      if (SelectedHotspot == null) return;

      // Read in world coordinates, matching how UpdateHotspotDataToUI loaded it.
      SelectedHotspot.GlobalLocation = _ucFrameLocation.TransformInWorldFrame;
      SelectedHotspot.Name = _ucFrameLocation.LocationName;

      _lsvHotspots.SelectedItems[0].SubItems[0].Text = SelectedHotspot.Name;
    }

    public override void UpdateDataFromControls()
    {
      // Commits pending edits of the selected hotspot to the working list before that list is
      // copied into the model.
      UpdateHotspotDataFromUI();
      m_modelHotspots.CloneFrom(m_modelHotspotsCopy);
    }

    public void ShowRotationControl(bool show)
    {
      _ucFrameLocation.ShowOrientationCtrl = show;
      _ucFrameLocation.ShowRotationBtns = show;
    }

    public override void DeactivateControl()
    {
      base.DeactivateControl();
      DisableGraphicPick();
      RemoveDummyIndicator();
    }


    #endregion ///////////////////////////////////////////////////////////////
    private void _lsvHotspots_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_blockEventFlag) return;

      UpdateButtonStatusOnSelectedHotspot();
      UpdateHotspotDataToUI();
    }

    private void _btnAddNewHotspot_Click(object sender, EventArgs e)
    {
      string name;
      // The name comes from the working list's NextValidName with the resource prefix, before the
      // new hotspot is added to it.
      name = m_modelHotspotsCopy.NextValidName(Resources.ConveyorCorner_HotSpot);
      Hotspot hs = new Hotspot(name, m_refGC);
      // Selecting the new entry fires the selection handler, which loads it into the editor and
      // moves the markers.
      AddIntoList(hs).Selected = true;
      m_modelHotspotsCopy.Add(hs);
      SendDataChanged(true);
    }

    private void _btnDeleteHotspot_Click(object sender, EventArgs e)
    {
      if (_lsvHotspots.SelectedItems.Count == 0) return;

      // Removes the entry from the working list and the view, then selects the first entry, which
      // fires the selection handler again. The delete button is disabled for index 0, so the first
      // entry cannot be deleted this way.
      m_modelHotspotsCopy.Remove(_lsvHotspots.SelectedItems[0].Tag as Hotspot);
      _lsvHotspots.Items.Remove(_lsvHotspots.SelectedItems[0]);
      if (_lsvHotspots.Items.Count > 0)
      {
        _lsvHotspots.Items[0].Selected = true;
      }

      SendDataChanged(true);
    }

    private void _ucFrameLocation_DataChanging(object sender, EventArgs args)
    {
      // Each edit updates the selected hotspot, moves the markers and reports a change.
      if (_blockEventFlag) return;
      UpdateHotspotDataFromUI();
      UpdateIndicator();
      SendDataChanged(true);
    }
    #region Dummy Indicator Item

    private void UpdateIndicator()
    {
      Hotspot hs = this.SelectedHotspot;
      if (hs == null) return;

      // The position is taken from the location editor rather than from the stored hotspot.
      Matrix4 wobjFrame = _ucFrameLocation.TransformInWorldFrame;
      UpdateDummyIndicator(wobjFrame);
    }

    private IndicatorObject GetItemOriginIndicator()
    {
      if (itemOriginIndicator == null)
      {
        // Built once at identity with size 0.05 and reused; UpdateDummyIndicator moves it.
        itemOriginIndicator = IndicatorObject.CreateIndicator_RefFrame(Matrix4.Identity, 0.05);
      }

      return itemOriginIndicator;
    }

    private void RemoveItemOriginIndicator()
    {
      if (itemOriginIndicator != null)
      {
        itemOriginIndicator.Remove();
        itemOriginIndicator = null;
      }
    }

    private void UpdateDummyIndicator(Matrix4 wobjFrame)
    {
      if (m_dummyIndicator == null)
      {
        // Size is set only at creation, so later RefItemSize changes do not resize an existing
        // plate; a RefItemSize of 0.4 gives a 0.4 by 0.4 plate that is 0.001 thick.
        m_dummyIndicator = new Item(eItemType.Box);
        m_dummyIndicator.Size = new Vector3(RefItemSize, RefItemSize, 0.001);
        m_dummyIndicator.ItemColor = Color.White;
        m_dummyIndicator.Name = "_dummy_hotspot_indicator_";

        m_dummyIndicator.LinkedGC.Opacity = 0.5;

        m_dummyIndicator.CreateSC(true);
        // Picking is off, so the marker cannot be selected in the view.
        m_dummyIndicator.VirtualItem.PickingEnabled = false;
        m_dummyIndicator.VirtualItem.Visible = true;
      }

      m_dummyIndicator.VirtualItem.Transform.Matrix = wobjFrame;
      GetItemOriginIndicator().Position = wobjFrame;

      // Called on every update, so each selection or edit moves the view to the hotspot.
      Helper.SetViewCenterToLocation(wobjFrame, RefItemSize);
    }

    private void RemoveDummyIndicator()
    {
      if (m_dummyIndicator != null)
      {
        m_dummyIndicator.RemoveLineSC();
        // Clearing the field makes the next update build a new plate; the frame marker is removed
        // as well.
        m_dummyIndicator = null;
      }
      RemoveItemOriginIndicator();
    }
    #endregion
  }

  partial class UCEditHotspots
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
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this._scCorner = new System.Windows.Forms.SplitContainer();
      this._btnDeleteCorner = new System.Windows.Forms.Button();
      this._btnAddNewCorner = new System.Windows.Forms.Button();
      this._lsvHotspots = new System.Windows.Forms.ListView();
      this._grHotspot = new System.Windows.Forms.GroupBox();
      this._ucFrameLocation = new PickMasterPP.UI.UCLocation();
      ((System.ComponentModel.ISupportInitialize)(this._scCorner)).BeginInit();
      this._scCorner.Panel1.SuspendLayout();
      this._scCorner.Panel2.SuspendLayout();
      this._scCorner.SuspendLayout();
      this._grHotspot.SuspendLayout();
      this.SuspendLayout();
      // 
      // _scCorner
      // 
      this._scCorner.Location = new System.Drawing.Point(0, 0);
      this._scCorner.Name = "_scCorner";
      // 
      // _scCorner.Panel1
      // 
      this._scCorner.Panel1.Controls.Add(this._btnDeleteCorner);
      this._scCorner.Panel1.Controls.Add(this._btnAddNewCorner);
      this._scCorner.Panel1.Controls.Add(this._lsvHotspots);
      // 
      // _scCorner.Panel2
      // 
      this._scCorner.Panel2.Controls.Add(this._grHotspot);
      this._scCorner.Size = new System.Drawing.Size(381, 330);
      this._scCorner.SplitterDistance = 121;
      this._scCorner.TabIndex = 0;
      // 
      // _btnDeleteCorner
      // 
      this._btnDeleteCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btnDeleteCorner.Enabled = false;
      this._btnDeleteCorner.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
      this._btnDeleteCorner.Location = new System.Drawing.Point(76, 304);
      this._btnDeleteCorner.Name = "_btnDeleteCorner";
      this._btnDeleteCorner.Size = new System.Drawing.Size(40, 23);
      this._btnDeleteCorner.TabIndex = 3;
      this._btnDeleteCorner.UseVisualStyleBackColor = true;
      this._btnDeleteCorner.Click += new System.EventHandler(this._btnDeleteHotspot_Click);
      // 
      // _btnAddNewCorner
      // 
      this._btnAddNewCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._btnAddNewCorner.Image = global::PickMasterPP.Properties.Resources.Ctrl_Add_16;
      this._btnAddNewCorner.Location = new System.Drawing.Point(0, 304);
      this._btnAddNewCorner.Name = "_btnAddNewCorner";
      this._btnAddNewCorner.Size = new System.Drawing.Size(40, 23);
      this._btnAddNewCorner.TabIndex = 2;
      this._btnAddNewCorner.UseVisualStyleBackColor = true;
      this._btnAddNewCorner.Click += new System.EventHandler(this._btnAddNewHotspot_Click);
      // 
      // _lsvHotspots
      // 
      this._lsvHotspots.HideSelection = false;
      this._lsvHotspots.Location = new System.Drawing.Point(1, 3);
      this._lsvHotspots.MultiSelect = false;
      this._lsvHotspots.Name = "_lsvHotspots";
      this._lsvHotspots.Size = new System.Drawing.Size(116, 295);
      this._lsvHotspots.TabIndex = 1;
      this._lsvHotspots.UseCompatibleStateImageBehavior = false;
      this._lsvHotspots.View = System.Windows.Forms.View.List;
      this._lsvHotspots.SelectedIndexChanged += new System.EventHandler(this._lsvHotspots_SelectedIndexChanged);
      // 
      // _grHotspot
      // 
      this._grHotspot.Controls.Add(this._ucFrameLocation);
      this._grHotspot.Location = new System.Drawing.Point(3, 0);
      this._grHotspot.Name = "_grHotspot";
      this._grHotspot.Size = new System.Drawing.Size(250, 328);
      this._grHotspot.TabIndex = 0;
      this._grHotspot.TabStop = false;
      this._grHotspot.Text = "General";
      // 
      // _ucFrameLocation
      // 
      this._ucFrameLocation.AnotherTransformToEdit = null;
      this._ucFrameLocation.ControlHeaderText = null;
      this._ucFrameLocation.ControlVisibleFlag = true;
      this._ucFrameLocation.EditAnotherTransform = true;
      this._ucFrameLocation.Enabled = false;
      this._ucFrameLocation.HelpTopic = null;
      this._ucFrameLocation.LastWindowPosition = new System.Drawing.Point(0, 0);
      this._ucFrameLocation.LastWindowSize = new System.Drawing.Size(0, 0);
      this._ucFrameLocation.LocalBaseTransform = null;
      this._ucFrameLocation.Location = new System.Drawing.Point(5, 16);
      this._ucFrameLocation.LocationName = "";
      this._ucFrameLocation.Name = "_ucFrameLocation";
      this._ucFrameLocation.ParentObject = null;
      this._ucFrameLocation.ShowApplyBtn = false;
      this._ucFrameLocation.ShowLocalRef = true;
      this._ucFrameLocation.ShowName = true;
      this._ucFrameLocation.ShowOrientationCtrl = false;
      this._ucFrameLocation.ShowRobotBaseRef = true;
      this._ucFrameLocation.ShowRotationBtns = false;
      this._ucFrameLocation.Size = new System.Drawing.Size(239, 148);
      this._ucFrameLocation.TabIndex = 4;
      this._ucFrameLocation.UcDataChanged = false;
      this._ucFrameLocation.UcSizable = true;
      this._ucFrameLocation.UndoStepName = null;
      this._ucFrameLocation.DataChanging += new PickMasterPP.UI.UCLocation.DataUCEventChanging(this._ucFrameLocation_DataChanging);
      // 
      // UCEditHotspots
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._scCorner);
      this.Name = "UCEditHotspots";
      this.Size = new System.Drawing.Size(381, 336);
      this._scCorner.Panel1.ResumeLayout(false);
      this._scCorner.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._scCorner)).EndInit();
      this._scCorner.ResumeLayout(false);
      this._grHotspot.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.SplitContainer _scCorner;
    private System.Windows.Forms.Button _btnDeleteCorner;
    private System.Windows.Forms.Button _btnAddNewCorner;
    private System.Windows.Forms.ListView _lsvHotspots;
    private System.Windows.Forms.GroupBox _grHotspot;
    private UCLocation _ucFrameLocation;
  }
}
