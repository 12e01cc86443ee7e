/*
 * Shows one ContainerLayout as a tree node. The layout is stored as the node's base object and the
 * node gets the layout icon. Its context menu's copy and delete commands are passed on as the base
 * class's copy and delete item events rather than acted on here.
 */
using PickMasterPP.DataLayer;
using System;
using System.Windows.Forms;


namespace PickMasterPP.UI
{
    public class TreeNodeContainerLayout : TreeNodeBaseObject
    {
        public delegate void ExportMenuClickHandle();

        public ContainerLayout RefLayout
        {
            get
            {  
                // Returns null when the stored base object is not a ContainerLayout.
                return this.RefBaseObject as ContainerLayout;
            }
            set
            {
                this.RefBaseObject = value;
            }
        }

        public TreeNodeContainerLayout(ContainerLayout obj)
        {
            this.RefLayout = obj;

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

            this.AddCopyMenu(null);

            // Layouts whose FromPppLibrary flag is set get a copy entry but no delete entry, so
            // only the copy event can be raised for them.
            if (!RefLayout.FromPppLibrary)
            {
                this.AddDeleteMenu(null);
            }       
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            this.TreeNodeImageKey = UIDef.TN_ImageKey_Layout;

            this.UpdateTreeNodeImage();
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
