/*
 * Ties a line-tree node to one robot tool and keeps the 3D station in step with it. Selecting the
 * node clears the station's selection and then selects the tool's virtual object. The context menu
 * offers edit, delete, rename, examine and set-position, but only when menu commands are enabled.
 * Deleting first detaches the tool from every task in every controller, then removes the node and
 * raises the tool's removal event.
 */
using System.Windows.Forms;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.RobotStudio;

namespace PickMasterPP.UI
{
    public class TreeNodeTaskTool : TreeNodeBaseObject
    {
        /// <summary>
        /// Reads the shared base reference through an 'as' cast, so it returns null when that
        /// reference is not an LgTool.
        /// </summary>
        public LgTool RefLgTool
        {
            get { return this.RefBaseObject as LgTool; }
            set { RefBaseObject = value; }
        }

        public TreeNodeTaskTool(LgTool lgTool) {
            RefLgTool = lgTool;
            Init();
        }

        protected override void Init() {
            base.Init();
            this.UpdateTreeNode();
        }

        public override void UpdateTreeNode() {
            base.UpdateTreeNode();
            
            TreeNodeImageKey = "TN_ImageKey_Line_Tool";
            UpdateTreeNodeImage();
        }

        public override void SetAsSelected() {
            base.SetAsSelected();
            // The station selection is cleared first, so when the tool has no virtual object
            // nothing stays selected in the 3D view.
            Helper.ClearSelectionInStation();
            if (RefLgTool.VirtualTool != null)
            {
                RefLgTool.VirtualTool.PickingEnabled = true; 
                Helper.SetSelectionInStation((ProjectObject)RefLgTool.VirtualTool);
            }
        }

        public override void SetAsUnselected() {
            base.SetAsUnselected();
        }

        public override void SetAsLostFocus() {
            base.SetAsLostFocus();
        }

        public override void ShowContextMenuStrip() {
            base.ShowContextMenuStrip();
            // When commands are disabled, only the items added by the base menu remain.
            if (MenuCommandEnabled) {
                AddEditMenu(Resources.Menu_ControllerSettings);       
                AddDeleteMenu(null);
                AddRenameMenu(null);
                AddExamineMenu(null);
                AddSetPositionMenu(null);
            }
        }

        public override void MenuEdit_Click(object sender, System.EventArgs e) {
            try {
                base.MenuEdit_Click(sender, e);
                // The dialog gets the live tool object and is filled from it before it is shown.
                using (FrmCheckAddTool frmAddTool = new FrmCheckAddTool(RefLgTool)) {
                    frmAddTool.UpdateToUI();

                    DialogResult dr = frmAddTool.ShowDialog();
                    if (dr != DialogResult.Ignore) {
                        return;
                    }
                }
            } catch (System.Exception ex) {
                Helper.OutputLog(ex);
            }
        }

        public override void MenuRemove_Click(object sender, System.EventArgs e) {
            try {
                if (!Helper.ConfirmDeletion(RefLgTool.Name))
                    return;

                // Tasks are matched by reference, so every task in every controller that points at
                // this exact tool has its Tool set to null before the tool goes away.
                foreach (LgController ctrl in PPProject.Project.Controllers) {
                    foreach (LgTask t in ctrl.Tasks) {
                        if (this.RefLgTool == t.Tool) {
                            t.Tool = null;                            
                        }
                    }
                }

                // The tree node is removed before the tool's removal event is raised.
                Remove();
                RefLgTool.FireObjectRemoved();
            }
            catch (System.Exception ex) {
                Helper.OutputLog(ex);
            }
        }
    }
}
