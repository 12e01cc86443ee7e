/*
 * Node for a conveyor position flow. Selecting it replaces the station selection with the flow's
 * conveyor graphic, its camera or sensor, and the robot mechanism of each conveyor work area's
 * task, so the 3D view highlights what the flow uses. Edit opens FrmManagerConvFlow. Delete
 * removes the flow from the project, notifies listeners and rebuilds the line tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodePositionFlowConv : TreeNodeBaseObject
    {
        public LgPosFlowConv RefLgPosFlow
        {
            get { return RefBaseObject as LgPosFlowConv; }
            set 
            {
                RefBaseObject = value;
            }
        }

        public TreeNodePositionFlowConv(LgPosFlowConv lgPosFlow)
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

            TreeNodeImageKey = "TN_ImageKey_Line_Cnv_Pos_Flow";
            UpdateTreeNodeImage();
        }

        public override void SetAsSelected()
        {
            base.SetAsSelected();

            // Clean up station selection
            Helper.ClearSelectionInStation();

            // pop up Jog in Drawing
            if (RefLgPosFlow.Conveyor != null && RefLgPosFlow.Conveyor.ConveyorGC != null)
            {
                // The conveyor graphic is added only when both the conveyor and its graphic exist.
                Helper.AddSelectionInStation(RefLgPosFlow.Conveyor.ConveyorGC);
            }
            // Show VCamera / Sensor
            if (RefLgPosFlow.Detection.Camera != null 
                && RefLgPosFlow.Detection.Detection == DetectionType.Camera)
            {
                // With vision detection and a camera, the camera is highlighted. The sensor is
                // added as well only when the trigger is Sensor; a vision flow with any other
                // trigger highlights just the camera.
                Helper.AddSelectionInStation(RefLgPosFlow.Detection.Camera.VirtualCamera);

                // If trigger is sensor, show it too.
                if (RefLgPosFlow.Detection.Trigger == TriggerType.IO
                    && RefLgPosFlow.Detection.Sensor != null)
                {
                    Helper.AddSelectionInStation(RefLgPosFlow.Detection.Sensor.VirtualIOSensor);
                }
            }
            else if (RefLgPosFlow.Detection.Sensor != null
                && RefLgPosFlow.Detection.Detection == DetectionType.IO 
                && RefLgPosFlow.Detection.Sensor != null)
            {
                // This is reached only when the vision branch did not apply. With sensor
                // detection, only the sensor is highlighted.
                Helper.AddSelectionInStation(RefLgPosFlow.Detection.Sensor.VirtualIOSensor);
            }

            // Show robots
            foreach (LgConvWA convWA in RefLgPosFlow.ConvWAs)
            {
                if (convWA.RefTask != null && convWA.RefTask.Task != null)
                {
                    // Work areas whose task reference or underlying task is missing are skipped,
                    // so only mechanisms that exist get selected.
                    Helper.AddSelectionInStation(convWA.RefTask.Task.Mechanism);
                }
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
                using (FrmManagerConvFlow frmEditVO = new FrmManagerConvFlow(RefLgPosFlow))
                {
                    // UpdateToUI loads the flow into the form before it is shown centered on its
                    // parent.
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
            // Cancelling the confirmation leaves both the project and the tree unchanged.
            if (!Helper.ConfirmDeletion(RefLgPosFlow.Name))
            {
                return;
            }

            PPProject.Project.PosFlowConvs.Remove(RefLgPosFlow);

            Remove();
            RefLgPosFlow.FireObjectRemoved();

            // The collection-changed notice is sent after the removal so listeners see the
            // collection without this flow; the line tree is rebuilt last.
            PPProject.Project.SendConveyorFlowCollectionChanged();
            UIManager.Browser.RefreshLineTreeNodes();
        }
    }
}
