/*
 * Drives jobs against a runtime server started in-process from the test config file: start and
 * stop, statistics, tuning, log messages, status queries, and the tuning export of an indexed work
 * area. The test framework makes a new class instance for each test, so each test starts its own
 * server in the field initializer and stops it in Dispose. Replies come back through events, so
 * the tests subscribe before sending a request and then poll with Cell.WaitFor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickingRuntime;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using Xunit;

namespace PickMasterPP.DataLayer.Tests
{
    /// <summary>Jobs driven on the picking runtime's stand-in, started in-process.</summary>
    public class RuntimeTests : IDisposable
    {
        /// <summary>
        /// A field initializer runs once per test instance, so each test talks to a server it
        /// started itself.
        /// </summary>
        readonly RuntimeServer server = RuntimeServer.StartFromConfig(Helper.PMConfigFileFullPath);

        public void Dispose()
        {
            server.Stop();
        }

        [Fact]
        public async Task JobStartsAndStopsWithStateFromTheRuntime()
        {
            LgJob job = Cell.Started();
            // Started waits only for the job's state, so the robot's Running state is polled
            // separately.
            Cell.WaitFor(() => job.JobTasks[0].State == RobotState.Running);
            Assert.Equal(SimulationState.Started, Simulator.State);

            // The stop is awaited, yet the job's Stopped state is still polled, since it is
            // expected to arrive after the call returns.
            await PPProject.Project.Jobs.StopPMProjects();
            Cell.WaitFor(() => job.State == JobState.Stopped);
            Assert.Equal(SimulationState.Stopped, Simulator.State);
        }

        [Fact]
        public async Task StatisticsComeForTheRobotsWorkAreas()
        {
            LgJob job = Cell.Started();
            List<WorkAreaStatistics> stats = null;
            job.StatisticsChanged += (s, e) => stats = (List<WorkAreaStatistics>)s;
            // Statistics for the one robot come back as one entry with one work area, the
            // project's first, and counters given as strings, still "0" right after start.
            await job.GetPMStatistics(new List<string> { job.JobTasks[0].ID });

            Cell.WaitFor(() => stats != null);
            WorkAreaStatisticsWorkArea wa = stats.Single().Items.Single();
            Assert.Equal(PPProject.Project.GetAllWAs()[0].ID, wa.Guid);
            Assert.Equal("0", wa.CnvStops);
            Assert.Equal("0", wa.ContainerStatistics.Single().Completed);
        }

        [Fact]
        public async Task TunedSpeedIsWrittenAndReadBack()
        {
            LgJob job = Cell.Started();
            LgJobTask robot = job.JobTasks[0];
            // Tuning paths name the robot by its ID in braces.
            string path = "/RBT:{" + robot.ID + "}/Speed";
            // Tune runs before subscribing, so only the reply to the request below can set tuning;
            // it also updates the robot's local speed, checked next.
            await robot.Tune(path, 40);
            TuningParameters tuning = null;
            job.TuningChanged += (s, e) => tuning = (TuningParameters)s;
            await job.PMGetTuningParameters();

            Assert.Equal(40, robot.RobotSettings.RobotSpeed);
            Cell.WaitFor(() => tuning != null);
            // Parameters are flattened across all nodes and the one with the tuned path is picked;
            // its value comes back as the string "40".
            Assert.Equal("40", tuning.Node.SelectMany(n => n.Parameters).Single(p => p.Path == path).Value);
        }

        [Fact]
        public async Task RuntimeLogArrives()
        {
            Cell.Started();
            LogMessages log = null;
            PPProject.Project.LogMessagesChanged += (s, e) => log = (LogMessages)s;
            await PPProject.Project.GetLogMessages();

            Cell.WaitFor(() => log != null);
            Assert.Contains(log.Items, m => m.Message == "Project PMPPProject.pmproj Running");
        }

        [Fact]
        public async Task RuntimeHelperReadsStatusesOfProjectAndRobot()
        {
            LgJob job = Cell.Started();
            // The project path is the runtime folder plus the project name from the config file.
            string project = Helper.PPPMFolder + XmlHelper.GetConfigValue("PMProjectName");
            string robot = job.JobTasks[0].ID;
            PMRIS2Helper runtime = PMRIS2Helper.Instance;
            // After pausing the robot, the project must still report Running while the robot
            // reports Paused.
            await job.PausePMRobot(robot);

            Assert.Equal(JobState.Running, await runtime.ParseProjectStatus(await runtime.GetProjectStatus(project)));
            Assert.Equal(RobotState.Paused, await runtime.ParseRobotStatus(await runtime.GetRobotStatus(project, robot)));
            Cell.WaitFor(() => job.JobTasks[0].State == RobotState.Paused);
        }

        [Fact]
        public async Task IndexedWorkAreaExportsTheAnglesItWasTunedTo()
        {
            Cell.New();
            var wa = new LgJobIxWA(new LgIxWA());
            // The tuned 90.4 is exported as the whole number "90".
            await wa.Tune("/WA:{" + wa.ID + "}/TuneZ", 90.4);
            var dom = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = dom.CreateElement("WorkAreas");
            wa.ExportToPMProject(dom, root);

            Assert.Equal("90", root.SelectSingleNode("WorkAreaSettings/Tune/Z").InnerText);
        }
    }
}
