/*
 * Lets the user edit container patterns on a working set, m_copiedPatterns, which
 * UpdateDataToControls fills from ContainerPatterns and only Apply writes back. The tree has one
 * root node for the working set and one child per pattern. Selecting a child hands its pattern to
 * the embedded _ucPattern editor. Add, copy, delete and import change the working set and the tree
 * together and flag unapplied data, but import also adds missing items to the project straight
 * away. Export writes the working set and every item it uses to XML. DeactivateControl undoes the
 * project subscription made in the constructor and clears the static Instance.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCPatternManager : UCBase
    {
        /// <summary>
        /// Static handle to the panel that last loaded data. It is set at the end of
        /// UpdateDataToControls and reset to null in DeactivateControl, so it is null before the
        /// first load and after deactivation.
        /// </summary>
        public static UCPatternManager Instance = null;

        #region Properties

        /// <summary>
        /// Static, so every instance of this panel shares the last size and position.
        /// </summary>
        private static Size m_lastWindowSize = new Size();
        private static Point m_lastWindowPosition = new Point();

        /// <summary>
        /// The collection being edited. Only Apply changes it; the tree operations never do.
        /// </summary>
        private ContainerPatternCollection m_containerPatterns = new ContainerPatternCollection();
        /// <summary>
        /// Working set shown in the tree. All add, copy, delete and import steps act on this, and
        /// Apply pushes it into m_containerPatterns.
        /// </summary>
        private ContainerPatternCollection m_copiedPatterns = new ContainerPatternCollection();

        /// <summary>
        /// Root tree node over m_copiedPatterns. Every pattern node is its child, and
        /// IsPatternContained relies on that depth.
        /// </summary>
        private TreeNodePatterns m_parentNode = null;


        public ContainerPatternCollection ContainerPatterns
        {
            get { return m_containerPatterns; }
            set { m_containerPatterns = value; }
        }

        /// <summary>
        /// Pattern behind the selected tree node. It is null when nothing is selected or only the
        /// root is, because the root is not a TreeNodePattern.
        /// </summary>
        private ContainerPattern CurrentPattern
        {
            get
            {
                TreeNodePattern node = _tvPatterns.SelectedNode as TreeNodePattern;
                if (node != null)
                {
                    return node.RefPattern;
                }

                return null;
            }
        }

        #endregion

        #region LastPosition

        public override System.Drawing.Size LastWindowSize
        {
            get { return m_lastWindowSize; }
            set { m_lastWindowSize = value; }
        }

        public override System.Drawing.Point LastWindowPosition
        {
            get { return m_lastWindowPosition; }
            set { m_lastWindowPosition = value; }
        }
        #endregion

        #region Construction
        public UCPatternManager()
        {
            InitializeComponent();

            BuildControl();
        }


        private void BuildControl()
        {
            ControlHeaderText = Resources.PatternManager_Title;

            UIDef.InitImageListCtrl(imageList1);

            // Subscribed once per construction. DeactivateControl removes the handler again, so a
            // panel that is built but never deactivated stays subscribed.
            PPProject.Project.ItemCollectionChanged += PPProject_ItemCollectionChanged;

            m_toolTip.SetToolTip(this._btnAddPattern, Resources.PatternManager_AddPatternHelp);
            m_toolTip.SetToolTip(_btnDelete, Resources.PatternManager_DeletePatternHelp);
            m_toolTip.SetToolTip(this._btnImport, Resources.PatternManager_ImportPatternHelp);
            m_toolTip.SetToolTip(this._btnExport, Resources.PatternManager_ExportPatternHelp);

            _btnAddPattern.Text = Resources.PatternManager_AddPattern;

            _btnImport.Text = UIDef.StringImport();
            _btnExport.Text = UIDef.StringExport();

            _btnApply.Text = UIDef.StringApply();
            _btnClose.Text = UIDef.StringClose();
        }


        /// <summary>
        /// When the project's items change, each working pattern is auto-corrected first. The
        /// editor reloads afterwards so it shows the corrected values.
        /// </summary>
        private void PPProject_ItemCollectionChanged(object sender, EventArgs e)
        {
            foreach (ContainerPattern cp in this.m_copiedPatterns)
            {
                cp.AutoCorrect();
            }

            if (_ucPattern.ActivePattern != null)
            {
                _ucPattern.UpdateDataToControls();
            }
        }


        /// <summary>
        /// Any editor change flags the panel as changed, whatever value the editor passes.
        /// </summary>
        private void _ucPattern_DataChanged(object sender, bool e)
        {
            SetDataChanged(true);
        }
        #endregion

        #region Update Data

        /// <summary>
        /// Rebuilds the tree from scratch after refilling the working set from ContainerPatterns.
        /// The parent is assigned before CloneFrom so the working set has the same owner. A null
        /// ContainerPatterns leaves the tree and Instance untouched.
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            if (m_containerPatterns == null)
            {
                return;
            }

            m_copiedPatterns.Parent = m_containerPatterns.Parent;
            m_copiedPatterns.CloneFrom(m_containerPatterns);

            _tvPatterns.Nodes.Clear();

            m_parentNode = new TreeNodePatterns(m_copiedPatterns);
            m_parentNode.UpdateDataToUI(false);
            m_parentNode.AddPatternMenuClicked += _btnAddPattern_Click;
            _tvPatterns.Nodes.Add(m_parentNode);

            // AddNewPattern finds each of these already in m_copiedPatterns, so this loop only
            // creates nodes and never adds to the collection it enumerates.
            foreach (ContainerPattern cp in m_copiedPatterns)
            {
                AddNewPattern(cp);
            }

            // An empty collection still opens with one pattern to edit. It gets an ID and a free
            // name and joins the working set, but the panel is not flagged as changed.
            if (m_copiedPatterns.Count == 0)
            {
                ContainerPattern defaultPattern = new ContainerPattern();
                defaultPattern.GenerateID();
                defaultPattern.Name = m_copiedPatterns.NextValidName("ContainerPattern");
                AddNewPattern(defaultPattern);
            }

            // Selecting the first pattern fires AfterSelect, which loads it into the editor. The
            // root is selected only when no pattern node exists.
            if (m_parentNode.Nodes.Count > 0)
            {
                _tvPatterns.SelectedNode = m_parentNode.Nodes[0];
            }
            else
            {
                _tvPatterns.SelectedNode = m_parentNode;
            }

            Instance = this;
        }

        /// <summary>
        /// Creates the pattern's node and wires its copy and delete menu entries to the same
        /// handlers the buttons use. It adds the pattern to the working set unless it is already
        /// there. Button state is refreshed for the selection that existed before this call;
        /// callers that then select the new node get another refresh through AfterSelect.
        /// </summary>
        private TreeNodePattern AddNewPattern(ContainerPattern cp)
        {
            TreeNodePattern node = new TreeNodePattern(cp);
            node.CopyItemMenuClicked += tnPtn_CopyItemMenuClicked;
            node.DeleteItemMenuClicked += _btnDelete_Click;
            m_parentNode.Nodes.Add(node);

            m_parentNode.Expand();

            UpdateButtonStatus();

            if (!m_copiedPatterns.Contains(cp))
            {
                m_copiedPatterns.Add(cp);
            }

            return node;
        }

        /// <summary>
        /// Duplicates the selected pattern under a new ID and a free name derived from the source
        /// name, then selects the copy.
        /// </summary>
        void tnPtn_CopyItemMenuClicked(object sender, EventArgs e)
        {
            if (CurrentPattern == null)
                return;

            ContainerPattern cp = CurrentPattern.Clone();
            cp.GenerateID();
            cp.Name = m_copiedPatterns.NextValidName(CurrentPattern.Name);

            _tvPatterns.SelectedNode = AddNewPattern(cp);
        }

        /// <summary>
        /// The editor and the Delete button are available only while a pattern node, not the root,
        /// is selected.
        /// </summary>
        private void UpdateButtonStatus()
        {
            TreeNodePattern node = _tvPatterns.SelectedNode as TreeNodePattern;
            if (node != null)
            {
                _ucPattern.Visible = true;
                _btnDelete.Enabled = true;
            }
            else
            {
                _ucPattern.Visible = false;
                _btnDelete.Enabled = false;
            }
        }

        #endregion


        #region Event handling

        /// <summary>
        /// Selects the node under the cursor before forwarding the mouse-up to it. A right-click
        /// therefore acts on the clicked node, not on the previous selection.
        /// </summary>
        private void _tvPatterns_MouseUp(object sender, MouseEventArgs e)
        {
            // find the node under the mouse
            TreeNode selectNode = _tvPatterns.GetNodeAt(e.Location);
            if (selectNode != null)
            {
                // select the node found
                _tvPatterns.SelectedNode = selectNode;
            }

            // Update the menu option based on whether a node is selected or not
            TreeNodeBase tn = _tvPatterns.SelectedNode as TreeNodeBase;
            if (tn != null)
            {
                tn.OnMouseUp(e);
            }
        }

        private void _tvPatterns_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The editor reloads only when the selection points at a different pattern, so
            // reselecting the same node leaves its state alone.
            if (CurrentPattern != null &&
                CurrentPattern != _ucPattern.ActivePattern)
            {
                _ucPattern.ActivePattern = CurrentPattern;
                _ucPattern.UpdateDataToControls();
            }

            UpdateButtonStatus();
        }

        private void _btnAddPattern_Click(object sender, EventArgs e)
        {
            // Takes a free name from NextValidName based on "ContainerPattern". The new node is
            // selected at once.
            ContainerPattern cp = new ContainerPattern();
            cp.GenerateID();
            cp.Name = m_copiedPatterns.NextValidName("ContainerPattern");
            _tvPatterns.SelectedNode = AddNewPattern(cp);

            SetDataChanged(true);
        }

        private void _tvPatterns_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key reuses the button handler. The null arguments are harmless because
            // that handler reads only the tree selection.
            if (e.KeyCode == Keys.Delete)
            {
                _btnDelete_Click(null, null);
            }
        }

        /// <summary>
        /// Warns and stops when CheckBeforeDeletion gives a reason. Otherwise the pattern leaves
        /// the working set, its node is removed, and the next sibling is selected if there is one;
        /// with no next sibling the tree view chooses the selection itself.
        /// </summary>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            if (CurrentPattern == null)
                return;

            TreeNodePattern node = _tvPatterns.SelectedNode as TreeNodePattern;
            if (node != null)
            {
                ContainerPattern cp = node.RefPattern;
                if (cp != null)
                {
                    string msg;
                    if (!cp.CheckBeforeDeletion(out msg))
                    {
                        Helper.ShowPPPMessageBox(msg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    m_copiedPatterns.Remove(cp);
                }

                // Read before Remove, while the node is still linked into the tree.
                TreeNode selNode = _tvPatterns.SelectedNode.NextNode;
                _tvPatterns.SelectedNode.Remove();

                if (selNode != null)
                {
                    _tvPatterns.SelectedNode = selNode;
                }
            }

            UpdateButtonStatus();

            SetDataChanged(true);
        }

        /// <summary>
        /// Loads in a fixed order: loose items, then item groups resolved against those items, then
        /// patterns. Items and groups go straight into the project and do not wait for Apply.
        /// Patterns only join the working set.
        /// </summary>
        private void _btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dig = new OpenFileDialog();
            dig.Filter = @"Xml files (*.xml)|*.xml";
            if (DialogResult.OK == dig.ShowDialog())
            {
                if (File.Exists(dig.FileName))
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        // A null resolver stops the document from fetching external resources,
                        // such as DTDs or entities, while loading.
                        doc.XmlResolver = null;
                        doc.Load(dig.FileName);

                        XmlElement rootElement = doc.DocumentElement;
                        // A file without a PalletPatterns element under its root is rejected
                        // before anything changes.
                        XmlNode patterns2Import = rootElement.SelectSingleNode("PalletPatterns");
                        if (patterns2Import == null)
                        {
                            Helper.ShowPPPMessageBox(Resources.Msg_ImportPattern_InvalidFile);
                            return;
                        }

                        // Import parts
                        XmlNode allItemGroups = null;
                        // Two item layouts are accepted: AllOtherItems, which then requires
                        // AllItemGroups, or a single Items element with no groups. Any other shape
                        // is rejected.
                        XmlNode allOtherItems = rootElement.SelectSingleNode("AllOtherItems");
                        if (allOtherItems == null)
                        {
                            allOtherItems = rootElement.SelectSingleNode("Items");
                            if (allOtherItems == null)
                            {
                                Helper.ShowPPPMessageBox(Resources.Msg_ImportPattern_InvalidFile);
                                return;
                            }
                        }
                        else
                        {
                            allItemGroups = rootElement.SelectSingleNode("AllItemGroups");
                            if (allItemGroups == null)
                            {
                                Helper.ShowPPPMessageBox(Resources.Msg_ImportPattern_InvalidFile);
                                return;
                            }
                        }

                        ItemCollection tempOtherItems = new ItemCollection();
                        tempOtherItems.LoadData(allOtherItems, null, false);

                        ItemCollection tempItemGroups = new ItemCollection();
                        if (allItemGroups != null)
                        {
                            // Groups get the loose items from the same file so they can refer to
                            // them.
                            tempItemGroups.LoadData(allItemGroups, tempOtherItems, true);
                        }

                        // An item whose ID already exists in the project is only logged, and the
                        // project's existing item is kept. Only new IDs are added.
                        foreach (Item otherItem in tempOtherItems)
                        {
                            Item existItem = PPProject.Project.OtherItems[otherItem.ID];
                            if (existItem != null)
                            {
                                string msg = string.Format(Resources.PatternManager_ImportUseExistingItem, otherItem.Name);
                                Helper.OutputLog(msg);
                                continue;
                            }

                            PPProject.Project.OtherItems.Add(otherItem, true);
                            string log = string.Format(Resources.PatternManager_ImportAutoCreateItem, otherItem.Name);
                            Helper.OutputLog(log);
                        }

                        foreach (ItemGroup itemGroup in tempItemGroups)
                        {
                            Item existItem = PPProject.Project.ItemGroups[itemGroup.ID];
                            if (existItem != null)
                            {
                                string msg = string.Format(Resources.PatternManager_ImportUseExistingItem, itemGroup.Name);
                                Helper.OutputLog(msg);
                                continue;
                            }

                            PPProject.Project.ItemGroups.Add(itemGroup, true);
                            string log = string.Format(Resources.PatternManager_ImportAutoCreateItem, itemGroup.Name);
                            Helper.OutputLog(log);
                        }

                        ContainerPatternCollection containerPatternCollection = new ContainerPatternCollection();
                        containerPatternCollection.LoadData(patterns2Import, PPProject.Project.Items);
                        // Patterns whose ID is already in the working set are skipped. The rest
                        // get a unique name checked against the working set and fresh layout and
                        // layer IDs, then join the tree, leaving the last one selected.
                        foreach (ContainerPattern cp in containerPatternCollection)
                        {
                            if (m_copiedPatterns[cp.ID] == null)
                            {
                                cp.Name = m_copiedPatterns.NextValidName(cp.Name, true);
                                cp.OriginalLayouts.GenerateNewID();
                                cp.UsedLayouts.GenerateNewID();
                                cp.Layers.GenerateNewID();
                                _tvPatterns.SelectedNode = AddNewPattern(cp);
                            }
                        }

                        SetDataChanged(true);
                    }
                    catch (Exception ex)
                    {
                        Helper.ShowPPPMessageBox(ex.ToString());
                    }
                }
            }
        }

        private void _btnExport_Click(object sender, EventArgs e)
        {
            // ExportIntoXML writes nothing when the returned path is null or empty.
            string savePath = FileOperation.SelectSaveDialogAsXml("ContainerPatterns", Helper.UserLibFolderLayout);
            ExportIntoXML(savePath, m_copiedPatterns);
        }

        /// <summary>
        /// Writes a ContainerPatternLib root with a version attribute, then AllOtherItems, then
        /// AllItemGroups, then the patterns. The two item element names match what _btnImport_Click
        /// reads.
        /// </summary>
        private void ExportIntoXML(string filePath, ContainerPatternCollection cpc)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement rootElement = xmlDoc.CreateElement("ContainerPatternLib");
                xmlDoc.AppendChild(rootElement);

                // For an assembly version of 5.3 the attribute reads "PkPP5.3"; build and revision
                // numbers are not written.
                XmlHelper.AddAttribute(xmlDoc, rootElement, "Version", "PkPP" + Helper.AssemblyVersion.Major + "." + Helper.AssemblyVersion.Minor);

                ItemCollection allItems = cpc.GetUsedItemList;
                ItemCollection otherItems = new ItemCollection();
                ItemCollection itemGroups = new ItemCollection();
                // Items used by the patterns are split by type: groups into one collection,
                // everything else into the other.
                foreach (Item i in allItems)
                {
                    if (i is ItemGroup)
                    {
                        itemGroups.Add(i);
                    }
                    else
                    {
                        otherItems.Add(i);
                    }
                }

                // Items placed in a group's layout are also exported as other items, skipping IDs
                // already present. This lets an import resolve every group's items from the same
                // file.
                foreach (Item i in itemGroups)
                {
                    ItemGroup ig = i as ItemGroup;
                    foreach (ItemArea ia in ig.Layout.ItemAreas)
                    {
                        if (ia.Item != null && otherItems[ia.Item.ID] == null)
                        {
                            otherItems.Add(ia.Item);
                        }
                    }
                }

                XmlElement otherItemsElement = XmlHelper.AddElement(xmlDoc, rootElement, "AllOtherItems");
                otherItems.Save(xmlDoc, otherItemsElement);

                XmlElement itemGroupsElement = XmlHelper.AddElement(xmlDoc, rootElement, "AllItemGroups");
                itemGroups.Save(xmlDoc, itemGroupsElement);

                // Save _palletPatterns
                cpc.Save(xmlDoc, rootElement);

                xmlDoc.Save(filePath);

                xmlDoc = null;
            }
        }
        #endregion

        #region control methods

        /// <summary>
        /// Collects pending values from the embedded editor as well as from this panel's own
        /// controls.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            _ucPattern.UpdateDataFromControls();
        }

        /// <summary>
        /// Releases everything attached while the panel was active: the editor, the working set's
        /// visual graphics, the project event handler and Instance.
        /// </summary>
        public override void DeactivateControl()
        {
            base.DeactivateControl();

            _ucPattern.DeactivateControl();

            m_copiedPatterns.RemoveVisualGraphic();

            PPProject.Project.ItemCollectionChanged -= PPProject_ItemCollectionChanged;

            Instance = null;
        }

        #endregion

        #region Apply && Close

        private void _btnApply_Click(object sender, EventArgs e)
        {
            Apply();
        }

        /// <summary>
        /// Order matters. Editor values are collected first so they reach the working set. The old
        /// collection's graphics are removed before it is overwritten. Listeners are notified only
        /// after ContainerPatterns holds the new content. The working set stays in place, so
        /// editing can continue after applying.
        /// </summary>
        public override void Apply()
        {
            UpdateDataFromControls();

            m_containerPatterns.RemoveVisualGraphic();

            m_containerPatterns.CloneFrom(m_copiedPatterns);

            PPProject.Project.SendPatternCollectionChanged();

            m_containerPatterns.LayoutGraphicsChanged = false;

            SetDataChanged(false);
        }

        private void _btnClose_Click(object sender, EventArgs e)
        {
            SendClosePressed();
        }

        /// <summary>
        /// Keeps the Apply button, the UcDataChanged flag and the DataChanged notification in step.
        /// Apply is enabled exactly while there are unapplied changes.
        /// </summary>
        private void SetDataChanged(bool changed)
        {
            _btnApply.Enabled = changed;
            UcDataChanged = changed;

            SendDataChanged(changed);
        }

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Helper.ShowSpecifiedHelpPage(this, "doc17.html");
        } 

        #endregion

        #region Locate Object

        /// <summary>
        /// Searches the root nodes and their direct children for a pattern with the same ID.
        /// Matching by ID lets a pattern from ContainerPatterns find its copy in the working set.
        /// Returns null when nothing matches.
        /// </summary>
        private TreeNodePattern IsPatternContained(ContainerPattern cp)
        {
            foreach (TreeNode n in _tvPatterns.Nodes)
            {
                foreach (TreeNode n1 in n.Nodes)
                {
                    TreeNodePattern nodePattern = n1 as TreeNodePattern;
                    if (nodePattern != null && 
                        nodePattern.RefPattern != null &&
                        nodePattern.RefPattern.ID == cp.ID)
                    {
                        return nodePattern;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Selects the given pattern's node, which loads that pattern into the editor. Null or
        /// unknown patterns are ignored.
        /// </summary>
        public void LocateObject(ContainerPattern cp)
        {
            if (cp == null)
                return;

            TreeNodePattern patternNode = IsPatternContained(cp);
            if (patternNode != null)
            {
                _tvPatterns.SelectedNode = patternNode;
            }
        }
    }
    #endregion          
}
