/*
 * Lets the user edit the project's list of handled items in a working copy, and writes that copy
 * back to the project only on Apply. UpdateDataToControls clones the project items into
 * m_copyItems and fills two tree branches, one for products and one for containers. Selecting a
 * node loads an editor from FactoryEditItem into the properties box, can bind the shared advanced
 * editor, and redraws the 3D preview. Edits come back through _editItemFt_UCDataChanged, while
 * add, copy, delete and import change m_copyItems and the tree together and mark the screen dirty
 * through SetDataChanged. Apply splits the copy into the project's OtherItems and ItemGroups, and
 * DeactivateControl releases the copy's graphics and clears the static Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

// For Diagnostics 
using System.Xml;

// For RAPID
using DRAVEVIO.Robotics.Controllers.RapidDomain;

using DRAVEVIO.Robotics.RobotStudio.Environment;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.WPFControls;
using System.Windows;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.GraphicDraw;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCItemManager : UCBase
    {
        /// <summary>
        /// Static, so the last recorded size and position outlive this control and are shared by
        /// every instance, which lets a reopened screen restore them.
        /// </summary>
        static System.Drawing.Size      m_lastWindowSize     = new System.Drawing.Size();                 // 0, 0
        static System.Drawing.Point     m_lastWindowPosition = new System.Drawing.Point();                // 0, 0

        /// <summary>
        /// Root branches of the tree; getParentNodeItems picks one of them from the item type, and
        /// every item node hangs under it.
        /// </summary>
        TreeNodeItems    tnProducts;
        TreeNodeItems    tnCont;

        /// <summary>
        /// Working copy of the project items; every edit on this screen changes only this
        /// collection until Apply clones it into the project.
        /// </summary>
        ItemCollection   m_copyItems  = new ItemCollection();

        /// <summary>
        /// Supplies the editor control for whatever object is selected; its common editor is wired
        /// once in BuildControl.
        /// </summary>
        FactoryEditItem  m_ftEditItem  = new FactoryEditItem();
        /// <summary>
        /// Editor shown in the properties box, or null when the factory had none for the selection;
        /// Update3DView reads the object to draw from it.
        /// </summary>
        UCEditItemBase   m_editItemBase = null;

        /// <summary>
        /// Node whose object is loaded in the editors; AfterSelect compares against it, and
        /// UpdateDataFromControls refreshes its label after a commit.
        /// </summary>
        TreeNodeBase    m_tnUnderEdit      = null;

        /// <summary>
        /// Refers to the open screen between UpdateDataToControls and DeactivateControl and is null
        /// otherwise, so other code can reach public members such as LocateObject.
        /// </summary>
        public static UCItemManager Instance = null;

        #region Properties

        #region ILControl
        
        public override System.Drawing.Size LastWindowSize
        {
            get
            {
                return m_lastWindowSize;
            }
            set
            {
                m_lastWindowSize = value;
            }
        }

        public override System.Drawing.Point LastWindowPosition
        {
            get
            {
                return m_lastWindowPosition;
            }
            set
            {
                m_lastWindowPosition = value;
            }
        }

        #endregion

        #endregion

        #region Constructor

        public UCItemManager() 
        {
            InitializeComponent();

            BuildControl();
        }

        /// <summary>
        /// Builds the fixed parts of the screen once: the two tree roots with their add-menu
        /// handlers, the event wiring between the common editor, the advanced editor and this
        /// screen, and the localized texts.
        /// </summary>
        private void BuildControl() 
        {
            ControlHeaderText = Resources.EditItemManager_Title;

            //Images
            UIDef.InitImageListCtrl(imageList1);

            // The products branch gets a filter for boxes, cylinders and groups, while the
            // containers branch takes the single Container type.
            List<eItemType> lstFilterType = new List<eItemType>();
            lstFilterType.Add(eItemType.Box);
            lstFilterType.Add(eItemType.Cylinder);
            lstFilterType.Add(eItemType.ItemGroup);
            tnProducts = new TreeNodeItems(lstFilterType);
            tnProducts.AddBoxMenuClicked += _btnAddBox_Click;
            tnProducts.AddCylMenuClicked += _btnAddCyl_Click;
            tnProducts.AddItemGroupMenuClicked += _btnAddItemGroup_Click;
            _tvItems.Nodes.Add(tnProducts);

            tnCont = new TreeNodeItems(eItemType.Container);
            tnCont.AddContMenuClicked += _btnAddCont_Click;
            _tvItems.Nodes.Add(tnCont);

            // Both editors report edits to the same handler, and the common editor is handed the
            // advanced editor so it can drive it; GraphicModelUpdated only redraws the preview and
            // commits no data.
            m_ftEditItem.UcEditCommon.DataChanged += _editItemFt_UCDataChanged;
            m_ftEditItem.UcEditCommon.SwitchAdvancedSettings += UcEditCommon_SwitchAdvancedSettings;
            _ucEditItemAdvanced.GraphicModelUpdated += UcEditCommon_GraphicModelUpdated;
            _ucEditItemAdvanced.DataChanged += _editItemFt_UCDataChanged;
            m_ftEditItem.UcEditCommon.UcItemAdvanced = _ucEditItemAdvanced;

            _tvItems.SelectedNode = tnProducts;
            _tvItems.Focus();

            m_toolTip.SetToolTip(_btnDelete, Resources.EditItemManager_DeleteHelp);
            m_toolTip.SetToolTip(_btnExport, Resources.EditItemManager_ExportHelp);
            m_toolTip.SetToolTip(_btnImport, Resources.EditItemManager_ImportHelp);

            _grAddProduct.Text      = Resources.EditItemManager_AddItem;
            _grAdvanced.Text        = Resources.EditItemManager_Advanced;
            _grEdit.Text            = Resources.EditItemManager_EditProperties;
            _grPicture.Text         = Resources.EditItemManager_3DView;

            _btnAddBox.Text         = Resources.EditItemManager_AddBox;
            _btnAddCyl.Text         = Resources.EditItemManager_AddCyl;
            _btnApply.Text          = UIDef.StringApply();
            _btnCancel.Text         = UIDef.StringClose();
            _btnImport.Text         = UIDef.StringImport();
            _btnExport.Text         = UIDef.StringExport();
        }

        #endregion

        #region Override

        /// <summary>
        /// Runs each time the screen opens and rebuilds the working copy from the project, so
        /// unapplied edits from an earlier session are dropped.
        /// </summary>
        public override void UpdateDataToControls() 
        {
            base.UpdateDataToControls();

            _uc3DView.ActivateControl();

            // Parent is set before CloneFrom so the copy has the same owner as the project
            // collection.
            m_copyItems.Parent = PPProject.Project.Items.Parent;
            m_copyItems.CloneFrom(PPProject.Project.Items);

            // An empty project gets one default container. AddNewItem puts it into m_copyItems, so
            // it survives the node clearing below and returns through UpdateDataToTreeNodeItems.
            if (m_copyItems.Count == 0)
            {
                AddNewItem(eItemType.Container);
            }

            tnProducts.Nodes.Clear();
            tnCont.Nodes.Clear();

            UpdateDataToTreeNodeItems(tnProducts, m_copyItems);
            UpdateDataToTreeNodeItems(tnCont, m_copyItems);

            // Products are selected first and containers second, so when both branches have
            // children the first container ends up selected and shown in the editor.
            if (tnProducts.Nodes.Count > 0)
                _tvItems.SelectedNode = tnProducts.Nodes[0];

            if (tnCont.Nodes.Count > 0)
                _tvItems.SelectedNode = tnCont.Nodes[0];

            // Filling the tree goes through AddNewItemTreeNode, which marks the data changed for
            // every node, so the flag is reset here once the screen matches the project.
            SetDataChanged(false);

            Instance = this;
        }

        /// <summary>
        /// Hands the collection to the branch, then creates one node for each item the branch
        /// yields; AddNewItemTreeNode puts each node under the branch that matches its item type. A
        /// null branch does nothing.
        /// </summary>
        void UpdateDataToTreeNodeItems(TreeNodeItems tnItems, ItemCollection ic)
        {
            if (tnItems != null)
            {
                tnItems.Items = ic;
                tnItems.UpdateDataToUI(false);

                //新建选中的Item并选中
                foreach (Item tItem in tnItems.Items)
                {
                    AddNewItemTreeNode(tItem);
                }
            }
        }

        #endregion

        #region Event

        private void _btnAddBox_Click(object sender, EventArgs e)
        {
            TreeNode tnNewItem = AddNewItem(eItemType.Box);
            if (tnNewItem != null)
            {
                _tvItems.SelectedNode = tnNewItem;
            }
        }

        private void _btnAddCyl_Click(object sender, EventArgs e)
        {
            TreeNode tnNewItem = AddNewItem(eItemType.Cylinder);
            if (tnNewItem != null)
            {
                _tvItems.SelectedNode = tnNewItem;
            }
        }

        private void _btnAddItemGroup_Click(object sender, EventArgs e)
        {
            TreeNode tnNewItem = AddNewItem(eItemType.ItemGroup);
            if (tnNewItem != null)
            {
                _tvItems.SelectedNode = tnNewItem;
            }
        }

        private void _btnAddContainer_Click(object sender, EventArgs e) 
        {
            TreeNode tnNewItem = AddNewItem(eItemType.Container);
            if (tnNewItem != null)
            {
                _tvItems.SelectedNode = tnNewItem;
            }
        }

        private void _btnAddCont_Click(object sender, EventArgs e)
        {
            TreeNode tnNewItem = AddNewItem(eItemType.Container);
            if (tnNewItem != null)
            {
                _tvItems.SelectedNode = tnNewItem;
            }
        }

        /// <summary>
        /// Creates an item of the given type with a unique name and with the accept and reject type
        /// numbers the working copy reports as free, then adds its node. Groups need the ItemGroup
        /// class and every other type uses Item. The base name is "Item", "ItemGroup" or
        /// "Container", and NextValidName turns it into a name not yet used in m_copyItems.
        /// </summary>
        private TreeNodeItem AddNewItem(eItemType itType)
        {
            Item newItem = null;
            if (itType != eItemType.ItemGroup)
                newItem = new Item(itType);
            else
                newItem = new ItemGroup();
            string itName = "Item";
            if (itType == eItemType.ItemGroup)
                itName = "ItemGroup";
            if (itType == eItemType.Container)
                itName = "Container";
            newItem.Name = m_copyItems.NextValidName(itName);
            int freeAccept;
            int freeReject;
            m_copyItems.GetFreeItemTypes(out freeAccept, out freeReject);
            newItem.AcceptedType = freeAccept;
            newItem.RejectedType = freeReject;

            // InitPost and UpdateLinkedGC run after the name and types are set, so the linked
            // graphic is built from the finished item.
            newItem.InitPost();

            newItem.UpdateLinkedGC(false);

            return AddNewItemTreeNode(newItem);
        }

        /// <summary>
        /// Shared by add, copy, import and the initial fill. It hangs a node for the item under the
        /// branch for its type, selects it, and makes sure the item is in m_copyItems exactly once.
        /// A null item returns null. The Contains check keeps items already in the copy, such as
        /// those from UpdateDataToControls, from being added twice.
        /// </summary>
        private TreeNodeItem AddNewItemTreeNode(Item item) 
        {
            if (item == null)
                return null;

            TreeNodeItem tnNewItem = null;
            TreeNode tnParent = getParentNodeItems(item.ItemType);
            if (tnParent != null)
            {
                tnNewItem = new TreeNodeItem(item);
                tnNewItem.CopyItemMenuClicked += tnItem_CopyItemMenuClicked;
                tnNewItem.DeleteItemMenuClicked += _btnDelete_Click;
                tnParent.Nodes.Add(tnNewItem);
                tnParent.Expand();

                _tvItems.SelectedNode = tnNewItem;
                _tvItems.Focus();
            }

            if (!m_copyItems.Contains(item))
                m_copyItems.Add(item);

            SetDataChanged(true);

            return tnNewItem;
        }

        /// <summary>
        /// Works on the selected node rather than on the sender; the copy becomes the new
        /// selection.
        /// </summary>
        private void tnItem_CopyItemMenuClicked(object sender, EventArgs e)
        {
            TreeNodeItem tnItem = _tvItems.SelectedNode as TreeNodeItem;
            if (tnItem != null && tnItem.RefItem != null)
            {
                _tvItems.SelectedNode = AddNewItemTreeNode(CopyItem(tnItem.RefItem));
            }
        }

        /// <summary>
        /// The clone gets a fresh ID so the deletion and import checks, which match items by ID,
        /// treat it as a separate item. It also gets a name that clashes with no item in the copy.
        /// </summary>
        private Item CopyItem(Item source)
        {
            Item copytItem = source.Clone();
            copytItem.GenerateID();
            copytItem.Name = m_copyItems.NextValidName(copytItem.Name);
            return copytItem;
        }

        #region Update UCEdit based on selected treenode

        /// <summary>
        /// Replaces the editor in the properties box with the one for obj, loads obj into it, and
        /// keeps the advanced panel and the 3D preview in step.
        /// </summary>
        private void UpdateItemDataToUCEdit(object obj)
        {
            m_editItemBase = m_ftEditItem.GetControl(obj);
            if (m_editItemBase == null)
            {
                _grEdit.Controls.Clear();
            }

            // A container editor is handed the whole working copy, so it can refer to other items
            // in the list.
            UCEditItemContainer tUCContainer = m_editItemBase as UCEditItemContainer;
            if (tUCContainer != null) 
            {
                tUCContainer.ItemList = m_copyItems;
            }

            Control ctrl = m_editItemBase;
            if (ctrl != null)
            {
                ctrl.Dock = DockStyle.Fill;
                _grEdit.Controls.Clear();
                _grEdit.Controls.Add(ctrl);

                m_editItemBase.ItemData = obj as BaseObject;
                m_editItemBase.UpdateDataToControls();
                m_editItemBase.Enabled = true;
            }

            // The advanced panel first commits what it shows for the previous item and only then
            // switches to the new one; in the reverse order the old values would be written onto
            // the new item. Objects that are not items leave it disabled.
            if (_ucEditItemAdvanced.Visible)
            {
                _ucEditItemAdvanced.UpdateDataFromControls();
                if (obj is Item)
                {
                    _ucEditItemAdvanced.Enabled = true;
                    _ucEditItemAdvanced.RefItem = obj as Item;
                }
                else
                {
                    _ucEditItemAdvanced.Enabled = false;
                }
                _ucEditItemAdvanced.UpdateDataToControls();
            }

            Update3DView();
        }

        /// <summary>
        /// Draws the object held by the current editor. A null editor clears the view. An Item is
        /// shown and framed by its local centre and size, with the cylinder flag set for cylinders.
        /// Any other object leaves the view as it was.
        /// </summary>
        private void Update3DView()
        {
            if (m_editItemBase == null)
            {
                Helper.ShowInGraphicControl(_uc3DView.GraphicCtrl, null);
                return;
            }
            BaseObject baseObject = m_editItemBase.ItemData;

            if (baseObject is Item)
            {
                Item item = baseObject as Item;
                if (item != null)
                {
                    Helper.ShowInGraphicControl(_uc3DView.GraphicCtrl, item.GetVisualGc());
                    Helper.ExamineObjectBySize(_uc3DView.GraphicCtrl, item.LocalCenterPoint, item.Size, item.ItemType == eItemType.Cylinder);
                }
            }

        }

        /// <summary>
        /// Maps an item type to its root branch; types not listed fall back to products.
        /// </summary>
        private TreeNode getParentNodeItems(eItemType itType)
        {
            eItemType it = itType;
            switch (it)
            {
                case eItemType.Box:
                case eItemType.Cylinder:
                case eItemType.ItemGroup:
                    return tnProducts;
                case eItemType.Container:
                    return tnCont;
                default:
                    return tnProducts;
            }
        }
        #endregion  // detail

        /// <summary>
        /// Selects the node under the cursor first, so a click acts on that node and not on the
        /// previous selection, then forwards the event to the node's OnMouseUp.
        /// </summary>
        private void _tvItems_MouseUp(object sender, MouseEventArgs e)
        {
             TreeNode rn = _tvItems.GetNodeAt(e.Location);
             if (rn != null)
             {
                 _tvItems.SelectedNode = rn;
             }
             TreeNodeBase tnb = _tvItems.SelectedNode as TreeNodeBase;
             if (tnb != null)
             {
                 tnb.OnMouseUp(e);
             }
        }

        /// <summary>
        /// Reloads the editors only when the newly selected node differs from the node already
        /// under edit.
        /// </summary>
        private void _trvItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (m_tnUnderEdit != (TreeNodeBase)e.Node)
                UpdateOnSelectedNode();
        }

        /// <summary>
        /// Records the node under edit, loads its RefObject into the editors, then sets the Delete
        /// button. It assumes the selected node derives from TreeNodeBase.
        /// </summary>
        void UpdateOnSelectedNode() 
        {
            m_tnUnderEdit = _tvItems.SelectedNode as TreeNodeBase;

            UpdateItemDataToUCEdit(m_tnUnderEdit.RefObject);

            UpdateButtonStatus(m_tnUnderEdit);
        }

        /// <summary>
        /// Delete is enabled for item nodes and disabled for the root branches; any other node kind
        /// leaves it unchanged.
        /// </summary>
        private void UpdateButtonStatus(TreeNodeBase selectedNode)
        {
            TreeNodeItem tnItem = selectedNode as TreeNodeItem;
            if (tnItem != null)
            {
                _btnDelete.Enabled = true;
                return;
            }
            TreeNodeItems tnItems = selectedNode as TreeNodeItems;
            if (tnItems != null)
            {
                _btnDelete.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Also reached from the Delete key with null arguments and from an item node's delete
        /// menu, so it always acts on the current selection.
        /// </summary>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            if (_tvItems.SelectedNode == null)
                return;            
            
            TreeNode tnItem = _tvItems.SelectedNode;
            // The neighbour to select afterwards is taken before the node is removed. The next
            // sibling is preferred and the previous one is the fallback; for an only child this is
            // null, and the selection is then cleared.
            TreeNode delNextTn = null;
            if (tnItem.NextNode != null)
                delNextTn = tnItem.NextNode;
            else
            {
                delNextTn = tnItem.PrevNode;
            }

            TreeNodeItem tnItem2 = tnItem as TreeNodeItem;
            if (tnItem2 != null)
            {
                Item item = tnItem2.RefItem;
                if (item != null)
                {
                    string strError;
                    // Two checks can block deletion: the item's own CheckBeforeDeletion, and the
                    // scan below, which refuses any item whose ID appears among the products of a
                    // group in the working copy. Either one shows a warning and leaves the copy
                    // unchanged.
                    if (!item.CheckBeforeDeletion(out strError))
                    {
                        Helper.ShowPPPMessageBox(strError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    foreach (Item oldItem in m_copyItems) 
                    {
                        if (oldItem is ItemGroup) 
                        {
                            foreach (Item chilItem in (oldItem as ItemGroup).Products) 
                            {
                                if (item.ID == chilItem.ID) 
                                {
                                    string strConfirm = string.Format(Resources.Object_CanNotDeleteUsedObject, item.Name, oldItem.Name);
                                    Helper.ShowPPPMessageBox(strConfirm, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }
                    }

                    // Removal order: the item leaves the working copy and is disposed, then its
                    // node is removed and the neighbour is selected. Through AfterSelect, that
                    // selection loads the neighbour into the editors.
                    m_copyItems.Remove(item);

                    item.Dispose();

                    tnItem.Remove();

                    _tvItems.SelectedNode = delNextTn;
                }
            }

            SetDataChanged(true);
        }

        private void _trvItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                _btnDelete_Click(null, null);
            }
        }

        /// <summary>
        /// Called by both editors with the changed flag; it commits the edited values into the
        /// item, redraws the preview, and passes the flag on.
        /// </summary>
        private void _editItemFt_UCDataChanged(object sender, bool e) 
        {
            UpdateDataFromControls();

            Update3DView();

            SetDataChanged(e);
        }
        
        //only for graphic data
        private void UcEditCommon_GraphicModelUpdated(object sender, EventArgs e)
        {
            Update3DView();
        }

        /// <summary>
        /// Toggles the advanced group. When shown, it binds to the object under edit, which gives
        /// null if that object is not an Item; when hidden, the advanced editor is deactivated.
        /// </summary>
        private void UcEditCommon_SwitchAdvancedSettings(object sender, EventArgs e)
        {
            _grAdvanced.Visible = !_grAdvanced.Visible;
            if (_grAdvanced.Visible) 
            {
                _ucEditItemAdvanced.RefItem = m_tnUnderEdit.RefObject as Item;
                _ucEditItemAdvanced.UpdateDataToControls();
            }
            else
                _ucEditItemAdvanced.DeactivateControl();
        }

        private void _btnApply_Click(object sender, EventArgs e)
        {
            Apply();
        }

        /// <summary>
        /// Filter index 1 reads items from XML and index 2 reads a RobotStudio library file. Any
        /// exception is shown in a message box with its full text, and items already added stay in
        /// place.
        /// </summary>
        private void _btnImport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "XML Files(*.xml)|*.xml|RobotStudio Library File(*.rslib)|*.rslib";
            openFileDialog.Multiselect = false;
            if (DialogResult.OK != openFileDialog.ShowDialog())
                return;

            string file = openFileDialog.FileName;
            try
            {
                GraphicComponent newItem = null;
                if (openFileDialog.FilterIndex == 1)
                {
                    //Item import
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities the file
                    // refers to.
                    doc.XmlResolver = null;
                    doc.Load(file);

                    XmlElement rootElement = doc.DocumentElement;

                    // Create others Items
                    ItemCollection allOtherItems = new ItemCollection();
                    ItemCollection allItemGroups = new ItemCollection();

                    // In files with an AllOtherItems element, products and containers sit there
                    // and groups sit under AllItemGroups. Groups are loaded with the other items
                    // passed in, so their members can be looked up. Files without that element are
                    // read as a flat item list from the root.
                    XmlNode node = rootElement.SelectSingleNode("AllOtherItems");
                    if (node != null)
                    {
                        allOtherItems.LoadData(node, null);
                        XmlNode nodeChild = rootElement.SelectSingleNode("AllItemGroups");
                        allItemGroups.LoadData(nodeChild, allOtherItems, true);
                    }
                    else
                    {
                        allOtherItems.LoadData(rootElement, null);
                    }

                    ItemCollection          allNewItems = new ItemCollection();
                    allNewItems.AddRange(allOtherItems);
                    allNewItems.AddRange(allItemGroups);

                    ItemCollection          allOldItems = new ItemCollection();
                    allOldItems.AddRange(m_copyItems);

                    // Each imported item is compared with every item that existed before the
                    // import. An ID match, or a group member whose ID matches an existing item,
                    // skips the import. Failing that, a name match renames the item with
                    // NextValidName. For example, importing "Box" with a new ID while "Box" exists
                    // adds it under a fresh name, and importing an item whose ID is already
                    // present adds nothing.
                    foreach(Item newItem2 in allNewItems)
                    {
                        bool bIDSame = false;
                        bool bNameSame = false;

                        foreach(Item oldItem in allOldItems)
                        {
                            if (oldItem.ID == newItem2.ID)
                            {
                                bIDSame = true;
                            }
                            else if (newItem2 is ItemGroup)
                            {
                                foreach (Item subItem in (newItem2 as ItemGroup).Products)
                                {
                                    if (oldItem.ID == subItem.ID)
                                    {
                                        bIDSame = true;
                                    }
                                }
                            }
                            if (bIDSame)
                                break;
                            if (oldItem.Name == newItem2.Name)
                                bNameSame = true;
                        }

                        if (!bIDSame)
                        {
                            if (bNameSame)
                                newItem2.Name = this.m_copyItems.NextValidName(newItem2.Name, true);

                            // Imported graphics are hidden, and AddNewItemTreeNode adds the item
                            // to both the copy and the tree.
                            newItem2.LinkedGC.Visible = false;
                            AddNewItemTreeNode(newItem2);
                        }
                        continue;
                    }
                }
                else if (openFileDialog.FilterIndex == 2)
                {
                    //GC import
                    GraphicComponentLibrary gcl = GraphicComponentLibrary.Load(openFileDialog.FileName, true);
                    // The library's root component is copied and passed to Helper.AddGCIntoStn,
                    // then a new box item with a fresh ID and a unique name is added to the list.
                    newItem = gcl.RootComponent.CopyInstance();

                    Helper.AddGCIntoStn(newItem);

                    Item newItem2 = new Item(eItemType.Box);
                    newItem2.GenerateID();
                    newItem2.Name = this.m_copyItems.NextValidName(newItem2.Name, true);
                    newItem2.LinkedGC.Visible = false;

                    AddNewItemTreeNode(newItem2);
                }

                SetDataChanged(true);
            }
            catch (Exception ex)
            {
                Helper.ShowPPPMessageBox(ex.ToString());
            }
        }

        private void _btnExport_Click(object sender, EventArgs e)
        {
            // An empty path, such as one from a cancelled dialog, writes nothing.
            string file = FileOperation.SelectSaveDialogAsXml("Items", Helper.UserLibFolderItem);

            ExportIntoXML(file, m_copyItems);
        }

        private void ExportIntoXML(string filePath, ItemCollection items)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;

                XmlElement root = doc.CreateElement("Root");
                // The root carries a Version attribute made of the PkPP prefix and the assembly's
                // major and minor numbers joined by a dot.
                XmlHelper.AddAttribute(doc, root, "Version", "PkPP" + Helper.AssemblyVersion.Major.ToString() + "." + Helper.AssemblyVersion.Minor.ToString());
                doc.AppendChild(root);

                // Groups are written to their own element after the other items, the same layout
                // the XML import reads back, where groups are loaded against the other items.
                ItemCollection allOtherItems = new ItemCollection();
                ItemCollection allItemGroups = new ItemCollection();
                foreach (Item itemx in items)
                {
                    if (itemx is ItemGroup)
                        allItemGroups.Add(itemx);
                    else
                        allOtherItems.Add(itemx);
                }

                XmlElement itemsNode = XmlHelper.AddElement(doc, root, "AllOtherItems");
                allOtherItems.Save(doc, itemsNode);

                XmlElement itemGroupsNode = XmlHelper.AddElement(doc, root, "AllItemGroups");
                allItemGroups.Save(doc, itemGroupsNode);

                XmlHelper.WriteXMLToFile(filePath, doc);
            }
        }

        /// <summary>
        /// Returns true with an empty message when valid; when it returns false, Apply shows
        /// errorInfo in a message box and leaves the project unchanged.
        /// </summary>
        private bool ValidateUCItemManager(out string errorInfo)
        {
            BaseObject nameDupli = null;
            bool valueDupli = false;
            foreach (Item item in m_copyItems)
            {
                if (valueDupli)
                    break;
            }

            if (valueDupli)
            {
                errorInfo = "'s group  should have a different I/O value from group " + nameDupli.Name;
                return false;
            }
            
            errorInfo = string.Empty;
            return true;
        }

        /// <summary>
        /// Commits pending values from the current editor, and from the advanced editor when it is
        /// visible, into the item under edit, then refreshes that item's tree node.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            if (m_editItemBase != null)
            {
                m_editItemBase.UpdateDataFromControls();
                if (_ucEditItemAdvanced.Visible)
                    _ucEditItemAdvanced.UpdateDataFromControls();

                m_tnUnderEdit.UpdateTreeNode();
            }
        }

        /// <summary>
        /// Commits the open editor first, so the latest edits are part of what gets applied.
        /// </summary>
        public override void Apply()
        {
            UpdateDataFromControls();

            string strError;
            if (ValidateUCItemManager(out strError))
            {
                // Both project collections drop their old graphics, are cloned from the whole
                // working copy, and are then filtered on the ItemGroup type with opposite flags,
                // so groups and other items end up in separate collections.
                PPProject.Project.OtherItems.RemoveVisualGraphic();
                PPProject.Project.OtherItems.CloneFrom(m_copyItems);
                PPProject.Project.OtherItems.FilterItemType(eItemType.ItemGroup, false);
                PPProject.Project.ItemGroups.RemoveVisualGraphic();
                PPProject.Project.ItemGroups.CloneFrom(m_copyItems);
                PPProject.Project.ItemGroups.FilterItemType(eItemType.ItemGroup, true);

                // Listeners are told about the new collections, and the graphic-changed state is
                // reset before the screen is marked clean.
                PPProject.Project.SendItemCollectionChanged();
                PPProject.Project.ResetGraphicChanged();

                Update3DView();

                SetDataChanged(false);
            }
            else
            {
                Helper.ShowPPPMessageBox(strError, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Releases the working copy's graphics and then the copy itself, removes the graphics of
        /// the project items, and clears Instance.
        /// </summary>
        public override void DeactivateControl()
        {
            base.DeactivateControl();

            m_copyItems.RemoveVisualGraphic();

            m_copyItems.Dispose();

            PPProject.Project.Items.RemoveVisualGraphic();

            Instance = null;
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            SendCancelPressed();
        }

        /// <summary>
        /// Keeps the Apply button, the UcDataChanged flag and the DataChanged event in step.
        /// </summary>
        private void SetDataChanged(bool changed)
        {
            _btnApply.Enabled = changed;
            UcDataChanged = changed;
            SendDataChanged(changed);
        }

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Helper.ShowSpecifiedHelpPage(this, "doc16.html");
        }

        /// <summary>
        /// Searches depth-first from tnParent for the node whose object has the same ID as bo, and
        /// returns the first match or null.
        /// </summary>
        TreeNodeBaseObject FindTreeviewNode(TreeNode tnParent, BaseObject bo) 
        {
            if (tnParent == null)
                return null;

            TreeNodeBaseObject tno1 = tnParent as TreeNodeBaseObject;
            if (tno1 != null && tno1.RefBaseObject.ID == bo.ID) 
            {
                return tno1;
            }
            foreach(TreeNode tnChild in tnParent.Nodes)
            {
                var tno = FindTreeviewNode(tnChild, bo);
                if (tno != null)
                {
                    return tno;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects the tree node for bo, which through AfterSelect loads it into the editors; a
        /// null bo or a missing node leaves the selection unchanged.
        /// </summary>
        public void LocateObject(BaseObject bo)
        {
            if (bo == null)
                return;

            TreeNode tnFind = null;

            foreach (TreeNode tn in _tvItems.Nodes)
            {
                var tno = FindTreeviewNode(tn, bo);
                if (tno != null)
                {
                    tnFind = tno;
                    break;
                }
            }

            if (tnFind != null)
                _tvItems.SelectedNode = tnFind;
        }
        #endregion
    }
}
