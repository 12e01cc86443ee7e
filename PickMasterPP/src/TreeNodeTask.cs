/*
 * Represents one robot task as a tree node whose children come from the task's tool and its
 * conveyor and indexed work areas. The constructor stores the task and three display flags, then
 * Init sets the node icon and, for each flag that is set, rebuilds the tool child or reconciles
 * the work-area children against the task's current lists. Selecting the node also selects the
 * task's mechanism in the station. The context menu adds jump-home, positioning, examine and
 * rename only when a station task exists. A label edit writes straight through to the task's
 * display name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DRAVEVIO.Robotics.RobotStudio.Stations;

using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Represent a Task in PickMaster for Power&amp;Free object
    /// </summary>
    public class TreeNodeTask : TreeNodeBaseObject, IHasRsTask
    {
        /// <summary>
        /// Get the Robotstudio Task non PickMaster Task
        /// </summary>
        public RsTask RsTask
        {
            // Returns null when no task object is attached, so callers going through IHasRsTask
            // must handle null. Otherwise it passes through the task's own Task, which can itself
            // be null.
            get
            {
                if (RefTask != null)
                {
                    return RefTask.Task;
                }
                return null;
            }
        }

        /// <summary>
        /// Get the PickMaster Task
        /// </summary>
        public LgTask RefTask
        {
            get
            {
                // The as cast yields null when the base object is not an LgTask, so RefTask and
                // RsTask then read as null instead of throwing.
                return RefBaseObject as LgTask;
            }
            set
            {
                RefBaseObject = value;
            }
        }

        /// <summary>
        /// These flags are set in the constructor before Init runs, and Init reads them to decide
        /// which children to build.
        /// </summary>
        private bool _bShowIndexedWAs;
        private bool _bShowConveyorWAs;
        private bool _bShowTool;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lgTask"></param>
        /// <param name="bShowIndexedWAs"></param>
        /// <param name="bShowConveyorWAs"></param>
        /// <param name="bShowTool"></param>
        public TreeNodeTask(LgTask lgTask, bool bShowIndexedWAs, bool bShowConveyorWAs, bool bShowTool)
        {
            // Set the task object as the default object for this node
            this.RefTask = lgTask;
            
            // Set the display of indexed and conveyor WorkAreas
            this._bShowIndexedWAs = bShowIndexedWAs;
            this._bShowConveyorWAs = bShowConveyorWAs;

            //Set the display of Tool
            this._bShowTool = bShowTool;

            // Init
            Init();
        }

        /// <summary>
        /// Initialize TreeNode
        /// </summary>
        protected override void Init()
        {
            base.Init();

            // The node's own icon is set before any children, whatever the flags are.
            UpdateTreeNode();

            // Update Gripper Nodes
            if (_bShowTool)
            {
                // Each section below is independent. A false flag means those children are not
                // created here; it does not remove ones that already exist.
                UpdateToolNode();
            }

            if (_bShowConveyorWAs)
            {
                // Update WA nodes
                UpdateConvWANodes();
            }
            if (_bShowIndexedWAs)
            {
                UpdateIdxWANodes();
            }

            // Always allow the user to edit the label
            this.LabelCanBeEdited = true;
        }

        /// <summary>
        /// Turn the tree node into the selected state
        /// </summary>
        public override void SetAsSelected()
        {
            base.SetAsSelected();

            // Select virtual controller if it exists
            if (RefTask.Task != null && RefTask.Task.Mechanism != null)
            {
                // Mirrors the tree selection into the station by selecting the mechanism. With no
                // station task or no mechanism, only the tree selection changes.
                Helper.SetSelectionInStation(RefTask.Task.Mechanism);
            }
        }

        /// <summary>
        /// Turn the tree node into the unselected state
        /// </summary>
        public override void SetAsUnselected()
        {
            base.SetAsUnselected();
        }

        /// <summary>
        /// Update the content of the current tree node
        /// </summary>
        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();
            TreeNodeImageKey = UIDef.TN_ImageKey_Line_Task;
            UpdateTreeNodeImage();
        }

        /// <summary>
        /// Update Indexed WA tree nodes
        /// </summary>
        public void UpdateIdxWANodes()
        {
            // With no indexed work areas and no child nodes there is nothing to remove or add, so
            // it returns early.
            if (RefTask.IxWAs.Count == 0 && this.Nodes.Count == 0)
            {
                return;
            }

             // Remove the TreeNode if the corresponding IxWA is no longer in the current IxWAs collection.
             foreach (TreeNodeBaseObject node in this.Nodes.Cast<TreeNodeBaseObject>().ToList())
             {
                 if (node is TreeNodeTaskIdxWa)
                 {
                     TreeNodeTaskIdxWa idxWaNode = (TreeNodeTaskIdxWa)node;
                     // Membership is tested with Contains on the task's list, so a node goes away
                     // once its work area is no longer in the task. The loop walks a ToList
                     // snapshot, which lets Remove run without breaking the enumeration.
                     if (!RefTask.IxWAs.Contains(idxWaNode.RefLgIxWA))
                     {
                         this.Nodes.Remove(node);
                     }
                 }
             }
            

            // Add a TreeNode for the WorkArea which IS in the work area list, but NOT the work area list of the current Task
            // This only occurs when the user opt to build models from the created stations and create the tree nodes from this.
            {
                // This pass adds a node for each work area that lacks one, matching with ==. For
                // example, with areas A, B and C and existing nodes for A and C, only a node for B
                // is created.
                foreach (LgIxWA idxWA in RefTask.IxWAs)
                {
                    bool bIdxWANodePresent = false;
                    foreach (TreeNodeBaseObject node in this.Nodes)
                    {
                        if (node is TreeNodeTaskIdxWa)
                        {
                            TreeNodeTaskIdxWa idxWaNode = (TreeNodeTaskIdxWa)node;
                            if (idxWaNode.RefLgIxWA == idxWA)
                            {
                                bIdxWANodePresent = true;
                                break; // from inner foreach
                            }
                        }
                    }

                    if (!bIdxWANodePresent)
                    {
                        TreeNodeTaskIdxWa objIdxWanode = new TreeNodeTaskIdxWa(idxWA);
                        // New nodes are appended after the existing children, so order follows
                        // arrival, not the list.
                        this.Nodes.Add(objIdxWanode);
                    }
                }
            }
        }


        /// <summary>
        /// Update Conveyor WA tree nodes
        /// </summary>
        public void UpdateConvWANodes()
        {
            // With no conveyor work areas and no child nodes there is nothing to remove or add, the
            // same as the indexed version.
            if (RefTask.ConvWAs.Count == 0 && this.Nodes.Count == 0)
            {
                return;
            }

            // Remove the TreeNode if the corresponding ConvWA is no longer in the current ConvWAs collection.
            foreach (TreeNodeBaseObject node in this.Nodes.Cast<TreeNodeBaseObject>().ToList())
            {
                if (node is TreeNodeTaskConvWa)
                {
                    TreeNodeTaskConvWa convWaNode = (TreeNodeTaskConvWa)node;
                    // This is the same reconciliation as for indexed work areas, keyed on
                    // RefLgConvWA.
                    if (!RefTask.ConvWAs.Contains(convWaNode.RefLgConvWA))
                    {
                        this.Nodes.Remove(node);
                    }
                }
            }

            // Add a TreeNode for the WorkArea which IS in the work area list, but NOT the work area list of the current Task
            // This only occurs when the user opt to build models from the created stations and create the tree nodes from this.
            {
                foreach (LgConvWA convWA in RefTask.ConvWAs)
                {
                    bool bConvWANodePresent = false;
                    foreach (TreeNodeBaseObject node in this.Nodes)
                    {
                        if (node is TreeNodeTaskConvWa)
                        {
                            TreeNodeTaskConvWa convWaNode = (TreeNodeTaskConvWa)node;
                            if (convWaNode.RefLgConvWA == convWA)
                            {
                                bConvWANodePresent = true;
                                break; // from inner foreach
                            }
                        }
                    }

                    if (!bConvWANodePresent)
                    {
                        TreeNodeTaskConvWa objConvWanode = new TreeNodeTaskConvWa(convWA);
                        this.Nodes.Add(objConvWanode);
                    }
                }
            }
        }

        /// <summary>
        /// Update Tool Node
        /// </summary>
        public void UpdateToolNode()
        {
            // At most one tool node is removed. The break exits right after Remove, so the
            // collection is never enumerated after it has been modified.
            foreach (TreeNode node in this.Nodes)
            {
                if (node is TreeNodeTaskTool)
                {
                    this.Nodes.Remove(node);
                    break;
                }
            }

            // A fresh node is built from the current tool on each call. A changed tool replaces
            // the old node, and a null tool leaves no tool node.
            if (RefTask.Tool != null)
            {
                TreeNodeTaskTool toolNode = new TreeNodeTaskTool(RefTask.Tool);
                this.Nodes.Add(toolNode);
            }
        }

        /// <summary>
        /// Display context menu
        /// </summary>
        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();
            // When menu commands are disabled, the method returns after the base call and adds
            // none of this node's actions.
            if (!MenuCommandEnabled)
            {
                return;
            }

            if (RefTask.Task != null) // Not enabled when there is no mechanism for the task in map file
            {
                AddJumpHomeMenu(null);
                AddSetPositionMenu(null);
                AddExamineMenu(null);
                AddRenameMenu(null);
            }
        }

        /// <summary>
        /// Only the Playing and Paused states block the jump; every other simulator state sends the
        /// task home.
        /// </summary>
        public override void MenuJumpHome_Click(object sender, EventArgs e)
        {
            try
            {
                // Generally, if Robotstudio is not active, this menu is disabled in PickMaster and does not appear in UI for the user to submit the command.
                // But because of a hole in Robotstudio, Robotstudio could be state of none and in this state, we allow JumpHome.
                if (Simulator.State != DRAVEVIO.Robotics.RobotStudio.Stations.SimulationState.Started &&
                    Simulator.State != DRAVEVIO.Robotics.RobotStudio.Stations.SimulationState.Paused)
                {
                    Helper.JumpHome(RefTask.Task);
                }
                else
                {
                    // While the simulation runs or is paused, the user gets a warning and the
                    // robot does not move.
                    Helper.ShowPPPMessageBox(Resources.Line_ContextMenu_JumpHomeWarning);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so a failed jump shows the user nothing.
                Common.Helper.OutputLog(ex);
            }
        }

        /// <summary>
        /// Check the new label after editing and update the display name
        /// </summary>
        /// <param name="newLabel"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public override bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            errorMsg = ""; // Set the errorMsg to empty by default and pick up earlier failure or use this in error message later

            // Update display name
            if (!string.IsNullOrEmpty(newLabel))
            {
                // The chained assignment sets the task's DisplayName first and then the node Text.
                // A null or empty label leaves both unchanged, and the method still returns true.
                this.Text = this.RefTask.DisplayName = newLabel;
            }

            return true;
        }
    }
}
