/*
 * Builds the Sensors group node, whose children are one camera node per project camera followed by
 * one I/O sensor node per project I/O sensor. The child nodes are created once in Init, and the
 * group label cannot be edited. Selecting the group clears the station selection and then adds
 * every camera and I/O sensor that has a virtual station object.
 */
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodeSensors : TreeNodeBaseObject
    {

        public TreeNodeSensors()
        {
            this.Init();
        }

        protected override void Init()
        {
            base.Init();
            this.UpdateTreeNode();

            //Update sensor node
            this.UpdateSensorNode();

            this.LabelCanBeEdited = false;
        }

        public override void SetAsSelected()
        {
            Helper.ClearSelectionInStation();

            // Objects without a virtual counterpart are skipped, so the selection may be partial
            // or empty.
            foreach (LgCamera lgCamera in PPProject.Project.Cameras)
            {
                if (lgCamera.VirtualCamera != null)
                {
                    Helper.AddSelectionInStation(lgCamera.VirtualCamera);
                }
            }

            foreach (LgIOSensor lgIOS in PPProject.Project.IOSensors)
            {
                if (lgIOS.VirtualIOSensor != null)
                {
                    Helper.AddSelectionInStation(lgIOS.VirtualIOSensor);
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

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            this.TreeNodeImageKey = @"TN_ImageKey_Line_Sensors";
            this.UpdateTreeNodeImage();
        }

        public void UpdateSensorNode()
        {
            // Appends to the existing children without removing nodes already present; cameras
            // always come before I/O sensors.
            foreach (LgCamera lgcam in PPProject.Project.Cameras)
            {
                TreeNodeCamera tnCam = new TreeNodeCamera(lgcam);
                this.Nodes.Add(tnCam);
            }

            foreach (LgIOSensor lgIOS in PPProject.Project.IOSensors)
            {
                TreeNodeIOSensor tnIOS = new TreeNodeIOSensor(lgIOS);
                this.Nodes.Add(tnIOS);
            }
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();
            // The label is fixed text, whatever the base set.
            this.Text = "Sensors";
        }

    }
}
