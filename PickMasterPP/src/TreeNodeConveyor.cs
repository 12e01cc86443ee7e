/*
 * A tree node wraps one LgConveyor and keeps its child nodes in step with the conveyor's work
 * areas. When selected, it mirrors the selection into the station through Helper. Its context menu
 * offers edit, delete, rename, hotspot editing, examine and set position. Deleting is refused
 * while work areas use the conveyor, and a rename is checked against the project's conveyor names
 * before it is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    /// <summary>
    /// A treeNode representing a LgConveyor
    /// </summary>
    public class TreeNodeConveyor : TreeNodeBaseObject
    {
        /// <summary>
        /// Get or set the LgConveyor represented by the TreeNodeConveyor.
        /// </summary>
        public LgConveyor RefLgConveyor
        {
            get { return RefBaseObject as LgConveyor; }
            set { RefBaseObject = value; }
        }

        /// <summary>
        /// Initializes a new instance of the TreeNodeConveyor class
        /// </summary>
        public TreeNodeConveyor(LgConveyor lgConv)
        {
            // Assigned before Init, because Init reads the conveyor to build the child nodes.
            RefLgConveyor = lgConv;

            Init();
        }

        /// <summary>
        /// Initialize this instance
        /// </summary>
        protected override void Init()
        {
            base.Init();
            UpdateTreeNode();
            UpdateConvWANodes();

        }

        /// <summary>
        /// Update the TreeNode UI to refect changes on data.
        /// </summary>
        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            TreeNodeImageKey = "TN_ImageKey_Line_Conveyor";
            UpdateTreeNodeImage();
        }

        /// <summary>
        /// Update ConvWATreeNodes
        /// </summary>
        public void UpdateConvWANodes()
        {
            // With no work areas and no child nodes there is nothing to remove or add, so it
            // returns early.
            if (RefLgConveyor.ConvWAs.Count==0 && this.Nodes.Count==0)
            {
                return;
            }

            //CHECK TO REMOVE
            foreach (TreeNodeTaskConvWa xNode in this.Nodes.Cast<TreeNodeTaskConvWa>().ToList())
            {
                // The loop above casts every child to TreeNodeTaskConvWa, and any other node type
                // throws. It copies the children to a list first, so removing nodes does not
                // disturb the enumeration. A node stays only if its work area is still in ConvWAs.
                if (!RefLgConveyor.ConvWAs.Contains(xNode.RefLgConvWA))
                {
                    Nodes.Remove(xNode);
                }
            }

            //ADD
            foreach (LgConvWA convWA in RefLgConveyor.ConvWAs)
            {
                // Linear search by reference. For example, with ConvWAs [A, B] and children [A,
                // C], the first pass removed C, this pass finds A and appends a node for B, giving
                // [A, B].
                bool isExist = false;
                foreach (TreeNodeTaskConvWa tnConvWA in this.Nodes)
                {
                    if (tnConvWA.RefLgConvWA == convWA)
                    {
                        isExist = true;
                        break;
                    }
                }

                if (!isExist)
                {
                    // New nodes are appended after the existing ones, so the child order can
                    // differ from the order of ConvWAs.
                    TreeNodeTaskConvWa tnConvWA = new TreeNodeTaskConvWa(convWA);
                    Nodes.Add(tnConvWA);
                }
            }

        }

        /// <summary>
        /// This TreeNode has been selected.
        /// </summary>
        public override void SetAsSelected()
        {
            base.SetAsSelected();

            // The previous station selection is cleared first, so only this conveyor's graphics
            // end up selected; with no ConveyorGC the selection stays empty.
            Helper.ClearSelectionInStation();
            if (RefLgConveyor.ConveyorGC != null)
            {
                // Picking is switched on before the component is added to the station selection.
                RefLgConveyor.ConveyorGC.PickingEnabled = true;
                Helper.SetSelectionInStation(RefLgConveyor.ConveyorGC);
            }
        }

        /// <summary>
        /// This TreeNode has been unselected.
        /// </summary>
        public override void SetAsUnselected()
        {
            base.SetAsUnselected();
        }

        /// <summary>
        /// This TreeNode is not selected after a right click mouse event.
        /// </summary>
        public override void SetAsLostFocus()
        {
            base.SetAsLostFocus();
        }

        /// <summary>
        /// Display the ContextMenuStrip menu.
        /// </summary>
        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            // Base items are built first; when menu commands are disabled, only those remain.
            if (!MenuCommandEnabled)
            {
                return;
            }

            AddEditMenu(Resources.Menu_ControllerSettings);

            AddDeleteMenu(null);

            AddRenameMenu(null);

            // The hotspot item sits after Rename and before Examine, following the order of these
            // calls.
            ToolStripMenuItem editHotspotsMenuItem = new ToolStripMenuItem(Resources.Menu_EditConveyorHotspots);
            editHotspotsMenuItem.Click += editHotspotsMenuItem_Click;
            ContextMenuStrip.Items.Add(editHotspotsMenuItem);

            AddExamineMenu(null);

            AddSetPositionMenu(null);
        }

        void editHotspotsMenuItem_Click(object sender, EventArgs e)
        {
            if (RefLgConveyor == null)
            {
                return;
            }

            // A new hotspot editor is created on each click and bound to this conveyor before it
            // is shown in the right window.
            UCBase uc = new UCConveyorHotspots() { RefConveyor = RefLgConveyor};
            UIManager.ShowUCIntoRightTW(uc);
        }

        /// <summary>
        /// What to do when the menu "Edit" has been clicked.
        /// </summary>
        public override void MenuEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the base handler or the dialog is logged and goes no further.
                base.MenuEdit_Click(sender, e);
                using (FrmCheckAddConveyor frmCheckAddLine = new FrmCheckAddConveyor(RefLgConveyor))
                {
                    frmCheckAddLine.UpdateToUI();
                    // The dialog is modal, so this handler returns only after it closes.
                    frmCheckAddLine.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                Helper.OutputLog(exception);
            }
        }

        /// <summary>
        /// What to do when the menu "Delete" has been clicked.
        /// </summary>
        public override void MenuRemove_Click(object sender, EventArgs e)
        {
            // A conveyor that work areas still use is not deleted; the message names the first of
            // them.
            if (RefLgConveyor.ConvWAs.Count > 0)
            {
                Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, RefLgConveyor.Name, RefLgConveyor.ConvWAs[0].Name), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!Helper.ConfirmDeletion(RefLgConveyor.Name)) return;

            // The conveyor is dropped from the project list, then the node is detached, then
            // listeners of the object are notified, and last the collection change is sent.
            PPProject.Project.Conveyors.Remove(RefLgConveyor);
            Remove();
            RefLgConveyor.FireObjectRemoved();
            PPProject.Project.SendConveyorCollectionChanged();
        }

        /// <summary>
        /// Check after Label Edit
        /// </summary>
        public override bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            errorMsg = "";
            // A null or empty label is accepted without renaming. A name held by another conveyor
            // returns false with errorMsg set. Otherwise the new name is applied at once, so
            // renaming to a free name sets Name and returns true.
            if (!string.IsNullOrEmpty(newLabel))
            {
                BaseObject invalideBaseObject;
                if (!PPProject.Project.Conveyors.NameIsValid(newLabel, RefLgConveyor, out invalideBaseObject))
                {
                    errorMsg = string.Format(Resources.TreeNode_ConvNameUsed, newLabel);
                    return false;
                }

                RefLgConveyor.Name = newLabel;
            }

            return true;
        }
    }
}
