/*
 * Builds, once for the whole test class, a project whose job has a camera flow on a conveyor, and
 * simulates it. The three tests then only read the resulting state of the belt items, the conveyor
 * work area and the runtime's log. The fixture wires the controller's encoder pulse signal to the
 * flow's vision trigger and starts the belt before running 3 s. The items, encoder counts and
 * scenes checked are therefore whatever those 3 s produced.
 */
using System;
using System.Linq;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickingRuntime;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using Xunit;

namespace PickMasterSimulation.Modeling.Tests
{
    /// <summary>
    /// A job with a camera flow on a 2 m conveyor, started as the add-in starts it (LgJob.Simulate)
    /// with the picking runtime's stand-in running; the belt runs for 3 s and each encoder trigger
    /// of the camera takes a picture, as the robot program would have it.
    /// </summary>
    public class SimulatedJob : IDisposable
    {
        readonly RuntimeServer runtime = RuntimeServer.StartFromConfig(Helper.PMConfigFileFullPath, 50001);
        public readonly LgJobPosFlowConv Flow;
        public readonly SmartComponent Generator;

        public SimulatedJob()
        {
            Cell.New();
            var controller = new Controller(new Guid(Cell.Controller.SystemId), "Ctrl");
            controller.RobotWare.Options.Add(new RobotWareOption("642-1 PickMaster"));
            PPProject p = PPProject.Project;
            p.VirtualLine = Cell.Line;
            var item = new Item(eItemType.Box) { Name = "Box" };
            item.InitPost();
            p.OtherItems.Add(item, true);
            // CNV1 matches the conveyor mechanical unit that Cell.New adds to the controller.
            LgController ctrl = p.CreateController(Cell.Controller, Cell.Controller.Tasks.Cast<object>().ToList(), new System.Collections.Generic.List<string> { "CNV1" }, null);
            var conveyor = new LgConveyor { Length = 2000, Width = 600 };
            p.Conveyors.Add(conveyor, true);
            var wa = new LgConvWA { ConvBoardName = "CNV1", Conveyor = conveyor };
            ctrl.Tasks[0].AddConveyorWA(wa);
            var lens = new Part { Name = "Lens" };
            Cell.Station.GraphicComponents.Add(lens);
            var camera = new LgCamera(false) { VirtualCamera = lens };
            camera.GlobalMatrix = new Matrix4(new Vector3(0.6, 0, 1));
            var flow = new LgPosFlowConv { Conveyor = conveyor, Detection = new ItemDetection { Detection = DetectionType.Camera, Trigger = TriggerType.Distance, Camera = camera } };
            flow.ConvWAs.Add(wa);
            wa.PositionFlow = flow;
            p.PosFlowConvs.Add(flow, true);
            var job = new LgJob();
            job.Items.Add(item);
            job.JobTasks.Add(new LgJobTask(ctrl.Tasks[0]));
            Flow = new LgJobPosFlowConv(flow, new LgJobConveyor(conveyor)) { Distribution = new Distribution() };
            Flow.Distribution.DetectedObjects.Add(item);
            var jobWa = new LgJobConvWA(wa);
            var items = new ItemCollection();
            items.Add(item);
            Flow.Distribution.WorkAreaMap.Add(jobWa, items);
            Flow.DistributorMap.Add(item, new System.Collections.Generic.List<Distributor> { new Distributor { Id = jobWa.ID, Accepted = true } });
            job.AddFlow(Flow);
            p.Jobs.Add(job, true);

            // Simulate must finish building the virtual job before its item generator can be
            // looked up, and exactly one generator is expected.
            job.Simulate().Wait();
            Generator = PMPPModelingHelper.FindSmartComponentsByType(job.VirtualJob, "PMItemGenerator").Single();
            Cell.Station.Connections.Add(new IOConnection(Cell.Controller, "c1ScaleEncPuls", Flow.VirtualPosFlow, "TrigVisionIn"));
            Flow.Conveyor.VirtualConveyor.IOSignals["CnvStartStopIn"].Value = 1;
            // This is 300 steps of 10 ms.
            Cell.Run(3000);
        }

        public void Dispose()
        {
            Simulator.StopAsync().Wait();
            runtime.Stop();
        }
    }

    public class JobSimulationTests : IClassFixture<SimulatedJob>
    {
        readonly SimulatedJob job;
        readonly SmartComponent conveyor;

        public JobSimulationTests(SimulatedJob job)
        {
            this.job = job;
            conveyor = job.Flow.Conveyor.VirtualConveyor;
        }

        [Fact]
        public void ItemsComeOneTriggerDistanceApartAndRideTheBelt()
        {
            double trigger = (double)job.Generator.Properties["TriggerDistance"].Value;
            double[] x = PMPPModelingHelper.FindSmartComponentsByType(conveyor, "PMItem").Select(i => i.Transform.GlobalMatrix.Translation.x).ToArray();

            Assert.Equal((int)((double)conveyor.Properties["Position"].Value / trigger), x.Length);
            // Zip pairs each item with the one listed before it, so items are listed front first
            // and each gap is one trigger distance. Worked: with Position 0.9 and trigger 0.2
            // there are 4 items, at 0.7, 0.5, 0.3 and 0.1.
            Assert.All(x.Skip(1).Zip(x, (later, earlier) => earlier - later), d => Assert.Equal(trigger, d, 3));
            Assert.Equal((double)conveyor.Properties["Position"].Value - trigger, x.Max(), 2);
        }

        [Fact]
        public void ConveyorWorkAreaReportsTheEncoderCountAtEachPicture()
        {
            SmartComponent wa = PMPPModelingHelper.FindSmartComponentsByType(conveyor, "PMConveyorWorkArea").Single();
            double position = (double)conveyor.Properties["Position"].Value;

            Assert.Equal(position, (double)wa.IOSignals["PositionOut"].Value, 6);
            // The count comes from the last picture, at 10000 counts per unit of position, and may
            // lag the belt by up to 0.15. For position 0.9 it lies between 7500 and 9000.
            Assert.InRange((int)wa.IOSignals["Cnt1FromEncOut"].Value, (position - 0.15) * 10000, position * 10000);
        }

        [Fact]
        public void CameraSendsTheItemsInItsWindowToTheRuntime()
        {
            string log = PMRIS2Helper.Instance.GetLogMessages().Result;
            // The runtime may log the scene late, so the log is read again every 100 ms, up to 50
            // times.
            for (int i = 0; i < 50 && !log.Contains("Scene of 3"); i++)
            {
                System.Threading.Thread.Sleep(100);
                log = PMRIS2Helper.Instance.GetLogMessages().Result;
            }

            Assert.Contains("Scene of 3 items from " + job.Flow.RefLgConvFlow.Name, log);
            // The camera's window holds three items, and a scene of four must never appear.
            Assert.DoesNotContain("Scene of 4 items", log);
        }
    }
}
