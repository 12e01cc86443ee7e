/*
 * Shows every project controller as a checkable tree of controller, task and conveyor work-area
 * nodes, and pre-checks the work areas whose conveyor base frame has changed along with their
 * ancestors. GetControllers and GetConveyorWAsByCtrl read the check state back, and Restart
 * reports the restart box. While _blockEventFlag is set, _tvControllers_AfterCheck returns at
 * once, so checks made in code do not cascade to child nodes.
 */
using System.Drawing.Design;
using System.Windows.Forms;

using PickMasterPP.Properties;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
    public partial class UCCalibration : UCBase
    {
        /// <summary>
        /// True when the restart box is ticked; UpdateDataToControls ticks it, so it stays true
        /// unless the user clears it.
        /// </summary>
        public bool Restart
        {
            get { return _cbRestart.Checked; }
        }

        public UCCalibration()
        {
            InitializeComponent();
            BuildControl();
        }

        private void BuildControl()
        {
            UIDef.InitImageListCtrl(imageList1);
        }

        /// <summary>
        /// The flag stays set for the whole fill so that UpdateWANodes marks only the changed work
        /// area and its ancestors; without it, checking a controller node would cascade down and
        /// check every task and work area under it.
        /// </summary>
        public override void UpdateDataToControls()
        {
            _blockEventFlag = true;

            foreach (LgController con in PPProject.Project.Controllers)
            {
                TreeNodeController item = new TreeNodeController(con, false, true, false);
                _tvControllers.Nodes.Add((TreeNode)item);
                UpdateWANodes();
            }

            _cbRestart.Checked = true;

            _blockEventFlag = false;
        }

        /// <summary>
        /// Each tree level must hold only the matching node type, since foreach casts every child
        /// and throws on any other kind.
        /// </summary>
        private void UpdateWANodes()
        {
            foreach (TreeNodeController conNode in _tvControllers.Nodes)
            {
                foreach (TreeNodeTask taskNode in conNode.Nodes)
                {
                    foreach (TreeNodeTaskConvWa convWaNode in taskNode.Nodes)
                    {
                        LgConvWA convWA = convWaNode.RefBaseObject as LgConvWA;
                        if (convWA.ConvBaseFrameChanged)
                        {
                            convWaNode.UpdateTreeNode();
                            convWaNode.Checked = true;
                            taskNode.Checked = true;
                            conNode.Checked = true;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Collects the checked work areas under every task of the controller with the matching ID;
        /// returns an empty collection, never null, when no node matches or nothing is checked.
        /// </summary>
        public LgConvWACollection GetConveyorWAsByCtrl(LgController ctrl)
        {
            LgConvWACollection convCol = new LgConvWACollection();
            foreach (TreeNodeController conNode in _tvControllers.Nodes)
            {
                if (conNode.RefLgCtrl.ID == ctrl.ID)
                {
                    foreach (TreeNodeTask taskNode in conNode.Nodes)
                    {
                        foreach (TreeNodeTaskConvWa convWaNode in taskNode.Nodes)
                        {
                            if (convWaNode.Checked)
                            {
                                convCol.Add(convWaNode.RefLgConvWA);
                            }
                        }
                    }
                    return convCol;
                }
            }
            return convCol;
        }

        public LgControllerCollection GetControllers()
        {
            LgControllerCollection conCol = new LgControllerCollection();
            foreach (TreeNodeController conNode in _tvControllers.Nodes)
            {
                if (conNode.Checked)
                {
                    conCol.Add(conNode.RefLgCtrl);
                }
            }

            return conCol;
        }

        /// <summary>
        /// Checking or unchecking a controller or task sets each child, which raises this handler
        /// again, so the change runs down to every work area. Checking a work area checks its task
        /// and controller with the flag set, so their siblings keep their state: ticking one of
        /// three work areas leaves the other two clear. Unchecking a work area leaves its parents
        /// checked.
        /// </summary>
        private void _tvControllers_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_blockEventFlag)
            {
                return;
            }

            if (e.Node is TreeNodeController || e.Node is TreeNodeTask)
            {
                foreach (TreeNode subNode in e.Node.Nodes)
                {
                    subNode.Checked = e.Node.Checked;
                }
            }
            else if (e.Node is TreeNodeTaskConvWa)
            {
                if (e.Node.Checked)
                {
                    _blockEventFlag = true;
                    TreeNodeTask taskNode = e.Node.Parent as TreeNodeTask;
                    if (taskNode != null)
                    {
                        taskNode.Checked = true;
                        TreeNodeController conNode = taskNode.Parent as TreeNodeController;
                        if (conNode != null)
                        {
                            conNode.Checked = true;
                        }
                    }
                    _blockEventFlag = false;
                }
            }
        }
    }
}
