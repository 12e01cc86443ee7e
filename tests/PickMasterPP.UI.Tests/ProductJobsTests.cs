/*
 * Drives the item, pattern, library and simulated-flow editors end to end through reflection. Each
 * test fires a ribbon command, hosts the resulting editor in a shown Form, and sets private
 * controls and calls private click handlers by field and method name. It then checks the project
 * or the user library folders. Any modal dialog a handler opens is answered by a timer that polls
 * the open forms while the handler blocks, so each answer list must match those dialogs in order.
 * xUnit builds a new instance per test, so the constructor's setup and Dispose's cleanup surround
 * every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using Xunit;

namespace PickMasterPP.UI.Tests
{
    /// <summary>
    /// The product jobs behind the licence check: items, pallet patterns, the user library and
    /// simulated product flows, each from its ribbon command through its editor to the project.
    /// Each editor is shown as the host shows its document window; the dialogs it opens are answered.
    /// </summary>
    public class ProductJobsTests : IDisposable
    {
        /// <summary>
        /// Hosting forms created by Open; Dispose disposes each one after the UI is cleared.
        /// </summary>
        readonly List<Form> _shown = new List<Form>();
        /// <summary>
        /// Paths registered by TempFile and LibraryName, including library files the tests cause to
        /// be written; Dispose deletes each.
        /// </summary>
        readonly List<string> _files = new List<string>();

        /// <summary>
        /// Runs before every test: the station and project are opened before the UI is initialised,
        /// and the ribbon commands that Open executes are looked up only after this.
        /// </summary>
        public ProductJobsTests()
        {
            Host.OpenStation();
            Host.LoadProject();
            UIManager.InitUI();
        }

        public void Dispose()
        {
            // Closing an editor with unapplied data asks whether to apply it: the answer is No.
            Dialogs.Answer(UIManager.ClearUI);
            // Hosting forms are disposed only after ClearUI, so the editors are closed through the
            // UI first.
            _shown.ForEach(f => f.Dispose());
            _files.ForEach(File.Delete);
        }

        [Fact]
        public void ItemManagerAddsEditsCopiesDeletesAndAppliesItems()
        {
            // Until Apply, the manager edits a working copy of the items; the project changes only
            // at the final Apply.
            var manager = Open<UCItemManager>("Rbn_ProductDataGroup_Items");
            // The common editor holds the name box and one panel per item kind: _ub for a box,
            // _ucyl for a cylinder.
            var editor = Get<FactoryEditItem>(manager, "m_ftEditItem").UcEditCommon;

            Call(manager, "_btnAddBox_Click");
            Get<TextBox>(editor, "_tbItemName").Text = "Carton";
            object box = Get<object>(editor, "_ub");
            // Sizes are typed in millimetres; the assertion below expects metres, e.g. 400 becomes
            // 0.4.
            SetAll(Get<NumericTextBoxArray>(box, "_numItemSize"), 400, 300, 200);
            Get<NumericTextBox>(box, "_numItemWeight").Value = 2.5;
            Get<CheckBox>(box, "_ckbFacingFront").Checked = true;
            // The Advance button brings up the advanced panel, which is a field of the manager,
            // not of the editor.
            Call(editor, "_btnAdvance_Click");
            var advanced = Get<UCEditItemAdvanced>(manager, "_ucEditItemAdvanced");
            Get<CheckBox>(advanced, "_cbShowOutline").Checked = false;
            // Grip Z of 50 mm is checked below as 0.05 m.
            Get<NumericUpDown>(advanced, "_nudGripZ").Value = 50;
            Get<NumericUpDown>(advanced, "_nudAcceptedType").Value = 7;
            Get<CheckBox>(advanced, "_cbIgnoreOrientation").Checked = true;

            // No name is typed, so the cylinder keeps its default name Item1. Its two size fields
            // land in Size.x and Size.z, as the last assertion shows.
            Call(manager, "_btnAddCyl_Click");
            SetAll(Get<NumericTextBoxArray>(Get<object>(editor, "_ucyl"), "_numItemSize"), 50, 100);

            var tree = Get<TreeView>(manager, "_tvItems");
            // Copy works on the selected node, so Carton must be selected first.
            tree.SelectedNode = ItemNode(tree, "Carton");
            ((TreeNodeItem)tree.SelectedNode).MenuCopy_Click(null, null);
            // The copy gets a numbered name and becomes the selected node, so the remove below
            // deletes the copy, not Carton.
            Assert.Equal("Carton1", ((TreeNodeItem)tree.SelectedNode).RefItem.Name);
            ((TreeNodeItem)tree.SelectedNode).MenuRemove_Click(null, null);
            Call(manager, "_btnApply_Click");

            // The project's Container1 stays first, followed by the new items in the order they
            // were added; the removed copy is gone.
            Assert.Equal(new[] { "Container1", "Carton", "Item1" }, PPProject.Project.OtherItems.Cast<Item>().Select(i => i.Name));
            Item carton = PPProject.Project.OtherItems.GetItemByName("Carton");
            // Near compares within 1e-6, because millimetre-to-metre conversion need not give
            // exact doubles.
            Assert.Equal(new[] { 0.4, 0.3, 0.2, 2.5, 0.05 }, new[] { carton.Size.x, carton.Size.y, carton.Size.z, carton.Weight, carton.ToolPickPlaceSettings.GripLocation.z }, Near);
            Assert.True(carton.FacingData.Front && carton.IgnoreOrientation && !carton.ShowItemModelOutline);
            Assert.Equal(7, carton.AcceptedType);
            Item cylinder = PPProject.Project.OtherItems.GetItemByName("Item1");
            Assert.Equal(new[] { 0.05, 0.1 }, new[] { cylinder.Size.x, cylinder.Size.z }, Near);
        }

        [Fact]
        public void ItemGroupTakesProjectItemsWhichThenCannotBeDeleted()
        {
            var manager = Open<UCItemManager>("Rbn_ProductDataGroup_Items");
            Call(manager, "_btnAddBox_Click");
            // Applying first puts Item1 into the project, so the group dialog can offer it.
            Call(manager, "_btnApply_Click");
            var tree = Get<TreeView>(manager, "_tvItems");
            // The products node's menu entry for a group.
            var products = (TreeNodeItems)tree.Nodes[0];
            // The context menu is built here, before its entry can be found and clicked.
            products.ShowContextMenuStrip();
            products.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Import Item Group").PerformClick();
            // _ug is the group panel of the same common editor that _ub belongs to.
            object group = Get<object>(Get<FactoryEditItem>(manager, "m_ftEditItem").UcEditCommon, "_ug");
            // The Add Items dialog is answered by selecting only Item1 and pressing OK.
            Dialogs.Answer(() => Call(group, "_btnAddItems_Click"), Dialogs.Ok<UCAddItem>(add => Select(add, "_lsvItems", "Item1")));
            Call(manager, "_btnApply_Click");
            // Exactly one group exists, and its only product is Item1.
            Assert.Equal("Item1", Assert.IsType<ItemGroup>(Assert.Single(PPProject.Project.ItemGroups.Cast<Item>())).Products.Cast<Item>().Single().Name);

            tree.SelectedNode = ItemNode(tree, "Item1");
            // Deleting an item that a group uses shows a message box instead; it is pressed OK and
            // its text is returned.
            List<string> said = Dialogs.Answer(() => Call(manager, "_btnDelete_Click"), Dialogs.Press(DialogResult.OK));

            Assert.Equal("Item1 cannot be deleted, since it is being used by ItemGroup1.", Assert.Single(said));
            // The node is still in the tree, so the delete was refused.
            Assert.NotNull(ItemNode(tree, "Item1"));
        }

        [Fact]
        public void ItemImportSkipsKnownItemsAndRenamesItemsWhoseNameIsTaken()
        {
            var manager = Open<UCItemManager>("Rbn_ProductDataGroup_Items");
            Call(manager, "_btnAddBox_Click");
            string file = TempFile();
            // Exports the working list, Container1 plus the new Item1, through the file dialog.
            Dialogs.Answer(() => Call(manager, "_btnExport_Click"), Dialogs.File(file));
            // Importing the same file again adds nothing, because both items are already known.
            Dialogs.Answer(() => Call(manager, "_btnImport_Click"), Dialogs.File(file));
            // m_copyItems is the manager's working list; nothing is applied, so the assertions
            // read it rather than the project.
            var items = Get<ItemCollection>(manager, "m_copyItems");
            Assert.Equal(new[] { "Container1", "Item1" }, items.Cast<Item>().Select(i => i.Name));

            // Deletes the selected item, the exported Item1. The next Add gives a new Item1 with a
            // different ID.
            Call(manager, "_btnDelete_Click");
            Call(manager, "_btnAddBox_Click");
            Dialogs.Answer(() => Call(manager, "_btnImport_Click"), Dialogs.File(file));

            // The exported Item1 is not known by its ID any more; its name is taken, so it gets a free one.
            Assert.Equal(new[] { "Container1", "Item1", "Item11" }, items.Cast<Item>().Select(i => i.Name));
        }

        [Fact]
        public void ItemIsSavedIntoTheUserLibraryAndOfferedAsTemplate()
        {
            var manager = Open<UCItemManager>("Rbn_ProductDataGroup_Items");
            Call(manager, "_btnAddBox_Click");
            var editor = Get<FactoryEditItem>(manager, "m_ftEditItem").UcEditCommon;
            // 120 x 80 x 40 mm; the template check below expects x as 0.12 m.
            SetAll(Get<NumericTextBoxArray>(Get<object>(editor, "_ub"), "_numItemSize"), 120, 80, 40);
            // Picks a library name that is not yet taken and registers its file for deletion.
            string name = LibraryName(Helper.UserLibFolderItem, "ProductJobsBox");

            // Three dialogs are answered in turn: the file dialog, then the name dialog (name set,
            // OK pressed), then a further dialog pressed OK.
            Dialogs.Answer(() => Call(editor, "_btnExport_Click"), Dialogs.Ok<FrmAddIntoLib>(f => f.LibItemName = name), Dialogs.Press(DialogResult.OK));

            Assert.Equal(0.12, ItemCollection.LoadTemplateItems().GetItemByName(name).Size.x, 6);
            // The editor's library combo lists the new template straight away.
            Assert.Contains(name, Get<ComboBox>(editor, "_cbItemLibary").Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void PatternManagerBuildsAPatternFromItemLayoutsAndLayers()
        {
            // The box goes straight into the project before the manager opens, so the manager's
            // item list already holds it.
            AddProjectBox("Carton");
            var manager = Open<UCPatternManager>("Rbn_ProductDataGroup_PalletPattern");
            var pattern = Get<UCPattern>(manager, "_ucPattern");
            AddAutomaticLayout(pattern, "Carton");

            Dialogs.Answer(() => Call(pattern, "_btnEditLayout_Click"), Dialogs.Ok<UCEditLayout>(edit =>
            {
                // Removing all areas clears the automatic layout; two areas are then added by
                // hand.
                Call(edit, "btnSelectAll_Click");
                Call(edit, "btnRemove_Click");
                Call(edit, "btnAdd_Click");
                Call(edit, "btnAdd_Click");
                // Sets an order value for the current area; the assertion expects the orders 1 and
                // 2.
                Get<NumericUpDown>(edit, "numOrder").Value = 1;
                // All areas are selected again so that rotate, align, distribute and flip act on
                // both.
                Call(edit, "btnSelectAll_Click");
                Call(edit, "btnRotate_Click");
                Call(edit, "btnLeftAlign_Click");
                Call(edit, "btnDistributeVertical_Click");
                Call(edit, "btnFlipHorizental_Click");
                // Marking the areas as rejected is checked below as Accepted being false for every
                // area.
                Get<CheckBox>(edit, "_ckbRejected").Checked = true;
            }));
            // Two layers are added; the second is selected by its list text "2".
            Call(pattern, "_btnAddLayers_Click");
            Call(pattern, "_btnAddLayers_Click");
            Call(pattern, "_btnLayoutsNextTab_Click");
            Select(pattern, "_lsvLayers", "2");
            // An offset of 15 mm on layer 2 is stored as 0.015 m; layer 1 keeps 0.
            Dialogs.Answer(() => Call(pattern, "_btnProperties_Click"), Dialogs.Ok<UCLayerOffset>(o => Get<NumericUpDown>(o, "_numOffset").Value = 15));
            Call(manager, "_btnApply_Click");

            ContainerPattern applied = Assert.Single(PPProject.Project.Patterns.Cast<ContainerPattern>());
            // The 1200 x 800 mm base set by AddAutomaticLayout comes back as 1.2 x 0.8 m.
            Assert.Equal(new[] { 1.2, 0.8 }, new[] { applied.PatternBase.x, applied.PatternBase.y }, Near);
            Assert.Equal("Carton", applied.Items.Cast<Item>().Single().Name);
            ItemArea[] areas = Assert.Single(applied.OriginalLayouts.Cast<ContainerLayout>()).ItemAreas.Cast<ItemArea>().ToArray();
            Assert.Equal(new[] { 1, 2 }, areas.Select(a => a.Order).OrderBy(o => o));
            // After left alignment, both areas share the same Left within six decimals.
            Assert.Equal(areas[0].Left, areas[1].Left, 6);
            Assert.All(areas, a => Assert.False(a.Accepted));
            Assert.Equal(new[] { 0, 0.015 }, applied.Layers.Cast<ContainerLayer>().Select(l => l.LayerOffset), Near);
        }

        [Fact]
        public void PatternImportAddsThePatternAndItsMissingItemsAndRefusesOtherFiles()
        {
            // The reference is kept so that the re-imported item can be matched by ID.
            Item carton = AddProjectBox("Carton");
            var manager = Open<UCPatternManager>("Rbn_ProductDataGroup_PalletPattern");
            var pattern = Get<UCPattern>(manager, "_ucPattern");
            AddAutomaticLayout(pattern, "Carton");
            Call(pattern, "_btnAddLayers_Click");
            string file = TempFile();
            Dialogs.Answer(() => Call(manager, "_btnExport_Click"), Dialogs.File(file));
            // The pattern is deleted and its item removed from the project, so the import must
            // restore both.
            Call(manager, "_btnDelete_Click");
            PPProject.Project.OtherItems.Remove(carton);

            // The file dialog is the only modal seen (its form type is DialogForm), so this import
            // asks no further question.
            Assert.Equal(new[] { "DialogForm" }, Dialogs.Answer(() => Call(manager, "_btnImport_Click"), Dialogs.File(file)));
            string other = TempFile();
            // Well-formed XML with no pattern in it.
            File.WriteAllText(other, "<Root><AllOtherItems /></Root>");
            // The file dialog is answered, then the error message box is pressed OK.
            List<string> said = Dialogs.Answer(() => Call(manager, "_btnImport_Click"), Dialogs.File(other), Dialogs.Press(DialogResult.OK));

            Assert.Equal(new[] { "DialogForm", "The selected file is not a valid pattern file." }, said);
            // The carton is back exactly once.
            Assert.Equal("Carton", PPProject.Project.OtherItems.Cast<Item>().Single().Name);
            ContainerPattern imported = Get<ContainerPatternCollection>(manager, "m_copiedPatterns").Cast<ContainerPattern>().Single();
            Assert.Equal("ContainerPattern1", imported.Name);
            // The restored item keeps the ID it had when exported.
            Assert.Equal(carton.ID, imported.Items.Cast<Item>().Single().ID);
        }

        [Fact]
        public void PatternLayoutIsSavedIntoTheLibraryAndOfferedAsLayoutSource()
        {
            // Both the item and the layout get unused library names, and both files are registered
            // for deletion.
            string item = LibraryName(Helper.UserLibFolderItem, "ProductJobsCarton");
            string name = LibraryName(Helper.UserLibFolderLayout, "ProductJobsLayout");
            // The project item takes the library name; the last assertion shows that saving the
            // layout also stored this item as a template.
            AddProjectBox(item);
            var manager = Open<UCPatternManager>("Rbn_ProductDataGroup_PalletPattern");
            var pattern = Get<UCPattern>(manager, "_ucPattern");
            AddAutomaticLayout(pattern, item);

            Dialogs.Answer(() => Call(pattern, "_btnSaveToLib_Click"), Dialogs.Ok<FrmAddIntoLib>(f => f.LibItemName = name), Dialogs.Press(DialogResult.OK));
            // Index 1 switches the list to library layouts, which then holds exactly the saved
            // layout.
            Get<ComboBox>(pattern, "_cmbLayoutSource").SelectedIndex = 1;

            Assert.Equal(name, Get<ListView>(pattern, "_lsvLayouts").Items.Cast<ListViewItem>().Single().Text);
            Assert.NotNull(ItemCollection.LoadTemplateItems().GetItemByName(item));
        }

        [Fact]
        public void LibraryEditorAddsEditsAndDeletesTemplates()
        {
            string item = LibraryName(Helper.UserLibFolderItem, "ProductJobsTemplate");
            string layout = LibraryName(Helper.UserLibFolderLayout, "ProductJobsPallet");
            var library = Open<UCLibraryEdit>("Rbn_Library_ID");
            Call(library, "_btnAddBox_Click");
            // The library item editor holds the same name box and box panel as the project item
            // editor.
            object editor = Get<object>(Get<UCEditLibraryItem>(library, "ucEditItem"), "_ucEditLibraryItemContainer");
            Get<TextBox>(editor, "_tbItemName").Text = item;
            SetAll(Get<NumericTextBoxArray>(Get<object>(editor, "_ub"), "_numItemSize"), 100, 50, 20);
            // Adding a layout opens the layout editor held by the library editor.
            Call(Get<TreeNodeLayouts>(library, "tnLayouts"), "MenuAddLayout_Click");
            var layoutEditor = Get<UCEditLayout>(library, "ucEditLayout");
            Get<TextBox>(layoutEditor, "_tbName").Text = layout;
            // The item is picked from the editor's working list m_items, where the just-added
            // template sits before Apply.
            Get<ComboBox>(layoutEditor, "_cmbItems").SelectedItem = Get<ItemCollection>(library, "m_items").GetItemByName(item);
            Call(layoutEditor, "btnAdd_Click");
            // Apply writes both the item and the layout into their user library folders.
            Call(library, "_btnApply_Click");

            Assert.Equal(0.1, ItemCollection.LoadTemplateItems().GetItemByName(item).Size.x, 6);
            // Layouts are loaded against the template items, so each area's item resolves by name.
            ContainerLayout saved = ContainerLayoutCollection.LoadTemplateLayouts(ItemCollection.LoadTemplateItems()).Cast<ContainerLayout>().Single(l => l.Name == layout);
            Assert.Equal(item, saved.ItemAreas.Cast<ItemArea>().Single().Item.Name);

            ((TreeNodeContainerLayout)Get<TreeView>(library, "trvLibrary").SelectedNode).MenuRemove_Click(null, null);
            Call(library, "_btnApply_Click");
            // The path is built as folder + name + ".xml", the same form LibraryName registers.
            Assert.False(File.Exists(Helper.UserLibFolderLayout + layout + ".xml"));
        }

        [Fact]
        public void SimulatedFlowIsDefinedWithProductsLayoutAndRates()
        {
            AddProjectBox("Carton");
            var manager = Open<UCManagerSimProductFlow>("Rbn_Simulation_SimulatedFlows_ID");
            Call(manager, "_btnAddSimFlow_Click");
            var flow = Get<UCSimProductFlow>(manager, "_ucSimProductFlow");
            // The flow's product is Carton, chosen in the add-item dialog.
            Dialogs.Answer(() => Call(flow, "_btnAddItem_Click"), Dialogs.Ok<UCAddItem>(add => Select(add, "_lsvItems", "Carton")));
            // The layout gets two areas, so each trigger brings two cartons.
            Dialogs.Answer(() => Call(flow, "_btnEditLayout_Click"), Dialogs.Ok<UCEditLayout>(edit =>
            {
                Call(edit, "btnAdd_Click");
                Call(edit, "btnAdd_Click");
            }));
            Get<NumericUpDown>(flow, "_numTriggerRate").Value = 500;
            Get<NumericUpDown>(flow, "_numConveyorSpeed").Value = 250;
            // Apply computes the throughput from rate and speed.
            Call(manager, "_btnApply_Click");

            // Two cartons every 500 mm at 250 mm/s: 60 a minute.
            Assert.Equal(60, Get<NumericUpDown>(flow, "_numLineTroughput").Value);
            SimProductFlow applied = Assert.Single(PPProject.Project.SimProductFlows.Cast<SimProductFlow>());
            Assert.Equal("Carton", applied.Products.Cast<BaseObject>().Single().Name);
            Assert.Equal(2, applied.Layout.ItemAreas.Count);
            // The stored values equal the typed trigger rate and speed and the derived throughput.
            Assert.Equal(new[] { 500, 250, 60 }, new[] { applied.TriggerRate, applied.ConveyorSpeed, applied.Throughput });

            // A second flow is set by its throughput; moving between the two keeps what each stores.
            Call(manager, "_btnAddSimFlow_Click");
            // The second flow is set by throughput: trigger rate 400 and throughput 30.
            Get<RadioButton>(flow, "_rbtnLineThroughput").Checked = true;
            Get<NumericUpDown>(flow, "_numTriggerRate").Value = 400;
            Get<NumericUpDown>(flow, "_numLineTroughput").Value = 30;
            var flows = Get<TreeView>(manager, "_tvSimFlows");
            // Selecting each flow node reloads the shared flow editor from that flow.
            flows.SelectedNode = flows.Nodes[0].Nodes[0];
            Assert.Equal(250, Get<NumericUpDown>(flow, "_numConveyorSpeed").Value);
            flows.SelectedNode = flows.Nodes[0].Nodes[1];
            Assert.Equal(30, Get<NumericUpDown>(flow, "_numLineTroughput").Value);
        }

        [Fact]
        public void RecordedFlowIsParsedAndEachRecordedProductMapped()
        {
            AddProjectBox("Carton");
            AddProjectBox("Tray");
            string record = TempFile();
            // Three recorded entries: A twice with the same Id and B once.
            File.WriteAllText(record, "<Record><Items>" + Recorded("A", "1") + Recorded("B", "2") + Recorded("A", "1") + "</Items></Record>");
            var manager = Open<UCManagerSimProductFlow>("Rbn_Simulation_SimulatedFlows_ID");
            Call(manager, "_btnAddSimFlow_Click");
            var flow = Get<UCSimProductFlow>(manager, "_ucSimProductFlow");
            Dialogs.Answer(() => Call(flow, "_btnAddItem_Click"), Dialogs.Ok<UCAddItem>(add => Select(add, "_lsvItems", "Carton")));
            Dialogs.Answer(() => Call(flow, "_btnAddItem_Click"), Dialogs.Ok<UCAddItem>(add => Select(add, "_lsvItems", "Tray")));
            // Recorded mode brings up the nested recorded-flow editor used below.
            Get<RadioButton>(flow, "_rbtnRecorded").Checked = true;
            var recorded = Get<UCSimRecordedProductFlow>(flow, "_ucSimRecordedProductFlow");
            Dialogs.Answer(() => Call(recorded, "_btnLoad_Click"), Dialogs.File(record));
            var map = Get<ListViewEx>(recorded, "_lsvProductMap");
            // Each recorded product appears once in the map, so the repeated A gives one row.
            Assert.Equal(new[] { "A", "B" }, map.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The light is red while the recorded products are not mapped.
            Assert.Equal(eStatusLight.Red, Get<UCStatusLight>(recorded, "_ucStatusLight").LightStatus);

            // Each row is selected and its second column is clicked through the protected
            // OnMouseUp, 2 px inside the cell, so the list opens its combo editor.
            foreach (ListViewItem row in map.Items)
            {
                map.SelectedItem = row;
                var cell = row.SubItems[1].Bounds;
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
                // Row index i picks combo entry i: row A gets Carton and row B gets Tray, as the
                // final assertion checks.
                map.CbEdit.SelectedIndex = row.Index;
            }
            Call(manager, "_btnApply_Click");

            // After mapping and Apply, the light turns green.
            Assert.Equal(eStatusLight.Green, Get<UCStatusLight>(recorded, "_ucStatusLight").LightStatus);
            SimProductFlow applied = Assert.Single(PPProject.Project.SimProductFlows.Cast<SimProductFlow>());
            Assert.True(applied.Recorded);
            Assert.Equal(record, applied.RecordFile);
            Assert.Equal(new[] { "A:Carton", "B:Tray" }, applied.RecordedProductsMap.Select(p => p.Key.name + ":" + p.Value.Name));
        }

        /// <summary>On a 1200 x 800 mm base, takes the item and the first of its automatic layouts.</summary>
        static void AddAutomaticLayout(UCPattern pattern, string item)
        {
            // Base sizes are in millimetres, stored as 1.2 x 0.8 m.
            SetAll(Get<NumericTextBoxArray>(pattern, "_numPatternBase"), 1200, 800);
            Dialogs.Answer(() => Call(pattern, "_btnAddItems_Click"), Dialogs.Ok<UCAddItem>(add => Select(add, "_lsvItems", item)));
            // Moves on to the layouts tab, where the first listed layout is selected and added to
            // the pattern.
            Call(pattern, "_btnItemTabNext_Click");
            Get<ListView>(pattern, "_lsvLayouts").Items[0].Selected = true;
            Call(pattern, "_btnAddToSelectedLayouts_Click");
        }

        static string Recorded(string name, string id)
        {
            // One recorded entry with the given Name and Id, a scene number and a fixed location
            // and rotation; the parsing test reads only Name and Id.
            return "<Item Name=\"" + name + "\" Id=\"" + id + "\"><Scene Number=\"1\" /><Location X=\"250\" Y=\"0\" Z=\"0\" />"
                + "<Rotation Q1=\"1000\" Q2=\"0\" Q3=\"0\" Q4=\"0\" /></Item>";
        }

        static Item AddProjectBox(string name)
        {
            // Set in metres directly, unlike the editor fields, which take millimetres.
            var item = new Item(eItemType.Box) { Name = name, Size = new Vector3(0.4, 0.3, 0.2) };
            PPProject.Project.OtherItems.Add(item, true);
            return item;
        }

        static void SetAll(NumericTextBoxArray array, params double[] values)
        {
            // Only as many fields as values are set; the rest keep their values.
            for (int i = 0; i < values.Length; i++)
                array[i].Value = values[i];
        }

        static TreeNodeItem ItemNode(TreeView tree, string name)
        {
            // Searches only one level below the root nodes. Returns null when no item matches and
            // throws when two match.
            return tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).OfType<TreeNodeItem>().SingleOrDefault(n => n.RefItem.Name == name);
        }

        static void Select(object owner, string listView, string text)
        {
            // Selection is exclusive: every row whose text is not an exact match is deselected.
            foreach (ListViewItem item in Get<ListView>(owner, listView).Items)
                item.Selected = item.Text == text;
        }

        string TempFile()
        {
            // A GUID name in the temp folder, registered so Dispose deletes it.
            _files.Add(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"));
            return _files.Last();
        }

        /// <summary>A library name not used yet; its file is removed at the end, as are temporary files.</summary>
        string LibraryName(string folder, string name)
        {
            // Appends underscores until no file exists, e.g. "Box" taken gives "Box_". The path is
            // registered before any file is written.
            while (File.Exists(folder + name + ".xml"))
                name += "_";
            _files.Add(folder + name + ".xml");
            return name;
        }

        static readonly IEqualityComparer<double> Near = new NearComparer();

        sealed class NearComparer : IEqualityComparer<double>
        {
            /// <summary>
            /// Absolute tolerance of 1e-6, within which any two doubles count as equal.
            /// </summary>
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-6; }

            /// <summary>
            /// A single hash value for all doubles keeps values within tolerance hashing alike, as
            /// equal values must.
            /// </summary>
            public int GetHashCode(double d) { return 0; }
        }

        /// <summary>Runs the editor's command and shows the editor as the host shows its document window.</summary>
        T Open<T>(string command) where T : UCBase
        {
            // Executing the command opens the editor in a document window of the host.
            CommandBarButton.FromID(command).Execute();
            // Exactly one document window must hold a control of type T, or Single throws.
            var uc = (T)UIEnvironment.Windows.OfType<DocumentWindow>().Single(w => w.Control is T).Control;
            // The control is moved into a shown form of its own size, so its window handles exist
            // as they would in the host.
            var form = new Form { ClientSize = uc.Size };
            form.Controls.Add(uc);
            form.Show();
            _shown.Add(form);
            return uc;
        }

        static T Get<T>(object owner, string field)
        {
            // Walks up the base types, because a lookup with NonPublic does not return private
            // fields declared in a base class.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            // Thrown when no type in the chain declares the field, naming the runtime type and the
            // field.
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Runs an event handler of a control, as its button or menu entry does.</summary>
        static void Call(object owner, string handler)
        {
            // Looks on the runtime type only and passes a null sender with EventArgs.Empty, so the
            // handler must accept an (object, EventArgs) pair.
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Answers the modal dialogs that an action opens, one answer for each in turn.</summary>
        static class Dialogs
        {
            /// <summary>
            /// Returns the text of each message box and the type name of each other dialog;
            /// dialogs beyond the answers given are answered No.
            /// </summary>
            public static List<string> Answer(Action action, params Action<Form>[] answers)
            {
                var seen = new List<string>();
                var queue = new Queue<Action<Form>>(answers);
                var handled = new HashSet<Form>();
                // A Windows Forms timer ticks on the UI thread; the modal dialog's own message
                // loop keeps it ticking while action is blocked in that dialog.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Picks the newest modal form not yet answered. The handled set keeps a
                    // closing form from being answered twice.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !handled.Contains(f));
                    if (form == null)
                        return;
                    handled.Add(form);
                    // Message boxes are recorded by their private text field, other dialogs by
                    // their type name.
                    seen.Add(form.GetType().Name == "MessageBoxForm" ? Get<string>(form, "msgbox_text") : form.GetType().Name);
                    if (queue.Count > 0)
                        queue.Dequeue()(form);
                    else
                        form.DialogResult = DialogResult.No;
                };
                timer.Start();
                try { action(); }
                finally { timer.Stop(); timer.Dispose(); }
                // Every given answer must have been used, so the test fails if an expected dialog
                // never opened.
                Assert.Empty(queue);
                return seen;
            }

            /// <summary>Types the path into the host's file dialog and presses its Open or Save button.</summary>
            public static Action<Form> File(string path)
            {
                return form =>
                {
                    // The dialog form's owner field holds the file dialog, whose file-name box and
                    // Open/Save button are used here.
                    object dialog = Get<object>(form, "owner");
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                    Get<Button>(dialog, "openSaveButton").PerformClick();
                };
            }

            public static Action<Form> Press(DialogResult result)
            {
                return form => form.DialogResult = result;
            }

            /// <summary>Edits the editor in one of the add-in's dialogs (or the dialog itself) and presses OK.</summary>
            public static Action<Form> Ok<T>(Action<T> edit)
            {
                return form =>
                {
                    // FrmBase forms host their editor in ContainedUC, which is passed to edit; any
                    // other form is passed itself. Both kinds must have an _btnOK field.
                    var frm = form as FrmBase;
                    edit(frm != null ? (T)(object)frm.ContainedUC : (T)(object)form);
                    Get<Button>(form, "_btnOK").PerformClick();
                };
            }
        }
    }
}
