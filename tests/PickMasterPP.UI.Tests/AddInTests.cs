/*
 * Drives the add-in's entry class and its UI manager against the host example station through the
 * Host helpers. ActivationTests check the station and licence gates, which act before any UI is
 * built. UITests open a fresh station per test, load the project and build the UI. They then check
 * the ribbon tab, the dialogs and document windows that commands open, the browser trees, and that
 * ClearUI removes the tab and windows. Dispose clears the UI after every test, so each test builds
 * it anew.
 */
using System.Linq;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.DataLayer;
using PickMasterPP.UI;
using Xunit;

namespace PickMasterPP.UI.Tests
{
    /// <summary>
    /// These tests never load the project or call InitUI, so only the checks made on activation are
    /// exercised.
    /// </summary>
    public class ActivationTests
    {
        [Fact]
        public void ActivationWithoutLicenceIsRefusedAndOpensNothing()
        {
            // A station must be open here, because without one CanActivate refuses (see the next
            // test).
            Host.OpenStation();
            var addIn = new MainClass();
            addIn.OnLoad();
            string reason;
            // CanActivate passes without a licence; the licence is refused only in OnActivate.
            Assert.True(addIn.CanActivate(out reason));

            addIn.OnActivate();

            // EndsWith allows any prefix before the logged text.
            Assert.Contains(Logger.Messages, m => m.Severity == LogMessageSeverity.Error && m.Text.EndsWith("A valid license is missing."));
            // The tab and both tool windows must be absent, so the refusal comes before any UI is
            // built.
            Assert.Null(UIEnvironment.RibbonTabs["PickMasterTab_ID"]);
            Assert.Null(UIEnvironment.Windows["PickMaster_BrowserTW_ID"]);
            Assert.Null(UIEnvironment.Windows["PickMaster_RightTW_ID"]);
        }

        [Fact]
        public void CannotActivateWithoutStation()
        {
            // With no active project there is no station open, which is the case CanActivate must
            // refuse.
            Project.ActiveProject = null;
            string reason;
            Assert.False(new MainClass().CanActivate(out reason));
            // The refusal must carry a non-empty reason.
            Assert.NotEmpty(reason);
        }
    }

    /// <summary>Behind the licence check: each test starts where OpenAddIn starts.</summary>
    public class UITests : System.IDisposable
    {
        /// <summary>
        /// The station's first IRC5 controller, which BrowserShowsLineAndJobsTrees registers in the
        /// project.
        /// </summary>
        readonly RsIrc5Controller _controller;

        public UITests()
        {
            // xUnit makes a new instance for each test, so every test gets a freshly opened
            // station.
            _controller = Host.OpenStation();
        }

        public void Dispose()
        {
            // Runs even after a failed test, so no tab or window is left for the next one.
            UIManager.ClearUI();
        }

        [Fact]
        public void RibbonTabHoldsEveryCommandAndIsActive()
        {
            // The project is loaded before InitUI, the same order OpenAddIn uses.
            Host.LoadProject();
            UIManager.InitUI();

            RibbonTab tab = UIEnvironment.RibbonTabs[0];
            Assert.Equal("PickMasterTab_ID", tab.Id);
            // InitUI also makes its tab the active one.
            Assert.Same(tab, UIEnvironment.ActiveRibbonTab);
            // Distinct keeps the first appearance of each id, so a command placed twice counts
            // once and the tab's order is kept.
            string[] ids = Host.Controls(tab).OfType<CommandBarButton>().Select(b => b.Id).Distinct().ToArray();
            Assert.Equal(new[]
            {
                "Rbn_AddPickctrl_ID", "Rbn_AddGripper_BrowseLib_ID", "Rbn_AddConveyor_BrowseLib_ID", "Rbn_ConvWa_ID", "Rbn_IxWa_ID",
                "Rbn_AddConvFlow_ID", "Rbn_AddIxFlow_ID", "Rbn_ProductDataGroup_Items", "Rbn_ProductDataGroup_PalletPattern",
                "Rbn_AddJob_ID", "Rbn_EditJob_ID", "Rbn_Simulation_QuickBaseFramCal_ID", "Rbn_Simulation_EditCalibration_ID",
                "Rbn_Simulation_QuickStart_ID", "Rbn_Simulation_OperatorInterface_ID", "Rbn_Simulation_RecordViewer_ID",
                "Rbn_Simulation_Pause_ID", "Rbn_Simulation_Stop_ID", "Rbn_Simulation_Reset_ID", "Rbn_Simulation_SimulatedFlows_ID",
                "Rbn_Transfer_Export_ID", "ViewFreehandModeMove", "ViewFreehandModeRotate", "Rbn_Library_ID",
                "Rbn_HelpGroup_Help_ID", "Rbn_HelpGroup_About_ID"
            }, ids);
            // Popups and galleries are checked on their own, in tab order. The first four are the
            // galleries LineJobsTests opens to add a gripper, conveyor, camera and sensor.
            Assert.Equal(new[] { "LocateDRAVEVIOGripperId", "LocateDRAVEVIOConveyorId", "LocateDRAVEVIOCameraId", "LocateABBIOSensorId",
                "Rbn_Job_Pop_ID", "Rbn_Simulation_CalibrationPop_ID", "Rbn_Simulation_StartPop_ID" },
                Host.Controls(tab).OfType<CommandBarGalleryPopup>().Select(g => g.Id));
        }

        // UCJobManager (add job, and edit job, whose handler names it) and UCOperatorsPanel (operator
        // interface) host WPF through ElementHost, which Mono lacks: those commands are left out.
        [Theory]
        [InlineData("Rbn_AddPickctrl_ID", "FrmManagerPickCtrl")]
        [InlineData("Rbn_ConvWa_ID", "FrmManagerConvWa")]
        [InlineData("Rbn_IxWa_ID", "FrmManagerIxWa")]
        [InlineData("Rbn_AddConvFlow_ID", "FrmManagerConvFlow")]
        [InlineData("Rbn_AddIxFlow_ID", "FrmManagerIxFlow")]
        [InlineData("Rbn_Simulation_QuickStart_ID", "UCSelectJob")]
        [InlineData("Rbn_Simulation_EditCalibration_ID", "FrmManagerCalibration")]
        [InlineData("Rbn_Transfer_Export_ID", "UCBrowse")]
        [InlineData("Rbn_HelpGroup_About_ID", "AboutPickMaster")]
        public void CommandOpensItsDialog(string id, string dialog)
        {
            Host.LoadProject();
            UIManager.InitUI();

            // DialogsOf closes each modal dialog it sees, so Execute returns. The expected name
            // may be the dialog's type or that of any control inside it.
            Assert.Contains(dialog, Host.DialogsOf(() => CommandBarButton.FromID(id).Execute()));
        }

        [Theory]
        [InlineData("Rbn_ProductDataGroup_Items", "UCItemManager")]
        [InlineData("Rbn_ProductDataGroup_PalletPattern", "UCPatternManager")]
        [InlineData("Rbn_Simulation_SimulatedFlows_ID", "UCManagerSimProductFlow")]
        [InlineData("Rbn_Library_ID", "UCLibraryEdit")]
        public void CommandOpensItsDocumentWindow(string id, string editor)
        {
            Host.LoadProject();
            UIManager.InitUI();

            // These commands open a document window rather than a modal dialog, so Execute returns
            // without any dialog handling.
            CommandBarButton.FromID(id).Execute();

            // Single fails if the editor opened twice or not at all.
            Window window = UIEnvironment.Windows.OfType<DocumentWindow>().Single(w => w.Control.GetType().Name == editor);
            window.Close();
            // Closing must also remove the window from the environment's list.
            Assert.DoesNotContain(window, UIEnvironment.Windows);
        }

        [Fact]
        public void BrowserShowsLineAndJobsTrees()
        {
            PPProject project = Host.LoadProject();
            // The controller is registered with all its tasks and no boards before InitUI, so the
            // tree is built already holding it.
            project.CreateController(_controller, new System.Collections.Generic.List<object>(_controller.Tasks), new System.Collections.Generic.List<string>(), null);
            project.Jobs.Add(new LgJob { Name = "Job1" }, true);
            UIManager.InitUI();

            var line = UIManager.Browser.LineTreeView.Nodes.Cast<System.Windows.Forms.TreeNode>().ToList();
            // The top nodes of the line tree, in this order.
            Assert.Equal(new[] { typeof(TreeNodeConfiguration), typeof(TreeNodeControllers), typeof(TreeNodeConveyors), typeof(TreeNodeSensors), typeof(TreeNodePositionFlows) },
                line.Select(n => n.GetType()));
            // line[1] is the controllers node, and it must hold just the controller added above.
            Assert.IsType<TreeNodeController>(Assert.Single(line[1].Nodes.Cast<System.Windows.Forms.TreeNode>()));
            var jobs = UIManager.Browser.JobsTreeView.Nodes[0];
            Assert.IsType<TreeNodeJobs>(jobs);
            // The jobs tree's first node holds one child per job, named as the job.
            Assert.Equal("Job1", Assert.Single(jobs.Nodes.Cast<System.Windows.Forms.TreeNode>()).Text);
        }

        [Fact]
        public void ClearUIRemovesTabAndWindows()
        {
            Host.LoadProject();
            UIManager.InitUI();
            // Checked first, so the null checks below prove removal and not mere absence.
            Assert.NotNull(UIEnvironment.Windows["PickMaster_BrowserTW_ID"]);

            UIManager.ClearUI();

            Assert.Null(UIEnvironment.RibbonTabs["PickMasterTab_ID"]);
            Assert.Null(UIEnvironment.Windows["PickMaster_BrowserTW_ID"]);
            Assert.Null(UIEnvironment.Windows["PickMaster_RightTW_ID"]);
            // ClearUI must leave the host's Home tab visible.
            Assert.True(UIEnvironment.RibbonTabs["Home"].Visible);
        }
    }
}
