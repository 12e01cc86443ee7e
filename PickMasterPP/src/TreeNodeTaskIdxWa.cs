/*
 * Represents an indexed work area of a controller task. Selecting the node enables picking on the
 * work area's linked graphic and makes it the only station selection. Alongside edit, delete,
 * rename, examine and set position, the menu adds an entry that opens a hotspot editor in the
 * right tool window. Deletion is refused while an indexed position flow lists the work area;
 * otherwise the node is removed and the owning task drops it. Renaming checks the name against the
 * indexed work-area lists of all tasks in all controllers.
 */
using System;
using System.Collections.Generic;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using System.Windows.Forms;
using PickMasterPP.Properties;
using DRAVEVIO.Robotics.RobotStudio;

namespace PickMasterPP.UI
{
    public class TreeNodeTaskIdxWa : TreeNodeBaseObject
    {
        public LgIxWA RefLgIxWA
        {
            get
            {
                return this.RefBaseObject as LgIxWA;
            }
            set
            {
                this.RefBaseObject = value;
            }
        }

        public TreeNodeTaskIdxWa(LgIxWA lgIxWa)
        {
            this.RefLgIxWA = lgIxWa;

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

            this.TreeNodeImageKey = @"TN_ImageKey_Line_Ind_Wa";
            this.UpdateTreeNodeImage();
        }

        public override void SetAsSelected()
        {
            base.SetAsSelected();

            Helper.ClearSelectionInStation();

            // Without a linked graphic the selection simply stays cleared.
            if (this.RefLgIxWA.LinkedGC != null)
            {
                this.RefLgIxWA.LinkedGC.PickingEnabled = true;
                Helper.SetSelectionInStation(this.RefLgIxWA.LinkedGC);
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

                // The hotspot item is added between rename and examine, so the menu order follows
                // these calls.
                ToolStripMenuItem menuItemEditHotspots = new ToolStripMenuItem(Resources.Menu_EditWAHotspots);
                menuItemEditHotspots.Click += new EventHandler(this.editHotspotsMenuItem_Click);
                this.ContextMenuStrip.Items.Add(menuItemEditHotspots);

                this.AddExamineMenu(null);
                this.AddSetPositionMenu(null);
            }
        }

        private void editHotspotsMenuItem_Click(object sender, EventArgs e)
        {
            // The hotspot editor needs both the work area and its linked graphic; if either is
            // missing, the click does nothing.
            if (this.RefLgIxWA == null || this.RefLgIxWA.LinkedGC == null)
                return;

            UCWorkAreaHotspots ucWaHotspots = new UCWorkAreaHotspots() { RefLgIxWA = this.RefLgIxWA };
            UIManager.ShowUCIntoRightTW(ucWaHotspots);
        }

        public override void MenuEdit_Click(object sender, EventArgs e)
        {
            try
            {
                base.MenuEdit_Click(sender, e);

                // The form is filled from the work area, placed at the mouse pointer and shown
                // modally; any exception is logged.
                using (FrmManagerIxWa frm = new FrmManagerIxWa(this.RefLgIxWA))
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
            // Each flow's work areas are compared with this one by reference, and the first flow
            // that uses it stops the deletion.
            foreach (LgPosFlowIx posFlow in PPProject.Project.PosFlowIxs)
            {
                foreach (LgIxWA inWa in posFlow.IxWAs)
                {
                    if (inWa == this.RefLgIxWA)
                    {
                        Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, this.RefLgIxWA.Name, posFlow.Name), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }

            if (!Helper.ConfirmDeletion(this.RefLgIxWA.Name))
            {
                return;
            }

            // The node leaves the tree first; the task then removes the work area it owns.
            this.Remove();

            LgTask tk = this.RefLgIxWA.RefTask;
            tk.RemoveIxWA(this.RefLgIxWA);
        }

        public override bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            errorMsg = "";
            // Null or empty labels skip the check, return true and keep the old name.
            if (!string.IsNullOrEmpty(newLabel))
            {
                BaseObject lgFtrWa = null;

                foreach (LgController lgCtrl in PPProject.Project.Controllers)
                {
                    foreach (LgTask tk in lgCtrl.Tasks)
                    {
                        // The first task whose list refuses the name ends the check with false and
                        // a message naming the label.
                        if (!tk.IxWAs.NameIsValid(newLabel, this.RefLgIxWA, out lgFtrWa))
                        {
                            errorMsg = string.Format(Resources.TreeNode_IdxWANameUsed, newLabel);
                            return false;
                        }
                    }
                }

                this.RefLgIxWA.Name = newLabel;
            }

            return true;
        }

    }
}
