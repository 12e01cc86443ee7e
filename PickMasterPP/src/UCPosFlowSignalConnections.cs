/*
 * A wizard page control that lets the user choose, for each work area, which controller I/O signal
 * each position-flow signal is wired to. UpdateDataToControls clones every work area and its
 * PosFlowIOMap into WorkAreaCopies and puts the clones in the work-area combo box. Picking an area
 * loads the controller's signal list asynchronously, fills the list view from that clone's map and
 * colors each row. Edits and the default-signals checkbox change only the clones.
 * UpdateDataFromControls copies the clones' maps back into the originals, so edits reach the work
 * areas only when it is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Controllers.RapidDomain;

using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Both overrides call the base implementation before doing their own work.
    /// </summary>
    public class UCPosFlowSignalConnections : UCBase
    {
        //
        // Constants
        //
        const int ColumnIndexScSig = 0;
        /// <summary>
        /// BuildControl sets the combo-box mode on column 1 by a literal, so that literal and this
        /// constant must stay equal.
        /// </summary>
        const int ColumnIndexVcSig = 1;
        //
        // Fields
        //
        private BaseObjectCollection _workAreas;
        /// <summary>
        /// Edit buffer matched to the originals by ID in UpdateDataFromControls.
        /// </summary>
        private BaseObjectCollection _workAreaCopies = new BaseObjectCollection();
        /// <summary>
        /// Mirrors the default-signals checkbox and is set by its handler.
        /// </summary>
        private bool _bUseDefaultSignals;

        /// <summary>
        /// Rebuilt on each work-area selection. Each list holds one direction and kind of signal
        /// and feeds the drop-down in _lsvWASignals_EditControlShowing.
        /// </summary>
        private SignalCollection _diVcSignals = new SignalCollection();
        private SignalCollection _giVcSignals = new SignalCollection();
        private SignalCollection _doVcSignals = new SignalCollection();
        private SignalCollection _goVcSignals = new SignalCollection();
        private List<string> _allVcSignalNames = new List<string>();

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox _grIOConnections;

        private System.Windows.Forms.ColumnHeader columnHeader1;
        
        private System.Windows.Forms.ColumnHeader columnHeader2;

        private ListViewEx _lsvWASignals;

        private System.Windows.Forms.ComboBox _cbWorkArea;
        private ImageList _imageList;
        private ErrorProvider _errorProvider;
        private Panel _pnErrorIcon;
        private CheckBox _ckbDefaultSig;

        //
        // Properties
        //
        public BaseObjectCollection WorkAreas
        {
            get
            {
                return _workAreas;
            }
            set
            {
                _workAreas = value;
            }
        }

        public BaseObjectCollection WorkAreaCopies
        {
            get
            {
                return _workAreaCopies;
            }
            set
            {
                _workAreaCopies = value;
            }
        }

        /// <summary>
        /// The combo box holds only the clones, so this returns a copy and not an original. It is
        /// null when nothing is selected.
        /// </summary>
        public LgWABase SelectedWA
        {
            get
            {
                return _cbWorkArea.SelectedItem as LgWABase;
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one item can be selected.
        /// </summary>
        private ListViewItem SelectedItem
        {
            get 
            {
                if (_lsvWASignals.SelectedItems.Count > 0)
                {
                    return _lsvWASignals.SelectedItems[0];
                }
                return null;
            }
        }

        public bool UseDefaultSignals
        {
            get
            {
                return _bUseDefaultSignals;
            }
            set
            {
                _bUseDefaultSignals = value;
            }
        }

        /// <summary>
        /// The Tag is set in AddIOConnectionIntoList, so it is the map key for the row.
        /// </summary>
        private WorkAreaSignal SelectedSignal
        {
            get
            {
                if (SelectedItem != null)
                {
                    return SelectedItem.Tag as WorkAreaSignal;
                }
                return null;
            }
        }
        //
        // Constructor
        //
        public UCPosFlowSignalConnections()
        {
            InitializeComponent();
            BuildControl();
        }

        //
        // Methods
        //
        private void BuildControl()
        {
            // DropDown style lets the user type a signal name that is not in the list.
            _lsvWASignals.EditComboBoxStyle = ComboBoxStyle.DropDown;
            _lsvWASignals.SetColumnMode(1, ListViewEx.ColumnMode.ComboBox);

            // The list view uses this image list, so the status-light ImageKey values set in
            // UpdateConnectionValid are looked up here.
            UIDef.InitImageListCtrl(_imageList);

            //globalization
            _grIOConnections.Text = Resources.AddPosFlow_IOConnection;
            _lsvWASignals.Columns[ColumnIndexScSig].Text = Resources.AddPosFlow_WorkAreaIO;
            _lsvWASignals.Columns[ColumnIndexVcSig].Text = Resources.IoControl_Signal;
            _ckbDefaultSig.Text = Resources.IoControl_UseDefaultSig;
        }

        /// <summary>
        /// With no work areas, only the checkbox is synced; its handler then returns early because
        /// no area can be selected.
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            try
            {
                if (WorkAreas.Count == 0) // Work areas haven't been defined
                {
                    _ckbDefaultSig.Checked = UseDefaultSignals;
                }
                else
                {
                    _cbWorkArea.Items.Clear();
                    WorkAreaCopies = new BaseObjectCollection();
                    foreach (LgWABase wa in WorkAreas)
                    {
                        LgWABase waCopy;
                        // Every work area that is not an LgConvWA is cloned as an LgIxWA.
                        if (wa is LgConvWA)
                        {
                            waCopy = new LgConvWA();
                        }
                        else
                        {
                            waCopy = new LgIxWA();
                        }
                        // The map entries are added below into the copy's own dictionary, so edits
                        // made in the list view change only the copy.
                        wa.Copy(waCopy);
                        // Copy PosFlowMaps to waCopy
                        foreach (WorkAreaSignal sig in wa.PosFlowIOMap.Keys)
                        {
                            waCopy.PosFlowIOMap.Add(sig, wa.PosFlowIOMap[sig]); 
                        }

                        WorkAreaCopies.Add(waCopy);
                        
                        _cbWorkArea.Items.Add(waCopy);
                    }

                    if (_cbWorkArea.Items.Count > 0)
                    {
                        // Changing the index raises SelectedIndexChanged, which loads the signals
                        // and fills the list for the first area.
                        _cbWorkArea.SelectedIndex = 0;
                    }
                }                
            }
            catch (Exception e)
            {
                Helper.OutputLog(e);
            }
        }

        /// <summary>
        /// Replaces each original's map with the contents of the copy that has the same ID.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            foreach (LgWABase wa in WorkAreas)
            {
                LgWABase waCopy = this.WorkAreaCopies.GetBaseObjectByID(wa.ID) as LgWABase;
                wa.PosFlowIOMap.Clear();
                foreach (WorkAreaSignal sig in waCopy.PosFlowIOMap.Keys)
                {
                    wa.PosFlowIOMap.Add(sig, waCopy.PosFlowIOMap[sig]);
                }
            }
        }

        /// <summary>
        /// Everything after the await runs on the UI thread once the controller's signal collection
        /// arrives.
        /// </summary>
        private async void _cbWorkArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            SignalCollection allVcSignalNames;
            try
            {
                allVcSignalNames = await SelectedWA.RefTask.ParentCtrl.GetAllVcSignals();
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
                return;
            }
            _allVcSignalNames.Clear();
            foreach (Signal sig in allVcSignalNames)
            {
                _allVcSignalNames.Add(sig.Name);
            }

            _diVcSignals = ControllerOperation.GetSignals(allVcSignalNames, IOFilterTypes.Input | IOFilterTypes.Digital);
            _giVcSignals = ControllerOperation.GetSignals(allVcSignalNames, IOFilterTypes.Input | IOFilterTypes.Group);
            _doVcSignals = ControllerOperation.GetSignals(allVcSignalNames, IOFilterTypes.Output | IOFilterTypes.Digital);
            _goVcSignals = ControllerOperation.GetSignals(allVcSignalNames, IOFilterTypes.Output | IOFilterTypes.Group);

            // When defaults are active but the box is unchecked, checking it runs
            // _ckbDefaultSig_CheckedChanged, which resets the maps and rebuilds the rows. When the
            // box is already checked, the rows are rebuilt here from the selected copy's map.
            if (UseDefaultSignals && !_ckbDefaultSig.Checked)
            {
                _ckbDefaultSig.Checked = true;
            }
            else
            {
                _lsvWASignals.Items.Clear();
                foreach (WorkAreaSignal sig in SelectedWA.PosFlowIOMap.Keys)
                {
                    AddIOConnectionIntoList(sig, SelectedWA.PosFlowIOMap[sig]);
                }
                UpdateConnectionValid(SelectedWA.RefTask);
            }
        }

        /// <summary>
        /// Add pair of signal connection into list view
        /// </summary>
        /// <param name="sig">Work area sigal</param>
        /// <param name="vcSig">Controller I/O sigal name</param>
        /// <returns></returns>
        private ListViewItem AddIOConnectionIntoList(WorkAreaSignal sig, string vcSig)
        {
            // The Strobe_Conv doesn't need to be connected with a IO signal.
            if (SelectedWA is LgConvWA && sig.Name == Resources.IoControl_SignalStrobeConv)
            {
                // The conveyor strobe signal gets no row, but its map entry is left in place.
                // Callers ignore the return value.
                return null;
            }

            // The Tag keeps the WorkAreaSignal so that a later edit can find its map key.
            ListViewItem lvItem = new ListViewItem(sig.Name);
            lvItem.Tag = sig;
            lvItem.SubItems.Add(vcSig);
            _lsvWASignals.Items.Add(lvItem);
            return lvItem;
        }

        /// <summary>
        /// Works in two passes. First, each row gets a status light from a check of that row's
        /// controller signal. Second, every copy's whole map is checked and the error messages are
        /// collected on the panel's error icon.
        /// </summary>
        private void UpdateConnectionValid(LgTask task)
        {
            string vcSigText;

            foreach (ListViewItem item in _lsvWASignals.Items)
            {
                GetScSignalName(item);
                vcSigText = GetVcSignalName(item);

                SignalInfo SigInfo = LgWABase.CheckIoMapValid(SelectedWA, task, vcSigText);

                // A row is green only when the signal has no collision, is not missing and is not
                // unmatched. Any one of these flags makes it red.
                if (!SigInfo.hasCollidingVcSignals && !SigInfo.hasMissingVcSignals && !SigInfo.isUnmatchedScSignal)
                {
                    item.ImageKey = "ImageKey_StatusLight_Green";
                }
                else
                {
                    item.ImageKey = "ImageKey_StatusLight_Red";
                }
            }

            IOMapInfo ioMapInfo;
            string iomapErrorTotalString = String.Empty;
            string iomapErrorString = String.Empty;
            {
                bool bIoMapValid = true;

                foreach (LgWABase wa in WorkAreaCopies)
                {
                    // Checks all copies, not only the selected one, so the error icon covers every
                    // work area.
                    ioMapInfo = PickMasterPP.DataLayer.LgWABase.CheckIoMapValid(wa, task, wa.PosFlowIOMap);
                    if (!ioMapInfo.isValid)
                    {
                        // Each invalid area adds a formatted header with its name, then a newline,
                        // then its error text. Two invalid areas give two such blocks joined
                        // together.
                        iomapErrorString = String.Format(Properties.Resources.AddConvFlow_InvalidSigConfig, wa.Name) + "\n" + ioMapInfo.ioMapErrorMsg;
                        iomapErrorTotalString += iomapErrorString;
 
                        // Once a map is found invalid, the flag stays false for the rest of the
                        // loop.
                        if (bIoMapValid)
                        {
                            bIoMapValid = false;
                        }
                    }
                    
                    // This runs on every pass, but only the final state counts. For example, if A
                    // is valid, B invalid and C valid, the icon is cleared after A, set after B
                    // and still set after C. If there are no copies, the icon is left unchanged.
                    if (bIoMapValid)
                    {
                        _errorProvider.Clear();
                    }
                    else
                    {
                        this._errorProvider.SetIconAlignment(_pnErrorIcon, ErrorIconAlignment.TopLeft);
                        this._errorProvider.SetError(_pnErrorIcon, iomapErrorTotalString);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a null item; otherwise returns the text of the work-area signal column.
        /// </summary>
        private string GetScSignalName(ListViewItem lvItem)
        {
            if (lvItem == null)
            {
                return null;
            }
            return lvItem.SubItems[ColumnIndexScSig].Text;
        }

        private string GetVcSignalName(ListViewItem lvItem)
        {
            if (lvItem == null)
            {
                return null;
            }
            return lvItem.SubItems[ColumnIndexVcSig].Text;
        }

        /// <summary>
        /// Updates the key if it exists, otherwise adds it. A plain Add would throw for a key that
        /// is already present.
        /// </summary>
        private void SetDicItem(Dictionary<WorkAreaSignal, string> dic, WorkAreaSignal scSig, string vcSig)
        {
            if (dic.ContainsKey(scSig))
            {
                dic[scSig] = vcSig;
            }
            else
            {
                dic.Add(scSig, vcSig);
            }
        }

        #region UI Event Handler

        /// <summary>
        /// Whatever text the edit box holds goes into the selected copy's map and into the cell,
        /// and then every row and every map is revalidated.
        /// </summary>
        private void _lsvWASignals_EditComboBoxTextChanged(object sender, EventArgs e)
        {
            if (this.SelectedSignal == null)
            {
                return;
            }
            SetDicItem(SelectedWA.PosFlowIOMap, SelectedSignal, _lsvWASignals.CbEdit.Text);
            SelectedItem.SubItems[ColumnIndexVcSig].Text = _lsvWASignals.CbEdit.Text;

            UpdateConnectionValid(SelectedWA.RefTask);
        }

        private void _lsvWASignals_EditControlShowing(object sender, EventArgs e)
        {
            if (_lsvWASignals.SelectedSubItemIndex == ColumnIndexVcSig)
            {
                WorkAreaSignal sig = this.SelectedSignal;
                if (sig == null)
                {
                    return;
                }

                // The drop-down lists only controller signals of the row's own direction and kind.
                // A signal type with no matching case makes no call.
                switch (sig.SignalType)
                {
                    case DRAVEVIO.Robotics.RobotStudio.Stations.IOSignalType.DigitalInput:
                        _lsvWASignals.SetColumnComboBoxValues(ColumnIndexVcSig, _diVcSignals);
                        break;
                    case DRAVEVIO.Robotics.RobotStudio.Stations.IOSignalType.DigitalOutput:
                        _lsvWASignals.SetColumnComboBoxValues(ColumnIndexVcSig, _doVcSignals);
                        break;
                    case DRAVEVIO.Robotics.RobotStudio.Stations.IOSignalType.DigitalGroupInput:
                        _lsvWASignals.SetColumnComboBoxValues(ColumnIndexVcSig, _giVcSignals);
                        break;
                    case DRAVEVIO.Robotics.RobotStudio.Stations.IOSignalType.DigitalGroupOutput:
                        _lsvWASignals.SetColumnComboBoxValues(ColumnIndexVcSig, _goVcSignals);
                        break;
                }
                _lsvWASignals.CbEdit.Sorted = true;
            }
        }

        /// <summary>
        /// When no work areas exist, SelectedWA would be null, so the handler stops.
        /// </summary>
        private void _ckbDefaultSig_CheckedChanged(object sender, EventArgs e)
        {
            if (this.WorkAreas.Count == 0) //  Work areas have not been defined.
            {
                return;
            }
            // Checking the box locks the list and resets every copy, not just the selected one, to
            // its default map. Unchecking only unlocks the list, and the maps keep their default
            // values until they are edited.
            if (_ckbDefaultSig.Checked)
            {
                _lsvWASignals.Enabled = false;
                UseDefaultSignals = true;
                _lsvWASignals.Items.Clear();
                foreach (LgWABase waCopy in WorkAreaCopies)
                {
                    waCopy.SetDefaultPosFlowIOMap();
                }
                foreach (WorkAreaSignal sig in SelectedWA.PosFlowIOMap.Keys)
                {
                    AddIOConnectionIntoList(sig, SelectedWA.PosFlowIOMap[sig]);
                }
                UpdateConnectionValid(SelectedWA.RefTask);
            }
            else
            {
                _lsvWASignals.Enabled = true;
                UseDefaultSignals = false;
            }
        }
        #endregion
        #region Components Initiation

        /// <summary>
        /// The components container owns the image list and the error provider, because both were
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. BuildControl runs afterwards and replaces the group
        /// and column texts set here with resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPosFlowSignalConnections));
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._grIOConnections = new System.Windows.Forms.GroupBox();
            this._pnErrorIcon = new System.Windows.Forms.Panel();
            this._cbWorkArea = new System.Windows.Forms.ComboBox();
            this._lsvWASignals = new PickMasterPP.Common.ListViewEx();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ckbDefaultSig = new System.Windows.Forms.CheckBox();
            this._grIOConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "");
            this._imageList.Images.SetKeyName(1, "");
            this._imageList.Images.SetKeyName(2, "");
            this._imageList.Images.SetKeyName(3, "");
            // 
            // _grIOConnections
            // 
            this._grIOConnections.Controls.Add(this._pnErrorIcon);
            this._grIOConnections.Controls.Add(this._cbWorkArea);
            this._grIOConnections.Controls.Add(this._lsvWASignals);
            this._grIOConnections.Location = new System.Drawing.Point(0, 0);
            this._grIOConnections.Name = "_grIOConnections";
            this._grIOConnections.Size = new System.Drawing.Size(325, 193);
            this._grIOConnections.TabIndex = 0;
            this._grIOConnections.TabStop = false;
            this._grIOConnections.Text = "Position Flow I/O Connection";
            // 
            // _pnErrorIcon
            // 
            this._pnErrorIcon.Location = new System.Drawing.Point(143, 60);
            this._pnErrorIcon.Name = "_pnErrorIcon";
            this._pnErrorIcon.Size = new System.Drawing.Size(28, 10);
            this._pnErrorIcon.TabIndex = 6;
            // 
            // _cbWorkArea
            // 
            this._cbWorkArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cbWorkArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbWorkArea.FormattingEnabled = true;
            this._cbWorkArea.Location = new System.Drawing.Point(3, 28);
            this._cbWorkArea.Name = "_cbWorkArea";
            this._cbWorkArea.Size = new System.Drawing.Size(195, 21);
            this._cbWorkArea.TabIndex = 6;
            this._cbWorkArea.SelectedIndexChanged += new System.EventHandler(this._cbWorkArea_SelectedIndexChanged);
            // 
            // _lsvWASignals
            // 
            this._lsvWASignals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._lsvWASignals.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this._lsvWASignals.EnableSort = true;
            this._lsvWASignals.FullRowSelect = true;
            this._lsvWASignals.LargeImageList = this._imageList;
            this._lsvWASignals.Location = new System.Drawing.Point(3, 76);
            this._lsvWASignals.MultiSelect = false;
            this._lsvWASignals.Name = "_lsvWASignals";
            this._lsvWASignals.SelectedItem = null;
            this._lsvWASignals.SelectedSubItemIndex = 0;
            this._lsvWASignals.Size = new System.Drawing.Size(319, 106);
            this._lsvWASignals.SmallImageList = this._imageList;
            this._lsvWASignals.StateImageList = this._imageList;
            this._lsvWASignals.TabIndex = 5;
            this._lsvWASignals.UseCompatibleStateImageBehavior = false;
            this._lsvWASignals.View = System.Windows.Forms.View.Details;
            this._lsvWASignals.EditControlShowing += new System.EventHandler(this._lsvWASignals_EditControlShowing);
            this._lsvWASignals.EditComboBoxTextChanged += new System.EventHandler(this._lsvWASignals_EditComboBoxTextChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Conveyor Work Area I/O";
            this.columnHeader1.Width = 137;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Controller I/O";
            this.columnHeader2.Width = 168;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ckbDefaultSig
            // 
            this._ckbDefaultSig.AutoSize = true;
            this._ckbDefaultSig.Location = new System.Drawing.Point(3, 199);
            this._ckbDefaultSig.Name = "_ckbDefaultSig";
            this._ckbDefaultSig.Size = new System.Drawing.Size(80, 17);
            this._ckbDefaultSig.TabIndex = 9;
            this._ckbDefaultSig.Text = "Use default";
            this._ckbDefaultSig.UseVisualStyleBackColor = true;
            this._ckbDefaultSig.CheckedChanged += new System.EventHandler(this._ckbDefaultSig_CheckedChanged);
            // 
            // UCPosFlowSignalConnections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ckbDefaultSig);
            this.Controls.Add(this._grIOConnections);
            this.Name = "UCPosFlowSignalConnections";
            this.Size = new System.Drawing.Size(328, 223);
            this._grIOConnections.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
