/*
 * Shows one line controller in a panel and lets the user swap its robot system. The constructor
 * copies the controller's system, its tasks and its conveyor board names into local lists.
 * UpdateDataToControls draws labels and two list views from those lists. The Change button
 * replaces all three lists from a picker dialog and redraws. UpdateDataFromControls returns the
 * robot rows' tags to the controller and runs AutoCorrect only when the replacement reports
 * success. The parameterless constructor leaves LgCtrl null, so LgCtrl must be set before either
 * update is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCControllerProperties : UCBase
    {
        #region fields

        private RsIrc5Controller _rsCtrl;
        private LgController _lgCtrl;
        /// <summary>
        /// Each entry is either an RsTask or, for a task that has none, the task's name as a
        /// string; UpdateDataToControls shows only these two kinds.
        /// </summary>
        private List<object> _rsTasks = new List<Object>();
        /// <summary>
        /// Holds board names only, not boards; this list goes to ReplaceRsIrc5Controller unchanged.
        /// </summary>
        private List<String> _convBoardNames = new List<string>();
        #endregion End of Fields

        #region Properties

        public RsIrc5Controller RSCtrl
        {
            get { return _rsCtrl; }
        }

        public List<object> RSTasks
        {
            get { return _rsTasks; }
        }

        public List<string> ConvBoardNames
        {
            get { return _convBoardNames; }
        }

        public LgController LgCtrl
        {
            get { return _lgCtrl; }
            set { _lgCtrl = value; }
        }

        #endregion End of Properties

        #region Methods

        public UCControllerProperties()
        {
            InitializeComponent();
            BuildControl();
        }
        private void BuildControl()
        {
            _gbRobots.Text = Resources.ControllerProperties_Robots;
            _gbController.Text = Resources.ControllerProperties_Controller;
            _btnChange.Text = Resources.ControllerProperties_Change;
            _lbSystemName.Text = Resources.ControllerProperties_SysName;
        }
        public UCControllerProperties(LgController lgCtrl)
        {
            InitializeComponent();
            BuildControl();
            LgCtrl = lgCtrl;
            _rsCtrl = lgCtrl.Irc5Controller;
            foreach (LgTask task in lgCtrl.Tasks)
            {
                // A task with no RsTask keeps its name instead, so every task still gets a row in
                // the robot list.
                if (task.Task != null)
                {
                    RSTasks.Add(task.Task);
                }
                else
                    RSTasks.Add(task.Name);
            }
            foreach (ConveyorBoard board in LgCtrl.ConveyorBoards)
            {
                _convBoardNames.Add(board.Name);
            }
        }
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            // Both lists are cleared first because this runs again after each accepted Change
            // dialog, and old rows would otherwise pile up.
            _lsvRobots.Items.Clear();
            _lsvConveyors.Items.Clear();

            _lbCtrlName.Text = LgCtrl.Name;
            _lbController.Text = Resources.ControllerProperties_Name;
            if (RSCtrl != null)
            {
                _lbSystem.Text = RSCtrl.DisplayName;
            }
            else
            {
                _lbSystem.Text = Resources.ControllerProperties_NA;
            }
            ListViewItem lvi, lviText;
            foreach (object obj in RSTasks)
            {
                // Each row's Tag holds the original object, RsTask or string, so
                // UpdateDataFromControls can read the row back in its original form.
                if (obj is RsTask)
                {
                    lvi = new ListViewItem((obj as RsTask).Name);
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add((obj as RsTask).Name);
                    lvi.Tag = obj;
                    _lsvRobots.Items.Add(lvi);
                }
                else
                    if (obj is String)
                    {
                        lviText = new ListViewItem(obj as String);
                        lviText.SubItems.Add("");
                        lviText.SubItems.Add("");
                        lviText.Tag = obj;
                        _lsvRobots.Items.Add(lviText);
                    }
            }

            ListViewItem lvi2;
            foreach (string name in ConvBoardNames)
            {
                lvi2 = new ListViewItem(name);
                _lsvConveyors.Items.Add(lvi2);
            }
        }

        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
            List<Object> tasks = new List<Object>();
            // Tasks are collected in the list view's current row order, not the order of RSTasks.
            foreach (ListViewItem lvi in _lsvRobots.Items)
            {
                tasks.Add(lvi.Tag);
            }
            // Until this call the controller itself is untouched, so a cancelled panel leaves the
            // controller as it was even after an accepted Change.
            if (LgCtrl.ReplaceRsIrc5Controller(RSCtrl, tasks, ConvBoardNames))
            {
                LgCtrl.AutoCorrect();
            }
        }

        private void _btnChange_Click(object sender, EventArgs e)
        {
            FrmManagerPickCtrl frmController = new FrmManagerPickCtrl(LgCtrl);
            frmController.UpdateToUI();
            frmController.StartPosition = FormStartPosition.CenterParent;
            DialogResult ret = frmController.ShowDialog();
            // On Cancel the local lists stay as they were; on OK all three are replaced together,
            // so they always come from the same dialog result.
            if (ret == DialogResult.OK)
            {
                _rsCtrl = frmController.RSController;
                _rsTasks = frmController.RSTaskCollection;
                _convBoardNames = frmController.CnvNameCollection;
                UpdateDataToControls();
            }
            frmController.Dispose();
        }
        #endregion End of Methods
    }
}
