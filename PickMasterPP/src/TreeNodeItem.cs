/*
 * Shows one Item as a tree node whose icon follows the item's type and whose context menu offers
 * copy and delete. The constructor hands the item to the base class through RefItem and then runs
 * Init, which refreshes the node. UpdateDataToUI repeats that refresh after the base has pushed
 * data. The two flags are set from outside and only decide which menu entries appear, and the menu
 * clicks are forwarded to the base class's copy and delete events.
 */
using System;
using System.Windows.Forms;

using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.UI;

namespace PickMasterPP.UI
{
    #region Nested type: TreeNodeItem

    public class TreeNodeItem : TreeNodeBaseObject
    {
        private bool m_usedForLibrary = false;
        private bool m_usedForJob = false;

        //=================================================================

        public Item RefItem
        {
            get { return RefBaseObject as Item; }
            set { RefBaseObject = value; }
        }
		
		public bool UsedForLibrary
        {
            get { return m_usedForLibrary; }
            set { m_usedForLibrary = value; }
        }
		
		public bool UsedForJob
        {
            get { return m_usedForJob; }
            set { m_usedForJob = value; }
        }

        //=================================================================

        public TreeNodeItem(Item it)
        {
            // RefItem is set before Init because UpdateTreeNode reads RefItem.ItemType.
            RefItem = it;
            Init();
        }

        //=================================================================

        protected override void Init()
        {
            base.Init();
            UpdateTreeNode();
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();
            // With menu commands disabled, only the entries added by the base remain.
            if (!MenuCommandEnabled) { return; }

                // Example: a library item outside a job gets Copy but no Delete, and an own item
                // inside a job gets Delete only.
                if (!UsedForJob)
                {
                    AddCopyMenu(null);
                }
                if (!RefItem.FromPppLibrary)
                {
                    AddDeleteMenu(null);
                }
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            // Item types other than these four keep whatever TreeNodeImageKey already holds.
            if (RefItem.ItemType == eItemType.Box)
            {
                TreeNodeImageKey = "TN_ImageKey_Box";
            }
            else if (RefItem.ItemType == eItemType.Cylinder)
            {
                TreeNodeImageKey = "TN_ImageKey_Cyl";
            }
            else if (RefItem.ItemType == eItemType.ItemGroup)
            {
                TreeNodeImageKey = "TN_ImageKey_Layout";
            }
            else if (RefItem.ItemType == eItemType.Container)
            {
                TreeNodeImageKey = "TN_ImageKey_Cont";
            }

            UpdateTreeNodeImage();
        }

        public override void UpdateDataToUI(bool includeChildNodes)
        {
            base.UpdateDataToUI(includeChildNodes);

            // Re-runs the icon choice so that a changed ItemType shows at once.
            UpdateTreeNode();
        }

        #region =================== Mouse Menus ===================

        public override void MenuCopy_Click(Object sender, EventArgs e)
        {
            SendCopyItemEvent();
        }

        public override void MenuRemove_Click(Object sender, EventArgs e)
        {
            SendDeleteItemEvent();
        }

        #endregion
    }

    #endregion
}
