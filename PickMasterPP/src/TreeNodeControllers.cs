/*
 * Builds the Controllers group node, with one controller child node per project controller created
 * once during Init and a fixed, non-editable label from resources. Selecting the group clears the
 * station selection and highlights the mechanism of every controller task that is linked to a
 * station task.
 */
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodeControllers : TreeNodeBaseObject
    {

        public TreeNodeControllers()
        {
            this.Init();
        }

        protected override void Init()
        {
            base.Init();
            this.UpdateTreeNode();

            //Update controller node
            this.UpdateControllerNode();

            this.LabelCanBeEdited = false;
        }

        public override void SetAsSelected()
        {
            base.SetAsSelected();

            Helper.ClearSelectionInStation();

            foreach (LgController item in PPProject.Project.Controllers)
            {
                foreach (LgTask tk in item.Tasks)
                {
                    // Tasks whose station task is null are skipped, so a controller with no linked
                    // task adds nothing.
                    if (tk.Task != null)
                    {
                        Helper.AddSelectionInStation(tk.Task.Mechanism);
                    }
                }
            }
        }

        public override void SetAsUnselected()
        {
            base.SetAsUnselected();
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();
            this.TreeNodeImageKey = @"TN_ImageKey_Line_Controllers";
            this.UpdateTreeNodeImage();
        }

        public void UpdateControllerNode()
        {
            // Appends one child per controller in project order; existing children stay.
            foreach (LgController lgCtrl in PPProject.Project.Controllers)
            {
                TreeNodeController tnCtrl = new TreeNodeController(lgCtrl, true, true, true);
                this.Nodes.Add(tnCtrl);
            }
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();
            this.Text = Resources.TreeNode_Controllers;
        }

    }

}
