/*
 * Edits a tool for a robot task: the robot it goes to, its tool activators (tooldata name and TCP
 * frame of each) and each activator's signals, edited through UCActivatorSignalConnections. In add
 * mode (a new tool, or an imported one that is on no task yet) the robot can be chosen among the
 * tasks without a tool; an edited tool stays on its task. The controls work on copies of the
 * activator values, so nothing changes until UpdateDataFromControls. That writes the activators
 * back and, in add mode, loads the tool component from LibraryFile into the station, puts the tool
 * on the task and attaches the component to the robot. The tooldata then goes to the virtual
 * controller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCCheckAddTool : UCBase
    {
        /// <summary>
        /// Values of one activator while they are edited; the activator itself is changed only in
        /// UpdateDataFromControls.
        /// </summary>
        private class ActivatorRow
        {
            public LgToolActivator Activator;
            public string ToolDataName;
            /// <summary>TCP position in mm.</summary>
            public Vector3 Position;
            /// <summary>TCP orientation in degrees.</summary>
            public Vector3 Orientation;
            public Dictionary<PPPIOSignal, string> IoMap;
            public bool UseDefaultSignals;

            public override string ToString()
            {
                return ToolDataName;
            }
        }

        #region Private attributes
        private LgTool _tool;
        private bool _addNew = true;
        private string _libraryFile;
        private List<ActivatorRow> _rows = new List<ActivatorRow>();
        #endregion

        #region Public attributes
        /// <summary>
        /// Setting a tool edits it; setting null starts a new tool with one activator. Either way
        /// AddNew follows: true only for the new tool.
        /// </summary>
        public LgTool Tool
        {
            get { return _tool; }
            set
            {
                _tool = value;
                if (_tool == null)
                {
                    _tool = new LgTool(null, 1, 1);
                    _addNew = true;
                }
                else
                {
                    _addNew = false;
                }
            }
        }

        /// <summary>
        /// True while the tool is on no task yet, so OK adds it to the chosen robot. Set it after
        /// Tool for an imported tool.
        /// </summary>
        public bool AddNew
        {
            get { return _addNew; }
            set { _addNew = value; }
        }

        /// <summary>
        /// Library file of the tool component, loaded into the station when a new tool is added.
        /// </summary>
        public string LibraryFile
        {
            get { return _libraryFile; }
            set { _libraryFile = value; }
        }

        /// <summary>
        /// The robot task the tool is on, or goes to.
        /// </summary>
        private LgTask SelectedTask
        {
            get { return _addNew ? _ucControllerTask.SelectedTask : _tool.RefTask; }
        }

        private ActivatorRow SelectedRow
        {
            get { return _lsbTcps.SelectedItem as ActivatorRow; }
        }
        #endregion

        #region Constructors
        public UCCheckAddTool()
        {
            InitializeComponent();
            BuildControl();
        }

        private void BuildControl()
        {
            _gbRobot.Text = Resources.AddTool_SelectRobot;
            _gbTool.Text = Resources.Tool_Settings_Title;
            _lbLibrary.Text = Resources.Ribbon_BuildLine_AddTool_Library;
            _gbTcpLocation.Text = Resources.ToolDataInfo_TcpLocation;
            _lbPosition.Text = Resources.ToolDataInfo_TcpLocation_Position;
            _lbOrientation.Text = Resources.ToolDataInfo_TcpLocation_Orientation;
            _lbTcpName.Text = Resources.Name;
            _gbSignals.Text = Resources.AddGripper_SignalConfig;
            _btnEditSignals.Text = Resources.AddGripper_EditSignalConfig;
            m_toolTip.SetToolTip(_btnAddTcp, Resources.ToolDataInfo_AddHelp);
            m_toolTip.SetToolTip(_btnDeleteTcp, Resources.ToolDataInfo_DelHelp);
            m_toolTip.SetToolTip(_btnEditSignals, Resources.AddGripper_EditSignalConfigHelp);

            _ucControllerTask.SelectedTaskChanged += _ucControllerTask_SelectedTaskChanged;
        }
        #endregion

        #region Data transfer
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            _blockEventFlag = true;

            if (_addNew)
            {
                // Only robots without a tool are offered for a new tool.
                _ucControllerTask.SkipControllerTasksWithTool = true;
                _tool.Parent = _ucControllerTask.SelectedTask;
            }
            else if (_tool.RefTask != null)
            {
                _ucControllerTask.SelectedController = _tool.RefTask.ParentCtrl;
                _ucControllerTask.SelectedTask = _tool.RefTask;
            }
            _gbRobot.Enabled = _addNew;

            if (!string.IsNullOrEmpty(_libraryFile))
            {
                _tbLibraryFile.Text = Path.GetFileNameWithoutExtension(_libraryFile);
            }
            else if (_tool.VirtualTool != null)
            {
                _tbLibraryFile.Text = _tool.VirtualTool.Name;
            }

            _rows.Clear();
            foreach (LgToolActivator activator in _tool.Activators)
            {
                Vector3 rot = activator.TcpFrame.EulerZYX;
                ActivatorRow row = new ActivatorRow();
                row.Activator = activator;
                row.ToolDataName = activator.ToolDataName;
                row.Position = activator.TcpFrame.Translation;
                row.Orientation = new Vector3(Helper.ConvertAngleFromSI(rot.x), Helper.ConvertAngleFromSI(rot.y), Helper.ConvertAngleFromSI(rot.z));
                row.IoMap = new Dictionary<PPPIOSignal, string>(activator.IOMap);
                _rows.Add(row);
            }
            FillTcpList(0);

            _blockEventFlag = false;
            UpdateSignalStatus();
        }

        /// <summary>
        /// Call before UpdateDataFromControls. Shows an error and returns false when no robot is
        /// chosen or a tooldata name is empty or used twice.
        /// </summary>
        public bool CheckAddTool()
        {
            if (SelectedTask == null)
            {
                Helper.ShowPPPMessageBox(Resources.AddTool_SelectRobot, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            List<string> names = new List<string>();
            foreach (ActivatorRow row in _rows)
            {
                if (string.IsNullOrEmpty(row.ToolDataName) || names.Contains(row.ToolDataName))
                {
                    Helper.ShowPPPMessageBox(Resources.ToolDataInfo_TooldataNameAlreadyUsed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                names.Add(row.ToolDataName);
            }
            return true;
        }

        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
            LgTask task = SelectedTask;

            // The edited rows replace the tool's activators, in list order.
            _tool.Activators.Clear();
            foreach (ActivatorRow row in _rows)
            {
                LgToolActivator activator = row.Activator;
                activator.ToolDataName = row.ToolDataName;
                Vector3 rot = new Vector3(Helper.ConvertAngleToSI(row.Orientation.x), Helper.ConvertAngleToSI(row.Orientation.y), Helper.ConvertAngleToSI(row.Orientation.z));
                activator.TcpFrame = new Matrix4(row.Position, rot);
                activator.IOMap = new Dictionary<PPPIOSignal, string>(row.IoMap);
                _tool.Activators.Add(activator);
            }

            if (_addNew)
            {
                if (!string.IsNullOrEmpty(_libraryFile))
                {
                    GraphicComponent component = Helper.LoadLibraryFile(_libraryFile, false);
                    if (component != null)
                    {
                        Helper.AddGCIntoStn(component);
                        _tool.VirtualTool = component;
                    }
                }
                task.Tool = _tool;
                if (_tool.VirtualTool != null)
                {
                    task.AttachTool(_tool.VirtualTool);
                }
                _addNew = false;
            }

            _tool.SetTooldataInVirtualController();
        }
        #endregion

        #region Help methods
        private void FillTcpList(int selectIndex)
        {
            _lsbTcps.Items.Clear();
            foreach (ActivatorRow row in _rows)
            {
                _lsbTcps.Items.Add(row);
            }
            if (_lsbTcps.Items.Count > 0)
            {
                _lsbTcps.SelectedIndex = Math.Min(Math.Max(selectIndex, 0), _lsbTcps.Items.Count - 1);
            }
            _btnDeleteTcp.Enabled = _rows.Count > 1;
            UpdateTcpControls();
        }

        /// <summary>
        /// Shows the selected row in the name and TCP fields; with no row they are disabled.
        /// </summary>
        private void UpdateTcpControls()
        {
            bool blocked = _blockEventFlag;
            _blockEventFlag = true;
            ActivatorRow row = SelectedRow;
            _gbTcpLocation.Enabled = row != null;
            _tbTcpName.Enabled = row != null;
            if (row != null)
            {
                _tbTcpName.Text = row.ToolDataName;
                SetNumValue(_numPosX, row.Position.x);
                SetNumValue(_numPosY, row.Position.y);
                SetNumValue(_numPosZ, row.Position.z);
                SetNumValue(_numRotX, row.Orientation.x);
                SetNumValue(_numRotY, row.Orientation.y);
                SetNumValue(_numRotZ, row.Orientation.z);
            }
            _blockEventFlag = blocked;
        }

        private static void SetNumValue(NumericUpDown num, double value)
        {
            decimal d = (decimal)value;
            num.Value = Math.Min(Math.Max(d, num.Minimum), num.Maximum);
        }

        /// <summary>
        /// Green when the signals of every activator are valid for the robot's controller.
        /// </summary>
        private void UpdateSignalStatus()
        {
            bool valid = true;
            foreach (ActivatorRow row in _rows)
            {
                if (!LgToolActivator.CheckIoMapValid(row.Activator, row.IoMap).isValid)
                {
                    valid = false;
                    break;
                }
            }
            _ucStatusLight.LightStatus = valid ? eStatusLight.Green : eStatusLight.Red;
            _ucStatusLight.ToolTip = valid ? Resources.AddGripper_MsgSignalsAreValid : Resources.AddGripper_MsgSignalsAreInvalid;
        }

        private bool RowNameUsed(string toolDataName)
        {
            foreach (ActivatorRow row in _rows)
            {
                if (row.ToolDataName == toolDataName)
                    return true;
            }
            return false;
        }

        private bool RowActivatorNameUsed(string name)
        {
            foreach (ActivatorRow row in _rows)
            {
                if (row.Activator.Name == name)
                    return true;
            }
            return false;
        }
        #endregion

        #region Event handlers
        private void _ucControllerTask_SelectedTaskChanged(object sender, EventArgs e)
        {
            // A new tool points at the chosen task already, so its signals are checked against
            // that robot's controller; it is put on the task only on OK.
            if (_addNew)
            {
                _tool.Parent = _ucControllerTask.SelectedTask;
                UpdateSignalStatus();
            }
        }

        private void _lsbTcps_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTcpControls();
        }

        /// <summary>
        /// A new activator n gets tooldata "PickAct" n and the default signals of index n; both
        /// the tooldata name and the activator name skip values already in the list.
        /// </summary>
        private void _btnAddTcp_Click(object sender, EventArgs e)
        {
            int index = _rows.Count + 1;
            LgToolActivator activator = new LgToolActivator(_tool, index, index);
            int n = index;
            while (RowNameUsed("PickAct" + n))
            {
                n++;
            }
            int k = 1;
            while (RowActivatorNameUsed(string.Format("Activator {0}", k)))
            {
                k++;
            }
            activator.Name = string.Format("Activator {0}", k);

            ActivatorRow row = new ActivatorRow();
            row.Activator = activator;
            row.ToolDataName = "PickAct" + n;
            row.Position = activator.TcpFrame.Translation;
            row.Orientation = Vector3.ZeroVector;
            row.IoMap = new Dictionary<PPPIOSignal, string>(activator.IOMap);
            _rows.Add(row);

            FillTcpList(_rows.Count - 1);
            UpdateSignalStatus();
            SendDataChanged(true);
        }

        private void _btnDeleteTcp_Click(object sender, EventArgs e)
        {
            // The last activator cannot be removed.
            ActivatorRow row = SelectedRow;
            if (row == null || _rows.Count <= 1)
                return;
            int index = _rows.IndexOf(row);
            _rows.Remove(row);
            FillTcpList(index);
            UpdateSignalStatus();
            SendDataChanged(true);
        }

        private void _tbTcpName_TextChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag || SelectedRow == null)
                return;
            SelectedRow.ToolDataName = _tbTcpName.Text;
            // Re-adding the row refreshes its text in the list.
            _blockEventFlag = true;
            int index = _lsbTcps.SelectedIndex;
            _lsbTcps.Items[index] = SelectedRow;
            _lsbTcps.SelectedIndex = index;
            _blockEventFlag = false;
            SendDataChanged(true);
        }

        private void _numTcp_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag || SelectedRow == null)
                return;
            SelectedRow.Position = new Vector3((double)_numPosX.Value, (double)_numPosY.Value, (double)_numPosZ.Value);
            SelectedRow.Orientation = new Vector3((double)_numRotX.Value, (double)_numRotY.Value, (double)_numRotZ.Value);
            SendDataChanged(true);
        }

        /// <summary>
        /// Edits the signals of the selected activator in a modal dialog; they are kept only on
        /// OK. The signals are those of the chosen robot's controller, so a robot must be chosen.
        /// </summary>
        private void _btnEditSignals_Click(object sender, EventArgs e)
        {
            ActivatorRow row = SelectedRow;
            if (row == null)
                return;
            if (SelectedTask == null)
            {
                Helper.ShowPPPMessageBox(Resources.AddTool_SelectRobot, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            UCActivatorSignalConnections uc = new UCActivatorSignalConnections(Resources.EditToolIOSignals_ToolIOSignals, Resources.AddTool_IO);
            uc.RefTask = SelectedTask;
            uc.ToolActivator = row.Activator;
            uc.IoMap = row.IoMap;
            uc.DefaultIoMap = row.Activator.GetDefaultIOMap(_rows.IndexOf(row) + 1);
            uc.UseDefaultSignals = row.UseDefaultSignals;
            uc.UpdateDataToControls();
            FrmBase frm = new FrmBase(uc, Resources.Title_Tool_EditIOSignals, true, false, true) { StartPosition = FormStartPosition.WindowsDefaultLocation };

            if (frm.ShowDialog() == DialogResult.OK)
            {
                uc.UpdateDataFromControls();
                row.UseDefaultSignals = uc.UseDefaultSignals;
                UpdateSignalStatus();
                SendDataChanged(true);
            }
            frm.Dispose();
        }
        #endregion
    }
}
