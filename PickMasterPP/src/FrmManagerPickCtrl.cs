/*
 * Hosts the picking-controller user control in a modal dialog with OK, Cancel and Help buttons,
 * and stops OK from removing anything the project still relies on. The control's lists are filled
 * only when UpdateToUI is called, so callers construct the form, call it, then show it. On OK the
 * control first copies its checked rows into RSTaskCollection and CnvNameCollection. Those are
 * compared with the bound controller's current conveyor boards and tasks, and the dialog closes
 * with OK only when no removed item is still referenced by a work area.
 */
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.Discovery;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.GraphicDraw;
using PickMasterPP.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PickMasterPP.UI
{
    public partial class FrmManagerPickCtrl : Form
    {
        #region Properties

        /// <summary>
        /// Passed straight through to the user control, which uses it both to preselect a system
        /// row and to set default check states; null means no existing controller is being edited.
        /// </summary>
        private LgController Controller
        {
            get
            {
                return this._ucManagerPickCtrl.Controller;
            }
            set
            {
                this._ucManagerPickCtrl.Controller = value;
            }
        }

        public RsIrc5Controller RSController
        {
            get
            {
                return this._ucManagerPickCtrl.RSController;
            }
        }

        public List<Object> RSTaskCollection
        {
            get
            {
                return this._ucManagerPickCtrl.RSTaskCollection;
            }
        }

        public List<string> CnvNameCollection
        {
            get
            {
                return this._ucManagerPickCtrl.CnvNameCollection;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Creates the dialog for a setup with no existing controller, so both removal checks on OK
        /// always pass.
        /// </summary>
        public FrmManagerPickCtrl()
        {
            this.InitializeComponent();
            this.BuildControl();

            this.Controller = null;
        }

        public FrmManagerPickCtrl(LgController ctrl)
        {
            this.InitializeComponent();
            this.BuildControl();

            //set IRC5 control
            this.Controller = ctrl;
        }

        #region Control

        private void BuildControl()
        {
            this._btnOK.Text = UIDef.StringOK();
            this._btnCancel.Text = UIDef.StringCancel();
        }

        /// <summary>
        /// Neither constructor fills the control's lists, so without this call the dialog opens
        /// empty.
        /// </summary>
        public void UpdateToUI()
        {
            this._ucManagerPickCtrl.UpdateDataToControls();
        }

        #endregion Control

        #endregion Methods

        #region Events

        #region Button

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // Must come first: the two checks below read RSTaskCollection and CnvNameCollection,
            // which hold only what the last UpdateDataFromControls copied out of the check boxes.
            _ucManagerPickCtrl.UpdateDataFromControls();
            Helper.ClearSelectionInStation();
            string strWAId;
            string strTaskName = string.Empty;

            ConveyorBoard usedCnv = null;
            if (CanRemoveConvBoard(CnvNameCollection, out strWAId, out usedCnv) == false)
            {
                // Keeps the Name of the ConvWAs entry matching the blocking board's work-area ID,
                // taking the last task that has one; if no task has it, the empty string goes into
                // the message.
                foreach(LgTask task in Controller.Tasks)
                {
                    if (task.ConvWAs.GetBaseObjectByID(strWAId) != null)
                    {
                        strTaskName = task.ConvWAs.GetBaseObjectByID(strWAId).Name;
                    }
                }

                Helper.ShowPPPMessageBox(string.Format(Resources.AddPickCtrl_ConvBoardNeeded, usedCnv.Name, strTaskName), MessageBoxButtons.OK, MessageBoxIcon.Hand);                
                return;
            }

            // The task check runs only after the conveyor check passed, so at most one message is
            // shown per click, and the dialog stays open after either.
            LgTask usedLgTask = null;
            if (CanRemoveTask(RSTaskCollection, out strTaskName, out usedLgTask) == false)
            {
                Helper.ShowPPPMessageBox(string.Format(Resources.AddPickCtrl_TaskNeeded, usedLgTask.Name, strTaskName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns false at the first board of the bound controller whose name is missing from
        /// convBoardNames while its Used flag is set. Example: boards CNV1 and CNV2, the user
        /// unchecked CNV2, and CNV2.Used is true, so the result is false with usedBoard CNV2 and
        /// usedWaId set to its WorkAreaId. Boards still checked are never rejected, and a null
        /// controller returns true with empty outputs.
        /// </summary>
        private bool CanRemoveConvBoard(List<string> convBoardNames, out string usedWaId, out ConveyorBoard usedBoard)
        {
            usedBoard = null;
            bool bFind = true;
            usedWaId = string.Empty;
            if (this.Controller == null)
            {
                return bFind;
            }

            foreach (ConveyorBoard board in this.Controller.ConveyorBoards)
            {
                if (convBoardNames.Find(newBoard=>newBoard == board.Name) == null) // cnv vanished in new board list
                {
                    if (board.Used == true) //can't remove, cnv used by a motion Task
                    {
                        bFind = false;
                        usedBoard = board;
                        usedWaId = board.WorkAreaId;
                        break;
                    }
                }
            }

            return bFind;
        }

        /// <summary>
        /// Compares each task of the bound controller by name with the new list. Its entries are
        /// RsTask objects for a station system or plain name strings for the template, as the user
        /// control stores them. A task missing from the list blocks removal if any work area in the
        /// project has it as RefTask. The outer loop does not stop, so with several blocked tasks
        /// the last one and its first matching work area are reported.
        /// </summary>
        private bool CanRemoveTask(List<Object> rsTasks, out string usedWaName, out LgTask usedTask)
        {
            bool bFind = true;

            usedTask = null;
            usedWaName = string.Empty;

            if (this.Controller == null)
            {
                return bFind;
            }

            // Work areas of the whole project are searched, not only those belonging to this
            // controller.
            LgWABaseCollection lstWas = PPProject.Project.GetAllWAs();
          
            foreach (LgTask task in Controller.Tasks)
            {
                bool bExistInNewTask = false;
                foreach (object robotTask in rsTasks)
                {
                    string strTaskName = ""; ;
                    if (robotTask is RsTask)
                    {
                        strTaskName = ((RsTask)robotTask).Name;
                    }
                    else if (robotTask is string)
                    {
                        strTaskName = (string)robotTask;
                    }

                    if (strTaskName == task.Name)
                    {
                        //find same task name
                        bExistInNewTask = true;
                        break;
                    }
                }

                //Task in Ctrl not exist in new Task collection, to check 
                if (bExistInNewTask == false)
                {
                    foreach (LgWABase enumWA in lstWas)
                    {
                        if (enumWA.RefTask == task)
                        {
                            bFind = false;
                            usedTask = task;
                            usedWaName = enumWA.Name;
                            break;
                        }
                    }
                }
            }

            return bFind;
        }

        /// <summary>
        /// Only clears the station highlight set while browsing the lists; nothing is copied out of
        /// the control.
        /// </summary>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
            Helper.ClearSelectionInStation();

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Helper.ShowSpecifiedHelpPage(this, "doc10.html");
        }
        #endregion Button

        #endregion Events
    }
}
