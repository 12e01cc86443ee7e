/*
 * Represents one camera or external sensor of the project as a tree node. Selecting it enables
 * picking on the virtual camera and selects it in the station, and the node image depends on
 * whether the camera is flagged as an external sensor. Its menu offers edit, delete, rename,
 * examine and set position. Deletion is refused while a conveyor or indexed position flow detects
 * with this camera; otherwise the camera leaves the project list, the node leaves the tree and the
 * camera raises its removed event.
 */
using System;
using System.Collections.Generic;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodeCamera : TreeNodeBaseObject
    {
        /// <summary>
        /// Typed view of the base reference; it is null when the stored object is not an LgCamera.
        /// </summary>
        public LgCamera RefLgCam
        {
            get
            {
                return this.RefBaseObject as LgCamera;
            }
            set
            {
                this.RefBaseObject = value;
            }
        }

        public TreeNodeCamera(LgCamera lgCam)
        {
            // Set before Init, which reads it to choose the image.
            this.RefLgCam = lgCam;

            this.Init();
        }

        protected override void Init()
        {
            base.Init();
            this.UpdateTreeNode();
        }

        public override void SetAsSelected()
        {
            base.SetAsSelected();

            // A camera with no virtual station object changes nothing here.
            if (this.RefLgCam.VirtualCamera != null)
            {
                this.RefLgCam.VirtualCamera.PickingEnabled = true;
                Helper.SetSelectionInStation(this.RefLgCam.VirtualCamera);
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


            // For example, a camera with IsExtSensor true shows the external-sensor image, while a
            // normal camera, or a node with no camera, shows the camera image.
            if (this.RefLgCam != null && this.RefLgCam.IsExtSensor)
            {
                this.TreeNodeImageKey = @"TN_ImageKey_Line_Ext_Sensor";
            }
            else
            {
                this.TreeNodeImageKey = @"TN_ImageKey_Line_Camera";
            }
            this.UpdateTreeNodeImage();
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            if (this.MenuCommandEnabled)
            {
                this.AddEditMenu(Properties.Resources.Menu_ControllerSettings);
                this.AddDeleteMenu(null);
                this.AddRenameMenu(null);
                this.AddExamineMenu(null);
                this.AddSetPositionMenu(null);
            }
        }

        public override void MenuEdit_Click(object sender, EventArgs e)
        {
            try
            {
                base.MenuEdit_Click(sender, e);
                // The dialog is filled from the camera before it is shown; exceptions from
                // building or showing it are logged.
                using (FrmCheckAddCamera frm = new FrmCheckAddCamera(this.RefLgCam))
                {
                    frm.UpdateToUI();
                    if (frm.ShowDialog() != System.Windows.Forms.DialogResult.Ignore)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        public override void MenuRemove_Click(object sender, EventArgs e)
        {
            // Each flow's detection camera is compared by reference; the first match shows which
            // flow blocks the deletion and stops the method.
            foreach (LgPosFlowConv item in PPProject.Project.PosFlowConvs)
            {
                if (item.Detection.Camera == this.RefLgCam)
                {
                    Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, this.RefLgCam.Name, item.Name), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }

            foreach (LgPosFlowIx item in PPProject.Project.PosFlowIxs)
            {
                if (item.Detection.Camera == this.RefLgCam)
                {
                    Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, this.RefLgCam.Name, item.Name), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (!Helper.ConfirmDeletion(this.RefLgCam.Name))
            {
                return;
            }

            // The camera is removed from the project before the tree node is removed, and the
            // removed event is raised last.
            PPProject.Project.Cameras.Remove(this.RefLgCam);
            this.Remove();

            this.RefLgCam.FireObjectRemoved();
        }

        public override bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            errorMsg = "";
            // An empty label is accepted without change; a name held by another camera returns
            // false and leaves the camera's name as it was.
            if (!string.IsNullOrEmpty(newLabel))
            {
                BaseObject lgCam = null;
                if (!PPProject.Project.Cameras.NameIsValid(newLabel, this.RefLgCam, out lgCam))
                {
                    errorMsg = string.Format(@"Name ""{0}"" is already used by another camera!", newLabel);
                    return false;
                }
                else
                {
                    this.RefLgCam.Name = newLabel;
                }
            }

            return true;
        }

    }
}
