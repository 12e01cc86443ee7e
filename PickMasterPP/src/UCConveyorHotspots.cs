/*
 * Hosts the hotspot editor for one conveyor and passes it that conveyor's graphic component, a
 * marker size derived from the width, and the hotspot collection. Assigning RefConveyor moves the
 * removal-event subscription to the new conveyor and reloads the controls. The embedded editor
 * works on its own list, which only goes back into the conveyor's collection when OK calls
 * UpdateDataFromControls. After that write, OK notifies the project, sends the OK and close
 * signals and has each of the conveyor's work areas recheck its base frame. Cancel only sends the
 * cancel signal and never calls UpdateDataFromControls.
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

namespace PickMasterPP.UI
{
  public partial class UCConveyorHotspots : UCBase
  {
    #region Class Declaration ////////////////////////////////////////////////////
    private LgConveyor m_refConveyor;

    public LgConveyor RefConveyor
    {
      get { return m_refConveyor; }
      set
      {
        // Unhooking the previous conveyor stops it calling back here; delegates compare by method
        // and target, so this new delegate instance removes the earlier subscription.
        if (m_refConveyor != null)
        {
          m_refConveyor.ObjectRemoved -= new EventHandler(m_refObject_ObjectRemoved);
        }
        m_refConveyor = value;
        if (m_refConveyor != null)
        {
          m_refConveyor.ObjectRemoved += new EventHandler(m_refObject_ObjectRemoved);
        }
        // Runs on every assignment, including null, where UpdateDataToControls returns right after
        // the base call.
        UpdateDataToControls();
      }
    }

    public UCConveyorHotspots()
    {
      InitializeComponent();
      BuildControl();
    }

    private void BuildControl()
    {
      ControlHeaderText = Resources.ConveyorHotspots_Title;
      _lbName.Text = Resources.ConveyorHotspots_ConvName;

      _btnOK.Text = UIDef.StringOK();
      _btnCancel.Text = UIDef.StringCancel();
    }

    public override void UpdateDataToControls()
    {
      base.UpdateDataToControls();
      if (m_refConveyor == null) return;

      // While the flag is set, _ucHotspots_DataChanged returns early, so loading the editor does
      // not call SendDataChanged(true).
      _blockEventFlag = true;

      _tbConveyorName.Text = m_refConveyor.Name;

      _ucHotspots.RefGC = m_refConveyor.ConveyorGC;
      // Marker size is half the conveyor width divided by 1000; a width of 800 gives 0.4.
      _ucHotspots.RefItemSize = m_refConveyor.Width * 0.5 / 1000;
      // The editor fills its working list from this collection in the next call.
      _ucHotspots.ModelHotspots = m_refConveyor.Hotspots;
      _ucHotspots.UpdateDataToControls();

      _blockEventFlag = false;
    }

    public override void UpdateDataFromControls()
    {
      base.UpdateDataFromControls();
      if (m_refConveyor == null) return;

      _ucHotspots.UpdateDataFromControls();
    }

    public override void DeactivateControl()
    {
      base.DeactivateControl();

      if (m_refConveyor != null)
      {
        // Drops the conveyor subscription, then lets the editor remove its 3D markers and graphic
        // picking.
        m_refConveyor.ObjectRemoved -= new EventHandler(m_refObject_ObjectRemoved);
      }
      _ucHotspots.DeactivateControl();
    }

    #endregion ///////////////////////////////////////////////////////////////

    #region Event Handler ////////////////////////////////////////////////////
    private void _ucHotspots_DataChanged(object sender, bool enable)
    {
      if (_blockEventFlag) return;
      SendDataChanged(true);
    }

    private void _btnOK_Click(object sender, EventArgs e)
    {
      // Writes the editor's list back into the conveyor before the collection-changed notice, so
      // listeners see the edited hotspots.
      this.UpdateDataFromControls();

      PPProject.Project.SendConveyorCollectionChanged();

      SendDataChanged(false);
      SendOKPressed();
      SendClosePressed();

      // Runs after the close signals and assumes m_refConveyor is set.
      foreach (LgConvWA oWA in m_refConveyor.ConvWAs)
      {
        oWA.CheckBaseFrame();
      }
    }

    private void _btnCancel_Click(object sender, EventArgs e)
    {
      SendCancelPressed();
    }

    private void _btnHelp_Click(object sender, EventArgs e)
    {
      Helper.ShowSpecifiedHelpPage(this, @"doc26.html");
    }
    #endregion
  }

  partial class UCConveyorHotspots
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
      this._lbName = new System.Windows.Forms.Label();
      this._tbConveyorName = new System.Windows.Forms.TextBox();
      this._btnOK = new System.Windows.Forms.Button();
      this._btnCancel = new System.Windows.Forms.Button();
      this._btnHelp = new System.Windows.Forms.Button();
      this._gbHotSpots = new System.Windows.Forms.GroupBox();
      this._ucHotspots = new PickMasterPP.UI.UCEditHotspots();
      this._gbHotSpots.SuspendLayout();
      this.SuspendLayout();
      // 
      // _lbName
      // 
      this._lbName.AutoSize = true;
      this._lbName.Location = new System.Drawing.Point(9, 12);
      this._lbName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this._lbName.Name = "_lbName";
      this._lbName.Size = new System.Drawing.Size(125, 20);
      this._lbName.TabIndex = 1;
      this._lbName.Text = "Conveyor Name:";
      // 
      // _tbConveyorName
      // 
      this._tbConveyorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this._tbConveyorName.Location = new System.Drawing.Point(178, 8);
      this._tbConveyorName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this._tbConveyorName.Name = "_tbConveyorName";
      this._tbConveyorName.ReadOnly = true;
      this._tbConveyorName.Size = new System.Drawing.Size(388, 26);
      this._tbConveyorName.TabIndex = 0;
      // 
      // _btnOK
      // 
      this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btnOK.Location = new System.Drawing.Point(334, 677);
      this._btnOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this._btnOK.Name = "_btnOK";
      this._btnOK.Size = new System.Drawing.Size(112, 38);
      this._btnOK.TabIndex = 6;
      this._btnOK.Text = "OK";
      this._btnOK.UseVisualStyleBackColor = true;
      this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
      // 
      // _btnCancel
      // 
      this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btnCancel.Location = new System.Drawing.Point(456, 677);
      this._btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this._btnCancel.Name = "_btnCancel";
      this._btnCancel.Size = new System.Drawing.Size(112, 38);
      this._btnCancel.TabIndex = 7;
      this._btnCancel.Text = "Cancel";
      this._btnCancel.UseVisualStyleBackColor = true;
      this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
      // 
      // _btnHelp
      // 
      this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
      this._btnHelp.Location = new System.Drawing.Point(4, 675);
      this._btnHelp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this._btnHelp.Name = "_btnHelp";
      this._btnHelp.Size = new System.Drawing.Size(38, 38);
      this._btnHelp.TabIndex = 8;
      this._btnHelp.UseVisualStyleBackColor = true;
      this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
      // 
      // _gbHotSpots
      // 
      this._gbHotSpots.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._gbHotSpots.Controls.Add(this._ucHotspots);
      this._gbHotSpots.Location = new System.Drawing.Point(4, 94);
      this._gbHotSpots.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this._gbHotSpots.Name = "_gbHotSpots";
      this._gbHotSpots.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this._gbHotSpots.Size = new System.Drawing.Size(564, 574);
      this._gbHotSpots.TabIndex = 9;
      this._gbHotSpots.TabStop = false;
      this._gbHotSpots.Text = "Hotspots";
      // 
      // _ucHotspots
      // 
      this._ucHotspots.ControlHeaderText = null;
      this._ucHotspots.ControlVisibleFlag = true;
      this._ucHotspots.HelpTopic = null;
      this._ucHotspots.LastWindowPosition = new System.Drawing.Point(0, 0);
      this._ucHotspots.LastWindowSize = new System.Drawing.Size(0, 0);
      this._ucHotspots.Location = new System.Drawing.Point(9, 29);
      this._ucHotspots.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this._ucHotspots.Name = "_ucHotspots";
      this._ucHotspots.ParentObject = null;
      this._ucHotspots.RefGC = null;
      this._ucHotspots.RefItemSize = 0;
      this._ucHotspots.Size = new System.Drawing.Size(546, 535);
      this._ucHotspots.TabIndex = 1;
      this._ucHotspots.UcDataChanged = false;
      this._ucHotspots.UcSizable = true;
      this._ucHotspots.UndoStepName = null;
      this._ucHotspots.DataChanged += new PickMasterPP.UI.UCBase.UCBaseDataChangedEvent(this._ucHotspots_DataChanged);
      // 
      // UCConveyorHotspots
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gbHotSpots);
      this.Controls.Add(this._btnHelp);
      this.Controls.Add(this._btnCancel);
      this.Controls.Add(this._btnOK);
      this.Controls.Add(this._tbConveyorName);
      this.Controls.Add(this._lbName);
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.Name = "UCConveyorHotspots";
      this.Size = new System.Drawing.Size(573, 717);
      this._gbHotSpots.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label _lbName;
    private System.Windows.Forms.TextBox _tbConveyorName;
    private System.Windows.Forms.Button _btnOK;
    private System.Windows.Forms.Button _btnCancel;
    private System.Windows.Forms.Button _btnHelp;
    private System.Windows.Forms.GroupBox _gbHotSpots;
    private PickMasterPP.UI.UCEditHotspots _ucHotspots;
  }
}
