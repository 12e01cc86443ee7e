/*
 * A Windows Forms panel that loads one indexed work area into its controls and writes the edits
 * back. UpdateDataToControls copies the area's type, work object, default-signal flag, controller
 * and task, selection index and signal map into the controls, and UpdateDataFromControls stores
 * them again. The IoMap dictionary is the working copy of the signals. The default-signal box, the
 * index combo and the signal dialog all rewrite IoMap, and then the check that drives the status
 * light and error icon runs again. IxWA must be set before loading. The list of free indices
 * always follows the currently selected task.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterPP.UI
{
    public class UCManagerIxWa : UCBase
    {
        /// <summary>
        /// Upper bound for both the selection index range 1 to 25 and the generated work object
        /// names IdxWobj1 to IdxWobj25.
        /// </summary>
        private const int iMaxNoIdxWA = 25;

        #region Data Members
        /// <summary>
        /// The area being edited; after the IxWA setter runs it is never null, because a null value
        /// is replaced by a fresh LgIxWA.
        /// </summary>
        private LgIxWA _ixWA = null;
        #endregion

        #region Designer Members
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox _gbRobot;
        private UCControllerTaskH _ucControllerTask;
        private System.Windows.Forms.GroupBox _gbSigConfig;
        private System.Windows.Forms.Button _btnSigConfig;
        private System.Windows.Forms.GroupBox _gbProperties;
        private System.Windows.Forms.Label _lbName;
        private System.Windows.Forms.TextBox _tbName;
        private System.Windows.Forms.Label _lbWASigInfo;
        private UCStatusLight _ucStatusLight;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.CheckBox _ckbDefaultSig;
        private System.Windows.Forms.GroupBox _gbWAType;
        private System.Windows.Forms.RadioButton _rbtnOther;
        private System.Windows.Forms.RadioButton _rbtnPlace;
        private System.Windows.Forms.Label _lbWAType;
        private System.Windows.Forms.RadioButton _rbtnPick;
        private System.Windows.Forms.Label _lbWorkobject;
        private System.Windows.Forms.ComboBox _cbWorkobject;
        private System.Windows.Forms.GroupBox _gbRapidProperties;
        private System.Windows.Forms.ComboBox _cbIndex;
        private System.Windows.Forms.Label _lbIndex;
        #endregion

        #region Control Properties
        /// <summary>
        /// Gets or sets the indexed work area edited by the control.
        /// <para>If the property is set to null a new work area is created.</para>
        /// <para>The property must be set before the UpdateDataToControls() method is called.</para></summary>        
        public LgIxWA IxWA
        {
            get
            {
                return _ixWA;
            }
            set
            {
                _ixWA = value;

                // A non-null value means an existing area is edited, while null starts a new one.
                // _bNewIxWA later decides whether loading takes the controller, task and signals
                // from the area, and whether saving attaches the area to a task.
                if (_ixWA != null)
                {
                    _bNewIxWA = false;
                    _tbName.Text = _ixWA.Name;
                }
                else
                {
                    _bNewIxWA = true;
                    _ixWA = new LgIxWA();
                }
                // Runs on both branches, so the name box also shows a new area's initial name.
                _tbName.Text = _ixWA.Name;
            }
        }

        /// <summary>
        /// Sets the selected LgController in the <see href="UCControllerTask.xml"> UCControllerTask </see>
        /// </summary>
        public LgController SelectedController
        {
            set 
            {
                // Forwarded to the controller/task selector; there is no getter, so the current
                // controller can only be reached through SelectedTask.
                _ucControllerTask.SelectedController = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected LgTask in the <see href="UCControllerTask.xml"> UCControllerTask </see>
        /// </summary>
        public LgTask SelectedTask
        {
            get
            {
                return _ucControllerTask.SelectedTask;
            }
            set
            {
                _ucControllerTask.SelectedTask = value;
            }
        }
        #endregion

        #region Help Members
        /// <summary>
        /// The map with signals that should be used for the work area.
        /// </summary>
        public Dictionary<WorkAreaSignal, string> IoMap = new Dictionary<WorkAreaSignal, string>();

        /// <summary>
        /// The map with the default signals for the work area.
        /// </summary>
        public Dictionary<WorkAreaSignal, string> DefaultIoMap = new Dictionary<WorkAreaSignal, string>();

        /// <summary>
        /// Starts true; the IxWA setter overwrites it on every assignment.
        /// </summary>
        private bool _bNewIxWA = true;
        #endregion

        #region Methods

        #region Constructor
        ///<summary>
        ///Creates and initializes the UCManagerIxWA control</summary>        
        public UCManagerIxWa()
        {
            InitializeComponent();

            // Labels are set from resources after InitializeComponent, so they replace the texts
            // assigned there.
            BuildControl();
        }

        private void BuildControl()
        {
            // After each task change the handler rebuilds the free index list and selects the
            // first free index.
            _ucControllerTask.SelectedTaskChanged += _ucControllerTask_SelectedTaskChanged;

            // Help LbLabels            
            _gbRobot.Text = Properties.Resources.AddIdxWA_SelectRobot; 
            _btnSigConfig.Text = Properties.Resources.AddIdxWA_EditSignalConfig; 
            _ckbDefaultSig.Text = Properties.Resources.AddIdxWA_UseDefaultSig;
            _gbWAType.Text = Properties.Resources.AddIxWA_WATypeSetting;
            _rbtnPick.Text = Properties.Resources.AddIxWA_WATypePick;
            _rbtnPlace.Text = Properties.Resources.AddIxWA_WATypePlace;
            _rbtnOther.Text = Properties.Resources.AddIxWA_WATypeOther;
            _lbWAType.Text = Properties.Resources.AddIxWA_WorkAreaType;
            _gbProperties.Text = Properties.Resources.AddIxWA_Properties; 
            _lbName.Text = Properties.Resources.AddIxWA_Name; 
            _lbWorkobject.Text = Properties.Resources.AddIxWA_Workobject;             
        }

        #endregion

        #region Data transfer

        /// <summary>
        /// Updates the date to all controls in the control. Must be called inside
        /// the correct RobotStudio undo step in order to get all controls updated.
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            //WA Type
            switch (_ixWA.SourceType)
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
            
            // The work object list is filled before the task-dependent steps, since it depends
            // only on the project's other areas.
            UpdateWorkobjects();

            if (IxWA.UseDefaultSignals == true)
            {
                // When the box was unchecked, this raises _ckbDefaultSig_CheckedChanged, which
                // copies the current DefaultIoMap into IoMap and checks the signals again.
                _ckbDefaultSig.Checked = true;
            }
            else
            {
                _ckbDefaultSig.Checked = false;
            }

            _ucControllerTask.UpdateDataToControls();

            if (_bNewIxWA == false) // IxWA is old
            {
                SelectedController = _ixWA.RefTask.ParentCtrl;
                SelectedTask = _ixWA.RefTask;

                UpdateIndexList();
                // The area's current index is appended to the free list and selected, so it stays
                // choosable. Selecting it raises _cbIndex_SelectedIndexChanged, which reloads
                // DefaultIoMap. Because that happens before the copy below, the stored map is what
                // IoMap ends up holding.
                _cbIndex.Items.Add(IxWA.WorkAreaIndex.ToString());
                _cbIndex.SelectedItem = IxWA.WorkAreaIndex.ToString();

                // Setting IOMap
                IoMap.Clear();
                // Copied entry by entry, so edits land in IoMap and not in the area's WAIOMap
                // until UpdateDataFromControls writes them back.
                foreach (WorkAreaSignal key in _ixWA.WAIOMap.Keys)
                {

                    IoMap.Add(key, _ixWA.WAIOMap[key]);
                }

                // The controller and robot of an existing area cannot be changed here.
                _gbRobot.Enabled = false;
                VerifyWASignals();
            }
            else
            {
                // set initial controller
                if (PPProject.Project.Controllers.Count > 0)
                {
                    // A new area defaults to the first controller and that controller's first
                    // task; with no controllers, nothing is selected and no index is chosen.
                    SelectedController = PPProject.Project.Controllers[0];

                    // set initial task
                    if (PPProject.Project.Controllers[0].Tasks.Count > 0)
                    {
                        SelectedTask = PPProject.Project.Controllers[0].Tasks[0];
                        
                        // This call is required when adding new robot since _ucControllerTask_SelectedTaskChanged
                        // event is not fired using _ucControllerTask.SelectedTask.
                        UpdateSelectedTask();
                    }
                }
            }
        }

        private void UpdateWorkobjects()
        {
            List<string> wobjList = new List<string>();
            string wobj = string.Empty;
            // Builds IdxWobj1 to IdxWobj25 and then removes the names held by other indexed areas;
            // for example, if other areas use IdxWobj2 and IdxWobj5, 23 names remain.
            for (int i = 1; i <= iMaxNoIdxWA; i++)
            {
                wobj = string.Format("IdxWobj{0}", i);
                wobjList.Add(wobj);
            }

            foreach (LgWABase wa in PPProject.Project.GetAllWAs())
            {
                // The edited area is skipped, so its own work object stays in the list and can be
                // selected again.
                if ((wa is LgIxWA) && (wa != _ixWA))
                {
                    // remove the wobj from the available workobject list since it is already used in this station
                    wobjList.Remove((wa as LgIxWA).Workobject);
                }
            }
            _cbWorkobject.Items.AddRange(wobjList.ToArray());

            // When the area has no work object, the first remaining name is selected.
            if (_ixWA.Workobject != null)
            {
                _cbWorkobject.SelectedItem = _ixWA.Workobject;
            }
            else
            {
                _cbWorkobject.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Updates the date from all controls in the control.        
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            // If no radio button is checked, the area is stored as Other.
            if (_rbtnPick.Checked == true)
            {
                _ixWA.SourceType = WaSourceType.Pick;
            }
            else if (_rbtnPlace.Checked == true)
            {
                _ixWA.SourceType = WaSourceType.Place;
            }
            else
            {
                _ixWA.SourceType = WaSourceType.Other;
            }

            // The "as" cast gives null when nothing is selected.
            _ixWA.Workobject = _cbWorkobject.SelectedItem as string;
            
            // IOMap  
            _ixWA.WAIOMap.Clear();
            foreach (WorkAreaSignal key in IoMap.Keys)
            {
                if (key != null)
                {
                    _ixWA.WAIOMap.Add(key, IoMap[key]);
                }
            }

            _ixWA.UseDefaultSignals = _ckbDefaultSig.Checked;
            
            // With no index selected, -1 is stored.
            if (_cbIndex.SelectedItem != null)
            {
                // The combo items are index numbers as text, so parsing returns the int; for
                // example, "7" becomes 7.
                _ixWA.WorkAreaIndex = Convert.ToInt32(_cbIndex.SelectedItem.ToString());
            }
            else
            {
                _ixWA.WorkAreaIndex = -1;
            }

            // Only a new area gets its RefTask set, its default flow map built and itself added to
            // the task, in that order. An existing area keeps its task.
            if (_bNewIxWA)
            {
                _ixWA.RefTask = SelectedTask;
                _ixWA.SetDefaultPosFlowIOMap();
                SelectedTask.AddIxWA(_ixWA);
            }

            if (_ixWA.LinkedGC == null) //Link TandTs if not set before
            {
                _ixWA.UpdateLinkedGC();
            }
        }

        #endregion //Data transfer

        #region Help Methods

        /// <summary>
        /// Checks if a new reference object can be added or not due to valid naming.
        /// </summary>
        /// <returns>Return true if new reference object can be added, otherwise false.</returns>        
        public bool CheckAddNewIxWorkArea()
        {
            string errorMsg;

            // On success CheckLabel also writes the name into the area; UpdateDataFromControls
            // never reads _tbName, so this call is what commits the name.
            if (CheckLabel(_tbName.Text, out errorMsg) == false)
            {
                Helper.ShowPPPMessageBox(errorMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if the new label is available to use.
        /// </summary>
        /// <param name="newLabel">New label name</param>
        /// <param name="errorMsg">Error message when the new label name is not valid</param>
        /// <returns>True if the new name label name could be approved, otherwise false.</returns>
        private bool CheckLabel(string newLabel, out string errorMsg)
        {
            errorMsg = "";
            
            // An empty name passes and leaves the area's name unchanged.
            if (string.IsNullOrEmpty(newLabel) == false)
            {
                // Every task of every controller is searched, so a clash anywhere in the project
                // rejects the name.
                foreach (LgController controller in PPProject.Project.Controllers)
                {
                    foreach (LgTask task in controller.Tasks)
                    {
                        BaseObject nameExists = null;
                        if (task.IxWAs.NameIsValid(newLabel, _ixWA, out nameExists) == false)
                        {
                            errorMsg = string.Format(Properties.Resources.AddIdxWA_IdxWANameUsed, newLabel);
                            return false;
                        }
                    }
                }
                // The name is assigned only after every task has accepted it.
                _ixWA.Name = newLabel;
            }
            return true; //No error                    
        }

        /// <summary>
        /// Verfies so all signals are good.
        /// </summary>
        private void VerifyWASignals()
        {
            // Checks IoMap, the working copy, rather than the area's stored map.
            IOMapInfo ioInfo = LgWABase.CheckIoMapValid(IxWA, SelectedTask, IoMap);

            // Cleared first, so an earlier error icon disappears once the signals become valid.
            _errorProvider.Clear();
            if (ioInfo.isValid)
            {
                _lbWASigInfo.Text = Properties.Resources.AddIdxWA_MsgSignalsArevalid;
                _ucStatusLight.LightStatus = eStatusLight.Green;
            }
            else
            {
                _lbWASigInfo.Text = Properties.Resources.AddIdxWA_MsgSignalsAreInvalid;
                _errorProvider.SetError(_lbWASigInfo, ioInfo.ioMapErrorMsg);
                _ucStatusLight.LightStatus = eStatusLight.Red;
            }
        }

        private void UpdateSelectedTask()
        {
            // The robot mechanism is selected in the station only when the task has a station
            // task.
            if (SelectedTask.Task != null)
            {
                Helper.SetSelectionInStation(SelectedTask.Task.Mechanism); // Need to set here since _ucControllerTask_SelectedTaskChanged is not called when pressing new
            }

            // The list is rebuilt for the current task before the first unused index is chosen. A
            // result of 0 or less leaves nothing selected. Otherwise the selection raises
            // _cbIndex_SelectedIndexChanged, which loads the defaults for that index.
            UpdateIndexList();
            int firstFreeIndex = LgWABase.GetFirstUnusedIndex(SelectedTask);
            if (firstFreeIndex > 0)
            {
                _cbIndex.SelectedItem = firstFreeIndex.ToString();
            }
        }

        /// <summary>
        /// Updates the _cbIndex
        /// </summary>
        private void UpdateIndexList()
        {
            string index = string.Empty;
            _cbIndex.Items.Clear();

            // Only the indices from 1 to 25 that the task reports as free are listed, as text,
            // which is how they are matched and parsed later.
            for (int i = 1; i <= iMaxNoIdxWA; i++)
            {
                if (LgWABase.IsIndexFree(SelectedTask, i))
                {
                    index = i.ToString();
                    _cbIndex.Items.Add(index);
                }
            }
        }

        #endregion //Help Methods

        #region Events
        private void _ucControllerTask_SelectedTaskChanged(object sender, EventArgs e)
        {
            UpdateSelectedTask();
        }

        private void _cbIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DefaultIoMap is recalculated on every index change, even while defaults are off, so
            // that ticking the box later copies the signals for the current index.
            int index = Convert.ToInt32(_cbIndex.SelectedItem.ToString());
            DefaultIoMap = _ixWA.GetDefaultWAIOMap(index);

            if (_ckbDefaultSig.Checked)
            {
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
        }

        private void _btnSigConfig_Click(object sender, EventArgs e)
        {
            // The dialog gets the task, the area, both maps and the checkbox state, and then loads
            // its controls from them.
            UCWASignalConnections ucWASignalConn = new UCWASignalConnections(Properties.Resources.AddIdxWA_IOConnection, Properties.Resources.AddIdxWA_IO);
            ucWASignalConn.RefTask = SelectedTask;
            ucWASignalConn.RefWA = IxWA;
            ucWASignalConn.IoMap = IoMap;
            ucWASignalConn.DefaultIoMap = DefaultIoMap;
            ucWASignalConn.UseDefaultSignals = _ckbDefaultSig.Checked;
            ucWASignalConn.UpdateDataToControls();

            FrmBase frmBase = new FrmBase(ucWASignalConn, Properties.Resources.Title_IdxWA_EditIOSignals, true, false, true)
                                        { StartPosition = FormStartPosition.WindowsDefaultLocation };

            // The dialog's results are read back only on OK. The checkbox then mirrors the
            // dialog's default flag. Switching it on here also raises
            // _ckbDefaultSig_CheckedChanged, which replaces IoMap with DefaultIoMap.
            if (frmBase.ShowDialog() == DialogResult.OK)
            {
                ucWASignalConn.UpdateDataFromControls();

                if (ucWASignalConn.UseDefaultSignals == true)
                {
                    _ckbDefaultSig.Checked = true;
                }
                else
                {
                    _ckbDefaultSig.Checked = false;
                }

                VerifyWASignals();
            }
            frmBase.Dispose();
        }

        private void _ckbDefaultSig_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box replaces IoMap with the defaults for the current index and checks
            // them again. Unchecking it leaves IoMap as it was and runs no check.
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

        #endregion //Events

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the error provider, which was created with it, so disposing
            // components also releases that provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gbRobot = new System.Windows.Forms.GroupBox();
            this._ucControllerTask = new UCControllerTaskH();
            this._gbSigConfig = new System.Windows.Forms.GroupBox();
            this._ckbDefaultSig = new System.Windows.Forms.CheckBox();
            this._ucStatusLight = new UCStatusLight();
            this._lbWASigInfo = new System.Windows.Forms.Label();
            this._btnSigConfig = new System.Windows.Forms.Button();
            this._gbProperties = new System.Windows.Forms.GroupBox();
            this._lbName = new System.Windows.Forms.Label();
            this._tbName = new System.Windows.Forms.TextBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._gbWAType = new System.Windows.Forms.GroupBox();
            this._rbtnOther = new System.Windows.Forms.RadioButton();
            this._rbtnPlace = new System.Windows.Forms.RadioButton();
            this._lbWAType = new System.Windows.Forms.Label();
            this._rbtnPick = new System.Windows.Forms.RadioButton();
            this._cbWorkobject = new System.Windows.Forms.ComboBox();
            this._lbWorkobject = new System.Windows.Forms.Label();
            this._gbRapidProperties = new System.Windows.Forms.GroupBox();
            this._cbIndex = new System.Windows.Forms.ComboBox();
            this._lbIndex = new System.Windows.Forms.Label();
            this._gbRobot.SuspendLayout();
            this._gbSigConfig.SuspendLayout();
            this._gbProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._gbWAType.SuspendLayout();
            this._gbRapidProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbRobot
            // 
            this._gbRobot.Controls.Add(this._ucControllerTask);
            this._gbRobot.Location = new System.Drawing.Point(4, 115);
            this._gbRobot.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbRobot.Name = "_gbRobot";
            this._gbRobot.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbRobot.Size = new System.Drawing.Size(454, 146);
            this._gbRobot.TabIndex = 1;
            this._gbRobot.TabStop = false;
            this._gbRobot.Text = "Select Controller and Robot";
            // 
            // _ucControllerTask
            // 
            this._ucControllerTask.ControlHeaderText = null;
            this._ucControllerTask.ControlVisibleFlag = true;
            this._ucControllerTask.HelpTopic = null;
            this._ucControllerTask.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucControllerTask.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucControllerTask.Location = new System.Drawing.Point(9, 29);
            this._ucControllerTask.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this._ucControllerTask.Name = "_ucControllerTask";
            this._ucControllerTask.ParentObject = null;
            this._ucControllerTask.SelectedController = null;
            this._ucControllerTask.SelectedTask = null;
            this._ucControllerTask.Size = new System.Drawing.Size(418, 102);
            this._ucControllerTask.TabIndex = 2;
            this._ucControllerTask.UcDataChanged = false;
            this._ucControllerTask.UcSizable = true;
            this._ucControllerTask.UndoStepName = null;
            // 
            // _gbSigConfig
            // 
            this._gbSigConfig.Controls.Add(this._ckbDefaultSig);
            this._gbSigConfig.Controls.Add(this._ucStatusLight);
            this._gbSigConfig.Controls.Add(this._lbWASigInfo);
            this._gbSigConfig.Controls.Add(this._btnSigConfig);
            this._gbSigConfig.Location = new System.Drawing.Point(4, 423);
            this._gbSigConfig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbSigConfig.Name = "_gbSigConfig";
            this._gbSigConfig.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbSigConfig.Size = new System.Drawing.Size(454, 123);
            this._gbSigConfig.TabIndex = 7;
            this._gbSigConfig.TabStop = false;
            this._gbSigConfig.Text = "Signal Configuration";
            // 
            // _ckbDefaultSig
            // 
            this._ckbDefaultSig.AutoSize = true;
            this._ckbDefaultSig.Location = new System.Drawing.Point(14, 85);
            this._ckbDefaultSig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._ckbDefaultSig.Name = "_ckbDefaultSig";
            this._ckbDefaultSig.Size = new System.Drawing.Size(117, 24);
            this._ckbDefaultSig.TabIndex = 8;
            this._ckbDefaultSig.Text = "Use default";
            this._ckbDefaultSig.UseVisualStyleBackColor = true;
            this._ckbDefaultSig.CheckedChanged += new System.EventHandler(this._ckbDefaultSig_CheckedChanged);
            // 
            // _ucStatusLight
            // 
            this._ucStatusLight.LightStatus = eStatusLight.Green;
            this._ucStatusLight.Location = new System.Drawing.Point(262, 78);
            this._ucStatusLight.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this._ucStatusLight.Name = "_ucStatusLight";
            this._ucStatusLight.ReachStatus = eReachStatus.Reachable;
            this._ucStatusLight.Size = new System.Drawing.Size(36, 37);
            this._ucStatusLight.TabIndex = 7;
            this._ucStatusLight.ToolTip = "";
            // 
            // _lbWASigInfo
            // 
            this._lbWASigInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbWASigInfo.AutoSize = true;
            this._lbWASigInfo.Location = new System.Drawing.Point(9, 38);
            this._lbWASigInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._lbWASigInfo.Name = "_lbWASigInfo";
            this._lbWASigInfo.Size = new System.Drawing.Size(127, 20);
            this._lbWASigInfo.TabIndex = 6;
            this._lbWASigInfo.Text = "Signals are valid!";
            // 
            // _btnSigConfig
            // 
            this._btnSigConfig.Location = new System.Drawing.Point(308, 78);
            this._btnSigConfig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._btnSigConfig.Name = "_btnSigConfig";
            this._btnSigConfig.Size = new System.Drawing.Size(138, 35);
            this._btnSigConfig.TabIndex = 9;
            this._btnSigConfig.Text = "Edit Signals...";
            this._btnSigConfig.UseVisualStyleBackColor = true;
            this._btnSigConfig.Click += new System.EventHandler(this._btnSigConfig_Click);
            // 
            // _gbProperties
            // 
            this._gbProperties.Controls.Add(this._lbName);
            this._gbProperties.Controls.Add(this._tbName);
            this._gbProperties.Location = new System.Drawing.Point(4, 5);
            this._gbProperties.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbProperties.Size = new System.Drawing.Size(454, 102);
            this._gbProperties.TabIndex = 0;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "General";
            // 
            // _lbName
            // 
            this._lbName.AutoSize = true;
            this._lbName.Location = new System.Drawing.Point(9, 51);
            this._lbName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(51, 20);
            this._lbName.TabIndex = 6;
            this._lbName.Text = "Name";
            // 
            // _tbName
            // 
            this._tbName.Location = new System.Drawing.Point(225, 40);
            this._tbName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(216, 26);
            this._tbName.TabIndex = 1;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _gbWAType
            // 
            this._gbWAType.Controls.Add(this._rbtnOther);
            this._gbWAType.Controls.Add(this._rbtnPlace);
            this._gbWAType.Controls.Add(this._lbWAType);
            this._gbWAType.Controls.Add(this._rbtnPick);
            this._gbWAType.Location = new System.Drawing.Point(4, 271);
            this._gbWAType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbWAType.Name = "_gbWAType";
            this._gbWAType.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbWAType.Size = new System.Drawing.Size(454, 151);
            this._gbWAType.TabIndex = 3;
            this._gbWAType.TabStop = false;
            this._gbWAType.Text = "Select work area type";
            // 
            // _rbtnOther
            // 
            this._rbtnOther.AutoSize = true;
            this._rbtnOther.Location = new System.Drawing.Point(146, 108);
            this._rbtnOther.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._rbtnOther.Name = "_rbtnOther";
            this._rbtnOther.Size = new System.Drawing.Size(74, 24);
            this._rbtnOther.TabIndex = 6;
            this._rbtnOther.TabStop = true;
            this._rbtnOther.Text = "Other";
            this._rbtnOther.UseVisualStyleBackColor = true;
            // 
            // _rbtnPlace
            // 
            this._rbtnPlace.AutoSize = true;
            this._rbtnPlace.Location = new System.Drawing.Point(146, 72);
            this._rbtnPlace.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._rbtnPlace.Name = "_rbtnPlace";
            this._rbtnPlace.Size = new System.Drawing.Size(73, 24);
            this._rbtnPlace.TabIndex = 5;
            this._rbtnPlace.TabStop = true;
            this._rbtnPlace.Text = "Place";
            this._rbtnPlace.UseVisualStyleBackColor = true;
            // 
            // _lbWAType
            // 
            this._lbWAType.AutoSize = true;
            this._lbWAType.Location = new System.Drawing.Point(14, 40);
            this._lbWAType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._lbWAType.Name = "_lbWAType";
            this._lbWAType.Size = new System.Drawing.Size(116, 20);
            this._lbWAType.TabIndex = 4;
            this._lbWAType.Text = "Work area type";
            // 
            // _rbtnPick
            // 
            this._rbtnPick.AutoSize = true;
            this._rbtnPick.Location = new System.Drawing.Point(146, 37);
            this._rbtnPick.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._rbtnPick.Name = "_rbtnPick";
            this._rbtnPick.Size = new System.Drawing.Size(63, 24);
            this._rbtnPick.TabIndex = 4;
            this._rbtnPick.TabStop = true;
            this._rbtnPick.Text = "Pick";
            this._rbtnPick.UseVisualStyleBackColor = true;
            // 
            // _cbWorkobject
            // 
            this._cbWorkobject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbWorkobject.FormattingEnabled = true;
            this._cbWorkobject.Location = new System.Drawing.Point(183, 42);
            this._cbWorkobject.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._cbWorkobject.Name = "_cbWorkobject";
            this._cbWorkobject.Size = new System.Drawing.Size(180, 28);
            this._cbWorkobject.TabIndex = 10;
            // 
            // _lbWorkobject
            // 
            this._lbWorkobject.AutoSize = true;
            this._lbWorkobject.Location = new System.Drawing.Point(14, 46);
            this._lbWorkobject.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._lbWorkobject.Name = "_lbWorkobject";
            this._lbWorkobject.Size = new System.Drawing.Size(93, 20);
            this._lbWorkobject.TabIndex = 8;
            this._lbWorkobject.Text = "Work object";
            // 
            // _gbRapidProperties
            // 
            this._gbRapidProperties.Controls.Add(this._cbWorkobject);
            this._gbRapidProperties.Controls.Add(this._lbWorkobject);
            this._gbRapidProperties.Controls.Add(this._cbIndex);
            this._gbRapidProperties.Controls.Add(this._lbIndex);
            this._gbRapidProperties.Location = new System.Drawing.Point(4, 555);
            this._gbRapidProperties.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbRapidProperties.Name = "_gbRapidProperties";
            this._gbRapidProperties.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._gbRapidProperties.Size = new System.Drawing.Size(454, 149);
            this._gbRapidProperties.TabIndex = 10;
            this._gbRapidProperties.TabStop = false;
            this._gbRapidProperties.Text = "Rapid properties";
            // 
            // _cbIndex
            // 
            this._cbIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbIndex.FormattingEnabled = true;
            this._cbIndex.Location = new System.Drawing.Point(183, 98);
            this._cbIndex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._cbIndex.Name = "_cbIndex";
            this._cbIndex.Size = new System.Drawing.Size(97, 28);
            this._cbIndex.TabIndex = 11;
            this._cbIndex.SelectedIndexChanged += new System.EventHandler(this._cbIndex_SelectedIndexChanged);
            // 
            // _lbIndex
            // 
            this._lbIndex.AutoSize = true;
            this._lbIndex.Location = new System.Drawing.Point(9, 103);
            this._lbIndex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._lbIndex.Name = "_lbIndex";
            this._lbIndex.Size = new System.Drawing.Size(116, 20);
            this._lbIndex.TabIndex = 0;
            this._lbIndex.Text = "Selection index";
            // 
            // UCManagerIxWa
            // 
            this.AccessibleName = Properties.Resources.EditItemManager_Title;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this._gbRapidProperties);
            this.Controls.Add(this._gbWAType);
            this.Controls.Add(this._gbProperties);
            this.Controls.Add(this._gbSigConfig);
            this.Controls.Add(this._gbRobot);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UCManagerIxWa";
            this.Size = new System.Drawing.Size(464, 714);
            this._gbRobot.ResumeLayout(false);
            this._gbSigConfig.ResumeLayout(false);
            this._gbSigConfig.PerformLayout();
            this._gbProperties.ResumeLayout(false);
            this._gbProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._gbWAType.ResumeLayout(false);
            this._gbWAType.PerformLayout();
            this._gbRapidProperties.ResumeLayout(false);
            this._gbRapidProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion Methods		    
    }
}
