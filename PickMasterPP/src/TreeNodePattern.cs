/*
 * Shows one ContainerPattern as a tree leaf with the pattern icon. Its copy and delete menu
 * commands are raised as the base class's copy and delete item events for the owner to carry out.
 */
using PickMasterPP.DataLayer;
using System;
using System.Windows.Forms;

namespace PickMasterPP.UI
{
    public class TreeNodePattern : TreeNodeBaseObject
    {
        public ContainerPattern RefPattern
        {
            get
            {
                // Returns null when the stored base object is not a ContainerPattern.
                return this.RefBaseObject as ContainerPattern;
            }
            set
            {
                this.RefBaseObject = value;
            }
        }

        public TreeNodePattern(ContainerPattern obj)
        {
            this.RefPattern = obj;

            Init();

            UpdateTreeNode();
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            if (!MenuCommandEnabled)
            {
                return;
            }

           // Unlike layouts, every pattern gets both copy and delete entries.
           this.AddCopyMenu(null);

           this.AddDeleteMenu(null);
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            this.TreeNodeImageKey = UIDef.TN_ImageKey_Pattern;

            this.UpdateTreeNodeImage();
        }

        public override void UpdateDataToUI(bool includeChildNodes)
        {
            // Adds no child handling of its own; after the base refresh it reapplies the pattern
            // icon.
            base.UpdateDataToUI(includeChildNodes);

            UpdateTreeNode();
        }

        #region EventHandler

        public override void MenuRemove_Click(object sender, EventArgs e)
        {
            this.SendDeleteItemEvent();
        }

        public override void MenuCopy_Click(object sender, EventArgs e)
        {
            this.SendCopyItemEvent();
        }

        #endregion

    }
}
