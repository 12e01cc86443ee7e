/*
 * Node for an indexed position flow. Selecting it replaces the station selection with each indexed
 * work area's linked graphic, the robot mechanism of that work area's task, and the vision camera.
 * Edit opens FrmManagerIxFlow. Delete removes the flow from the project, sends the indexed-flow
 * change notice and rebuilds the line tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodePositionFlowIx : TreeNodeBaseObject
    {
        public LgPosFlowIx RefLgPosFlow
        {
            get { return RefBaseObject as LgPosFlowIx; }
            set 
            { 
                RefBaseObject = value; 
            }
        }

        public TreeNodePositionFlowIx(LgPosFlowIx lgPosFlow)
        {
            this.RefLgPosFlow = lgPosFlow;

            Init();
        }

        protected override void Init()
        {
            base.Init();

            UpdateTreeNode();
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            TreeNodeImageKey = "TN_ImageKey_Line_Ind_Pos_Flow";
            UpdateTreeNodeImage();
        }

        public override void SetAsSelected()
        {
            base.SetAsSelected();

            // Clean up station selection
            Helper.ClearSelectionInStation();

            // The station selection is cleared once above, and each work area then adds its linked
            // graphic and robot. Missing graphics or tasks are skipped.
            foreach (LgIxWA ixWA in RefLgPosFlow.IxWAs)
            {
                // pop up Jog in Drawing
                if (ixWA.LinkedGC != null)
                {
                    Helper.AddSelectionInStation(ixWA.LinkedGC);
                }
                // Show robots
                if (ixWA.RefTask != null && ixWA.RefTask.Task != null)
                {
                    Helper.AddSelectionInStation(ixWA.RefTask.Task.Mechanism);
                }
            }

            // Show VCamera / Sensor
            if (RefLgPosFlow.Detection.Camera != null 
                && RefLgPosFlow.Detection.Detection == DetectionType.Camera)
            {
                // Only a camera with vision detection is highlighted for this flow; this method
                // adds no sensor.
                Helper.AddSelectionInStation(RefLgPosFlow.Detection.Camera.VirtualCamera);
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
            if (!MenuCommandEnabled)
            {
                return;
            }
            // The menu items appear in this order: edit, delete, rename.
            AddEditMenu(Resources.Menu_ControllerSettings);
            AddDeleteMenu(null);
            AddRenameMenu(null);
        }

        public override void MenuEdit_Click(object sender, EventArgs e)
        {
            try
            {
                base.MenuEdit_Click(sender, e);
                using (FrmManagerIxFlow frmEditVO = new FrmManagerIxFlow(RefLgPosFlow))
                {
                    // The form is filled from the flow before it is shown centered on its parent.
                    frmEditVO.UpdateToUI();
                    frmEditVO.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    frmEditVO.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        public override void MenuRemove_Click(object sender, EventArgs e)
        {
            if (!Helper.ConfirmDeletion(RefLgPosFlow.Name))
            {
                return;
            }

            // Order: the flow is removed from PosFlowIxs, the node is detached, listeners are told
            // the object is gone, and then the indexed-flow change notice and the tree rebuild
            // follow.
            PPProject.Project.PosFlowIxs.Remove(RefLgPosFlow);

            Remove();
            RefLgPosFlow.FireObjectRemoved();

            PPProject.Project.SendIndexedFlowCollectionChanged();
            UIManager.Browser.RefreshLineTreeNodes();
        }
    }
}
