/*
 * Builds the fixture every data-layer test starts from. New drops the current project and builds a
 * station with one controller, its robot and conveyor units, a virtual controller with the same
 * system ID carrying options and I/O signals, and a line component; Line builds a whole project on
 * top of that; Started runs Line on a dispatcher thread and simulates the job. The static
 * Controller and Virtual fields keep the last controllers built, so tests can compare against them
 * or change them. The assembly attribute turns off parallel test runs, because every test shares
 * this static project and station.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PickMasterPP.DataLayer.Tests
{
    /// <summary>
    /// The host's part: a station with one robot controller (task T_ROB1, robot, conveyor unit
    /// CNV1) whose virtual controller runs, a line component, and a fresh project.
    /// </summary>
    static class Cell
    {
        /// <summary>
        /// Reset by each New; tests compare loaded controllers with it using Assert.Same, and
        /// RuleTests removes an option from Virtual to force an error.
        /// </summary>
        public static RsIrc5Controller Controller;
        public static Controller Virtual;

        public static PPProject New()
        {
            // Runs before the project is set to null, so the removal notice goes to the project
            // the previous test built.
            PPProject.Project.FireObjectRemoved();
            PPProject.Project = null;
            var station = new Station { Name = "Cell" };
            // Everything below hangs off this station, which becomes the active one before
            // PPProject.Project is read again at the end.
            Project.ActiveProject = station;
            var robot = new Mechanism { Name = "IRB" };
            station.GraphicComponents.Add(robot);
            Controller = new RsIrc5Controller { Name = "Ctrl", SystemId = Guid.NewGuid().ToString() };
            var task = new RsTask { Name = "T_ROB1", Mechanism = robot };
            Controller.AddTask(task);
            Controller.MechanicalUnits.Add(new RsMechanicalUnit { Name = "ROB_1", MechanicalUnitType = MechanicalUnitType.Robot, Mechanism = robot, Task = task });
            Controller.MechanicalUnits.Add(new RsMechanicalUnit { Name = "CNV1", MechanicalUnitType = MechanicalUnitType.Single, Task = task });
            station.Irc5Controllers.Add(Controller);
            // Built with the same system ID and name as the station controller, so changes to its
            // options show up in checks on the station controller.
            var vc = Virtual = new Controller(new Guid(Controller.SystemId), "Ctrl");
            foreach (string option in new[] { "642-1 PickMaster", "709-1 DeviceNet", "One I/O board" })
                vc.RobotWare.Options.Add(new RobotWareOption(option));
            foreach (string signal in new[] { "doVacuum1", "doBlow1", "cnv1_doTrigVis", "c1NewObjStrobe" })
                vc.IOSystem.Signals.Add(new Signal(signal, SignalType.DigitalOutput));
            vc.IOSystem.Signals.Add(new Signal("cnv1_diPosGen", SignalType.DigitalInput));
            var line = new SmartComponent { Name = "Line", CodeBehindLocation = "PickMasterSimulation.Modeling.PMLine, PickMasterSimulation.Modeling" };
            station.GraphicComponents.Add(line);
            PPProject.Project.VirtualLine = line;
            return PPProject.Project;
        }

        /// <summary>
        /// A project as the editors leave it: a box item, a pattern, the controller with its
        /// task, a conveyor, a distance-triggered conveyor flow with one work area, and a job
        /// that picks the item there.
        /// </summary>
        public static LgJob Line()
        {
            PPProject p = New();
            var item = new Item(eItemType.Box) { Name = "Box" };
            item.InitPost();
            p.OtherItems.Add(item, true);
            p.Patterns.Add(new ContainerPattern { Name = "Pallet" }, true);
            // The controller gets every station task and one conveyor board, CNV1; the last
            // argument is null.
            LgController ctrl = p.CreateController(Controller, new System.Collections.Generic.List<object>(Controller.Tasks), new System.Collections.Generic.List<string> { "CNV1" }, null);
            var conveyor = new LgConveyor();
            p.Conveyors.Add(conveyor, true);
            var wa = new LgConvWA();
            // The work area belongs to the task, points to its conveyor and flow, and is listed by
            // the flow, so the links run both ways.
            ctrl.Tasks[0].AddConveyorWA(wa);
            wa.ConvBoardName = "CNV1";
            wa.Conveyor = conveyor;
            var flow = new LgPosFlowConv { Conveyor = conveyor, Detection = new ItemDetection { Detection = DetectionType.Distance } };
            flow.ConvWAs.Add(wa);
            wa.PositionFlow = flow;
            p.PosFlowConvs.Add(flow, true);
            var job = new LgJob();
            job.Items.Add(item);
            job.JobTasks.Add(new LgJobTask(ctrl.Tasks[0]));
            // The distribution maps the job-level wrapper of the one work area to the items picked
            // there, here only the box.
            var jobFlow = new LgJobPosFlowConv(flow, new LgJobConveyor(conveyor)) { Distribution = new Distribution() };
            jobFlow.Distribution.DetectedObjects.Add(item);
            var items = new ItemCollection();
            items.Add(item);
            jobFlow.Distribution.WorkAreaMap.Add(new LgJobConvWA(wa), items);
            job.AddFlow(jobFlow);
            p.Jobs.Add(job, true);
            return job;
        }

        /// <summary>A job of the line without flows, simulated on the UI thread until the runtime reports it running.</summary>
        public static LgJob Started()
        {
            LgJob job = OnUi(() => Line());
            // The job flow is removed before simulating, so the started job has no conveyor flow.
            job.RemoveFlow(job.JobFlows[0]);
            // Simulate is called on the dispatcher thread, but its returned task is waited on
            // here, on the test thread, so the dispatcher keeps pumping while the test blocks.
            OnUi(() => job.Simulate()).Wait();
            WaitFor(() => job.State == JobState.Running);
            return job;
        }

        /// <summary>
        /// Dispatcher of the single background thread made on first use and reused by every later
        /// call.
        /// </summary>
        static Dispatcher ui;

        /// <summary>Runs the call on a thread that pumps a dispatcher, as the host's UI thread does.</summary>
        public static T OnUi<T>(Func<T> call)
        {
            // The thread stores its dispatcher and signals before Dispatcher.Run blocks it pumping
            // messages; waiting on ready keeps BeginInvoke from seeing ui still null. IsBackground
            // lets the process exit with the loop still running.
            if (ui == null)
            {
                var ready = new ManualResetEventSlim();
                var thread = new Thread(() => { ui = Dispatcher.CurrentDispatcher; ready.Set(); Dispatcher.Run(); }) { IsBackground = true };
                thread.Start();
                ready.Wait();
            }
            T result = default(T);
            var done = new ManualResetEventSlim();
            // BeginInvoke only queues the call; done.Wait blocks the caller until the call has run
            // and stored its result.
            ui.BeginInvoke(DispatcherPriority.Normal, new Action(() => { result = call(); done.Set(); }));
            done.Wait();
            return result;
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Polls up to 200 times 50 ms, about 10 seconds, then checks once more so a condition
            // that never holds fails the test.
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
            Assert.True(condition());
        }
    }
}
