/*
 * Grouping node for position flows. It holds one child per conveyor flow, followed by one child
 * per indexed flow, all taken from the project. It is never given a RefBaseObject, so there is no
 * status icon, error menu or rename, and its label is fixed resource text. Selecting it
 * highlights, in a single combined station selection, the objects used by every conveyor flow.
 */
using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodePositionFlows : TreeNodeBaseObject
    {
        public TreeNodePositionFlows()
        {
            Init();
        }

        protected override void Init()
        {
            base.Init();

            UpdateTreeNode();

            // The children are built once during Init, after the node's own text and image are
            // set.
            UpdatePosFlowNode();

            // Renaming is disabled because the label is fixed resource text.
            LabelCanBeEdited = false;
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            TreeNodeImageKey = "TN_ImageKey_Line_Position_Flows";
            UpdateTreeNodeImage();
        }

        public void UpdatePosFlowNode()
        {
            TreeNodePositionFlowConv treeNode;
            // Conveyor flows are added first and indexed flows after them. Existing children are
            // not cleared, so calling this again appends another set.
            foreach (LgPosFlowConv posFlowConv in PPProject.Project.PosFlowConvs)
            {
                treeNode = new TreeNodePositionFlowConv(posFlowConv);
                Nodes.Add(treeNode);
            }

            TreeNodePositionFlowIx treeNodeIx;
            foreach (LgPosFlowIx posFlowIx in PPProject.Project.PosFlowIxs)
            {
                treeNodeIx = new TreeNodePositionFlowIx(posFlowIx);
                Nodes.Add(treeNodeIx);
            }
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();

            // The base call returns early because there is no object, so this fixed text is the
            // label.
            Text = Resources.TreeNode_PositionFlows;
        }

        public override void SetAsSelected()
        {
            base.SetAsSelected();

            // Clean up station selection
            Helper.ClearSelectionInStation();

            // The selection is cleared once, then objects from all conveyor flows accumulate. Each
            // flow applies the same rules as selecting its own node, and only conveyor flows are
            // walked here.
            foreach (LgPosFlowConv posFlowConv in PPProject.Project.PosFlowConvs)
            {
                // pop up Jog in Drawing
                if (posFlowConv.Conveyor != null 
                    && posFlowConv.Conveyor.ConveyorGC != null)
                {
                    Helper.AddSelectionInStation(posFlowConv.Conveyor.ConveyorGC);
                }
                // Show VCamera / Sensor
                if (posFlowConv.Detection.Camera != null 
                    && posFlowConv.Detection.Detection == DetectionType.Camera)
                {
                    Helper.AddSelectionInStation(posFlowConv.Detection.Camera.VirtualCamera);

                    // If trigger is sensor, show it too.
                    if (posFlowConv.Detection.Trigger == TriggerType.IO
                        && posFlowConv.Detection.Sensor != null)
                    {
                        Helper.AddSelectionInStation(posFlowConv.Detection.Sensor.VirtualIOSensor);
                    }
                }
                else if (posFlowConv.Detection.Sensor != null
                    && posFlowConv.Detection.Detection == DetectionType.IO
                    && posFlowConv.Detection.Sensor != null)
                {
                    // With sensor detection, only the sensor is highlighted for that flow.
                    Helper.AddSelectionInStation(posFlowConv.Detection.Sensor.VirtualIOSensor);
                }

                // Show robots
                foreach (LgConvWA convWA in posFlowConv.ConvWAs)
                {
                    if (convWA.RefTask != null && convWA.RefTask.Task != null)
                    {
                        // Robots are added for every conveyor work area that has a task with an
                        // underlying task.
                        Helper.AddSelectionInStation(convWA.RefTask.Task.Mechanism);
                    }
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
    }
}
