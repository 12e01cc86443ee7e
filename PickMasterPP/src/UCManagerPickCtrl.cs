/*
 * Lets the user pick one robot system, either a station controller or a fixed template, and check
 * which motion tasks and conveyor boards a picking setup uses. UpdateDataToControls fills the
 * system list. Selecting a system runs listViewSystem_ItemSelectionChanged, which sets
 * RSController and rebuilds the robot and conveyor lists. UpdateDataFromControls finally copies
 * the checked rows into RSTaskCollection and CnvNameCollection for the hosting form. Controller,
 * the existing setup being edited or null, drives preselection and the initial check marks, and
 * robot mechanisms of the chosen system are highlighted in the station while browsing.
 */
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.Discovery;
using DRAVEVIO.Robotics.Controllers.MotionDomain;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PickMasterPP.UI
{
    public partial class UCManagerPickCtrl : UCBase
    {
        #region Fields

        /// <summary>
        /// Existing setup being edited, or null for a new one; the control only reads it and never
        /// changes its contents.
        /// </summary>
        private LgController _controller = null;

        /// <summary>
        /// Station controller of the currently selected system row; null when the template row is
        /// selected.
        /// </summary>
        private RsIrc5Controller _rsController = null;

        /// <summary>
        /// Tags of the checked robot rows: RsTask objects for a station controller, name strings
        /// such as T_ROB1 for the template. Rebuilt only by UpdateDataFromControls.
        /// </summary>
        private List<Object> _rsTaskCollection = new List<object>();
        /// <summary>
        /// Names of the checked conveyor rows, rebuilt only by UpdateDataFromControls.
        /// </summary>
        private List<string> _cnvNameCollection = new List<string>();
		#endregion Fields

		#region Properties

		public LgController Controller
        {
            get
            {
                return _controller;
            }
            set
            {
                _controller = value;
            }
        }

        public RsIrc5Controller RSController
        {
            get
            {
                return _rsController;
            }
            set
            {
                _rsController = value;
            }
        }

        /// <summary>
        /// Returns the field itself, so a later UpdateDataFromControls call changes the list an
        /// earlier caller holds.
        /// </summary>
        public List<Object> RSTaskCollection
        {
            get
            {
                return _rsTaskCollection;
            }
        }

        public List<string> CnvNameCollection
        {
            get
            {
                return _cnvNameCollection;
            }
        }


        #endregion Properties

        #region Methods

        public UCManagerPickCtrl()
        {
            this.InitializeComponent();
            this.BuildControl();
        }

        #region Control

        /// <summary>
        /// Both handlers run on select and on deselect, because ItemSelectionChanged is raised for
        /// each row whose selection state changes.
        /// </summary>
        private void BuildControl()
        {
            //connect event
            this._lsvVirtualControllers.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listViewSystem_ItemSelectionChanged);
            this._lsvRobots.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listViewRobot_ItemSelectionChanged);
        }

        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            // The wait cursor stays on through the network scan and the controller loop, and is
            // reset before the template row is added.
            Helper.SetWaitCursor();
            NetworkScanner scanner = null;
            scanner = new NetworkScanner();
            scanner.Scan();
            ControllerInfoCollection controllers = scanner.Controllers;

            Station station = Helper.GetStation();
            RsIrc5ControllerCollection ctrls = station.Irc5Controllers;

            ListViewItem item = null;
            LgControllerCollection cll = PPProject.Project.Controllers;

            // A controller already in the project is listed only if it is the one being edited, so
            // systems bound to other setups are left out.
            foreach (RsIrc5Controller ctrl in ctrls)
            {
                //only controllers which are not added, or which is selected before.
                if (PPProject.Project.ControllerExists(ctrl) == false
                    || (Controller != null && ctrl == Controller.Irc5Controller))
                {
                    item = new ListViewItem(ctrl.Name);
                    item.Tag = ctrl;
                    // The system is looked up by its SystemId GUID; rows whose system fails
                    // CheckPickMaster3Option are still listed and selectable, only drawn in red.
                    if (ControllerOperation.CheckPickMaster3Option(ControllerOperation.GetController(new System.Guid(ctrl.SystemId))) == false)
                        item.ForeColor = Color.Red;
                    this._lsvVirtualControllers.Items.Add(item);
                    // Preselects the row of the edited setup's system; with Controller null, no
                    // station row is preselected.
                    if (Controller != null && ctrl == Controller.Irc5Controller)
                    {
                        item.Focused = true;
                        this._lsvVirtualControllers.SelectedItem = item;
                    }
                }
            }

            Helper.SetDefaultCursor();

            // The template row has a null Tag, which the selection handler reads as RSController
            // null and answers with fixed T_ROB and CNV names. It is preselected when the edited
            // setup has no station controller.
            item = new ListViewItem("Template system");
            item.Tag = null;
            this._lsvVirtualControllers.Items.Add(item);
            if (Controller != null && Controller.Irc5Controller == null)
            {
                item.Focused = true;
                this._lsvVirtualControllers.SelectedItem = item;
            }

        }

        #endregion Control

        #region Events

        #region ListViewItem

        private void listViewSystem_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ListViewItem item = e.Item;
            // Both lists are emptied on every change, deselect included; if no row ends up
            // selected they stay empty and the next UpdateDataFromControls yields empty
            // collections.
            this._lsvRobots.Items.Clear();
            this._lsvConveyors.Items.Clear();
            // The 'as' cast yields null for the template row, so a null RSController selects the
            // template branch below.
            this.RSController = (item.Tag as RsIrc5Controller);
            Helper.ClearSelectionInStation();

            if (e.IsSelected)
            {
                // Template: six robot rows T_ROB1 to T_ROB6 and six conveyor rows CNV1 to CNV6.
                // For an edited setup a row is checked when a task or board of the same name
                // exists; for a new setup only T_ROB1, CNV1 and CNV2 start checked.
                if (this.RSController == null)
                {
                    // template
                    for (int i = 1; i <= 6; i++)
                    {
                        string strName = string.Empty;
                        strName = "T_ROB" + i.ToString();
                        ListViewItem newItem = new ListViewItem(strName);
                        newItem.SubItems.Add("");
                        // The Tag is the name string, so RSTaskCollection gets strings here, which
                        // CanRemoveTask in the form matches by value.
                        newItem.Tag = strName;
                        if (Controller != null)
                        {
                            newItem.Checked = false;
                            foreach (LgTask task in Controller.Tasks)
                            {
                                if (task.Name == newItem.Text)
                                {
                                    newItem.Checked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            newItem.Checked = i == 1 ? true : false;
                        }

                        this._lsvRobots.Items.Add(newItem);
                    }

                    for (int i = 1; i <= 6; i++)
                    {
                        ListViewItem newItem = new ListViewItem("CNV" + i.ToString());
                        newItem.Tag = null;
                        if (Controller != null)
                        {
                            newItem.Checked = false;
                            foreach (ConveyorBoard board in Controller.ConveyorBoards)
                            {
                                if (board.Name == newItem.Text)
                                {
                                    newItem.Checked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            newItem.Checked = (i == 1 || i == 2 ? true : false);
                        }

                        this._lsvConveyors.Items.Add(newItem);
                    }
                }
                else
                {
                    // Every motion task of the chosen system is listed and checked, even when
                    // editing, and its mechanism is highlighted in the station; non-motion tasks
                    // are left out.
                    foreach (RsTask task in RSController.Tasks)
                    {
                        if (task.IsMotionTask)
                        {
                            Helper.AddSelectionInStation(task.Mechanism);
                            ListViewItem newItem = new ListViewItem(task.Name);
                            newItem.SubItems.Add("");
                            newItem.Tag = task;
                            newItem.Checked = true;

                            this._lsvRobots.Items.Add(newItem);
                        }
                    }

                    // Conveyors come from the controller found by SystemId rather than from the
                    // station; if none is found, the empty collection leaves the conveyor list
                    // empty.
                    Controller ctrl = ControllerOperation.GetController(new Guid(this.RSController.SystemId));

                    MechanicalUnitCollection units = new MechanicalUnitCollection();
                    if (ctrl!=null)
                    {
                        units = ctrl.MotionSystem.MechanicalUnits;
                    }

                    // Only Single-type mechanical units whose names start with CNV are listed,
                    // tagged by name. When editing, a row is checked only if the setup has a board
                    // of that name; a new setup gets all of them checked.
                    foreach (MechanicalUnit enumUnit in units)
                    {
                        if (enumUnit.Type == MechanicalUnitType.Single)
                        {
                            if (enumUnit.Name.StartsWith("CNV"))
                            {
                                ListViewItem newItem = new ListViewItem(enumUnit.Name);
                                newItem.Tag = enumUnit.Name;

                                if (Controller != null)
                                {
                                    foreach (ConveyorBoard board in Controller.ConveyorBoards)
                                    {
                                        if (board.Name == enumUnit.Name)
                                        {
                                            newItem.Checked = true;
                                        }
                                    }
                                }
                                else
                                {
                                    newItem.Checked = true;
                                }
                                this._lsvConveyors.Items.Add(newItem);
                            }  
                        }
                    }

                }
            }
            else
            {
                // On deselect RSController holds the deselected row's system, so its motion
                // mechanisms are highlighted again after the clear above; for the template row
                // nothing is highlighted.
                if (this.RSController != null)
                {
                    foreach (RsTask task in RSController.Tasks)
                    {
                        if (task.IsMotionTask)
                        {
                            Helper.AddSelectionInStation(task.Mechanism);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Highlights only the mechanism of the selected robot row; template rows carry a string
        /// Tag, so selecting one only clears the highlight.
        /// </summary>
        private void listViewRobot_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ListViewItem item = e.Item;
            RsTask task = (item.Tag as RsTask);
            Helper.ClearSelectionInStation();

            if (task != null && e.IsSelected == true)
            {
                Helper.AddSelectionInStation(task.Mechanism);
            }
        }

        #endregion ListViewItem

        #endregion Events

        #endregion Methods

        #region UC Interface

        /// <summary>
        /// Rebuilds both collections from the check boxes in list order, so a row checked in the UI
        /// counts only after this runs. Robot rows contribute their Tag and conveyor rows their
        /// Text; the hosting form calls this on OK before its removal checks.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
            this.RSTaskCollection.Clear();
            this.CnvNameCollection.Clear();

            foreach (ListViewItem item in this._lsvRobots.Items)
            {
                if (item.Checked == true)
                {
                    this.RSTaskCollection.Add(item.Tag);
                }
            }

            foreach (ListViewItem item in this._lsvConveyors.Items)
            {
                if (item.Checked == true)
                {
                    this.CnvNameCollection.Add(item.Text);
                }
            }
        }
        #endregion UC Interface
    }
}
