/*
 * Keeps a library of product items, container items and container layouts in a tree on the left,
 * with an editor for the selected entry on the right. UpdateDataToControls loads the items and
 * then the layouts into m_items and m_layouts and builds a tree node for each; adding, copying,
 * deleting and renaming always change both the tree and these collections. Whenever the selection
 * changes, the open editor writes its values back into the old entry before the new entry is
 * loaded. The same two editor controls are reused for every entry. Apply flushes the open editor,
 * saves both collections, and deletes any user library file whose name no longer matches an entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;


namespace PickMasterPP.UI
{
	/// <summary>
	/// Panel that hosts the library tree and reuses one item editor and one layout editor for
	/// whichever node is selected.
	/// </summary>
	public class UCLibraryEdit : UCBase
	{
		#region Private Members

		/// <summary>
		/// Fixed root nodes: products hold boxes, cylinders and item groups, containers hold
		/// containers, and layouts hold layouts; they have no parent, so delete never removes them.
		/// </summary>
		private TreeNodeItems tnProducts= null;
        private TreeNodeItems tnContainers = null;
        private TreeNodeLayouts tnLayouts = null;

        /// <summary>
        /// Working copy of the library items; it is replaced on load, and new, copied and deleted
        /// items change it until Apply saves it.
        /// </summary>
        private ItemCollection m_items = new ItemCollection();
        /// <summary>
        /// One item editor is shared by all item nodes; AfterSelect points it at the chosen item.
        /// </summary>
        private UCEditLibraryItem ucEditItem = new UCEditLibraryItem();

        /// <summary>
        /// Working copy of the layouts; it is loaded against m_items, so it depends on the items
        /// collection.
        /// </summary>
        private ContainerLayoutCollection m_layouts = new ContainerLayoutCollection();
        private UCEditLayout ucEditLayout = new UCEditLayout(eLayoutType.LibraryLayout, false);

		/// <summary>
		/// Set while the panel shows data and cleared in DeactivateControl, so it is non-null only
		/// between those calls.
		/// </summary>
		public static UCLibraryEdit Instance = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TreeView trvLibrary;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button _btnApply;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Button _btnHelp;

		#endregion

		#region Constructor

        public UCLibraryEdit()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent because it uses the tree, image list and buttons that
			// InitializeComponent creates.
			this.BuildControl();
		}

		#endregion

		#region Control Implementation

		private void BuildControl()
        {

            

			this.ControlHeaderText = Resources.EditLibrary_Title;
            this._btnApply.Text = UIDef.StringApply();
            this._btnCancel.Text = UIDef.StringClose();
            UIDef.InitImageListCtrl(this.imageList1);

            this.ucEditItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Both editors report edits through uc_DataChanged, which decides whether Apply
            // becomes enabled.
            this.ucEditItem.DataChanged += new UCBaseDataChangedEvent(uc_DataChanged);

            this.ucEditLayout.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucEditLayout.DataChanged += new UCBaseDataChangedEvent(uc_DataChanged);
            
            // The products root offers add menus for Box and Cylinder, while the containers root
            // offers only Container.
            List<PickMasterPP.DataLayer.eItemType> itemListProducts = new List<PickMasterPP.DataLayer.eItemType>() { eItemType.Box, eItemType.Cylinder };
            tnProducts = new TreeNodeItems(itemListProducts);
            tnProducts.AddBoxMenuClicked += new System.EventHandler(this._btnAddBox_Click);
            tnProducts.AddCylMenuClicked += new System.EventHandler(this._btnAddCyl_Click); 
            this.trvLibrary.Nodes.Add(tnProducts);

            List<PickMasterPP.DataLayer.eItemType> itemListContainers = new List<PickMasterPP.DataLayer.eItemType>() { eItemType.Container };
            tnContainers = new TreeNodeItems(itemListContainers);
            tnContainers.AddContMenuClicked += new System.EventHandler(this._btnAddCont_Click);
            this.trvLibrary.Nodes.Add(tnContainers);

            this.tnLayouts = new TreeNodeLayouts();
            this.tnLayouts.AddLayoutMenuClicked += new System.EventHandler(this.tnLayouts_AddLayoutMenuClicked);
            this.trvLibrary.Nodes.Add(this.tnLayouts);
            
           
        }

        public override void UpdateDataToControls()
        {

            Instance = this;

            // Items must be loaded first, because the layouts are loaded against this item
            // collection.
            m_items = ItemCollection.LoadTemplateItems();
            foreach (Item pi in m_items)
                AddNewItemTreeNode(pi);

            m_layouts = ContainerLayoutCollection.LoadTemplateLayouts(m_items);
            foreach (ContainerLayout ctl in m_layouts)
                AddNewLayoutTreeNode(ctl);

            // Loading is not an edit, so Apply starts disabled even though adding nodes changed
            // the tree.
            this.trvLibrary.ExpandAll();

            // Apply starts disabled because loading counts as no change.
            SetDataChanged(false);
        }

		private void _btnAddBox_Click(object sender, System.EventArgs e)
		{
			// AddNewItem returns null only when no parent node is found for the type; otherwise
			// the new node is selected.
			System.Windows.Forms.TreeNode node = AddNewItem(eItemType.Box);
			if (node != null)
				this.trvLibrary.SelectedNode = node;
		}

		private void _btnAddCyl_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TreeNode node = AddNewItem(eItemType.Cylinder);
			if (node != null)
				this.trvLibrary.SelectedNode = node;
		}

		private void _btnAddCont_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TreeNode node = AddNewItem(eItemType.Container);
			if (node != null)
				this.trvLibrary.SelectedNode = node;
		}

        /// <summary>
        /// Creates an item with a free name and default size, weight and colour for its type, adds
        /// it to the tree and collection, and marks the panel changed.
        /// </summary>
        private TreeNodeItem AddNewItem(PickMasterPP.DataLayer.eItemType itType)
        {

            Item item = new Item(itType);
            // The name prefix is "ItemGroup" for item groups, "Container" for containers and
            // "Item" for boxes and cylinders; NextValidName then turns it into a name that is not
            // yet used in m_items.
            string prefix = "Item";
            if (itType == eItemType.ItemGroup)
                prefix = "ItemGroup";
            
            if (itType == eItemType.Container)
                prefix = "Container";
            
            item.Name = m_items.NextValidName(prefix);

            // Only these four types get default values, and item groups get a size but no weight;
            // a cylinder has Y set to 0 while boxes have X and Y equal.
            switch (itType)
            {
                case eItemType.Box:
                    item.Size = new Vector3(0.05, 0.05, 0.005);
                    item.Weight = 0.01;
                    break;

                case eItemType.ItemGroup:
                    item.Size = new Vector3(0.3, 0.3, 0.005);
                    break;

                case eItemType.Cylinder:
                    item.Size = new Vector3(0.025, 0, 0.005);
                    item.Weight = 0.01;
                    break;

                case eItemType.Container:
                    item.Size = new Vector3(0.3, 0.5, 0.0025);
                    item.Weight = 0.05;
                    

                    break;
            }

            item.ItemColor = Item.GetColorByItemType(itType);

            item.UpdateLinkedGC(false);

            this.SetDataChanged(true);

            TreeNodeItem tn = AddNewItemTreeNode(item);

            return tn;
        }

        /// <summary>
        /// Builds the node for an item, hooks up its copy and delete menus, and selects it;
        /// selecting the node fires BeforeSelect and AfterSelect, so the previous editor is flushed
        /// and this item is shown.
        /// </summary>
        private TreeNodeItem AddNewItemTreeNode(Item item)
        {
            // A null item gives a null node, and the caller then skips selecting it.
            if (item == null)
            {
                return null;
            }

            TreeNodeItem itTn = null;

            System.Windows.Forms.TreeNode node = this.getParentNodeItems(item.ItemType);

            if (node != null)
            {
                itTn = new TreeNodeItem(item);
                itTn.UsedForLibrary = true;

                itTn.CopyItemMenuClicked += new System.EventHandler(this.tnItem_CopyItemMenuClicked);
                itTn.DeleteItemMenuClicked += new System.EventHandler(this.toolStripMenuItemDelete_Click);

                node.Nodes.Add(itTn);

                node.Expand();

                this.trvLibrary.SelectedNode = itTn;

                this.trvLibrary.Focus();
            }

            // The Contains check lets this method serve both when loading (item already present)
            // and when adding (item new).
            if (!this.m_items.Contains(item))
                this.m_items.Add(item);

            return itTn;
        }

        /// <summary>
        /// Item groups go under products with boxes and cylinders, and any other type also falls
        /// back to products.
        /// </summary>
        private System.Windows.Forms.TreeNode getParentNodeItems(PickMasterPP.DataLayer.eItemType itType)
        {
            switch (itType)
            {
                case eItemType.Box:
                case eItemType.Cylinder:
                case eItemType.ItemGroup:
                    return this.tnProducts;
                case eItemType.Container:
                    return this.tnContainers;

                default:
                    return this.tnProducts;
            }
        }

        private void tnItem_CopyItemMenuClicked(object sender, EventArgs e)
        {
            // Acts on the selected node rather than on the sender; MouseUp selects the clicked
            // node first, so this is the node whose menu was used.
            TreeNodeItem itTn = this.trvLibrary.SelectedNode as TreeNodeItem;

            if (itTn != null && itTn.RefItem != null)
            {
                this.trvLibrary.SelectedNode = this.AddNewItemTreeNode(CopyItem(itTn.RefItem));
                this.SetDataChanged(true);
            }
        }

        /// <summary>
        /// The copy gets a new ID and starts with FromPppLibrary false, so uc_DataChanged lets it
        /// be edited; for example, "Item1" is passed to NextValidName as "Item1_".
        /// </summary>
        private Item CopyItem(Item source)
        {
            Item item = source.Clone();
            item.GenerateID();
            item.Name = m_items.NextValidName(item.Name + "_");
            item.FromPppLibrary = false;
            return item;
        }

        private void tnLayouts_AddLayoutMenuClicked(object sender, System.EventArgs e)
        {
            // A layout needs items to place, so no layout is created while the item collection is
            // empty.
            if (this.m_items.Count == 0)
            {
                Helper.ShowPPPMessageBox(Resources.Msg_EditLayout_NoItemExist);
                return;
            }

            ContainerLayout newLT = new ContainerLayout();
            // New layouts start with this pattern base and a zero container margin before the user
            // edits them.
            newLT.PatternBase = new Vector3(1.2, 0.8, 0);
            newLT.ContainerMargin = new Vector2(0, 0);
            newLT.Name = m_layouts.NextValidName("Layout");
            this.trvLibrary.SelectedNode = this.AddNewLayoutTreeNode(newLT);

            this.SetDataChanged(true);
        }

        /// <summary>
        /// Same as AddNewItemTreeNode for layouts; the Contains check keeps layouts loaded in
        /// UpdateDataToControls from being added twice.
        /// </summary>
        private TreeNodeContainerLayout AddNewLayoutTreeNode(ContainerLayout pl)
        {
            if (pl == null)
            {
                return null;
            }

            TreeNodeContainerLayout tnPl = new TreeNodeContainerLayout(pl);

            tnPl.CopyItemMenuClicked += new System.EventHandler(this.tnLayout_CopyMenuClicked);
            tnPl.DeleteItemMenuClicked += new System.EventHandler(this.toolStripMenuItemDelete_Click);


            // add new node in library and select the new node
            this.tnLayouts.Nodes.Add(tnPl);
            this.tnLayouts.Expand();
            this.trvLibrary.SelectedNode = tnPl;

            this.trvLibrary.Focus();
            

            if (!this.m_layouts.Contains(pl))
                this.m_layouts.Add(pl);

            return tnPl;
        }

        private void tnLayout_CopyMenuClicked(object sender, System.EventArgs e)
        {
            // As with item copies, the selected node is the one copied, and the copy is added and
            // selected.
            TreeNodeContainerLayout plTn = this.trvLibrary.SelectedNode as TreeNodeContainerLayout;

            if (plTn != null && plTn.RefLayout != null)
            {
                this.trvLibrary.SelectedNode = this.AddNewLayoutTreeNode(CopyLayout(plTn.RefLayout));
                this.SetDataChanged(true);
            }
        }

        /// <summary>
        /// copy container layout
        /// this one is used for editing library
        /// </summary>
        private ContainerLayout CopyLayout(ContainerLayout source)
        {
            // The clone gets a new ID and a free name based on the source name plus "_", and it is
            // marked as not from the library, so edits to it are accepted.
            ContainerLayout ctl = source.Clone();
            ctl.GenerateID();
            ctl.Name = m_layouts.NextValidName(ctl.Name + "_");
            ctl.FromPppLibrary = false;

            return ctl;
        }

        private void tnConnections_AddConnectionMenuClicked(object sender, System.EventArgs e)
        {
            this.SetDataChanged(true);
        }
       
        private void tnConnection_CopyMenuClicked(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Removes the selected entry from its collection according to its node type and detaches
        /// the node; the entry's file is only deleted later, when Apply runs.
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, System.EventArgs e)
        {
            
            System.Windows.Forms.TreeNode node = this.trvLibrary.SelectedNode;

            TreeNodeItem itTn = node as TreeNodeItem;
            if (itTn != null)
            {
                this.m_items.Remove(itTn.RefItem);
            }

            TreeNodeContainerLayout plTn = node as TreeNodeContainerLayout;
            if (plTn != null)
            {
                this.m_layouts.Remove(plTn.RefLayout);
            }


            // Root nodes have no parent, so they stay in the tree.
            if (node.Parent != null)
            {
                node.Parent.Nodes.Remove(node);
            }
            
            this.SetDataChanged(true);
        }

        /// <summary>
        /// Selects the node under the pointer before forwarding the mouse-up, so the node's own
        /// handling acts on the clicked node and not on the previous selection.
        /// </summary>
        private void trvLibrary_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.TreeNode nodeSel = this.trvLibrary.GetNodeAt(e.Location);
            if (nodeSel != null)
                this.trvLibrary.SelectedNode = nodeSel;
            TreeNodeBase tnBase = this.trvLibrary.SelectedNode as TreeNodeBase;
            if (tnBase != null)
                tnBase.OnMouseUp(e);
        }
        
        private void trvLibrary_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (this.trvLibrary.SelectedNode == null)
            {
                return;
            }

            // Clearing first means root nodes leave the panel empty, which BeforeSelect reads as
            // "nothing to flush".
            this.panel1.Controls.Clear();

            System.Windows.Forms.TreeNode node = this.trvLibrary.SelectedNode;

            TreeNodeItem itTn = node as TreeNodeItem;
            if (itTn != null)
            {
                // The editor edits the referenced item object directly, so its changes are in
                // m_items without copying back.
                this.ucEditItem.RefItem = itTn.RefItem;

                this.ucEditItem.UpdateDataToControls();
                this.ucEditItem.Size = this.panel1.Size; 
                this.panel1.Controls.Add(this.ucEditItem);
            }

            TreeNodeContainerLayout plTn = node as TreeNodeContainerLayout;
            if (plTn != null)
            {
                // The item list is rebuilt on every selection, so items added since the last time
                // appear in the layout editor.
                this.ucEditLayout.RefItems = this.m_items.TypeSortedCollection();
                this.ucEditLayout.CurrentLayout = plTn.RefLayout;

                this.ucEditLayout.UpdateDataToControls();
                this.ucEditLayout.Size = this.panel1.Size; 
                this.panel1.Controls.Add(this.ucEditLayout);
            }
        }

        /// <summary>
        /// SelectedNode still refers to the node being left, so the open editor writes its values
        /// back into that entry. Also called with null arguments from UpdateDataFromControls, which
        /// is fine because the arguments are never read.
        /// </summary>
        private void trvLibrary_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // An empty panel means a root node or no node was shown, so there is nothing to write
            // back.
            if (this.panel1.Controls.Count == 0)
            {
                return;
            }

            System.Windows.Forms.TreeNode node = this.trvLibrary.SelectedNode;

            TreeNodeItem itTn = node as TreeNodeItem;
            if (itTn != null)
            {
                this.ucEditItem.UpdateDataFromControls();
            }

            TreeNodeContainerLayout plTn = node as TreeNodeContainerLayout;
            if (plTn != null)
            {
                this.ucEditLayout.UpdateDataFromControls();
            }

            return;
        }

        private void trvLibrary_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // A null label means the edit was cancelled or left unchanged; empty names and nodes
            // with a null Tag are refused and keep their old text.
            if ((e.Label == null) || (e.Label == "") || (this.trvLibrary.SelectedNode.Tag == null))
            {
                e.CancelEdit = true;
                return;
            }

            TreeNodeItem itTn = this.trvLibrary.SelectedNode as TreeNodeItem;
            if (itTn != null)
            {
                itTn.RefItem.Name = e.Label;
            }

            TreeNodeContainerLayout plTn = this.trvLibrary.SelectedNode as TreeNodeContainerLayout;
            if (plTn != null)
            {
                plTn.RefLayout.Name = e.Label;
            }
        }

        /// <summary>
        /// Called by either editor when data changes. If the selected entry has FromPppLibrary set,
        /// an error is shown next to Apply and the change is not marked; otherwise any error is
        /// cleared. A call with enable false never changes the panel's changed state.
        /// </summary>
        private void uc_DataChanged(object sender, bool enable)
        {
            bool isOk = true;

            System.Windows.Forms.TreeNode node = this.trvLibrary.SelectedNode;

            TreeNodeItem itTn = node as TreeNodeItem;
            if (itTn != null)
            {
                if (itTn.RefItem.FromPppLibrary == true)
                {
                    isOk = false;
                    string msg = string.Format("\"{0}\" is an original copy of PowerPac library. \nThe change will not be saved. Please make a copy then edit.", itTn.RefItem.Name);
                    this.errorProvider1.SetError(this._btnApply, msg );
                }
                else
                {
                    this.errorProvider1.Clear();
                }
            }

            TreeNodeContainerLayout plTn = node as TreeNodeContainerLayout;
            if (plTn != null)
            {
                if (plTn.RefLayout.FromPppLibrary == true)
                {
                    isOk = false;
                    string msg = string.Format("\"{0}\"  is an original copy of PowerPac library. \nThe change will not be saved. Please make a copy then edit.", plTn.RefLayout.Name);
                    this.errorProvider1.SetError(this._btnApply, msg);
                }
                else
                {
                    this.errorProvider1.Clear();
                }
            }

            if (enable)
            {
                if (isOk)
                    SetDataChanged(true);
            }

        }

		#endregion

		#region Ok/Cancel Buttons

        /// <summary>
        /// Order matters: the open editor is flushed first, so the last unsaved edits go into the
        /// collections before they are written to disk.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            this.trvLibrary_BeforeSelect(null, null);

            // save definition file

            ItemCollection.SaveTemplateItems(this.m_items);

            // delete old files that are no longer in the library
            foreach (string filePath in Helper.UserLibFilesItem)
            {
                // A file is kept only if its name without extension matches a user template entry;
                // for example, after deleting an item, its file no longer matches anything and is
                // removed.
                string fileNameNoExt = Path.GetFileNameWithoutExtension(filePath);
                bool existed = this.m_items.ContainsUserTemplateItem(fileNameNoExt);

                if (!existed)
                {
                    File.Delete(filePath);
                }
            }

            ContainerLayoutCollection.SaveTemplateLayouts(this.m_layouts);

            // Layout files are cleaned up the same way, after the layouts are saved.
            foreach (string filePath in Helper.UserLibFilesLayout)
            {
                string fileNameNoExt = Path.GetFileNameWithoutExtension(filePath);
                bool existed = this.m_layouts.ContainsUserTemplateItem(fileNameNoExt);
                if (!existed)
                    File.Delete(filePath);
            }
        }

		public override void DeactivateControl()
		{
			Instance = null;
			base.DeactivateControl();
		}

		#endregion

		#region UI Events

        public override void Apply()
        {
            // Saving runs first, and Apply is disabled only after it has returned.
            UpdateDataFromControls();
            SetDataChanged(false);
        }

		private void _btnApply_Click(object sender, System.EventArgs e)
		{
			Apply();
		}

		/// <summary>
		/// Keeps the Apply button, the UcDataChanged flag and the notification to the host in step,
		/// so all three always agree.
		/// </summary>
		private void SetDataChanged(bool changed)
		{
			this._btnApply.Enabled = changed;
            UcDataChanged = changed;
            this.SendDataChanged( changed);
		}

		private void _btnCancel_Click(object sender, System.EventArgs e)
		{
            SendCancelPressed();
		}

		private void _btnHelp_Click(object sender, System.EventArgs e)
		{
            
			// Opens the help page for this panel.
			Helper.ShowSpecifiedHelpPage(this, "doc24.html");
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Disposes the designer components (the image list and error provider) before the base
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the tree is on the left of the split and panel1 on the right hosts the
		/// active editor; Apply and Close sit at the bottom right and Help at the bottom left.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLibraryEdit));
			this.panel3 = new System.Windows.Forms.Panel();
			this._btnApply = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.trvLibrary = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this._btnHelp = new System.Windows.Forms.Button();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel3.Controls.Add(this._btnApply);
			this.panel3.Controls.Add(this._btnCancel);
			this.panel3.Location = new System.Drawing.Point(196, 548);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(763, 28);
			this.panel3.TabIndex = 1;
			// 
			// _btnApply
			// 
			this._btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this._btnApply.Location = new System.Drawing.Point(600, 3);
			this._btnApply.Name = "_btnApply";
			this._btnApply.Size = new System.Drawing.Size(70, 25);
			this._btnApply.TabIndex = 0;
			this._btnApply.Text = "Apply";
			this._btnApply.UseVisualStyleBackColor = true;
			this._btnApply.Click += new System.EventHandler(this._btnApply_Click);
			// 
			// _btnCancel
			// 
			this._btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this._btnCancel.Location = new System.Drawing.Point(690, 3);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(70, 25);
			this._btnCancel.TabIndex = 1;
			this._btnCancel.Text = "Close";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(755, 533);
			this.panel1.TabIndex = 0;
			// 
			// trvLibrary
			// 
			this.trvLibrary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.trvLibrary.HideSelection = false;
			this.trvLibrary.ImageIndex = 0;
			this.trvLibrary.ImageList = this.imageList1;
			this.trvLibrary.Location = new System.Drawing.Point(3, 3);
			this.trvLibrary.Name = "trvLibrary";
			this.trvLibrary.SelectedImageIndex = 0;
			this.trvLibrary.Size = new System.Drawing.Size(185, 533);
			this.trvLibrary.TabIndex = 0;
			this.trvLibrary.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.trvLibrary_AfterLabelEdit);
			this.trvLibrary.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvLibrary_BeforeSelect);
			this.trvLibrary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvLibrary_AfterSelect);
			this.trvLibrary.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trvLibrary_MouseUp);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.splitContainer1.Location = new System.Drawing.Point(3, 3);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.trvLibrary);
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Size = new System.Drawing.Size(956, 539);
			this.splitContainer1.SplitterDistance = 191;
			this.splitContainer1.TabIndex = 0;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
			// 
			// _btnHelp
			// 
			this._btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this._btnHelp.Image = Resources.Ctrl_Help_16;
			this._btnHelp.Location = new System.Drawing.Point(3, 551);
			this._btnHelp.Name = "_btnHelp";
			this._btnHelp.Size = new System.Drawing.Size(25, 25);
			this._btnHelp.TabIndex = 3;
			this._btnHelp.UseVisualStyleBackColor = true;
			this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
			// 
			// UCLibraryEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._btnHelp);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panel3);
			this.Name = "UCLibraryEdit";
			this.Size = new System.Drawing.Size(959, 578);
			this.panel3.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
