/*
 * Builds the Layouts group node, whose menu offers to add a layout. The node does no work itself:
 * the menu click raises AddLayoutMenuClicked, and whatever subscribes does the adding.
 */
using System;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using System.Windows.Forms;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodeLayouts : TreeNodeBase
    {
        /// <summary>
        /// Raised with this node as sender when the add-layout menu entry is clicked.
        /// </summary>
        public event EventHandler AddLayoutMenuClicked;

        public TreeNodeLayouts()
        {
            this.Init();
        }

        protected override void Init()
        {
            base.Init();
            this.UpdateTreeNode();
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            if (!this.MenuCommandEnabled)
            {
                return;
            }

            this.AddIntoContextMenu(new ToolStripMenuItem(Resources.Menu_Layouts_AddLayout, null, new EventHandler(this.MenuAddLayout_Click)));
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            this.TreeNodeImageKey = @"TN_ImageKey_Layouts";
            this.UpdateTreeNodeImage();
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();
            this.Text = Resources.TreeNode_Layouts;
        }

        private void MenuAddLayout_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing instead of throwing.
            if (this.AddLayoutMenuClicked != null)
            {
                this.AddLayoutMenuClicked(this, e);
            }
        }
    }
}
