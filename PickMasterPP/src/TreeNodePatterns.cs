/*
 * Represents the pattern collection as a folder node in the tree, with a fixed caption and the
 * patterns folder icon. When asked to refresh with child nodes, it builds one TreeNodePattern
 * child per ContainerPattern. It offers an add-pattern menu command that it only forwards through
 * AddPatternMenuClicked, so the owner has to handle it.
 */
using PickMasterPP.DataLayer;
using System;
using System.Windows.Forms;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodePatterns : TreeNodeBase
    {
        public event EventHandler AddPatternMenuClicked;

        private ContainerPatternCollection _refContainerPatterns;

        public ContainerPatternCollection RefContainerPatterns
        {
            get { return _refContainerPatterns; }
            // Assigning the collection also sets the base reference and refreshes the node right
            // away, even when the value is null.
            set
            {
                this._refContainerPatterns = value;
                this._refObject = value;
                this.UpdateTreeNode();
            }
        }

        public TreeNodePatterns(ContainerPatternCollection obj)
        {
            this.RefContainerPatterns = obj;

            // With a null collection the node keeps only the refresh already done by the setter.
            if (_refContainerPatterns == null)
                return;

            this.UpdateTreeNode();
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            if (!MenuCommandEnabled)
            {
                return;
            }

            this.AddIntoContextMenu(new ToolStripMenuItem(Resources.Menu_Patterns_AddPattern, null, new EventHandler(this.MenuItem_Add)));
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            this.TreeNodeImageKey = UIDef.TN_ImageKey_Patterns;

            this.UpdateTreeNodeImage();
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();

            // The caption always comes from resources, whatever the collection holds.
            this.Text = Resources.TreeNode_ContainerPatterns;
        }

        public override void UpdateDataToUI(bool includeChildNodes)
        {
            base.UpdateDataToUI(includeChildNodes);

            if (includeChildNodes)
            {

                // Existing child nodes are dropped and new ones are created in collection order,
                // so child nodes are never reused across refreshes.
                this.Nodes.Clear();

                foreach (ContainerPattern objPattern in _refContainerPatterns)
                {
                    TreeNodePattern tnNodePatten = new TreeNodePattern(objPattern);

                    this.Nodes.Add(tnNodePatten);
                }
            }

            UpdateTreeNode();
        }



        private void MenuItem_Add(object sender, EventArgs e)
        {
            // Without subscribers the click does nothing.
            if (AddPatternMenuClicked != null)
                AddPatternMenuClicked(this, e);
        }
    }
}
