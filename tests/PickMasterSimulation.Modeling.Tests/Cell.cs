using System;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PickMasterSimulation.Modeling.Tests
{
    /// <summary>
    /// The host's part: a station with a robot whose controller has a gripper unit, a line loaded
    /// from its library, and the simulator run in steps of 10 ms.
    /// </summary>
    static class Cell
    {
        public static Station Station;
        public static RsIrc5Controller Controller;
        public static Mechanism Robot;
        public static SmartComponent Line;

        public static void New()
        {
            Simulator.StopAsync().Wait();
            PPProject.Project.FireObjectRemoved();
            PPProject.Project = null;
            Station = new Station { Name = "Cell" };
            Project.ActiveProject = Station;
            Robot = new Mechanism { Name = "IRB" };
            Robot.Flanges.Add(new Flange { Link = Robot });
            Station.GraphicComponents.Add(Robot);
            Controller = new RsIrc5Controller { Name = "Ctrl", SystemId = Guid.NewGuid().ToString() };
            Robot.Task = new RsTask { Name = "T_ROB1", Mechanism = Robot };
            Controller.AddTask(Robot.Task);
            Controller.MechanicalUnits.Add(new RsMechanicalUnit { Name = "ROB_1", MechanicalUnitType = MechanicalUnitType.Robot, Mechanism = Robot, Task = Robot.Task });
            Controller.MechanicalUnits.Add(new RsMechanicalUnit { Name = "CNV1", MechanicalUnitType = MechanicalUnitType.Single, Task = Robot.Task });
            Controller.MechanicalUnits.Add(new RsMechanicalUnit { Name = "Gripper", MechanicalUnitType = MechanicalUnitType.Gripper, Mechanism = Robot, Task = Robot.Task });
            Station.Irc5Controllers.Add(Controller);
            Line = (SmartComponent)Helper.LoadLibraryFile(Helper.PPLibFolderSc + "PMLine.rslib", true);
        }

        /// <summary>A component of the library, put into the parent at x along the parent's x axis.</summary>
        public static SmartComponent Load(string library, SmartComponent parent, double x = 0)
        {
            var sc = (SmartComponent)Helper.LoadLibraryFile(library);
            parent.GraphicComponents.Add(sc);
            sc.Transform.Matrix = new Matrix4(new Vector3(x, 0, 0));
            return sc;
        }

        /// <summary>A work area of the controller, of the type, fed by the position source.</summary>
        public static SmartComponent WorkArea(string library, SmartComponent parent, string type, string source)
        {
            SmartComponent wa = Load(Helper.PPLibFolderSc + library, parent);
            wa.Properties["WorkAreaType"].Value = type;
            wa.Properties["SystemId"].Value = Controller.SystemId;
            wa.Properties["PositionSource"].Value = source;
            return wa;
        }

        public static void Run(double milliseconds)
        {
            for (double t = 0; t < milliseconds; t += 10)
                Simulator.Step(10);
        }
    }
}
