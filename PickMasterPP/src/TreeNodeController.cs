/*
 * Represents one robot controller in the tree, with one child node for each of its tasks. The
 * three show flags given at construction are kept and passed to every task node whenever the task
 * children are rebuilt, both at creation and after the settings dialog closes with OK. Selecting
 * the node also selects the attached controller object in the station. Removal is refused while
 * any task still has conveyor or indexed work areas, or a tool with activators. A rename succeeds
 * only when the controller collection accepts the name.
 */
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using DRAVEVIO.Robotics.RobotStudio;
using System;
using System.Windows.Forms;

namespace PickMasterPP.UI
{
    public class TreeNodeController : TreeNodeBaseObject
    {
        /// <summary>
        /// Kept so every rebuild of the task children passes the same visibility choices to each
        /// TreeNodeTask.
        /// </summary>
        private bool _bShowIndexedWAs = false;
        private bool _bShowConveyorWAs = false;
        private bool _bShowTool = false;

        public LgController RefLgCtrl
        {
            // Yields null when the reference object is not an LgController.
            get { return RefBaseObject as LgController; }
            set { RefBaseObject = value; }
        }

        public TreeNodeController(LgController lgCon, bool bShowIndexedWAs, bool bShowConveyorWAs, bool bShowTool)
        {
            RefLgCtrl = lgCon;
            // The flags are stored before Init, because Init builds the task nodes from them.
            _bShowIndexedWAs = bShowIndexedWAs;
            _bShowConveyorWAs = bShowConveyorWAs;
            _bShowTool = bShowTool;
            Init();
        }

        protected override void Init()
        {
            base.Init();

            UpdateTreeNode();
            UpdateTasksNode();
        }

        public override void SetAsSelected()
        {
            base.SetAsSelected();

            // Station selection is skipped when no controller object is attached.
            if (RefLgCtrl.Irc5Controller != null)
            {
                Helper.SetSelectionInStation(RefLgCtrl.Irc5Controller);
            }
        }

        public override void SetAsUnselected()
        {
            base.SetAsUnselected();
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            TreeNodeImageKey = "TN_ImageKey_Line_Controller";

            UpdateTreeNodeImage();
        }

        public void UpdateTasksNode()
        {
            // Rebuilds from scratch, so the task nodes always match the current task list and
            // earlier task nodes are dropped.
            Nodes.Clear();

            if (RefLgCtrl != null)
            {
                TreeNodeTask taskNode;

                foreach (LgTask task in RefLgCtrl.Tasks)
                {
                    taskNode = new TreeNodeTask(task, _bShowIndexedWAs, _bShowConveyorWAs, _bShowTool);
                    Nodes.Add(taskNode);
                }
            }
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            if (MenuCommandEnabled)
            {
                AddEditMenu(Resources.Menu_ControllerSettings);
                AddDeleteMenu(null);
                AddRenameMenu(null);
            }
        }

        public override void MenuEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception raised while building or showing the dialog is logged instead of
                // reaching the menu handler's caller.
                base.MenuEdit_Click(sender, e);

                UCControllerProperties ctrl = new UCControllerProperties(RefLgCtrl);
                ctrl.UpdateDataToControls();

                using (FrmBase frm = new FrmBase(ctrl, Resources.Title_ProjectSetting_Settings, true, false, true ))
                {
                    // Only an OK result marks the station dirty and refreshes the icon and task
                    // children; any other result leaves the tree unchanged.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Helper.SetStationIsDirty();
                        UpdateTreeNode();
                        UpdateTasksNode();
                    }
                }
            }
            catch (Exception excep)
            {
                Helper.OutputLog(excep);
            }
        }

        public override void MenuRemove_Click(object sender, EventArgs e)
        {
            //check if any of the task workarea is being used
            foreach (LgTask task in RefLgCtrl.Tasks)
            {
                // Tasks are checked in order, and the first blocker found ends the check; if the
                // first task has two conveyor work areas, only the first one's name appears in the
                // message.
                if (task.ConvWAs.Count > 0)
                {
                    Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, RefLgCtrl.Name, task.ConvWAs[0].Name), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (task.IxWAs.Count > 0)
                {
                    Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, RefLgCtrl.Name, task.IxWAs[0].Name), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A task without a tool skips this check.
                if (task.Tool != null && task.Tool.Activators.Count > 0)
                {
                    Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, RefLgCtrl.Name, task.Tool.Name), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            
            // Confirm with the user.
            if (!Helper.ConfirmDeletion(RefLgCtrl.Name))
                return;

            // The node is taken out of the tree before observers are told that the controller was
            // removed.
            Remove();
            RefLgCtrl.FireObjectRemoved();
        }

        public override bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            // An empty or null label is accepted and leaves the name unchanged.
            errorMsg = "";
            if (!string.IsNullOrEmpty(newLabel))
            {
                BaseObject existing;
                // If the collection rejects the name, for example a rename to a name another
                // controller already uses, this returns false with the message and the current
                // name stays; the conflicting object is not used further.
                if (!PPProject.Project.Controllers.NameIsValid(newLabel, RefLgCtrl, out existing) )
                {
                    errorMsg = string.Format(Resources.TreeNode_CtrlNameUsed, newLabel);
                    return false;
                }
                else
                {
                    // The rename is applied here, so a successful check already changes the
                    // controller's name.
                    RefLgCtrl.Name = newLabel;
                }
            }
            return true;
        }  
    }
}
