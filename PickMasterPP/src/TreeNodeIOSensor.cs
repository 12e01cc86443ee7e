/*
 * Represents one I/O sensor of the project as a tree node and links the node to its sensor object
 * through the base reference. Selecting the node makes the sensor's virtual station object the
 * only selection. The context menu offers edit, delete, rename, examine and set position. Deletion
 * is refused while any conveyor or indexed position flow still uses the sensor for detection;
 * otherwise the sensor leaves the project list, the node leaves the tree and the sensor raises its
 * removed event. Renaming checks the new name against the other I/O sensors before assigning it.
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
    public class TreeNodeIOSensor : TreeNodeBaseObject
    {
        /// <summary>
        /// Typed view of the base reference; it yields null when the stored object is not an
        /// LgIOSensor.
        /// </summary>
        public LgIOSensor RefLgIOS
        {
            get
            {
                return this.RefBaseObject as LgIOSensor;
            }
            set
            {
                this.RefBaseObject = value;
            }
        }

        public TreeNodeIOSensor(LgIOSensor lgIOS)
        {
            // The reference must be set before Init, because Init updates the node from it.
            this.RefLgIOS = lgIOS;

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

            Helper.ClearSelectionInStation();

            // A sensor with no virtual object leaves the station selection empty after the clear
            // above.
            if (this.RefLgIOS.VirtualIOSensor != null)
            {
                // Picking is enabled on the virtual sensor before it becomes the sole station
                // selection.
                this.RefLgIOS.VirtualIOSensor.PickingEnabled = true;
                Helper.SetSelectionInStation(this.RefLgIOS.VirtualIOSensor);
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

            this.TreeNodeImageKey = @"TN_ImageKey_Line_IOSensor";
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
                using (FrmCheckAddIOSensor frm = new FrmCheckAddIOSensor(this.RefLgIOS))
                {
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

            // Usage is checked by reference: a flow blocks deletion when its detection sensor is
            // this very object, and the first match stops the method with a message naming that
            // flow.
            foreach (LgPosFlowConv item in PPProject.Project.PosFlowConvs)
            {
                if (item.Detection.Sensor == this.RefLgIOS)
                {
                    Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, this.RefLgIOS.Name, item.Name), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }

            foreach (LgPosFlowIx item in PPProject.Project.PosFlowIxs)
            {
                if (item.Detection.Sensor == this.RefLgIOS)
                {
                    Helper.ShowPPPMessageBox(string.Format(Resources.Object_CanNotDeleteUsedObject, this.RefLgIOS.Name, item.Name), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Nothing is changed until both scans pass and the user confirms.
            if (!Helper.ConfirmDeletion(this.RefLgIOS.Name))
            {
                return;
            }

            PPProject.Project.IOSensors.Remove(this.RefLgIOS);
            this.Remove();

            this.RefLgIOS.FireObjectRemoved();
        }

        public override bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            // An empty or null label returns true and keeps the current name.
            errorMsg = "";
            if (!string.IsNullOrEmpty(newLabel))
            {
                BaseObject lgIOS = null;
                // For example, renaming to a name another I/O sensor already has returns false
                // with that name in the message and leaves the sensor unchanged.
                if (!PPProject.Project.IOSensors.NameIsValid(newLabel, this.RefLgIOS, out lgIOS))
                {
                    errorMsg = string.Format(@"Name ""{0}"" is already used by another I/O sensor!", newLabel);
                    return false;
                }
                else
                {
                    this.RefLgIOS.Name = newLabel;
                }
            }

            return true;
        }
    }
}
