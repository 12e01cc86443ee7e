/*
 * Drives the operator panel's view model against a runtime server started from the configuration.
 * Calls and commands run on one shared dispatcher thread through Ui, while the tests poll with
 * Cell.WaitFor for state that changes asynchronously. Most tests build the line's job with
 * DistributedJob and open the panel on it. They then start jobs, pause a robot, tune a parameter,
 * run a schedule or feed statistics, and check what the view model shows and what reaches the
 * project or the runtime. Dispose stops any running simulation, detaches the panel and stops the
 * server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickingRuntime;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.DataLayer.Tests;
using PickMasterPP.OperatorsPanel;
using Xunit;

namespace PickMasterPP.WPF.Tests
{
    /// <summary>The operator panel's view model as its view drives it, against the runtime's stand-in.</summary>
    public class OperatorsPanelTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own server, which
        /// Dispose stops.
        /// </summary>
        readonly RuntimeServer server = RuntimeServer.StartFromConfig(Helper.PMConfigFileFullPath);
        OperatorsPanelViewModel panel;

        public void Dispose()
        {
            if (Simulator.State != SimulationState.Stopped)
            {
                // The project's jobs are stopped first, waiting up to 30 s, before the simulator
                // is told to stop.
                Ui(() => PPProject.Project.Jobs.StopPMProjects()).Wait(30000);
                Ui(() => Simulator.StopAsync());
            }
            // The panel is null when a test failed before opening it. Detaching stops it from
            // following the project's jobs.
            panel?.RemoveEventHandlers();
            server.Stop();
        }

        /// <summary>
        /// The field is static, so once started, one dispatcher thread serves every later call in
        /// the process.
        /// </summary>
        static Dispatcher ui;

        /// <summary>
        /// Runs the call on a thread that pumps a dispatcher, as the host's UI thread does, and
        /// passes its exception on.
        /// </summary>
        internal static T Ui<T>(Func<T> call)
        {
            if (ui == null)
            {
                var ready = new ManualResetEventSlim();
                // The thread is a background thread, so its endless dispatcher loop does not keep
                // the process alive. The wait on ready holds until the field is set, so
                // BeginInvoke below never sees null.
                new Thread(() => { ui = Dispatcher.CurrentDispatcher; ready.Set(); Dispatcher.Run(); }) { IsBackground = true }.Start();
                ready.Wait();
            }
            Exception error = null;
            T result = default(T);
            var done = new ManualResetEventSlim();
            // The exception is caught on the dispatcher thread and rethrown, wrapped, on the
            // test's thread. done is set in both cases, so the wait below ends either way.
            ui.BeginInvoke(DispatcherPriority.Normal, new Action(() => { try { result = call(); } catch (Exception e) { error = e; } done.Set(); }));
            // A call that has not finished within 30 s fails the test instead of hanging it.
            Assert.True(done.Wait(30000), "The UI thread does not answer");
            if (error != null)
                throw new Exception("On the UI thread", error);
            return result;
        }

        static void Run(System.Windows.Input.ICommand command)
        {
            // Ui needs a result, so the command's Execute is wrapped to return 0.
            Ui(() => { command.Execute(null); return 0; });
        }

        /// <summary>The line's job with the box distributed to its work area, as the job editor leaves it.</summary>
        internal static LgJob DistributedJob()
        {
            LgJob job = Ui(() => Cell.Line());
            LgJobPosFlowBase flow = job.JobFlows[0];
            // The first item gets a single accepted distributor whose target is the flow's first
            // work area.
            flow.DistributorMap[(Item)job.Items[0]] = new List<Distributor> { new Distributor { Accepted = true, SelectedDistributor = flow.GetWorkAreas()[0] } };
            return job;
        }

        /// <summary>
        /// The panel open on the job; the flow then leaves the job, since simulating a flow needs
        /// the line's smart components.
        /// </summary>
        LgJob Open()
        {
            LgJob job = DistributedJob();
            panel = Ui(() => new OperatorsPanelViewModel());
            // The panel is created while the flow is still in the job, and the flow is removed
            // only afterwards.
            job.RemoveFlow(job.JobFlows[0]);
            return job;
        }

        [Fact]
        public void JobStartsPausesARobotShowsTheLogAndStops()
        {
            Open();
            JobViewModel jobVM = panel.CurrentJob;
            Run(jobVM.StartJobCmd);

            // Starting is asynchronous, so the test polls until the job runs and its stop command
            // is enabled.
            Cell.WaitFor(() => jobVM.State == JobState.Running && jobVM.StopJobCmd.CanExecute(null));
            RobotViewModel robot = jobVM.Robots.Single();
            Cell.WaitFor(() => robot.State == RobotState.Running && robot.PauseCmd.CanExecute(null));
            Run(robot.PauseCmd);
            Cell.WaitFor(() => robot.State == RobotState.Paused);
            Run(panel.RefreshLogCmd);
            Cell.WaitFor(() => panel.PMLogMessages.Count > 0);
            Assert.Contains(panel.PMLogMessages, m => m.Message == "Project PMPPProject.pmproj Running");
            Run(jobVM.StopJobCmd);
            Cell.WaitFor(() => jobVM.State == JobState.Stopped);
            Assert.Equal(SimulationState.Stopped, Simulator.State);
        }

        [Fact]
        public async Task TuningItemsAreGroupedAndATunedValueReachesTheRuntime()
        {
            LgJob job = Open();
            JobViewModel jobVM = panel.CurrentJob;
            Run(jobVM.StartJobCmd);

            Cell.WaitFor(() => jobVM.TuningRobots.Count == 1);
            LgJobTask task = job.JobTasks[0];
            TuningItemViewModel robot = jobVM.TuningRobots[0];
            Assert.Equal(task.ID, robot.Id);
            Assert.Equal("Box", jobVM.Items.Single().Name);
            Assert.Empty(jobVM.TuningWorkAreas);
            TuningParameterViewModel speed = robot.Parameters.Single(p => p.Name == "Speed");
            // Setting Value needs no command. The new speed reaches both the task's robot settings
            // and the runtime.
            speed.Value = 40;

            Cell.WaitFor(() => task.RobotSettings.RobotSpeed == 40);
            string project = Helper.PPPMFolder + XmlHelper.GetConfigValue("PMProjectName");
            // The runtime's copy is read back by the parameter's Path within the project folder
            // named in the configuration.
            Assert.Equal(40, await PMRIS2Helper.Instance.ParseTuningParameter(await PMRIS2Helper.Instance.ReadTuningParameter(project, speed.Path)));
        }

        [Fact]
        public void ScheduleMovesToTheNextJobWhenTheRunningJobsTimeIsUp()
        {
            LgJob first = Open();
            // The copy is made and added on the UI thread, and UpdateJobs then lists it in the
            // panel next to the original.
            LgJob second = Ui(() => { LgJob copy = first.Copy(); PPProject.Project.Jobs.Add(copy, true); return copy; });
            panel.UpdateJobs();
            foreach (JobViewModel jobVM in panel.Jobs)
            {
                panel.CurrentJob = jobVM;
                // Each job is made current and added in turn, so the schedule's order follows
                // panel.Jobs.
                Run(panel.AddToScheduleCmd);
            }
            Assert.Equal(new[] { first.ID, second.ID }, PPProject.Project.JobSchedule.Jobs.OrderBy(j => j.Order).Select(j => j.JobId));
            // A duration of 2 is used up by two simulator steps of 1000, the first of which leaves
            // the job running.
            panel.JobSchedule.ScheduleItems[0].Duration = 2;
            Run(panel.JobSchedule.RunJobScheduleCmd);
            Cell.WaitFor(() => first.State == JobState.Running);

            Ui(() => { Simulator.Step(1000); return 0; });
            Assert.Equal(JobState.Running, first.State);
            Ui(() => { Simulator.Step(1000); return 0; });
            Cell.WaitFor(() => panel.JobSchedule.ScheduleItems[1].Current);
            Cell.WaitFor(() => second.State == JobState.Running);
            Assert.False(panel.JobSchedule.ScheduleItems[0].Current);
            Assert.Null(panel.JobSchedule.NextItem);
        }

        [Fact]
        public void StatisticsRowsComeFromTheWorkAreaStatistics()
        {
            // Unlike Open, this leaves the flow in the job, and its first work area's ID keys the
            // statistics.
            LgJob job = DistributedJob();
            panel = Ui(() => new OperatorsPanelViewModel());
            LgJobWABase wa = job.JobFlows[0].GetWorkAreas()[0];
            var stats = new RIS2.Resource.WorkAreaStatistics { WorkAreaId = new Guid(wa.ID), CnvStops = 2, ContainerStatistics = new RIS2.Resource.ContainerStatistics() };
            stats.ItemStatisticsList.Add(new RIS2.Resource.ItemStatistics { Id = new Guid(job.Items[0].ID), Accepted = true, Used = 3, Skipped = 1, Overflow = 1, TotalOverflow = 2, Incoming = 5, TotalIncoming = 7 });
            // The runtime's reply as its formatter writes it.
            string reply = RIS2.RIS2Helper.Singleton.GetWorkAreaStatistics(new List<RIS2.Resource.WorkAreaStatistics> { stats });
            // The formatted reply is parsed into the add-in's WorkAreaStatistics and handed to the
            // job on the UI thread.
            Ui(() => { job.SendStatisticsChanged(new List<WorkAreaStatistics> { reply.Deserialize<WorkAreaStatistics>() }); return 0; });

            // Stops, then the box's accepted Detected (Distributed), Used, Skipped and Overflow rows.
            Assert.Equal(new object[] { "2", "5", "3", "1", "1" }, Column(panel.CurrentJob.dtWAStats, wa.Name));
            // The flow's column takes the totals instead: incoming 7 and overflow 2, where the
            // work area's column shows 5 and 1.
            Assert.Equal(new object[] { "2", "7", "3", "1", "2" }, Column(panel.CurrentJob.dtStats, job.JobFlows[0].Name));

            // A robot that sent no statistics is passed over.
            Ui(() => { job.SendStatisticsChanged(new List<WorkAreaStatistics> { reply.Deserialize<WorkAreaStatistics>(), null }); return 0; });
            Assert.Equal(new object[] { "2", "5", "3", "1", "1" }, Column(panel.CurrentJob.dtWAStats, wa.Name));
        }

        [Fact]
        public void PanelSchedulesWithoutAProjectScheduleAndLetsTheJobsGoWhenClosed()
        {
            // A project without a job schedule: the panel's own schedule takes the job.
            LgJob job = Ui(() => Cell.Line());
            PPProject.Project.JobSchedule = null;
            panel = Ui(() => new OperatorsPanelViewModel());
            Run(panel.AddToScheduleCmd);
            Assert.Single(panel.JobSchedule.ScheduleItems);

            // Closed, the panel no longer follows the project's jobs.
            Ui(() => { panel.RemoveEventHandlers(); job.FireObjectRemoved(); return 0; });
            Assert.Single(panel.Jobs);
        }

        /// <summary>
        /// Builds one column for the comparisons. It takes the stops row, found by its label with
        /// leading spaces, then the four rows starting two below the row labelled Box. If there is
        /// no Box row, FindIndex gives -1 and the rows are taken from row 1.
        /// </summary>
        static object[] Column(DataTable table, string name)
        {
            List<DataRow> rows = table.Rows.Cast<DataRow>().ToList();
            int product = rows.FindIndex(r => (string)r["Property"] == "Box");
            return new[] { rows.Single(r => (string)r["Property"] == "     No of stops")[name] }
                .Concat(rows.Skip(product + 2).Take(4).Select(r => r[name])).ToArray();
        }
    }
}
