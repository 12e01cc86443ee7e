/*
 * Offers a controller, one of its tasks and one of its unused conveyor boards through three
 * cascading drop-down lists. UpdateDataToControls lists only controllers that still have a free
 * board and selects the first. That selection makes _cbController_SelectedIndexChanged refill the
 * task and board lists and select their first entries. Each list change is passed on through its
 * own public event.
 */
using System;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

using PickMasterPP.Properties;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.Controllers;

namespace PickMasterPP.UI
{
    public partial class UCControllerTaskCnvH : UCBase
    {
        /// <summary>
        /// A null value is ignored. Any other controller is added if missing, even one without a
        /// free board, and selecting it refills the task and board lists through the index-change
        /// handler.
        /// </summary>
        public LgController SelectedController
        {
            get {return _cbController.SelectedItem as LgController;}
            set
            {
                if (value != null)
                {
                    if (!_cbController.Items.Contains(value))
                    {
                        _cbController.Items.Add(value);
                    }
                    _cbController.SelectedItem = value;
                }
            }
        }

        /// <summary>
        /// Ignored unless the task is already in the list filled for the current controller.
        /// </summary>
        public LgTask SelectedTask
        {
            get { return _cbTask.SelectedItem as LgTask; }
            set
            {
                if (value != null && _cbTask.Items.Contains(value))
                {
                    _cbTask.SelectedItem = value; 
                }
            }
        }

        /// <summary>
        /// Holds the board name, not a ConveyorBoard; a value not in the list is ignored.
        /// </summary>
        public string SelectedCnvBoard
        {
            get { return _cbCnvBoard.SelectedItem as string; }
            set
            {
                if (value != null && _cbCnvBoard.Items.Contains(value))
                {
                    _cbCnvBoard.SelectedItem = value;
                }
            }
        }

        public event EventHandler SelectedControllerChanged;
        public event EventHandler SelectedTaskChanged;
        public event EventHandler SelectedCnvBoardChanged;

        public UCControllerTaskCnvH()
        {
            InitializeComponent();
            BuildControl();
        }

        private void BuildControl()
        {
            _lbController.Text = Resources.ControllerTask_Controller;
            _lbTask.Text = Resources.ControllerTask_Task;
            _lbCnvBoard.Text = Resources.ControllerTask_ConvBoard;
        }

        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            _cbController.Items.Clear();

            LgControllerCollection ctrlCol = PPProject.Project.Controllers;
            foreach (LgController ctrl in ctrlCol)
            {
                // A controller is listed if any one board is unused: with boards B1 used and B2
                // free it is added, and with all boards used it is left out.
                bool enabled = false;
                foreach (ConveyorBoard convB in ctrl.ConveyorBoards)
                {
                    if (!convB.Used)
                    {
                        enabled = true;
                        break;
                    }
                }

                if (enabled)
                {
                    _cbController.Items.Add(ctrl);
                }
            }

            if (_cbController.Items.Count > 0)
            {
                _cbController.SelectedIndex = 0;
            }
        }

        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
        }

        /// <summary>
        /// Appends a name without checking for duplicates; the next controller change clears the
        /// board list and drops it.
        /// </summary>
        public void AddConveyorBoardToControl(string convBoard)
        {
            _cbCnvBoard.Items.Add(convBoard);
        }

        /// <summary>
        /// Subscribers are told first, while the task and board lists still hold the previous
        /// controller's entries. Selecting index 0 below then raises SelectedTaskChanged and
        /// SelectedCnvBoardChanged in turn. The sender passed on is the combo box, not this
        /// control.
        /// </summary>
        private void _cbController_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedControllerChanged != null)
            {
                SelectedControllerChanged(sender, e);
            }

            _cbTask.Items.Clear();
            LgController lgCtrl = _cbController.SelectedItem as LgController;
            if (lgCtrl != null)
            {
                foreach (LgTask lgTask in lgCtrl.Tasks)
                {
                    _cbTask.Items.Add(lgTask);
                }
            }
            if (_cbTask.Items.Count > 0)
            {
                _cbTask.SelectedIndex = 0;
            }


            _cbCnvBoard.Items.Clear();
            if (lgCtrl != null)
            {
                foreach (ConveyorBoard convB in lgCtrl.ConveyorBoards)
                {
                    if (!convB.Used)
                    {
                        _cbCnvBoard.Items.Add(convB.Name);
                    }
                }
            }
            if (_cbCnvBoard.Items.Count > 0)
            {
                _cbCnvBoard.SelectedIndex = 0;
            }
        }

        private void _cbTask_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedTaskChanged != null)
            {
                SelectedTaskChanged(sender, e);
            }
        }

        private void _cbCnvBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedCnvBoardChanged != null)
            {
                SelectedCnvBoardChanged(sender, e);
            }
        }
    }
}
