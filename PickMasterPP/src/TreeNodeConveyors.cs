/*
 * A root tree node groups every project conveyor. When it is built, it adds one TreeNodeConveyor
 * child per entry in PPProject.Project.Conveyors. Its label is fixed from resources and cannot be
 * edited. Selecting it selects the graphics of all conveyors in the station.
 */
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    /// <summary>
    /// A treeNode representing a Conveyors
    /// </summary>
    public class TreeNodeConveyors : TreeNodeBaseObject
    {
        /// <summary>
        /// Initializes a new instance of the TreeNodeConveyors class
        /// </summary>
        public TreeNodeConveyors()
        {
            Init();
        }

        /// <summary>
        /// Initialize this instance
        /// </summary>
        protected override void Init()
        {
            base.Init();
            UpdateTreeNode();
            UpdateConveyorNode();
            // Set after the children are built; the label comes from resources, so renaming is
            // turned off.
            LabelCanBeEdited = false;
        }

        /// <summary>
        /// This TreeNode has been selected.
        /// </summary>
        public override void SetAsSelected()
        {

            // Clears the station selection, then adds every conveyor's graphics, skipping
            // conveyors without a ConveyorGC.
            Helper.ClearSelectionInStation();
            foreach (LgConveyor cv in PPProject.Project.Conveyors)
            {
                if (cv.ConveyorGC != null)
                {
                    Helper.AddSelectionInStation(cv.ConveyorGC);
                }
            }
        }

        /// <summary>
        /// This TreeNode has been unselected.
        /// </summary>
        public override void SetAsUnselected()
        {
            base.SetAsUnselected();
        }

        /// <summary>
        /// This TreeNode is not selected after a right click mouse event.
        /// </summary>
        public override void SetAsLostFocus()
        {
            base.SetAsLostFocus();
        }

        /// <summary>
        /// Update the TreeNode UI to refect changes on data.
        /// </summary>
        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            TreeNodeImageKey = "TN_ImageKey_Line_Conveyors";
            UpdateTreeNodeImage();
        }

        /// <summary>
        /// Update Node
        /// </summary>
        public void UpdateConveyorNode()
        {
            foreach (LgConveyor cv in PPProject.Project.Conveyors)
            {
                // Each child builds its own work-area nodes in its constructor, and the children
                // follow the order of the collection.
                TreeNodeConveyor treeNodeCv = new TreeNodeConveyor(cv);
               Nodes.Add(treeNodeCv);
            }
        }

        /// <summary>
        /// Update Text
        /// </summary>
        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();
            // After the base update, Text is replaced with the resource string.
            Text = Resources.TreeNode_Conveyors;
        }
    }
}
