/*
 * Represents a conveyor work area that belongs to a controller task. Selecting it highlights the
 * conveyor graphic and the task's mechanism in the station, and its menu offers edit, delete and
 * rename. Deletion is refused while any conveyor position flow lists the work area; otherwise the
 * node is removed, the owning task drops the work area and the whole line tree is rebuilt. A new
 * name must be accepted by the work-area list of every task in every controller, not only by the
 * owning task.
 */
using System;
using System.Collections.Generic;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using System.Windows.Forms;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodeTaskConvWa : TreeNodeBaseObject
    {
        public LgConvWA RefLgConvWA
        {
            get
            {
                return this.RefBaseObject as LgConvWA;
            }
            set
            {
                this.RefBaseObject = value;
            }
        }

        public TreeNodeTaskConvWa(LgConvWA lgConvWA)
        {
            this.RefLgConvWA = lgConvWA;

            this.Init();
        }

        protected override void Init()
        {
            base.Init();
            this.UpdateTreeNode();
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            this.TreeNodeImageKey = @"TN_ImageKey_Line_Cnv_Wa";
            this.UpdateTreeNodeImage();
        }

        public override void SetAsSelected()
        {
            base.SetAsSelected();

            Helper.ClearSelectionInStation();

            // Each part is added only when its whole chain of references is set, so a work area
            // without a conveyor graphic can still highlight its robot, and the other way round.
            if (this.RefLgConvWA.Conveyor != null && this.RefLgConvWA.Conveyor.ConveyorGC != null)
            {
                Helper.AddSelectionInStation(this.RefLgConvWA.Conveyor.ConveyorGC);
            }

            if (this.RefLgConvWA.RefTask != null && this.RefLgConvWA.RefTask.Task != null)
            {
                Helper.AddSelectionInStation(this.RefLgConvWA.RefTask.Task.Mechanism);
            }
        }

        public override void SetAsUnselected()
        {
            base.SetAsUnselected();
        }

        public override void SetAsLostFocus()
        {
            base.SetAsLostFocus();
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            if (this.MenuCommandEnabled)
            {
                this.AddEditMenu(Properties.Resources.Menu_ControllerSettings);
                this.AddDeleteMenu(null);
                this.AddRenameMenu(null);
            }
        }

        public override void MenuEdit_Click(object sender, EventArgs e)
        {
            try
            {
                base.MenuEdit_Click(sender, e);
                // The form is filled from the work area before it is shown, then opened modally at
                // the mouse pointer; any exception is logged rather than passed out of the menu
                // handler.
                using (FrmManagerConvWa frm = new FrmManagerConvWa(this.RefLgConvWA))
                {
                    frm.UpdateToUI();
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = Control.MousePosition;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        public override void MenuRemove_Click(object sender, EventArgs e)
        {
            // A single position flow that contains this work area by reference is enough to block
            // deletion, and the message names that flow.
            foreach (LgPosFlowConv posFlow in PPProject.Project.PosFlowConvs)
            {
                foreach (LgConvWA convWa in posFlow.ConvWAs)
                {
                    if (convWa == this.RefLgConvWA)
                    {
                        Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, this.RefLgConvWA.Name, posFlow.Name), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }

            if (!Helper.ConfirmDeletion(this.RefLgConvWA.Name))
            {
                return;
            }

            this.Remove();

            // The owning task is read from the work area itself, after the tree node is gone.
            LgTask tk = this.RefLgConvWA.RefTask;
            tk.RemoveConveyorWA(this.RefLgConvWA);

            // Rebuilds the line tree so the other nodes reflect the task's changed work areas.
            UIManager.Browser.RefreshLineTreeNodes();
        }

        public override bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            errorMsg = "";
            if (!string.IsNullOrEmpty(newLabel))
            {
                BaseObject lgFtrWa = null;

                foreach (LgController lgCtrl in PPProject.Project.Controllers)
                {
                    foreach (LgTask tk in lgCtrl.Tasks)
                    {
                        // Example: with two controllers of two tasks each, the name is checked
                        // against all four task lists, and the first refusal ends the method with
                        // false.
                        if (!tk.ConvWAs.NameIsValid(newLabel, this.RefLgConvWA, out lgFtrWa))
                        {
                            errorMsg = string.Format(Resources.TreeNode_ConvWANameUsed, newLabel);
                            return false;
                        }
                    }
                }
                
                // Reached only when every list accepts the name; an empty label leaves the name
                // unchanged and returns true.
                this.RefLgConvWA.Name = newLabel;
            }

            return true;
        }
    }
}
