/*
 * Grouping node for product flows. It derives from TreeNodeBase rather than TreeNodeBaseObject and
 * holds the project's own SimProductFlowCollection, so edits made through child nodes act directly
 * on the project's flows. Its children are rebuilt only by UpdateDataToUI(true), which clears them
 * and creates one node per flow.
 */
using System.Windows.Forms;

using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodeSimProductFlows : TreeNodeBase
    {
        // !!! TreeNode referened the same Flow with PPProject's so that editing in treenode 
		// will take effect on PPFlow immediatly without extra update when updating further to other places. !!! 
        private SimProductFlowCollection _refSimProductFlows = null;

        public SimProductFlowCollection RefSimProductFlows
        {
            get { return _refSimProductFlows; }
            set
            {
                _refSimProductFlows = value;

                // Both fields hold the same reference, so base-class code that reads _refObject
                // sees the collection.
                _refObject = value;       // update to super class

                // Update to UI
                UpdateTreeNode();
            }
        }

        public TreeNodeSimProductFlows(SimProductFlowCollection simFlows)
        {
            RefSimProductFlows = simFlows;

            // With a null collection the constructor stops here. The setter has already run
            // UpdateTreeNode either way.
            if (_refSimProductFlows == null)
            {
                return;
            }

            UpdateTreeNode();
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();

            Text = Resources.TreeNode_ProductFlows;
        }

        public override void UpdateDataToUI(bool includeChildNodes)
        {
			base.UpdateDataToUI(includeChildNodes);

        	// Clearing before recreating keeps exactly one child per flow, however many times this
        	// runs. A null collection would throw in the foreach.
        	if (includeChildNodes)
		    {
                // First clean up old Nodes 
		        this.Nodes.Clear();

		        // Create Sub Nodes
		        TreeNodeSimProductFlow node;
		        foreach (SimProductFlow ppflow in this._refSimProductFlows)
		        {
		            node = new TreeNodeSimProductFlow(ppflow);
		            this.Nodes.Add(node);
		        }
		    }

			// The node's own text and image are refreshed last, after any children have been
			// rebuilt.
			UpdateTreeNode();
        }
    }
}
