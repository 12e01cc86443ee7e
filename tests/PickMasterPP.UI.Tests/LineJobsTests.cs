/*
 * Builds the picking line end to end through the add-in's real WinForms dialogs. LineDialogs
 * answers each modal dialog a call opens by running a scripted step on that dialog's own message
 * loop, matched by opening order, and closes any dialog left without a step. LineJobsTests opens a
 * station, loads the project and builds the UI for each test. It then adds and edits controllers,
 * grippers, conveyors, sensors, work areas and position flows from ribbon commands, galleries and
 * browser menus. Each test checks the project objects and station components that result. Because
 * steps are matched by order, each step list must follow the exact sequence of dialogs a command
 * produces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.DataLayer;
using Xunit;
using static PickMasterPP.UI.Tests.LineDialogs;

namespace PickMasterPP.UI.Tests
{
    /// <summary>
    /// Answers the add-in's modal dialogs as a user would: each dialog a call opens goes, in the
    /// order they open, to the next step (which fills it in and presses a button); dialogs left
    /// over are closed. Returns the dialogs' type names.
    /// </summary>
    static class LineDialogs
    {
        public static List<string> Run(Action action, params Action<Form>[] steps)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            // A WinForms timer ticks through the message loop, and a modal dialog opened by action
            // keeps that loop running. This is how dialogs are reached while action is still
            // blocked.
            var timer = new Timer { Interval = 50 };
            // Caps a whole Run at 30 s, so a step that never closes its dialog fails the test
            // instead of hanging it.
            var watch = System.Diagnostics.Stopwatch.StartNew();
            timer.Tick += (s, e) =>
            {
                if (watch.ElapsedMilliseconds > 30000)
                {
                    // A dialog left open by a failed step: close them all, innermost first.
                    seen.Add("(timed out)");
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToList())
                        open.Close();
                    // After a timeout no step is handed out; every later tick records the timeout
                    // again and closes what is open, until action returns.
                    return;
                }
                // ToList takes a snapshot, since steps open and close forms. handled keeps a
                // dialog from being given a second step on a later tick.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !handled.Contains(f)).ToList())
                {
                    handled.Add(form);
                    seen.Add(form.GetType().Name);
                    // Run from the dialog's own message loop, not inside this tick, so that the
                    // timer also reaches the dialogs the step opens.
                    Action<Form> step = seen.Count <= steps.Length ? steps[seen.Count - 1] : f => f.Close();
                    form.BeginInvoke((Action)(() =>
                    {
                        // A failing step leaves its exception text in seen, so the returned names
                        // no longer match what a test expects. The dialog is closed so that action
                        // can return.
                        try { step(form); }
                        catch (Exception ex) { seen.Add(ex.ToString()); form.Close(); }
                    }));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Checked after the timer has stopped, so a timeout fails the test here.
            Assert.DoesNotContain("(timed out)", seen);
            return seen;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; Single fails if the name is missing or used twice.
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the button; one in a tool window not on screen is clicked all the same.</summary>
        public static void Click(Control root, string button)
        {
            Button b = Find<Button>(root, button);
            // PerformClick does nothing for a button that cannot be selected, so in that case the
            // protected OnClick is called by reflection to raise Click.
            if (b.CanSelect)
                b.PerformClick();
            else
                typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty });
        }

        public static void Ok(Form form)
        {
            // The form must hold a button named _btnOK somewhere among its descendants.
            Click(form, "_btnOK");
        }

        /// <summary>Presses the message box's button of that text.</summary>
        public static Action<Form> Answer(string button)
        {
            // Matched by visible text, so the answer must be spelled as the button shows it.
            return form => All(form).OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>Picks the file in the open-file dialog: its name typed in, then Open.</summary>
        public static Action<Form> OpenFile(string path)
        {
            return form =>
            {
                // The exact ComboBox type with the DropDown style picks out the editable file-name
                // box among the dialog's combo boxes.
                All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                // The ampersand is removed, so a mnemonic caption such as "&Open" matches as well.
                All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            };
        }

        /// <summary>
        /// Depth first, parent before its children; the root itself is not yielded.
        /// </summary>
        static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in All(child))
                    yield return c;
            }
        }
    }

    /// <summary>
    /// The line jobs behind the licence check, from their ribbon commands and browser menus through
    /// their forms to the project: pick controller, gripper, conveyor, sensors, work areas and
    /// position flows.
    /// </summary>
    public class LineJobsTests : IDisposable
    {
        readonly RsIrc5Controller _rsController;
        /// <summary>
        /// Made anew for each test by the constructor below.
        /// </summary>
        readonly PPProject _project;

        public LineJobsTests()
        {
            // Each test starts like OpenAddIn: station, then project, then UI. Dispose clears the
            // UI even after a failure.
            _rsController = Host.OpenStation();
            _project = Host.LoadProject();
            UIManager.InitUI();
        }

        public void Dispose()
        {
            UIManager.ClearUI();
        }

        static List<string> Command(string id, params Action<Form>[] steps)
        {
            // Execute blocks while the command's dialogs are open, so it runs inside Run.
            return Run(() => CommandBarButton.FromID(id).Execute(), steps);
        }

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                // Depth first, so the First in LineNode finds the topmost match in tree order.
                foreach (TreeNode child in Nodes(node.Nodes))
                    yield return child;
            }
        }

        static T LineNode<T>() where T : TreeNode
        {
            // Returns the first node of that type anywhere in the line tree; tests that add one of
            // a kind get that one.
            return Nodes(UIManager.Browser.LineTreeView.Nodes).OfType<T>().First();
        }

        /// <summary>Clicks an entry of the node's browser menu.</summary>
        static void Menu(TreeNodeBase node, string entry)
        {
            // The menu is shown first, as a right-click would show it, and then the entry is found
            // among its items; Single fails if the text is absent or repeated.
            node.ShowContextMenuStrip();
            node.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
        }

        /// <summary>The gallery's file buttons, as the host fills it when it opens.</summary>
        static List<CommandBarButton> Gallery(string id)
        {
            var gallery = Host.Controls(UIEnvironment.RibbonTabs["PickMasterTab_ID"]).OfType<CommandBarGalleryPopup>().Single(g => g.Id == id);
            // RaiseUpdateContent is not public, so it is invoked by reflection on every call. This
            // way files placed in a library folder during a test, such as Gate.rslib below, are
            // listed.
            typeof(CommandBarGalleryPopup).GetMethod("RaiseUpdateContent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(gallery, null);
            return gallery.GalleryControls.OfType<CommandBarButton>().ToList();
        }

        /// <summary>Job 1 up to the controller in the project: station system, its task and board.</summary>
        LgController AddPickController()
        {
            Assert.Equal(new[] { "FrmManagerPickCtrl" }, Command("Rbn_AddPickctrl_ID", form =>
            {
                // The first system in the list is the open station's, as the next test confirms
                // through Irc5Controller.
                Find<ListView>(form, "_lsvVirtualControllers").Items[0].Selected = true;
                Ok(form);
            }));
            // The project must hold exactly one controller afterwards.
            return Assert.Single(_project.Controllers.Cast<LgController>());
        }

        /// <summary>Adds what the gallery's first entry gives, as it comes.</summary>
        static void AddFromGallery(string id)
        {
            // Passed as a method group; the one expected dialog is confirmed as proposed, and any
            // later dialog is closed.
            Run(Gallery(id)[0].Execute, Ok);
        }

        LgConveyor AddConveyor()
        {
            AddFromGallery("LocateDRAVEVIOConveyorId");
            // Last returns the newer conveyor when AddConveyor is called twice.
            return _project.Conveyors.Cast<LgConveyor>().Last();
        }

        [Fact]
        public void PickControllerIsAddedEditedRenamedAndDeleted()
        {
            LgController controller = AddPickController();
            // The pick controller wraps the same station controller instance.
            Assert.Same(_rsController, controller.Irc5Controller);
            Assert.Equal("T_ROB1", Assert.Single(controller.Tasks.Cast<LgTask>()).Name);
            // The station's board CNV1 comes along with its system.
            Assert.Equal("CNV1", Assert.Single(controller.ConveyorBoards).Name);

            // Properties: the template system instead, without board CNV1.
            TreeNodeController node = LineNode<TreeNodeController>();
            // Clicking _btnChange blocks while the chooser is open; the second step answers the
            // chooser, and only then does Ok(props) run.
            Run(() => node.MenuEdit_Click(null, null), props =>
            {
                Click(props, "_btnChange");
                Ok(props);
            }, change =>
            {
                ListView systems = Find<ListView>(change, "_lsvVirtualControllers");
                // The last entry is chosen by its position from the end of the list.
                systems.Items[systems.Items.Count - 1].Selected = true;
                Find<ListView>(change, "_lsvConveyors").Items[0].Checked = false;
                Ok(change);
            });
            // The change drops the station controller but keeps task T_ROB1, and the unchecked
            // board is removed.
            Assert.Null(controller.Irc5Controller);
            Assert.Equal("T_ROB1", Assert.Single(controller.Tasks.Cast<LgTask>()).Name);
            Assert.Empty(controller.ConveyorBoards);

            string error;
            // CheckAfterLabelEdit both checks the new name and applies it, as the controller's
            // Name shows.
            Assert.True(node.CheckAfterLabelEdit("Picker", out error));
            Assert.Equal("Picker", controller.Name);

            // Removal asks for confirmation first, and answering Yes deletes the controller.
            Run(() => node.MenuRemove_Click(null, null), Answer("Yes"));
            Assert.Empty(_project.Controllers);
        }

        [Fact]
        public void GripperIsAddedFromGalleryAndByBrowsingEditedAndDeleted()
        {
            LgTask task = Assert.Single(AddPickController().Tasks.Cast<LgTask>());
            // The gripper gallery lists one model.
            CommandBarButton vacuum = Assert.Single(Gallery("LocateDRAVEVIOGripperId"));
            Assert.Equal("VacuumGripper", vacuum.Caption);
            Assert.Equal(new[] { "FrmCheckAddTool" }, Run(vacuum.Execute, form =>
            {
                // The TCP name typed becomes the activator's tool data name.
                Find<TextBox>(form, "_tbTcpName").Text = "tVacuum";
                Ok(form);
            }));
            LgTool tool = task.Tool;
            Assert.Equal("VacuumGripper", tool.VirtualTool.Name);
            // Adding the tool also puts its graphic component in the station.
            Assert.Contains(tool.VirtualTool, Station.ActiveStation.GraphicComponents);
            Assert.Equal("tVacuum", Assert.Single(tool.Activators.Cast<LgToolActivator>()).ToolDataName);

            // Edit from the browser: a second activator, with the default signals of activator 2.
            TreeNodeTaskTool node = LineNode<TreeNodeTaskTool>();
            // Add TCP adds an activator, and Edit signals opens FrmBase, which the second step
            // answers before Ok closes the tool form.
            Assert.Equal(new[] { "FrmCheckAddTool", "FrmBase" }, Run(() => node.MenuEdit_Click(null, null), form =>
            {
                Click(form, "_btnAddTcp");
                Click(form, "_btnEditSignals");
                Ok(form);
            }, signals =>
            {
                Find<CheckBox>(signals, "_ckbDefaultSig").Checked = true;
                Ok(signals);
            }));
            LgToolActivator[] activators = tool.Activators.Cast<LgToolActivator>().ToArray();
            // PickAct2 is the name given to the added activator.
            Assert.Equal(new[] { "tVacuum", "PickAct2" }, activators.Select(a => a.ToolDataName));
            Assert.Equal(activators[1].GetDefaultIOMap(2).Values, activators[1].IOMap.Values);
            // The two maps differ, so default signals depend on the activator number.
            Assert.NotEqual(activators[0].IOMap.Values, activators[1].IOMap.Values);

            // Written as a tool file, deleted from the browser, then added again by browsing to the
            // file. (Its model is looked for at "folder\name.rslib", a Windows path: here the tool
            // comes without one.)
            string xml = Path.Combine(Path.GetTempPath(), "LineJobsTool.xml");
            var dom = new System.Xml.XmlDocument();
            dom.AppendChild(dom.CreateElement("Root"));
            // The tool is written under a fresh root element, which gives a file the browse
            // command can read.
            tool.Save(dom, dom.DocumentElement);
            dom.Save(xml);
            Run(() => node.MenuRemove_Click(null, null), Answer("Yes"));
            Assert.Null(task.Tool);
            // Removing the tool also takes its component out of the station.
            Assert.DoesNotContain(tool.VirtualTool, Station.ActiveStation.GraphicComponents);

            // Browsing passes through the open-file dialog first and then reaches the same
            // add-tool form as the gallery.
            Assert.Equal(new[] { "DialogForm", "FrmCheckAddTool" }, Command("Rbn_AddGripper_BrowseLib_ID", OpenFile(xml), Ok));
            File.Delete(xml);
            // The tool read back keeps both activators from the file.
            Assert.Equal(new[] { "tVacuum", "PickAct2" }, task.Tool.Activators.Cast<LgToolActivator>().Select(a => a.ToolDataName));
        }

        [Fact]
        public void GripperOnATemplateSystemsRobotIsAddedWithoutMounting()
        {
            Command("Rbn_AddPickctrl_ID", form =>
            {
                ListView systems = Find<ListView>(form, "_lsvVirtualControllers");
                // The last system, as in the edit above.
                systems.Items[systems.Items.Count - 1].Selected = true;
                Ok(form);
            });
            LgTask task = Assert.Single(Assert.Single(_project.Controllers.Cast<LgController>()).Tasks.Cast<LgTask>());
            Assert.Equal(new[] { "FrmCheckAddTool" }, Run(Gallery("LocateDRAVEVIOGripperId")[0].Execute, Ok));
            Assert.Equal("VacuumGripper", task.Tool.VirtualTool.Name);
            // No attachment parent is found, so the gripper was not mounted.
            Assert.Null(Common.Helper.GetAttachmentAsChild(task.Tool.VirtualTool));
        }

        [Fact]
        public void ConveyorIsAddedFromLibraryAndItsHotspotsEdited()
        {
            LgController controller = AddPickController();
            // The conveyor gallery lists one model.
            CommandBarButton model = Assert.Single(Gallery("LocateDRAVEVIOConveyorId"));
            // Edit signals opens FrmBase; the second step confirms it as proposed.
            Assert.Equal(new[] { "FrmCheckAddConveyor", "FrmBase" }, Run(model.Execute, form =>
            {
                Find<TextBox>(form, "_tbName").Text = "Infeed";
                // Length is set in millimetres; width and height keep their proposals of 400 and
                // 500.
                Find<UCNumericTextBox>(form, "_ucNTBLength").Value = 2000;
                Click(form, "_btnEditSignals");
                Ok(form);
            }, Ok));
            LgConveyor conveyor = Assert.Single(_project.Conveyors.Cast<LgConveyor>());
            Assert.Equal("Infeed", conveyor.Name);
            Assert.Equal(new[] { 2000, 400, 500 }, new[] { conveyor.Length, conveyor.Width, conveyor.Height });
            Assert.Equal("Conveyor", conveyor.ConveyorGC.Name);
            // The smart component's Length property receives the same 2000.
            Assert.Equal(2000, ((SmartComponent)conveyor.ConveyorGC).Properties["Length"].Value);
            Assert.Contains(conveyor.ConveyorGC, Station.ActiveStation.GraphicComponents);
            // The conveyor's I/O is mapped onto the only controller.
            Assert.Equal(controller.Name, conveyor.IOMapControllerName);
            // 0.5 m matches the 500 mm conveyor height.
            Assert.Equal(0.5, conveyor.Hotspots.GetDefaultHotspot().RelativeLocation.Translation.z, 6);

            // A camera and an I/O sensor attached to the conveyor.
            Action<Form> attached = form =>
            {
                Find<RadioButton>(form, "_rbtnAttachToConveyor").Checked = true;
                Find<ComboBox>(form, "_cbConveyor").SelectedItem = conveyor;
                Ok(form);
            };
            Run(Gallery("LocateDRAVEVIOCameraId")[0].Execute, attached);
            Run(Gallery("LocateABBIOSensorId")[0].Execute, attached);
            foreach (GraphicComponent child in new GraphicComponent[] { _project.Cameras[0].VirtualCamera, _project.IOSensors[0].VirtualIOSensor })
                Assert.Same(conveyor.ConveyorGC, Common.Helper.GetAttachmentAsChild(child).AttachmentParent);

            // Hotspots, from the conveyor's browser menu into the right tool window: one added.
            Menu(LineNode<TreeNodeConveyor>(), "Edit Conveyor Hotspots");
            // Hotspot editing takes place in the right tool window rather than in a dialog, so no
            // Run is needed.
            Window right = UIEnvironment.Windows["PickMaster_RightTW_ID"];
            Assert.IsType<UCConveyorHotspots>(right.Control);
            // Click falls back to OnClick when the tool window cannot be selected.
            Click(right.Control, "_btnAddNewCorner");
            Click(right.Control, "_btnOK");
            // The default hotspot plus the one added.
            Assert.Equal(2, conveyor.Hotspots.Count);
            // OK hides the tool window again.
            Assert.False(right.Visible);
        }

        [Fact]
        public void CameraAndIOSensorAreAddedEditedRenamedExaminedAndDeleted()
        {
            CommandBarButton cameraModel = Assert.Single(Gallery("LocateDRAVEVIOCameraId"));
            Assert.Equal(new[] { "FrmCheckAddCamera" }, Run(cameraModel.Execute, Ok));
            LgCamera camera = Assert.Single(_project.Cameras.Cast<LgCamera>());
            // A camera added from the gallery is not an external sensor.
            Assert.False(camera.IsExtSensor);
            Assert.Equal("Camera", camera.VirtualCamera.Name);
            Assert.Contains(camera.VirtualCamera, Station.ActiveStation.GraphicComponents);

            // The sensor comes from the gallery entry clicked, not from the folder's first file.
            string folder = Path.Combine(Common.Helper.PPLibFolderIOSensor, "LineJobs");
            Directory.CreateDirectory(folder);
            // PathLibFolderIOSensor is joined to the file name by plain concatenation, so it
            // already ends in a separator. The copy differs from the original only in the quoted
            // name.
            File.WriteAllText(Path.Combine(folder, "Gate.rslib"), File.ReadAllText(Common.Helper.PPLibFolderIOSensor + "IOSensor.rslib").Replace("\"IOSensor\"", "\"Gate\""));
            // The finally deletes the folder even when the add fails, so later galleries list only
            // the standard files.
            try
            {
                // Single by caption picks the Gate entry, not the first one listed.
                Assert.Equal(new[] { "FrmCheckAddIOSensor" }, Run(Gallery("LocateABBIOSensorId").Single(b => b.Caption == "Gate").Execute, Ok));
            }
            finally { Directory.Delete(folder, true); }
            LgIOSensor sensor = Assert.Single(_project.IOSensors.Cast<LgIOSensor>());
            Assert.Equal("Gate", sensor.VirtualIOSensor.Name);
            // The copy keeps the original's length of 0.5 and height of 0.1.
            Assert.Equal(new[] { 0.5, 0.1 }, new[] { sensor.Length, sensor.Height });

            // Edit from the browser: the camera's name, the sensor's length.
            Run(() => LineNode<TreeNodeCamera>().MenuEdit_Click(null, null), form =>
            {
                Find<TextBox>(form, "_tbName").Text = "Vision";
                Ok(form);
            });
            Assert.Equal("Vision", camera.Name);
            Run(() => LineNode<TreeNodeIOSensor>().MenuEdit_Click(null, null), form =>
            {
                Find<UCNumericTextBox>(form, "_ucNTBLength").Value = 300;
                Ok(form);
            });
            // The 300 mm length reaches the component's Axis1 as 0.3 m in x.
            Assert.Equal(0.3, ((DRAVEVIO.Robotics.Math.Vector3)sensor.VirtualIOSensor.Properties["Axis1"].Value).x, 6);

            // Rename; examine and set position run on the object the node selects in the station.
            TreeNodeIOSensor sensorNode = LineNode<TreeNodeIOSensor>();
            string error;
            Assert.True(sensorNode.CheckAfterLabelEdit("Gate 1", out error));
            Assert.Equal("Gate 1", sensor.Name);
            sensorNode.SetAsSelected();
            sensorNode.MenuExamine_Click(null, null);
            sensorNode.MenuSetPosition_Click(null, null);
            // Afterwards the selection must hold only the sensor's component.
            Assert.Same(sensor.VirtualIOSensor, Assert.Single(Selection.SelectedObjects.Cast<object>()));

            Run(() => LineNode<TreeNodeCamera>().MenuRemove_Click(null, null), Answer("Yes"));
            Run(() => sensorNode.MenuRemove_Click(null, null), Answer("Yes"));
            Assert.Empty(_project.Cameras);
            Assert.Empty(_project.IOSensors);
            Assert.DoesNotContain(camera.VirtualCamera, Station.ActiveStation.GraphicComponents);
            // Removal takes both components out of the station as well.
            Assert.DoesNotContain(sensor.VirtualIOSensor, Station.ActiveStation.GraphicComponents);
        }

        [Fact]
        public void ConveyorAndIndexedWorkAreasAreCreatedAndEdited()
        {
            LgTask task = AddPickController().Tasks.Cast<LgTask>().Single();
            LgConveyor conveyor = AddConveyor();

            // Conveyor work area: the free board, robot and conveyor are proposed; signals checked.
            Assert.Equal(new[] { "FrmManagerConvWa", "FrmBase" }, Command("Rbn_ConvWa_ID", form =>
            {
                Find<TextBox>(form, "_tbName").Text = "Infeed WA";
                Click(form, "_btnSigConfig");
                Ok(form);
            }, Ok));
            LgConvWA convWA = Assert.Single(task.ConvWAs.Cast<LgConvWA>());
            Assert.Equal("Infeed WA", convWA.Name);
            Assert.Same(conveyor, convWA.Conveyor);
            // The proposed board is CNV1, the one taken over with the station's system.
            Assert.Equal("CNV1", convWA.ConvBoardName);
            Assert.Equal(WaSourceType.Pick, convWA.SourceType);
            // This area gets index 1 and the indexed area below gets 2, so the two kinds share one
            // numbering.
            Assert.Equal(1, convWA.WorkAreaIndex);
            // Signals confirmed as proposed equal the defaults for board CNV1.
            Assert.Equal(convWA.GetDefaultWAIOMap("CNV1").Values, convWA.WAIOMap.Values);

            Run(() => LineNode<TreeNodeTaskConvWa>().MenuEdit_Click(null, null), form =>
            {
                Find<RadioButton>(form, "_rbtnPlace").Checked = true;
                Ok(form);
            });
            // Choosing place in the edit form switches SourceType.
            Assert.Equal(WaSourceType.Place, convWA.SourceType);

            // Indexed work area: the robot's first free work object and index.
            Assert.Equal(new[] { "FrmManagerIxWa" }, Command("Rbn_IxWa_ID", Ok));
            LgIxWA ixWA = Assert.Single(task.IxWAs.Cast<LgIxWA>());
            Assert.Equal("IdxWobj1", ixWA.Workobject);
            // The next free index after the conveyor area's 1.
            Assert.Equal(2, ixWA.WorkAreaIndex);
            Assert.Equal(ixWA.GetDefaultWAIOMap(2).Values, ixWA.WAIOMap.Values);
            Assert.Contains(ixWA.LinkedGC, Station.ActiveStation.GraphicComponents);

            TreeNodeTaskIdxWa node = LineNode<TreeNodeTaskIdxWa>();
            Run(() => node.MenuEdit_Click(null, null), form =>
            {
                // Another work object is chosen; the area keeps index 2.
                Find<ComboBox>(form, "_cbWorkobject").SelectedItem = "IdxWobj3";
                Ok(form);
            });
            Assert.Equal("IdxWobj3", ixWA.Workobject);
            Assert.Equal(2, ixWA.WorkAreaIndex);

            // Its hotspots, in the right tool window: one added.
            Menu(node, "Select Start Hotspots");
            Control hotspots = UIEnvironment.Windows["PickMaster_RightTW_ID"].Control;
            Assert.IsType<UCWorkAreaHotspots>(hotspots);
            Click(hotspots, "_btnAddNewCorner");
            Click(hotspots, "_btnOK");
            // The default hotspot plus the one added.
            Assert.Equal(2, ixWA.Hotspots.Count);

            // The task's node drops the nodes of the work areas that the task no longer holds.
            TreeNodeTask taskNode = LineNode<TreeNodeTask>();
            task.IxWAs.Remove(ixWA);
            task.ConvWAs.Remove(convWA);
            taskNode.UpdateIdxWANodes();
            taskNode.UpdateConvWANodes();
            Assert.Empty(taskNode.Nodes.OfType<TreeNodeTaskIdxWa>());
            Assert.Empty(taskNode.Nodes.OfType<TreeNodeTaskConvWa>());
        }

        [Fact]
        public void ConveyorAndIndexedPositionFlowsAreCreatedAndEdited()
        {
            LgTask task = AddPickController().Tasks.Cast<LgTask>().Single();
            LgConveyor conveyor = AddConveyor();
            // The conveyor work area, camera and I/O sensor are all added with the answers as
            // proposed.
            Command("Rbn_ConvWa_ID", Ok);
            AddFromGallery("LocateDRAVEVIOCameraId");
            AddFromGallery("LocateABBIOSensorId");
            LgConvWA convWA = task.ConvWAs.Cast<LgConvWA>().Single();
            LgCamera camera = _project.Cameras.Cast<LgCamera>().Single();
            LgIOSensor sensor = _project.IOSensors.Cast<LgIOSensor>().Single();

            // Conveyor flow: the camera detects, the I/O sensor triggers; its signals checked.
            Assert.Equal(new[] { "FrmManagerConvFlow", "FrmBase" }, Command("Rbn_AddConvFlow_ID", form =>
            {
                Find<RadioButton>(form, "_rbtnCamera").Checked = true;
                Find<RadioButton>(form, "_rbtnIOTrig").Checked = true;
                // Ticking the sensor as well makes the flow hold both the camera and the sensor.
                Find<CheckBox>(form, "_ckbIOSensor").Checked = true;
                Click(form, "_btnSigConfig");
                Ok(form);
            }, Ok));
            LgPosFlowConv convFlow = Assert.Single(_project.PosFlowConvs.Cast<LgPosFlowConv>());
            Assert.Same(conveyor, convFlow.Conveyor);
            // The flow takes the only conveyor work area, and that area points back to the flow.
            Assert.Equal(new[] { convWA }, convFlow.ConvWAs.Cast<LgConvWA>());
            Assert.Same(convFlow, convWA.PositionFlow);
            Assert.Equal(DetectionType.Camera, convFlow.Detection.Detection);
            Assert.Equal(TriggerType.IO, convFlow.Detection.Trigger);
            Assert.Same(camera, convFlow.Detection.Camera);
            Assert.Same(sensor, convFlow.Detection.Sensor);
            // The listed work area keeps its default position-flow signals.
            Assert.Equal(new[] { "cnv1_diPosGen", "cnv1_doTrigVis", "c1NewObjStrobe" }, convWA.PosFlowIOMap.Values);

            // Edited from the browser: conveyor distance, which frees the camera and the sensor.
            // The detection choices stand inside their group, where they can be clicked.
            Run(() => LineNode<TreeNodePositionFlowConv>().MenuEdit_Click(null, null), form =>
            {
                GroupBox detection = Find<GroupBox>(form, "_gbItemDetection");
                // ClientRectangle is in the group's own coordinates, the same ones that child
                // Bounds use.
                Assert.All(new[] { "_rbtnIO", "_rbtnConvDist" }, name => Assert.True(detection.ClientRectangle.Contains(Find<RadioButton>(detection, name).Bounds)));
                Find<RadioButton>(form, "_rbtnConvDist").Checked = true;
                Ok(form);
            });
            Assert.Equal(DetectionType.Distance, convFlow.Detection.Detection);
            Assert.Null(convFlow.Detection.Camera);
            Assert.Null(camera.PositionFlow);
            // Both sides of each link are cleared: the flow's Camera and each device's
            // PositionFlow.
            Assert.Null(sensor.PositionFlow);

            // Indexed flow over two indexed work areas, in list order, detected by the camera.
            Command("Rbn_IxWa_ID", Ok);
            // Two indexed work areas, each confirmed as proposed.
            Command("Rbn_IxWa_ID", Ok);
            Assert.Equal(new[] { "FrmManagerIxFlow" }, Command("Rbn_AddIxFlow_ID", form =>
            {
                Find<RadioButton>(form, "_rbtnCamera").Checked = true;
                Ok(form);
            }));
            LgPosFlowIx ixFlow = Assert.Single(_project.PosFlowIxs.Cast<LgPosFlowIx>());
            Assert.Equal(task.IxWAs.Cast<LgIxWA>(), ixFlow.IxWAs.Cast<LgIxWA>());
            // Order numbers the flow's areas from 1, in list order.
            Assert.Equal(new[] { 1, 2 }, ixFlow.IxWAs.Cast<LgIxWA>().Select(wa => wa.Order));
            Assert.Same(camera, ixFlow.Detection.Camera);
            Assert.Same(ixFlow, camera.PositionFlow);

            // Edited: the first work area left out, detection by I/O.
            Run(() => LineNode<TreeNodePositionFlowIx>().MenuEdit_Click(null, null), form =>
            {
                // Unticking the first area removes it from the flow; the area left is renumbered
                // to 1 and the removed one loses its flow.
                Find<ListView>(form, "_lsvWorkAreas").Items[0].Checked = false;
                Find<RadioButton>(form, "_rbtnIO").Checked = true;
                Ok(form);
            });
            Assert.Equal(new[] { task.IxWAs[1] }, ixFlow.IxWAs.Cast<LgIxWA>());
            Assert.Equal(1, task.IxWAs[1].Order);
            Assert.Null(task.IxWAs[0].PositionFlow);
            Assert.Equal(DetectionType.IO, ixFlow.Detection.Detection);
            // Detection by I/O frees the camera again.
            Assert.Null(camera.PositionFlow);
        }

        [Fact]
        public void WhatTheLineStillUsesIsNotDeleted()
        {
            AddPickController();
            AddConveyor();
            Command("Rbn_ConvWa_ID", Ok);
            AddFromGallery("LocateDRAVEVIOCameraId");
            // Camera detection ties the controller, conveyor, work area and camera into one flow.
            Command("Rbn_AddConvFlow_ID", form =>
            {
                Find<RadioButton>(form, "_rbtnCamera").Checked = true;
                Ok(form);
            });

            // Each refusal is a message, and no confirmation is asked.
            foreach (TreeNodeBase node in new TreeNodeBase[] { LineNode<TreeNodeController>(), LineNode<TreeNodeConveyor>(), LineNode<TreeNodeTaskConvWa>(), LineNode<TreeNodeCamera>() })
                Assert.Equal(new[] { "MessageBoxForm" }, Run(() => node.MenuRemove_Click(null, null), Answer("OK")));
            Assert.Single(_project.Controllers);
            Assert.Single(_project.Conveyors);
            Assert.Single(_project.Cameras);
            // The one work area is still there.
            Assert.Single(_project.GetAllWAs());
        }

        [Fact]
        public void NamesInUseAreRefused()
        {
            LgConveyor first = AddConveyor();
            LgConveyor second = AddConveyor();
            // Both nodes are of the same type, so the second is found by its conveyor reference.
            TreeNodeConveyor node = Nodes(UIManager.Browser.LineTreeView.Nodes).OfType<TreeNodeConveyor>().Single(n => n.RefLgConveyor == second);
            string error;
            // Renaming the second conveyor to the first's name is refused with an error, and the
            // name stays as it was.
            Assert.False(node.CheckAfterLabelEdit(first.Name, out error));
            Assert.NotEqual(first.Name, second.Name);
            Assert.NotEmpty(error);

            // A work area named as another one: the dialog says so and stays open.
            AddPickController();
            Command("Rbn_ConvWa_ID", Ok);
            string used = _project.GetAllWAs()[0].Name;
            Assert.Equal(new[] { "FrmManagerConvWa", "MessageBoxForm" }, Command("Rbn_ConvWa_ID", form =>
            {
                Find<TextBox>(form, "_tbName").Text = used;
                // Ok blocks while the message box is open until Answer("OK") closes it; Cancel
                // then closes the form, so no second area is made.
                Ok(form);
                Click(form, "_btnCancel");
            }, Answer("OK")));
            Assert.Single(_project.GetAllWAs());
        }

        [Fact]
        public void ABoardInUseStaysOnItsController()
        {
            LgController controller = AddPickController();
            AddConveyor();
            Command("Rbn_ConvWa_ID", Ok);
            // The work area marks CNV1 as used.
            Assert.True(Assert.Single(controller.ConveyorBoards).Used);

            // FrmBase is the properties form and Change opens the chooser. Unchecking the used
            // board and pressing Ok there is refused with a message, and both forms are then
            // cancelled.
            Assert.Equal(new[] { "FrmBase", "FrmManagerPickCtrl", "MessageBoxForm" }, Run(() => LineNode<TreeNodeController>().MenuEdit_Click(null, null), props =>
            {
                Click(props, "_btnChange");
                Click(props, "_btnCancel");
            }, change =>
            {
                Find<ListView>(change, "_lsvConveyors").Items[0].Checked = false;
                Ok(change);
                Click(change, "_btnCancel");
            }, Answer("OK")));
            // The board stays on the controller.
            Assert.Equal("CNV1", Assert.Single(controller.ConveyorBoards).Name);
        }

        [Fact]
        public void TheChosenDetectionCameraIsShownInTheStation()
        {
            AddPickController();
            AddConveyor();
            Command("Rbn_ConvWa_ID", Ok);
            AddFromGallery("LocateDRAVEVIOCameraId");
            AddFromGallery("LocateDRAVEVIOCameraId");
            // The second camera is chosen, so the check cannot pass by the first being shown by
            // default.
            LgCamera second = _project.Cameras.Cast<LgCamera>().Last();

            object[] selected = null;
            Command("Rbn_AddConvFlow_ID", form =>
            {
                Find<RadioButton>(form, "_rbtnCamera").Checked = true;
                Find<ComboBox>(form, "_cbCamera").SelectedItem = second;
                // Captured while the form is still open, before Cancel closes it.
                selected = Selection.SelectedObjects.Cast<object>().ToArray();
                Click(form, "_btnCancel");
            });
            Assert.Contains(second.VirtualCamera, selected);
        }
    }
}
