/*
 * UI tests that drive the add-in in-process, the way a user would. The constructor opens the
 * station and loads a project, and each test then builds the UI and works it through commands,
 * context menus, keys and dialogs using the User helpers. User.Answering runs an action that opens
 * modal forms and hands each form to a scripted answer from inside that form's own message loop.
 * WaitFor pumps both the WinForms and the WPF queues while simulation work runs. The config file,
 * the temp folder and the simulator are shared with other tests, so Dispose stops the simulation,
 * clears the UI, writes back the saved config and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickingRuntime;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using Xunit;

namespace PickMasterPP.UI.Tests
{
    /// <summary>
    /// The user's part in a dialog: each modal form the action opens is handed, in turn, to the
    /// next answer (a form with no answer left is closed), and the forms' captions are returned.
    /// Answers run from the form's own message loop, so an answer may open a further dialog.
    /// </summary>
    static class User
    {
        /// <summary>
        /// A Forms timer only ticks while a message loop is running, so the modal dialog that the
        /// action opens is what drives the answers. Answers are consumed in the order the forms are
        /// discovered. The returned captions include forms that were closed by default, so tests
        /// use the count to check how many dialogs appeared.
        /// </summary>
        public static List<string> Answering(Action action, params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            // Records each form once so a dialog that stays open across several ticks is not
            // handed a second answer; it also supplies the captions that are returned.
            var seen = new List<Form>();
            // Keeps only the first exception, because an exception thrown inside the dialog's loop
            // would otherwise be lost; it is rethrown once the action has returned.
            Exception failed = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The ToList snapshot is needed because answers can open or close forms, which
                // changes OpenForms while it is being enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(form);
                    // Once the answers run out, any further dialog is closed so it cannot block
                    // the test forever.
                    Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : f => f.Close();
                    // BeginInvoke lets the tick handler return first and runs the answer from the
                    // form's loop, so an answer may itself open a modal dialog, which a later tick
                    // then picks up.
                    form.BeginInvoke(new Action(() =>
                    {
                        // Closing the form on failure ends its modal loop, so the action can still
                        // return.
                        try { answer(form); }
                        catch (Exception ex) { failed = failed ?? ex; form.Close(); }
                    }));
                }
            };
            timer.Start();
            // The timer is stopped even if the action throws, so it cannot keep answering forms in
            // later tests.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failed != null)
                throw new InvalidOperationException("An answer failed", failed);
            // Captions are returned in the order the forms were discovered.
            return seen.Select(f => f.Text).ToList();
        }

        /// <summary>Clicks the button of that name, or with that text.</summary>
        public static void Press(Control root, string button)
        {
            // First throws if no button matches either by name or by text. PerformClick runs the
            // button's normal click path.
            All(root).OfType<Button>().First(b => b.Name == button || b.Text == button).PerformClick();
        }

        /// <summary>
        /// Returns the first control of type T in depth-first order. A null name accepts any
        /// control of that type.
        /// </summary>
        public static T Find<T>(Control root, string name = null) where T : Control
        {
            return All(root).OfType<T>().First(c => name == null || c.Name == name);
        }

        /// <summary>Types the path into a file dialog and confirms it.</summary>
        public static void ChooseFile(Form dialog, string path, string button)
        {
            // The path goes into the first editable (DropDown style) combo box in the dialog,
            // which is where a file dialog takes a typed name.
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Press(dialog, button);
        }

        /// <summary>
        /// Walks the tree depth-first in pre-order, lazily, and never yields the root itself.
        /// </summary>
        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        /// <summary>The item of the node's context menu with that text, as a right click builds it.</summary>
        public static ToolStripItem Menu(TreeNodeBase node, string text)
        {
            // The menu is built on demand, so Items is read only after ShowContextMenuStrip.
            // Single throws when no item, or more than one, has the text.
            node.ShowContextMenuStrip();
            return node.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        /// <summary>Ends an in-place edit of the node's label with that text, as the tree view does.</summary>
        public static void EditLabel(TreeNode node, string label)
        {
            Raise(node.TreeView, "OnAfterLabelEdit", new NodeLabelEditEventArgs(node, label));
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void Key(Control control, Keys key)
        {
            Raise(control, "OnKeyDown", new KeyEventArgs(key));
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // Looks up the protected handler on the control's runtime type and invokes it. Any
            // exception the handler throws comes back wrapped in a TargetInvocationException.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>Runs the host's and the add-in's queued work until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            // Runs at most 200 rounds with a 50 ms sleep each, so the wait lasts roughly ten
            // seconds plus the time the work takes.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                // The pushed frame ends only when its Background-priority item runs, so every WPF
                // item queued at a higher priority runs first.
                var frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);
                Thread.Sleep(50);
            }
            // Asserting after the loop makes a timeout fail the test instead of letting it carry
            // on.
            Assert.True(condition());
        }

        /// <summary>Whether the host shows the command enabled, and the reason it gives when not.</summary>
        public static bool Enabled(string id, out string reason)
        {
            CommandBarButton button = CommandBarButton.FromID(id);
            // Reads the live enabled state through the nonpublic QueryEnabled, not a cached flag.
            bool enabled = (bool)typeof(CommandBarButton).GetMethod("QueryEnabled", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, null);
            // The static GetDisabledReason is given the button and its enabled state, and returns
            // the text the host would show.
            reason = (string)typeof(UIEnvironment).GetMethod("GetDisabledReason", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { button, enabled });
            return enabled;
        }
    }

    /// <summary>
    /// Jobs, calibration, simulation, export, runtime settings, help and the browser's commands,
    /// behind the licence check: the station's controller is in the project and the add-in's UI
    /// is open. UCJobManager (add and edit a job) hosts WPF through ElementHost, which Mono lacks:
    /// what it opens onto (job copy, delete, rename and select, a robot's settings) is run here.
    /// </summary>
    public class RunJobsTests : IDisposable
    {
        readonly RsIrc5Controller _controller;
        readonly PPProject _project;
        /// <summary>
        /// Field initializers run before the constructor body, so this is the config as it was
        /// before the test; Dispose writes it back because several tests change settings.
        /// </summary>
        readonly string _config = File.ReadAllText(Helper.PMConfigFileFullPath);
        /// <summary>
        /// Each test instance gets its own folder; the "N" format gives 32 hex digits with no
        /// separators.
        /// </summary>
        readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit creates one instance per test, so every test starts with a freshly opened station
        /// and loaded project. The station is opened before the project is loaded.
        /// </summary>
        public RunJobsTests()
        {
            _controller = Host.OpenStation();
            _project = Host.LoadProject();
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The simulation is stopped and awaited before the UI is cleared; only then are the
            // config restored and the folder deleted recursively.
            Simulator.StopAsync().Wait();
            UIManager.ClearUI();
            File.WriteAllText(Helper.PMConfigFileFullPath, _config);
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// A folder in the test's own folder. The add-in writes its files there with a backslash
        /// before the name; on this system that stays a file name unless MONO_IOMAP is set.
        /// </summary>
        string Out
        {
            // CreateDirectory returns the existing folder if it is already there, so reading Out
            // more than once is harmless.
            get { return Directory.CreateDirectory(Path.Combine(_folder, "out")).FullName; }
        }

        Mechanism Robot
        {
            get { return _controller.Tasks[0].Mechanism; }
        }

        LgController Controller()
        {
            // Reuses the first project controller if there is one, otherwise creates one from the
            // station controller with all its tasks, so repeated calls never add a second
            // controller.
            return _project.Controllers.Count > 0 ? _project.Controllers[0]
                : _project.CreateController(_controller, new List<object>(_controller.Tasks), new List<string>(), null);
        }

        LgJob Job(string name)
        {
            // Each job gets a single job task that refers to the project controller's first task;
            // calling Controller here creates that controller if it is still missing.
            var job = new LgJob { Name = name };
            job.JobTasks.Add(new LgJobTask(Controller().Tasks[0]));
            _project.Jobs.Add(job, true);
            return job;
        }

        static List<TreeNodeBase> JobNodes()
        {
            // The list is re-read on every call, so after a copy, rename or delete it reflects the
            // current tree.
            return UIManager.Browser.JobsTreeView.Nodes[0].Nodes.Cast<TreeNodeBase>().ToList();
        }

        static TreeNodeBase TaskNode()
        {
            // Second root of the line tree, its first child, then that node's first child; the
            // tests treat this node as the robot task.
            return (TreeNodeBase)UIManager.Browser.LineTreeView.Nodes[1].Nodes[0].Nodes[0];
        }

        static void Run(string command)
        {
            CommandBarButton.FromID(command).Execute();
        }

        // Job 10: manage jobs (copy, rename, delete in the jobs tree).
        [Fact]
        public void JobsAreCopiedRenamedAndDeletedInTheJobsTree()
        {
            LgJob job = Job("Job1");
            UIManager.InitUI();

            // The copy is appended as the second job, with a new ID but the same referenced task.
            User.Menu(JobNodes()[0], "Copy Job").PerformClick();
            LgJob copy = _project.Jobs[1];
            Assert.Equal(new[] { "Job1", copy.Name }, JobNodes().Select(n => n.Text));
            Assert.NotEqual(job.ID, copy.ID);
            Assert.Equal(job.JobTasks[0].RefTask, copy.JobTasks[0].RefTask);

            // Ending a label edit on the copy's node is what renames the job itself.
            User.EditLabel(JobNodes()[1], "Packing");
            Assert.Equal("Packing", copy.Name);

            // The delete confirmation is answered Yes, so only the copy, now named Packing, is
            // left.
            User.Answering(() => User.Menu(JobNodes()[0], "Delete").PerformClick(), box => User.Press(box, "Yes"));
            Assert.Same(copy, _project.Jobs.Cast<LgJob>().Single());
            Assert.Equal("Packing", JobNodes().Single().Text);
        }

        // Job 10: a robot's settings in a job (speed, RAPID module loaded and saved).
        [Fact]
        public void RobotSpeedAndRapidModuleAreEditedForTheJob()
        {
            LgJobTask robot = Job("Job1").JobTasks[0];
            UIManager.InitUI();
            string module = Path.Combine(_folder, "Pick.prg");
            File.WriteAllText(module, "MODULE Pick\nENDMODULE\n");

            // Answers are matched in order. The settings form is answered first; within it,
            // _btnAddRapid opens the Open dialog and _btnExport opens the Save dialog, and the
            // timer picks each up because the settings answer runs in a message loop.
            User.Answering(() => new TreeNodeJobTask(robot).MenuEdit_Click(null, null),
                settings =>
                {
                    User.Press(settings, "_btnFullSpeed");
                    User.Press(settings, "_btnAddRapid");
                    User.Press(settings, "_btnExport");
                    User.Press(settings, "_btnOK");
                },
                open => User.ChooseFile(open, module, "Open"),
                save => User.ChooseFile(save, Path.Combine(Out, "Saved.prg"), "Save"));

            // The full-speed button leaves the speed at 500.
            Assert.Equal(500, robot.RobotSettings.RobotSpeed);
            Assert.Equal(module, robot.RobotSettings.RapidModule.FilePath);
            // The exported module matches the loaded file byte for byte.
            Assert.Equal("MODULE Pick\nENDMODULE\n", File.ReadAllText(Out + "\\Saved.prg"));
        }

        // Job 12: quick base-frame calibration of all controllers.
        [Fact]
        public void QuickCalibrationWritesTheRobotBaseFrames()
        {
            Controller();
            UIManager.InitUI();
            // Moving the robot 1 along x makes the robot differ from its controller's base frame,
            // which gives the calibration something to write.
            Robot.Transform.Matrix = new Matrix4(new Vector3(1, 0, 0));

            User.Answering(() => Run("Rbn_Simulation_QuickBaseFramCal_ID"), box => User.Press(box, "OK"));

            // After calibration the base frame's x translation is 1, compared to 6 decimal places.
            Assert.Equal(1, _controller.MechanicalUnits[0].BaseFrame.Matrix.Translation.x, 6);
            LgTask task = _project.Controllers[0].Tasks[0];
            // CheckBaseFrame recomputes the flag, which stays false once the frames agree.
            task.CheckBaseFrame();
            Assert.False(task.RobBaseFrameChanged);
        }

        // Job 12: the calibration editor, without restart.
        [Fact]
        public void CalibrationEditorCalibratesTheCheckedControllers()
        {
            Controller();
            UIManager.InitUI();
            Robot.Transform.Matrix = new Matrix4(new Vector3(0, 2, 0));

            User.Answering(() => Run("Rbn_Simulation_EditCalibration_ID"), form =>
            {
                // Only the first controller is checked, and restart is turned off, so the logger
                // must report that the controller needs a restart.
                User.Find<TreeView>(form, "_tvControllers").Nodes[0].Checked = true;
                User.Find<CheckBox>(form, "_cbRestart").Checked = false;
                User.Press(form, "_btnOK");
            });

            Assert.Equal(2, _controller.MechanicalUnits[0].BaseFrame.Matrix.Translation.y, 6);
            Assert.Contains(Logger.Messages, m => m.Text.EndsWith("must be restarted to use the new base frames."));
        }

        // Job 13: quick start of the job picked among several, pause, resume, the operator
        // interface, stop, reset and record as viewer.
        [Fact]
        public void QuickStartSimulatesThePickedJobUntilStopped()
        {
            // The line library is loaded and disconnected from its library before it becomes the
            // project's virtual line.
            SmartComponent line = (SmartComponent)Helper.LoadLibraryFile(Helper.PPLibFolderSc + "PMLine.rslib", true);
            line.DisconnectFromLibrary();
            _project.VirtualLine = line;
            Job("Job1");
            LgJob job = Job("Job2");
            UIManager.InitUI();
            string lineFile = Helper.PPPMFolder + "PMPPLine.pmline";
            // Deleting the line file first means its existence later proves that the quick start
            // wrote it.
            File.Delete(lineFile);

            // The runtime server lives only for the using block, so Reset below runs after it has
            // been disposed.
            using (RuntimeServer.StartFromConfig(Helper.PMConfigFileFullPath))
            {
                User.Answering(() => Run("Rbn_Simulation_QuickStart_ID"), select =>
                {
                    // Index 1 picks Job2 from the two jobs, and it is Job2's state that is then
                    // awaited.
                    User.Find<ListBox>(select, "_lbJobs").SelectedIndex = 1;
                    User.Press(select, "_btnOK");
                });
                User.WaitFor(() => job.State == JobState.Running);
                Assert.Equal(SimulationState.Started, Simulator.State);
                Assert.Contains(job.VirtualJob, line.GraphicComponents);
                Assert.True(File.Exists(lineFile));
                // Waits until QuickStart is enabled again, because it is reused below to resume
                // after the pause.
                User.WaitFor(() => CommandBarButton.FromID("Rbn_Simulation_QuickStart_ID").DefaultEnabled);

                Run("Rbn_Simulation_Pause_ID");
                Assert.Equal(SimulationState.Paused, Simulator.State);
                Run("Rbn_Simulation_QuickStart_ID");
                Assert.Equal(SimulationState.Started, Simulator.State);

                // The operator panel's WPF content cannot load under Mono: the command gets as far
                // as the panel's activation, whose failure ShowOperationInterface logs.
                Run("Rbn_Simulation_OperatorInterface_ID");
                Assert.Contains(Logger.Messages, m => m.Text.Contains("UCOperatorsPanel.ActivateControl"));

                Run("Rbn_Simulation_Stop_ID");
                User.WaitFor(() => Simulator.State == SimulationState.Stopped);
                // Stopping the simulator also stops the job.
                Assert.Equal(JobState.Stopped, job.State);
            }
            Run("Rbn_Simulation_Reset_ID");
            // Reset takes the job's virtual component back out of the line.
            Assert.DoesNotContain(job.VirtualJob, line.GraphicComponents);

            Run("Rbn_Simulation_RecordViewer_ID");
            Assert.True(_project.RecordSimulationAsViewer);
        }

        // Job 14: export of the line and each job's project to a chosen folder.
        [Fact]
        public void ExportWritesTheLineAndEachJobsProject()
        {
            Job("Job1");
            Job("Job2");
            UIManager.InitUI();

            User.Answering(() => Run("Rbn_Transfer_Export_ID"), form =>
            {
                User.Find<TextBox>(form, "tbxFolderPath").Text = Out;
                User.Press(form, "_btnOK");
            });

            // The exported line file's root Id attribute must equal the project ID, and each job
            // gets a .pmproj file named after it.
            Assert.Equal(_project.ID, System.Xml.Linq.XElement.Parse(File.ReadAllText(Out + "\\PMPPLine.pmline")).Attribute("Id").Value);
            Assert.True(File.Exists(Out + "\\Job1.pmproj"));
            Assert.True(File.Exists(Out + "\\Job2.pmproj"));
        }

        // Job 15: the virtual runtime's settings, stored in the config file.
        [Fact]
        public void RuntimeSettingsAreStoredInTheConfigFile()
        {
            UIManager.InitUI();
            // The first root of the line tree is the node that carries the Controller Settings
            // menu.
            var configuration = (TreeNodeBase)UIManager.Browser.LineTreeView.Nodes[0];

            User.Answering(() => User.Menu(configuration, "Controller Settings").PerformClick(), form =>
            {
                // Click goes through OnClick so the checkbox toggles and its handlers run as they
                // would for a user.
                User.Click(User.Find<CheckBox>(form, "_cbxAutostartVPM"));
                User.Find<ComboBox>(form, "_cmbDisplayMode").SelectedItem = "Normal";
                User.Click(User.Find<CheckBox>(form, "_cbxGenerateLine"));
                User.Press(form, "_btnOK");
            }, warning => User.Press(warning, "OK"));

            Assert.True(Helper.AutoStartVPM);
            Assert.False(Helper.GenerateLineFileAtSimStart);
            Assert.Equal("Normal", XmlHelper.GetConfigValue("WindowStyle"));
            // The first installation found (the runtime stand-in once it has run here), else none.
            Assert.Equal(Helper.GetVirtualPMInstallations().Select(i => i.InstallLocation).FirstOrDefault() ?? string.Empty, XmlHelper.GetConfigValue("PMInstallLocation"));
        }

        // Job 16: the About box.
        [Fact]
        public void AboutShowsVersionAndLicenceDate()
        {
            UIManager.InitUI();
            AboutPickMaster about = null;

            User.Answering(() => Run("Rbn_HelpGroup_About_ID"), form =>
            {
                // The About control is kept so its labels can be read after the dialog has closed.
                about = User.Find<AboutPickMaster>(form);
                User.Press(form, "OK");
            });

            Assert.Equal(typeof(AboutPickMaster).Assembly.GetName().Version.ToString(), User.Find<Label>(about, "_lbProductVersion").Text);
            Assert.Equal("License valid until " + MainClass.LicenseExpirationDate, User.Find<Label>(about, "_lbLicenseInfo").Text);
        }

        // Job 16: the help pages the forms open and the manual ship beside the add-in. (They open
        // in the system's viewer; Mono here has none and refuses to start a document.)
        [Fact]
        public void HelpPagesAndTheManualShipBesideTheAddIn()
        {
            Assert.True(File.Exists(Helper.PPManualPdf));
            // Each public field of ChmDef holds a file name relative to the help folder, and the
            // field's name is used as the failure message.
            foreach (FieldInfo topic in typeof(ChmDef).GetFields())
                Assert.True(File.Exists(Helper.PPHelpFolder + topic.GetValue(null)), topic.Name);
        }

        // Job 17: browser commands on a robot task (jump home, set position, examine, and the
        // warning reason once its robot was moved).
        [Fact]
        public void BrowserCommandsRunOnTheSelectedNode()
        {
            LgTask task = Controller().Tasks[0];
            UIManager.InitUI();
            // Home at zero and joints at one make the effect of Jump Home visible in the joint
            // values.
            Robot.HomePosition = new double[] { 0, 0, 0, 0, 0, 0 };
            Robot.SetJointValues(new double[] { 1, 1, 1, 1, 1, 1 }, false);
            var ran = new List<string>();
            EventHandler<ExecuteCommandEventArgs> record = (s, e) => ran.Add(e.Id);
            // Buttons are shared by id, so the recorders are removed in the finally block and
            // cannot leak into other tests.
            CommandBarButton.FromID("SetPosition").ExecuteCommand += record;
            CommandBarButton.FromID("ViewExamine").ExecuteCommand += record;
            // The node is selected first because the Return key acts on the tree's selection,
            // which here leads to ViewExamine.
            UIManager.Browser.LineTreeView.SelectedNode = TaskNode();
            try
            {
                User.Menu(TaskNode(), "Jump Home").PerformClick();
                User.Menu(TaskNode(), "Set Position").PerformClick();
                User.Key(UIManager.Browser.LineTreeView, Keys.Return);
            }
            finally
            {
                CommandBarButton.FromID("SetPosition").ExecuteCommand -= record;
                CommandBarButton.FromID("ViewExamine").ExecuteCommand -= record;
            }
            Assert.Equal(Robot.HomePosition, Robot.JointValues);
            Assert.Equal(new[] { "SetPosition", "ViewExamine" }, ran);

            // Moving the robot and rechecking the base frame is what makes Show Warnings carry the
            // calibration reason and show exactly one box.
            Robot.Transform.Matrix = new Matrix4(new Vector3(1, 0, 0));
            task.CheckBaseFrame();
            ToolStripItem warning = User.Menu(TaskNode(), "Show Warnings");
            Assert.Equal("The robot base frame needs calibration.", warning.ToolTipText);
            Assert.Single(User.Answering(() => warning.PerformClick(), box => User.Press(box, "OK")));
        }

        // Rules the jobs rest on.

        [Fact]
        public void RenameRefusesANameInUse()
        {
            Job("Job1");
            LgJob job = Job("Job2");
            UIManager.InitUI();
            UIManager.Browser.JobsTreeView.SelectedNode = JobNodes()[1];
            // F2 starts an in-place edit on the selected node, which EditLabel then ends.
            User.Key(UIManager.Browser.JobsTreeView, Keys.F2);

            // A name already in use brings up exactly one message box and leaves the job's name
            // unchanged.
            Assert.Single(User.Answering(() => User.EditLabel(JobNodes()[1], "Job1"), box => User.Press(box, "OK")));

            Assert.Equal("Job2", job.Name);
        }

        [Fact]
        public void DeletingAJobNeedsConfirmation()
        {
            Job("Job1");
            UIManager.InitUI();

            // Answering No leaves both the project's job and its tree node in place.
            User.Answering(() => User.Menu(JobNodes()[0], "Delete").PerformClick(), box => User.Press(box, "No"));

            Assert.Equal(1, _project.Jobs.Count);
            Assert.Single(JobNodes());
        }

        [Fact]
        public void DeleteKeyOnARobotTaskLeavesTheStationAlone()
        {
            Controller();
            UIManager.InitUI();
            IntPtr onScreen = UIManager.Browser.LineTreeView.Handle;
            UIManager.Browser.LineTreeView.SelectedNode = TaskNode();
            // Selecting the task node selects the robot in the station, so the Delete key would
            // have something to act on.
            Assert.Contains(Robot, Selection.SelectedObjects.Cast<object>());

            User.Key(UIManager.Browser.LineTreeView, Keys.Delete);

            Assert.Contains(Robot, Station.ActiveStation.GraphicComponents);
        }

        [Fact]
        public void AddJobSaysWhatIsMissing()
        {
            // A box item is present, so the first reason concerns only the missing robot. Once a
            // controller is added, the reason changes to the missing tool.
            var item = new Item(eItemType.Box) { Name = "Box" };
            item.InitPost();
            _project.OtherItems.Add(item, true);
            UIManager.InitUI();
            string reason;

            Assert.False(User.Enabled("Rbn_AddJob_ID", out reason));
            Assert.Equal("There is no robot.", reason);
            Controller();
            Assert.False(User.Enabled("Rbn_AddJob_ID", out reason));
            Assert.Equal("There is no robot with a tool.", reason);
        }

        [Fact]
        public void QuickCalibrationWaitsForEveryControllerToStart()
        {
            Controller();
            UIManager.InitUI();
            Robot.Transform.Matrix = new Matrix4(new Vector3(1, 0, 0));
            // With the controller still starting, calibration shows two boxes and leaves the base
            // frame at zero.
            _controller.SystemState = SystemState.Starting;

            Assert.Equal(2, User.Answering(() => Run("Rbn_Simulation_QuickBaseFramCal_ID"), box => User.Press(box, "OK"), box => User.Press(box, "OK")).Count);

            Assert.Equal(0, _controller.MechanicalUnits[0].BaseFrame.Matrix.Translation.x);
        }

        [Fact]
        public void CancellingTheLineFileWarningKeepsTheLineFileAtStart()
        {
            UIManager.InitUI();
            CheckBox generate = null;

            User.Answering(() => User.Menu((TreeNodeBase)UIManager.Browser.LineTreeView.Nodes[0], "Controller Settings").PerformClick(), form =>
            {
                generate = User.Find<CheckBox>(form, "_cbxGenerateLine");
                User.Click(generate);
                User.Press(form, "_btnOK");
            }, warning => User.Press(warning, "Cancel"));

            // Cancelling the warning puts the checkbox back and keeps the setting on.
            Assert.True(generate.Checked);
            Assert.True(Helper.GenerateLineFileAtSimStart);
        }

        [Fact]
        public void PropertiesWindowShowsAnEditorBesideTheBrowser()
        {
            UIManager.InitUI();
            Window window = UIManager.Browser.PropertiesToolWindow;
            var editor = new UCSelectJob();

            UIManager.ShowUCIntoPropertiesTW(editor);
            Assert.Contains(window, UIEnvironment.Windows);
            Assert.Same(editor, window.Control);
            Assert.True(window.Visible);
            // Cancelling inside the editor hides the properties window that hosted it.
            editor.SendCancelPressed();
            Assert.False(window.Visible);
        }

        [Fact]
        public void EveryCommandOfTheTabHasItsOwnId()
        {
            UIManager.InitUI();

            string[] ids = Host.Controls(UIManager.TabPickMasterPP.RibbonTab).Select(c => c.Id).Where(id => id != null).ToArray();

            // Distinct keeps the first occurrences in order, so this holds only when no id
            // repeats.
            Assert.Equal(ids.Distinct(), ids);
        }
    }
}
