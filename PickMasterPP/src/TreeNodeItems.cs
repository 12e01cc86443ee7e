/*
 * Shows a tree branch that holds the items of one or more item types, such as products or
 * containers, and offers context menu entries to create new ones. The caller assigns a full item
 * collection through Items, and only items of the listed types are kept. UpdateDataToUI then
 * rebuilds one TreeNodeItem child for each kept item. The type list also chooses the branch icon,
 * its text and which add entries appear. Each add entry is re-raised as a public event with this
 * node as the sender.
 */
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PickMasterPP.UI
{
    public class TreeNodeItems : TreeNodeBase
    {
        /// <summary>
        /// Holds only the items whose type was listed in m_itemType when Items was assigned; the
        /// collection is never replaced, only cleared and refilled.
        /// </summary>
        private ItemCollection m_items = new ItemCollection();
        /// <summary>
        /// Types this branch shows, which drive filtering, menu entries, icon and text; both
        /// constructors replace this initial empty list through Init.
        /// </summary>
        private List<eItemType> m_itemType = new List<eItemType>();

        public event EventHandler AddItemMenuClicked;
        public event EventHandler AddBoxMenuClicked;
        public event EventHandler AddCylMenuClicked;
        public event EventHandler AddItemGroupMenuClicked;
        public event EventHandler AddContMenuClicked;

        /// <summary>
        /// tree node for product or cont
        /// </summary>
        /// <param name="itemType"></param>
        public TreeNodeItems(eItemType itemType)
        {
            // Wraps the single type in a list so both constructors share the same Init path.
            List<eItemType> types = new List<eItemType>() { itemType };

            Init(types);
        }

        public TreeNodeItems(List<eItemType> itemTypes)
        {
            Init(itemTypes);
        }

        private void Init(List<eItemType> itemTypes) 
        {
            base.Init();

            // Must be set before UpdateTreeNode, since the icon choice reads the type list.
            m_itemType = itemTypes;

            UpdateTreeNode();
        }

        /// <summary>
        /// Assigning copies in only the items of listed types: for types {PR_Box} and an incoming
        /// list of a box, a cylinder and a container, only the box is kept; reading returns that
        /// filtered collection.
        /// </summary>
        public ItemCollection Items
        {
            get { return m_items; }
            set 
            { 
                // Filter item list with the item type
                m_items.Clear();

                // A null value leaves the collection empty and keeps the previous reference
                // object.
                if (value != null)
                {
                    _refObject = value;
                    foreach (Item item in value)
                    {
                        if (m_itemType.Contains(item.ItemType))
                            m_items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Replacing the list does not refilter Items or refresh the icon and text; UpdateDataToUI
        /// filters by the new list, but only among items the old list let through.
        /// </summary>
        public List<eItemType> ItemType
        {
            get { return m_itemType; }
            set { m_itemType = value; }
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            // When menu commands are disabled, only the base menu entries remain.
            if (!MenuCommandEnabled)
                return;

            // Each listed type adds its own entry, so a branch built for several types offers
            // several add entries in this fixed order.
            if (m_itemType.Contains(eItemType.Item))
            {
                ContextMenuStrip.Items.Add(new ToolStripMenuItem(Resources.Menu_Items_AddItem
                                                                              , null
                                                                              , new EventHandler(MenuAddItem_Click)));
            }

            if (m_itemType.Contains(eItemType.Box))
            {
                ContextMenuStrip.Items.Add(new ToolStripMenuItem(Resources.Menu_Items_AddBox
                                                                              , null
                                                                              , new EventHandler(MenuAddBox_Click)));
            }

            if (m_itemType.Contains(eItemType.Cylinder))
            {
                ContextMenuStrip.Items.Add(new ToolStripMenuItem(Resources.Menu_Items_AddCyl
                                                                              , null
                                                                              , new EventHandler(MenuAddCyl_Click)));
            }

            if (m_itemType.Contains(eItemType.ItemGroup))
            {
                ContextMenuStrip.Items.Add(new ToolStripMenuItem(Resources.Menu_Items_AddItemGroup
                                                                              , null
                                                                              , new EventHandler(MenuAddItemGroup_Click)));
            }

            if (m_itemType.Contains(eItemType.Container))
            {
                ContextMenuStrip.Items.Add(new ToolStripMenuItem(Resources.Menu_Items_AddCont
                                                                              , null
                                                                              , new EventHandler(MenuAddCont_Click)));
            }
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            if (m_itemType.Contains(eItemType.Item)
                || m_itemType.Contains(eItemType.Box)
                || m_itemType.Contains(eItemType.Cylinder))
                TreeNodeImageKey = "TN_ImageKey_Products";

            // Checked after the product types, so a list holding both product and container types
            // ends up with the container icon.
            if (m_itemType.Contains(eItemType.Container))
                TreeNodeImageKey = "TN_ImageKey_Conts";

            UpdateTreeNodeImage();
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();

            if (m_itemType.Contains(eItemType.Item)
                || m_itemType.Contains(eItemType.Box)
                || m_itemType.Contains(eItemType.Cylinder))
                Text = Resources.TreeNode_Items;

            // Checked last for the same reason, so the container text wins over the product text
            // when both kinds are listed.
            if (m_itemType.Contains(eItemType.Container))
                Text = Resources.TreeNode_Conts;
        }

        /// <summary>
        /// Update child items
        /// </summary>
        /// <param name="includeChildNodes"></param>
        public override void UpdateDataToUI(bool includeChildNodes)
        {
            base.UpdateDataToUI(includeChildNodes);

            // Children are always removed, so with includeChildNodes false the branch is left
            // empty rather than keeping stale nodes.
            Nodes.Clear();

            if (includeChildNodes && m_items != null)
            {
                TreeNodeItem node;
                foreach (Item nodeData in m_items)
                {
                    // Filters again against the current type list, which may differ from the list
                    // used when Items was assigned.
                    if (m_itemType.Contains(nodeData.ItemType))
                    {
                        node = new TreeNodeItem(nodeData);
                        Nodes.Add(node);

                        // Passes the flag down so each item node refreshes its own children too.
                        node.UpdateDataToUI(includeChildNodes);
                    }
                }
            }

            // Refreshes the icon after the rebuild, because the type list may have changed since
            // construction.
            UpdateTreeNode();
        }

        private void MenuAddItem_Click(object sendet, System.EventArgs e) 
        {  
            // Re-raises with this node as sender instead of the menu item, so handlers receive the
            // tree node and can read its ItemType and Items.
            if (AddItemMenuClicked != null)
                AddItemMenuClicked(this, e);
        }

        private void MenuAddBox_Click(object sender, EventArgs e)
        {
            if (AddBoxMenuClicked != null)
                AddBoxMenuClicked(this, e);
        }

        private void MenuAddCyl_Click(object sender, EventArgs e)
        {
            if (AddCylMenuClicked != null)
                AddCylMenuClicked(this, e);
        }

        private void MenuAddItemGroup_Click(object sender, EventArgs e)
        {
            if (AddItemGroupMenuClicked != null)
                AddItemGroupMenuClicked(this, e);
        }

        private void MenuAddCont_Click(object sender, EventArgs e)
        {
            if (AddContMenuClicked != null)
                AddContMenuClicked(this, e);
        }
    }
}
