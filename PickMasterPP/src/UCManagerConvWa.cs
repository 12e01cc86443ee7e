/*
 * Creates or edits one conveyor work area (LgConvWA) through a Windows Forms panel. Setting ConvWA
 * picks the mode: null builds a fresh work area to be attached to a task later, and non-null edits
 * the given one. UpdateDataToControls fills the controls, and for a new work area it proposes a
 * free conveyor board, task, conveyor and pick or place type. IoMap is the working signal map; the
 * default-signal checkbox, the board selector, the signal dialog and validation all read or
 * replace it. UpdateDataFromControls writes the choices back, but the typed name reaches the work
 * area only through CheckAddNewConveyorWorkArea.
 */
namespace PickMasterPP.UI
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using DRAVEVIO.Robotics.RobotStudio;
    using DRAVEVIO.Robotics.RobotStudio.Environment;
    using DRAVEVIO.Robotics.RobotStudio.Stations;
    using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
    using DRAVEVIO.Robotics.Math;
    using DRAVEVIO.Robotics.Controllers;
    using DRAVEVIO.Robotics.Controllers.Discovery;
    using DRAVEVIO.Robotics.RobotStudio.Controllers;
    using DRAVEVIO.Robotics.Controllers.RapidDomain;
    using RobotStudio.API.Internal;
    using PickMasterPP.Properties;
    using PickMasterPP.Common;
    using PickMasterPP.DataLayer;  
    #endregion

    public class UCManagerConvWa : UCBase
    {
        #region Data members

        /// <summary>
        /// Once ConvWA has been set this is never null, because the setter replaces null with a new
        /// LgConvWA; UpdateDataFromControls and CheckLabel dereference it without checks.
        /// </summary>
        private LgConvWA _convWA = null;

        public LgConvWA ConvWA
        {
            get { return _convWA; }
            // A null value switches to add mode with a new empty work area, and any other value
            // switches to edit mode. Set this before UpdateDataToControls, which branches on
            // _bNewConvWA.
            set
            {
                _convWA = value;
                if (_convWA != null)
                {
                    _bNewConvWA = false;
                    _tbName.Text = _convWA.Name;
                }
                else
                {
                    _bNewConvWA = true;
                    _convWA = new LgConvWA();
                }
                _tbName.Text = _convWA.Name;
            }
        }
        /// <summary>
        /// Write-only; the controller choice lives in the embedded selector, and this only forwards
        /// it.
        /// </summary>
        public LgController Controller
        {
            set
            {
                _ucControllerTaskCnv.SelectedController = value;
            }
        }

        public LgTask SelectedTask
        {
            get
            {
                return _ucControllerTaskCnv.SelectedTask;
            }
            set
            {
                _ucControllerTaskCnv.SelectedTask = value;
            }
        }

        public string ConveyorBoardName
        {
            get
            {
                return _ucControllerTaskCnv.SelectedCnvBoard;
            }
            set
            {
                _ucControllerTaskCnv.SelectedCnvBoard = value;
            }
        }
        public LgConveyor Conveyor
        {
            get
            {
                if (_cbConveyor.SelectedItem != null)
                     return _cbConveyor.SelectedItem as LgConveyor;
                else
                    return null;
            }
            // A conveyor is selected only if it is already among the combo items, so this works
            // only after UpdateDataToControls has filled the list; any other value clears the
            // selection.
            set
            {
                if(value != null && _cbConveyor.Items.Contains(value))
                    _cbConveyor.SelectedItem = value;
                else
                    _cbConveyor.SelectedItem = null;
            }
        }

        /// <summary>
        /// Working copy of the signal map. It is filled from DefaultIoMap, from the edited work
        /// area or by the signal dialog, and it is copied into the work area only in
        /// UpdateDataFromControls, skipping null keys.
        /// </summary>
        public Dictionary<WorkAreaSignal, string> IoMap = new Dictionary<WorkAreaSignal, string>();
        /// <summary>
        /// Defaults for the selected conveyor board, rebuilt on every board change; it is the
        /// source for IoMap while "use default" is checked.
        /// </summary>
        public Dictionary<WorkAreaSignal, string> DefaultIoMap = new Dictionary<WorkAreaSignal, string>();

        /// <summary>
        /// Set only by the ConvWA setter; it selects the add or edit branches in
        /// UpdateDataToControls and UpdateDataFromControls.
        /// </summary>
        private bool _bNewConvWA = true;
        #endregion
        #region Constructor, Dispose

        public UCManagerConvWa()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it subscribes to events of child controls and
            // sets their texts, which don't exist before.
            BuildControl();
        }

        /// <summary>
        /// Hooks up the events and fills the texts of the control
        /// </summary>
        private void BuildControl()
        {
            _ucControllerTaskCnv.SelectedTaskChanged += new EventHandler(_ucControllerTaskCnv_SelectedTaskChanged);
            _ucControllerTaskCnv.SelectedCnvBoardChanged += new EventHandler(_ucControllerTaskCnv_SelectedCnvBoardChanged);

            _gbRobot.Text = Resources.AddConvWA_SelectRobot;
            _btnSigConfig.Text = Resources.AddConvWA_EditSignalConfig;
            _ckbDefaultSig.Text = Resources.AddConvWA_UseDefaultSig;
            _gbWAType.Text = Resources.AddConvWA_WATypeSetting;
            _lbWAType.Text = Resources.AddConvWA_WorkAreaType;
            _rbtnPick.Text = Resources.AddConvWA_WATypePick;
            _rbtnPlace.Text = Resources.AddConvWA_WATypePlace;
            _rbtnOther.Text = Resources.AddConvWA_WATypeOther;
            _gbConveyor.Text = Resources.AddConvWA_SelectConv;
            _lbConveyor.Text = Resources.AddConvWA_Conveyor;
            _gbSigConfig.Text = Resources.AddConvWA_SigConfig;
            _gbProperties.Text = Resources.AddConvWA_Properties;
            _lbName.Text = Resources.AddConvWA_Name;
        } 

        #endregion

        #region Overriden methods

        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            _ucControllerTaskCnv.UpdateDataToControls();
            // The list is rebuilt on every call so that the Conveyor setter further down can find
            // the project's conveyors.
            _cbConveyor.Items.Clear();
            LgConveyorCollection cnvCol = PPProject.Project.Conveyors;
            foreach (LgConveyor cnv in cnvCol)
            {
                _cbConveyor.Items.Add(cnv);
            }
            // #36920
            // Select the first free conveyor board in any controller
            // Select the first free task
            if (_bNewConvWA)
            {
                // Collect which tasks and conveyors already serve pick (reference) or place
                // (logical) work areas anywhere in the project. For example, a reference work area
                // on task T1 with conveyor C1 puts T1 in refTasks and C1 in refCnvs. Non-conveyor
                // work areas add only their task.
                LgWABaseCollection WAs = PPProject.Project.GetAllWAs();
                LgTaskCollection refTasks = new LgTaskCollection();
                LgTaskCollection logTasks = new LgTaskCollection();
                LgConveyorCollection refCnvs = new LgConveyorCollection();
                LgConveyorCollection logCnvs = new LgConveyorCollection();

                foreach (LgWABase wa in WAs)
                {
                    if (wa.SourceType == WaSourceType.Pick)
                    {
                        if (!refTasks.Contains(wa.RefTask))
                            refTasks.Add(wa.RefTask);
                        if(wa is LgConvWA && !refCnvs.Contains((wa as LgConvWA).Conveyor))
                            refCnvs.Add((wa as LgConvWA).Conveyor);
                    }
                    else if (wa.SourceType == WaSourceType.Place)
                    {
                        if (!logTasks.Contains(wa.RefTask))
                            logTasks.Add(wa.RefTask);
                        if (wa is LgConvWA && !logCnvs.Contains((wa as LgConvWA).Conveyor))
                            logCnvs.Add((wa as LgConvWA).Conveyor);
                    }
                }

                LgController ctrl = null;
                ConveyorBoard cnvBoard = null;
                LgConveyor cnv = null;
                LgTask task = null;
                // Pick is the default type when no task is free for place.
                WaSourceType freeWA = WaSourceType.Pick;

                // Controllers are searched in order, and only the first unused board of the first
                // controller that has one is taken; the break at the end of this branch stops the
                // search there.
                foreach (LgController controller in PPProject.Project.Controllers)
                {
                    foreach (ConveyorBoard board in controller.ConveyorBoards)
                    {
                        if (!board.Used)
                        {
                            cnvBoard = board;
                            break;
                        }
                    }
                    if (cnvBoard != null)
                    {
                        ctrl = controller;
                        task = null;
                        // Each task is tested for pick and then for place before the loop moves
                        // on. Take tasks T1, already used by a pick area, and T2, unused: T1 is
                        // chosen as a place area and T2 is never reached. If every task is used
                        // both ways, the first task is kept with the pick type.
                        foreach (LgTask loopTask in controller.Tasks)
                        {
                            // If no tasks are connected we use the first task in this controller
                            if (task == null)
                            {
                                task = loopTask;
                                freeWA = WaSourceType.Pick;
                            }
                            // When we find the first free reference task we break
                            if (!refTasks.Contains(loopTask))
                            {
                                task = loopTask;
                                freeWA = WaSourceType.Pick;
                                break;
                            }
                            // If the task in the conveyor board is free to use with a logical task
                            if (!logTasks.Contains(loopTask))
                            {
                                task = loopTask;
                                freeWA = WaSourceType.Place;
                                break;
                            }
                            
                            UpdateIndexList();
                            int availableIndex = LgWABase.GetFirstUnusedIndex(SelectedTask);
                            if (availableIndex > 0)
                            {
                                _cbIndex.SelectedItem = availableIndex.ToString();
                            }
                        }
                        // The conveyor follows the chosen type. A pick area takes the first
                        // conveyor not used by a place area, and a place area takes the first not
                        // used by a pick area. If none qualifies, the first project conveyor is
                        // used, or null when the project has none.
                        cnv = null;
                        foreach (LgConveyor c in PPProject.Project.Conveyors)
                        {
                            if (cnv == null)
                                cnv = c;

                            if (freeWA == WaSourceType.Pick )
                            {
                                if (!logCnvs.Contains(c))
                                {
                                    cnv = c;
                                    break;
                                }
                            }
                            else if(freeWA == WaSourceType.Place)
                            {
                                if (!refCnvs.Contains(c))
                                {
                                    cnv = c;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
                // The proposal is applied only when a free board was found. Without one, no type
                // button is checked, so UpdateDataFromControls would store SOURCE_OTHER. Checking
                // _ckbDefaultSig here fires its handler, which loads DefaultIoMap into IoMap.
                if (cnvBoard != null)
                {
                    _rbtnPick.Checked = freeWA == WaSourceType.Pick;
                    _rbtnPlace.Checked = freeWA == WaSourceType.Place;
                    _ckbDefaultSig.Checked = true;
                    SelectedTask = task;
                    Controller = ctrl;
                    ConveyorBoardName = cnvBoard.Name;
                    Conveyor = cnv;
                }
            }
            else
            {
                // Edit mode: show the stored type, default-signal flag, task, controller and
                // conveyor.
                switch (_convWA.SourceType)
                {
                    case WaSourceType.Pick:
                        _rbtnPick.Checked = true;
                        break;
                    case WaSourceType.Place:
                        _rbtnPlace.Checked = true;
                        break;
                    case WaSourceType.Other:
                        _rbtnOther.Checked = true;
                        break;
                }
                if (_convWA.UseDefaultSignals)
                {
                    _ckbDefaultSig.Checked = true;
                }
                else
                {
                    _ckbDefaultSig.Checked = false;
                }
                SelectedTask = _convWA.RefTask;
                // The controller comes from the work area's task, so RefTask must be set on any
                // work area edited here.
                Controller = _convWA.RefTask.ParentCtrl;              
                Conveyor = _convWA.Conveyor;
                UpdateIndexList();
                // UpdateIndexList lists only free indexes, so the work area's own index is
                // appended to keep it selectable.
                _cbIndex.Items.Add(_convWA.WorkAreaIndex.ToString());
                _cbIndex.SelectedItem = _convWA.WorkAreaIndex.ToString();
                // Verify that the conveyor board is still there.
                _ucControllerTaskCnv.AddConveyorBoardToControl(_convWA.ConvBoardName);
                 ConveyorBoardName = _convWA.ConvBoardName;

                // The map is copied, so edits made in this panel change the work area only when
                // UpdateDataFromControls runs.
                IoMap.Clear();
                foreach (WorkAreaSignal key in _convWA.WAIOMap.Keys)
                {
                    IoMap.Add(key, _convWA.WAIOMap[key]);
                }
                // If Conveyor work area is already being used the user can not change to another controller or task
                _gbRobot.Enabled = false;
                if(_convWA.ObjectStatus != eObjectStatus.Add || _convWA.Conveyor != null)
                    _gbConveyor.Enabled = false;
                VerifyWASignals();
            }
        }
        /// <summary>
        /// This method is used for getting the new values. This method checks text fields and radio buttons.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
            // When no button is checked, the fall-through stores SOURCE_OTHER.
            if (_rbtnPick.Checked)
                _convWA.SourceType = WaSourceType.Pick;
            else if (_rbtnPlace.Checked)
                _convWA.SourceType = WaSourceType.Place;
            else
                _convWA.SourceType = WaSourceType.Other;

            // Rebuilt from IoMap rather than merged, so signals removed in the panel also
            // disappear from the work area.
            _convWA.WAIOMap.Clear();
            foreach (WorkAreaSignal key in IoMap.Keys)
            {
                if (key != null)
                {
                    _convWA.WAIOMap.Add(key, IoMap[key]);
                }
            }
            _convWA.UseDefaultSignals = _ckbDefaultSig.Checked;
            // Items are index strings, so "3" is stored as 3, and no selection stores -1.
            if (_cbIndex.SelectedItem != null)
            {
                _convWA.WorkAreaIndex = Convert.ToInt32(_cbIndex.SelectedItem.ToString());
            }
            else
                _convWA.WorkAreaIndex = -1;

            // In add mode the work area is bound to the chosen task, conveyor and board and
            // registered with the task. Then every board of the task's controller whose WorkAreaId
            // equals this work area's ID has its mapped mechanism associated under the board name,
            // but only when the task has a controller object.
            if (_bNewConvWA)
            {
                _convWA.RefTask = SelectedTask;
                _convWA.Conveyor = Conveyor;
                _convWA.ConvBoardName = ConveyorBoardName;
                
                SelectedTask.AddConveyorWA(_convWA);
                foreach (ConveyorBoard cnvBoard in _convWA.RefTask.ParentCtrl.ConveyorBoards)
                {
                    if (cnvBoard.WorkAreaId == _convWA.ID && SelectedTask.Irc5Controller != null)
                    {
                        Mechanism mechanism = _convWA.RefTask.ParentCtrl.ConveyorBoardMap[cnvBoard];
                        ApiServices.Controller.AssociateMechanismWithMechanicalUnits(SelectedTask.Irc5Controller, mechanism, new string[] { ConveyorBoardName }, false);
                    }
                }
            }
            else
            {
                // #27339 When user select controller and conveyor
                if (_convWA.Conveyor == null)
                    _convWA.Conveyor = Conveyor;
            }
            // Removes the station highlighting made by UpdateHighLighting.
            Helper.ClearSelectionInStation();
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Checks IoMap against the rapid module
        /// </summary>
        private void VerifyWASignals()
        {
            // Called after every change to the task, board or IoMap. The old error is cleared
            // first, so a valid result also removes a previous error icon and its message.
            IOMapInfo info = LgWABase.CheckIoMapValid(ConvWA, SelectedTask, IoMap);

            _errorProvider.Clear();
            if (info.isValid)
            {
                _lbWASigInfo.Text = Resources.Signals_MsgSignalsAreValid;
                _ucStatusLight.LightStatus = eStatusLight.Green;
            }
            else
            {
                _lbWASigInfo.Text = Resources.Signals_MsgSignalsAreInvalid;
                _errorProvider.SetError(_lbWASigInfo, info.ioMapErrorMsg);
                _ucStatusLight.LightStatus = eStatusLight.Red;
            }
        }
        /// <summary>
        /// Check that the conveyor WA name and task name is ok to use when creating a new conveyor Work Area
        /// </summary>
        /// <returns></returns>
        public bool CheckAddNewConveyorWorkArea()
        {
            // Checks run in order (name, then conveyor, then board), and the first failure shows
            // its message and returns false. The conveyor check passes if either the work area or
            // the combo box has one.
            string CheckLabelMessage;
            if (!CheckLabel(_tbName.Text, out CheckLabelMessage))
            {
                Helper.ShowPPPMessageBox(CheckLabelMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // If the conveyor is a new conveyor not yet connected to the work area 
            if (_convWA.Conveyor == null && Conveyor == null)
            {
                CheckLabelMessage = Resources.AddConvWA_ChooseConv;
                Helper.ShowPPPMessageBox(CheckLabelMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (ConveyorBoardName == null)
            {
                CheckLabelMessage = Resources.AddConvWA_NoCnvBoard;
                Helper.ShowPPPMessageBox(CheckLabelMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// This method checks the name string and sets a new error message if name not valid.
        /// </summary>
        /// <param name="newLabel">label which want to check.</param>
        /// <returns>bool</returns>
        private bool CheckLabel(string newLabel, out string errorMsg)
        {
            // An empty name passes and leaves the stored name unchanged. A non-empty name is
            // tested against the work areas of every task in every controller; only if it passes
            // is it written to _convWA.Name, as a side effect of this check.
            errorMsg = "";
            if (!string.IsNullOrEmpty(newLabel))
            {
                foreach (LgController ctrl in PPProject.Project.Controllers)
                {
                    foreach (LgTask task in ctrl.Tasks)
                    {
                        BaseObject foundObj;
                        if (!task.ConvWAs.NameIsValid(newLabel, _convWA, out foundObj))
                        { 
                            errorMsg = String.Format(Resources.AddConvWA_ConvWANameUsed, newLabel);
                            return false;
                        }
                    }
                }
                _convWA.Name = newLabel;
            }
            return true;
        }
        #endregion
        private void UpdateIndexList()
        {
            // If index id is already found, do not add
            _cbIndex.Items.Clear();
            // Only indexes 1 to 25 are offered, and only those free for the selected task, as
            // strings. For example, if 1 and 2 are taken the list starts at "3".
            for (int i = 1; i <= 25; i++)
            {
                if (LgWABase.IsIndexFree(SelectedTask, i))
                {
                    _cbIndex.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// A new task changes the highlighting and the free indexes, so the list is rebuilt, the
        /// first unused index is preselected when it is positive, and the signals are rechecked
        /// against the new task.
        /// </summary>
        private void _ucControllerTaskCnv_SelectedTaskChanged(object sender, EventArgs e)
        {
            UpdateHighLighting();
            UpdateIndexList();
            int availableIndex = LgWABase.GetFirstUnusedIndex(SelectedTask);
            if (availableIndex > 0)
            {
                _cbIndex.SelectedItem = availableIndex.ToString();
            }
            VerifyWASignals();
        }
        private void _ucControllerTaskCnv_SelectedCnvBoardChanged(object sender, EventArgs e)
        {
            // The defaults depend on the board name, so they are recomputed on every board change.
            // IoMap is overwritten only while "use default" is checked, so a custom map survives a
            // board change.
            DefaultIoMap = _convWA.GetDefaultWAIOMap(ConveyorBoardName);
            if (_ckbDefaultSig.Checked)
            {
                IoMap.Clear();
                foreach (WorkAreaSignal key in DefaultIoMap.Keys)
                {
                    if (key != null)
                    {
                        IoMap.Add(key, DefaultIoMap[key]);
                    }
                }
            }
            VerifyWASignals();
        }
        private void _btnSigConfig_Click(object sender, EventArgs e)
        {
            string msg;
            // Without a board there are no default signals to show, so the dialog is not opened.
            if (ConveyorBoardName == null)
            {
                msg = Resources.AddConvWA_NoCnvBoard;
                Helper.ShowPPPMessageBox(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The dialog gets the current maps, task, work area and default flag. Only OK reads
            // them back; cancel leaves the panel untouched apart from the dialog's own handling.
            UCWASignalConnections uc = new UCWASignalConnections(Resources.AddConvWA_IOConnection, Resources.AddConvWA_IO);
            uc.RefTask = SelectedTask;
            uc.RefWA = ConvWA;
            uc.IoMap = IoMap;
            uc.DefaultIoMap = DefaultIoMap;
            uc.UseDefaultSignals = _ckbDefaultSig.Checked;
            uc.UpdateDataToControls();
            FrmBase frm = new FrmBase(uc, Resources.Title_ConvWA_EditIOSignals, true, false, true) { StartPosition = FormStartPosition.WindowsDefaultLocation };

            if (frm.ShowDialog() == DialogResult.OK)
            {
                uc.UpdateDataFromControls();
                if (uc.UseDefaultSignals)
                {
                    // Changing the checkbox from unchecked to checked fires its handler and
                    // reloads the defaults into IoMap.
                    _ckbDefaultSig.Checked = true;
                }
                else
                {
                    _ckbDefaultSig.Checked = false;
                }
                VerifyWASignals();
            }
            frm.Dispose();
        }
        private void _ckbDefaultSig_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking has an effect; unchecking keeps the current IoMap as the start for
            // manual edits in the signal dialog.
            if (_ckbDefaultSig.Checked)
            {
                IoMap.Clear();
                foreach (WorkAreaSignal key in DefaultIoMap.Keys)
                {
                    if (key != null)
                    {
                        IoMap.Add(key, DefaultIoMap[key]);
                    }
                }
                VerifyWASignals();
            }
        }
        private void _cbConveyor_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateHighLighting();
        }
        private void UpdateHighLighting()
        {
            // Previous highlighting is cleared first, so only the current task's mechanism and the
            // current conveyor's graphic stay selected in the station.
            Helper.ClearSelectionInStation();
            if (SelectedTask != null && SelectedTask.Task != null)
            {
                Helper.AddSelectionInStation(SelectedTask.Task.Mechanism);
            }
            if (Conveyor != null && Conveyor.ConveyorGC != null)
            {
                Helper.AddSelectionInStation(Conveyor.ConveyorGC);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gbRapid = new System.Windows.Forms.GroupBox();
            this._cbIndex = new System.Windows.Forms.ComboBox();
            this._lbIndex = new System.Windows.Forms.Label();
            this._gbWAType = new System.Windows.Forms.GroupBox();
            this._rbtnOther = new System.Windows.Forms.RadioButton();
            this._rbtnPlace = new System.Windows.Forms.RadioButton();
            this._lbWAType = new System.Windows.Forms.Label();
            this._rbtnPick = new System.Windows.Forms.RadioButton();
            this._gbConveyor = new System.Windows.Forms.GroupBox();
            this._cbConveyor = new System.Windows.Forms.ComboBox();
            this._lbConveyor = new System.Windows.Forms.Label();
            this._gbProperties = new System.Windows.Forms.GroupBox();
            this._lbName = new System.Windows.Forms.Label();
            this._tbName = new System.Windows.Forms.TextBox();
            this._gbSigConfig = new System.Windows.Forms.GroupBox();
            this._ckbDefaultSig = new System.Windows.Forms.CheckBox();
            this._lbWASigInfo = new System.Windows.Forms.Label();
            this._ucStatusLight = new PickMasterPP.UI.UCStatusLight();
            this._btnSigConfig = new System.Windows.Forms.Button();
            this._gbRobot = new System.Windows.Forms.GroupBox();
            this._ucControllerTaskCnv = new PickMasterPP.UI.UCControllerTaskCnvH();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._gbRapid.SuspendLayout();
            this._gbWAType.SuspendLayout();
            this._gbConveyor.SuspendLayout();
            this._gbProperties.SuspendLayout();
            this._gbSigConfig.SuspendLayout();
            this._gbRobot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbRapid
            // 
            this._gbRapid.Controls.Add(this._cbIndex);
            this._gbRapid.Controls.Add(this._lbIndex);
            this._gbRapid.Location = new System.Drawing.Point(6, 407);
            this._gbRapid.Name = "_gbRapid";
            this._gbRapid.Size = new System.Drawing.Size(293, 65);
            this._gbRapid.TabIndex = 12;
            this._gbRapid.TabStop = false;
            this._gbRapid.Text = "Rapid properties";
            // 
            // _cbIndex
            // 
            this._cbIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbIndex.FormattingEnabled = true;
            this._cbIndex.Location = new System.Drawing.Point(145, 26);
            this._cbIndex.Name = "_cbIndex";
            this._cbIndex.Size = new System.Drawing.Size(67, 21);
            this._cbIndex.TabIndex = 13;
            // 
            // _lbIndex
            // 
            this._lbIndex.AutoSize = true;
            this._lbIndex.Location = new System.Drawing.Point(9, 29);
            this._lbIndex.Name = "_lbIndex";
            this._lbIndex.Size = new System.Drawing.Size(79, 13);
            this._lbIndex.TabIndex = 0;
            this._lbIndex.Text = "Selection index";
            // 
            // _gbWAType
            // 
            this._gbWAType.Controls.Add(this._rbtnOther);
            this._gbWAType.Controls.Add(this._rbtnPlace);
            this._gbWAType.Controls.Add(this._lbWAType);
            this._gbWAType.Controls.Add(this._rbtnPick);
            this._gbWAType.Location = new System.Drawing.Point(3, 239);
            this._gbWAType.Name = "_gbWAType";
            this._gbWAType.Size = new System.Drawing.Size(295, 89);
            this._gbWAType.TabIndex = 5;
            this._gbWAType.TabStop = false;
            this._gbWAType.Text = "Select work area type";
            // 
            // _rbtnOther
            // 
            this._rbtnOther.AutoSize = true;
            this._rbtnOther.Location = new System.Drawing.Point(153, 67);
            this._rbtnOther.Name = "_rbtnOther";
            this._rbtnOther.Size = new System.Drawing.Size(51, 17);
            this._rbtnOther.TabIndex = 8;
            this._rbtnOther.TabStop = true;
            this._rbtnOther.Text = "Other";
            this._rbtnOther.UseVisualStyleBackColor = true;
            // 
            // _rbtnPlace
            // 
            this._rbtnPlace.AutoSize = true;
            this._rbtnPlace.Location = new System.Drawing.Point(153, 44);
            this._rbtnPlace.Name = "_rbtnPlace";
            this._rbtnPlace.Size = new System.Drawing.Size(52, 17);
            this._rbtnPlace.TabIndex = 7;
            this._rbtnPlace.TabStop = true;
            this._rbtnPlace.Text = "Place";
            this._rbtnPlace.UseVisualStyleBackColor = true;
            // 
            // _lbWAType
            // 
            this._lbWAType.AutoSize = true;
            this._lbWAType.Location = new System.Drawing.Point(8, 21);
            this._lbWAType.Name = "_lbWAType";
            this._lbWAType.Size = new System.Drawing.Size(80, 13);
            this._lbWAType.TabIndex = 4;
            this._lbWAType.Text = "Work area type";
            // 
            // _rbtnPick
            // 
            this._rbtnPick.AutoSize = true;
            this._rbtnPick.Location = new System.Drawing.Point(153, 21);
            this._rbtnPick.Name = "_rbtnPick";
            this._rbtnPick.Size = new System.Drawing.Size(46, 17);
            this._rbtnPick.TabIndex = 6;
            this._rbtnPick.TabStop = true;
            this._rbtnPick.Text = "Pick";
            this._rbtnPick.UseVisualStyleBackColor = true;
            // 
            // _gbConveyor
            // 
            this._gbConveyor.Controls.Add(this._cbConveyor);
            this._gbConveyor.Controls.Add(this._lbConveyor);
            this._gbConveyor.Location = new System.Drawing.Point(3, 181);
            this._gbConveyor.Name = "_gbConveyor";
            this._gbConveyor.Size = new System.Drawing.Size(295, 51);
            this._gbConveyor.TabIndex = 3;
            this._gbConveyor.TabStop = false;
            this._gbConveyor.Text = "Select Conveyor";
            // 
            // _cbConveyor
            // 
            this._cbConveyor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbConveyor.FormattingEnabled = true;
            this._cbConveyor.Location = new System.Drawing.Point(146, 23);
            this._cbConveyor.Name = "_cbConveyor";
            this._cbConveyor.Size = new System.Drawing.Size(144, 21);
            this._cbConveyor.TabIndex = 4;
            this._cbConveyor.SelectedIndexChanged += new System.EventHandler(this._cbConveyor_SelectedIndexChanged);
            // 
            // _lbConveyor
            // 
            this._lbConveyor.AutoSize = true;
            this._lbConveyor.Location = new System.Drawing.Point(9, 25);
            this._lbConveyor.Name = "_lbConveyor";
            this._lbConveyor.Size = new System.Drawing.Size(52, 13);
            this._lbConveyor.TabIndex = 2;
            this._lbConveyor.Text = "Conveyor";
            // 
            // _gbProperties
            // 
            this._gbProperties.Controls.Add(this._lbName);
            this._gbProperties.Controls.Add(this._tbName);
            this._gbProperties.Location = new System.Drawing.Point(3, 3);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.Size = new System.Drawing.Size(295, 56);
            this._gbProperties.TabIndex = 0;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "General";
            // 
            // _lbName
            // 
            this._lbName.AutoSize = true;
            this._lbName.Location = new System.Drawing.Point(6, 28);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(35, 13);
            this._lbName.TabIndex = 6;
            this._lbName.Text = "Name";
            // 
            // _tbName
            // 
            this._tbName.Location = new System.Drawing.Point(146, 24);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(144, 20);
            this._tbName.TabIndex = 1;
            // 
            // _gbSigConfig
            // 
            this._gbSigConfig.Controls.Add(this._ckbDefaultSig);
            this._gbSigConfig.Controls.Add(this._lbWASigInfo);
            this._gbSigConfig.Controls.Add(this._ucStatusLight);
            this._gbSigConfig.Controls.Add(this._btnSigConfig);
            this._gbSigConfig.Location = new System.Drawing.Point(3, 330);
            this._gbSigConfig.Name = "_gbSigConfig";
            this._gbSigConfig.Size = new System.Drawing.Size(295, 70);
            this._gbSigConfig.TabIndex = 9;
            this._gbSigConfig.TabStop = false;
            this._gbSigConfig.Text = "Signal Configuration";
            // 
            // _ckbDefaultSig
            // 
            this._ckbDefaultSig.AutoSize = true;
            this._ckbDefaultSig.Location = new System.Drawing.Point(12, 43);
            this._ckbDefaultSig.Name = "_ckbDefaultSig";
            this._ckbDefaultSig.Size = new System.Drawing.Size(80, 17);
            this._ckbDefaultSig.TabIndex = 10;
            this._ckbDefaultSig.Text = "Use default";
            this._ckbDefaultSig.UseVisualStyleBackColor = true;
            this._ckbDefaultSig.CheckedChanged += new System.EventHandler(this._ckbDefaultSig_CheckedChanged);
            // 
            // _lbWASigInfo
            // 
            this._lbWASigInfo.AutoSize = true;
            this._lbWASigInfo.Location = new System.Drawing.Point(128, 15);
            this._lbWASigInfo.Name = "_lbWASigInfo";
            this._lbWASigInfo.Size = new System.Drawing.Size(87, 13);
            this._lbWASigInfo.TabIndex = 5;
            this._lbWASigInfo.Text = "Signals are valid!";
            // 
            // _ucStatusLight
            // 
            this._ucStatusLight.LightStatus = PickMasterPP.Common.eStatusLight.Green;
            this._ucStatusLight.Location = new System.Drawing.Point(143, 37);
            this._ucStatusLight.Margin = new System.Windows.Forms.Padding(4);
            this._ucStatusLight.Name = "_ucStatusLight";
            this._ucStatusLight.ReachStatus = PickMasterPP.Common.eReachStatus.Unreachable;
            this._ucStatusLight.Size = new System.Drawing.Size(34, 24);
            this._ucStatusLight.TabIndex = 4;
            this._ucStatusLight.ToolTip = "";
            // 
            // _btnSigConfig
            // 
            this._btnSigConfig.Location = new System.Drawing.Point(177, 37);
            this._btnSigConfig.Name = "_btnSigConfig";
            this._btnSigConfig.Size = new System.Drawing.Size(112, 23);
            this._btnSigConfig.TabIndex = 11;
            this._btnSigConfig.Text = "Edit Signals...";
            this._btnSigConfig.UseVisualStyleBackColor = true;
            this._btnSigConfig.Click += new System.EventHandler(this._btnSigConfig_Click);
            // 
            // _gbRobot
            // 
            this._gbRobot.Controls.Add(this._ucControllerTaskCnv);
            this._gbRobot.Location = new System.Drawing.Point(3, 65);
            this._gbRobot.Name = "_gbRobot";
            this._gbRobot.Padding = new System.Windows.Forms.Padding(0);
            this._gbRobot.Size = new System.Drawing.Size(295, 110);
            this._gbRobot.TabIndex = 2;
            this._gbRobot.TabStop = false;
            this._gbRobot.Text = "Select Controller and Robot";
            // 
            // _ucControllerTaskCnv
            // 
            this._ucControllerTaskCnv.ControlHeaderText = null;
            this._ucControllerTaskCnv.ControlVisibleFlag = true;
            this._ucControllerTaskCnv.HelpTopic = null;
            this._ucControllerTaskCnv.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucControllerTaskCnv.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucControllerTaskCnv.Location = new System.Drawing.Point(3, 15);
            this._ucControllerTaskCnv.Margin = new System.Windows.Forms.Padding(4);
            this._ucControllerTaskCnv.Name = "_ucControllerTaskCnv";
            this._ucControllerTaskCnv.ParentObject = null;
            this._ucControllerTaskCnv.SelectedCnvBoard = null;
            this._ucControllerTaskCnv.SelectedController = null;
            this._ucControllerTaskCnv.SelectedTask = null;
            this._ucControllerTaskCnv.Size = new System.Drawing.Size(288, 88);
            this._ucControllerTaskCnv.TabIndex = 2;
            this._ucControllerTaskCnv.UcDataChanged = false;
            this._ucControllerTaskCnv.UcSizable = true;
            this._ucControllerTaskCnv.UndoStepName = null;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // UCManagerConvWa
            // 
            this.AccessibleName = global::PickMasterPP.Properties.Resources.EditItemManager_Title;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this._gbRapid);
            this.Controls.Add(this._gbWAType);
            this.Controls.Add(this._gbConveyor);
            this.Controls.Add(this._gbProperties);
            this.Controls.Add(this._gbSigConfig);
            this.Controls.Add(this._gbRobot);
            this.Name = "UCManagerConvWa";
            this.Size = new System.Drawing.Size(302, 478);
            this._gbRapid.ResumeLayout(false);
            this._gbRapid.PerformLayout();
            this._gbWAType.ResumeLayout(false);
            this._gbWAType.PerformLayout();
            this._gbConveyor.ResumeLayout(false);
            this._gbConveyor.PerformLayout();
            this._gbProperties.ResumeLayout(false);
            this._gbProperties.PerformLayout();
            this._gbSigConfig.ResumeLayout(false);
            this._gbSigConfig.PerformLayout();
            this._gbRobot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region private data members
        private IContainer components;
        private GroupBox _gbRobot;
        private UCControllerTaskCnvH _ucControllerTaskCnv;
        private GroupBox _gbConveyor;
        private Label _lbConveyor;
        private ComboBox _cbConveyor;
        private GroupBox _gbSigConfig;
        private Button _btnSigConfig;
        private GroupBox _gbProperties;
        private Label _lbName;
        private TextBox _tbName;
        private PickMasterPP.UI.UCStatusLight _ucStatusLight;
        private Label _lbWASigInfo;
        private ErrorProvider _errorProvider;
        private CheckBox _ckbDefaultSig;
        private RadioButton _rbtnOther;
        private RadioButton _rbtnPlace;
        private RadioButton _rbtnPick;
        private Label _lbWAType;
        private GroupBox _gbWAType;
        private GroupBox _gbRapid;
        /// <summary>
        /// Holds index numbers as strings, so selections are set and read with ToString and
        /// Convert.ToInt32.
        /// </summary>
        private ComboBox _cbIndex;
        private Label _lbIndex;
        #endregion
    }
}
