// The host's part for the line's simulation components: a station with one robot controller and a
// line (conveyor with its work area, camera, job with an item generator, gripper) loaded from the
// component libraries and wired by the add-in's RebuildLine, run for a few simulated seconds on the
// host stand-in's simulator while the picking runtime's stand-in takes the camera's scenes. With no
// virtual controller, this program does the robot's part: it starts the belt, lets each encoder
// trigger take a picture, and moves the gripper to an item, grips it and puts it down beside the belt.
using System;
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickingRuntime;
using PickMasterPP.Common;

static class Program
{
    /// <summary>
    /// Loads a component from a library file and makes it a child of parent; the work area is
    /// nested under the conveyor and the generator under the job this way.
    /// </summary>
    static SmartComponent Load(string library, SmartComponent parent)
    {
        var sc = (SmartComponent)Helper.LoadLibraryFile(library);
        parent.GraphicComponents.Add(sc);
        return sc;
    }

    static int Main()
    {
        var station = new Station { Name = "Cell" };
        Project.ActiveProject = station;
        var robot = new Mechanism { Name = "IRB" };
        robot.Flanges.Add(new Flange { Link = robot });
        station.GraphicComponents.Add(robot);
        // SystemId is a fresh GUID on each run, and the work area is given the same string below.
        var controller = new RsIrc5Controller { Name = "Ctrl", SystemId = Guid.NewGuid().ToString() };
        robot.Task = new RsTask { Name = "T_ROB1", Mechanism = robot };
        controller.AddTask(robot.Task);
        controller.MechanicalUnits.Add(new RsMechanicalUnit { Name = "Gripper", MechanicalUnitType = MechanicalUnitType.Gripper, Mechanism = robot, Task = robot.Task });
        station.Irc5Controllers.Add(controller);

        // The line is loaded directly instead of through Load, because it has no parent; every
        // other component hangs under it, the conveyor or the job.
        var line = (SmartComponent)Helper.LoadLibraryFile(Helper.PPLibFolderSc + "PMLine.rslib", true);
        SmartComponent conveyor = Load(Helper.PPLibFolderSc + "PMConveyor.rslib", line);
        conveyor.Name = "Conveyor";
        conveyor.Properties["Speed"].Value = 0.2;
        conveyor.Properties["Exit"].Value = 1.5;
        SmartComponent wa = Load(Helper.PPLibFolderSc + "PMConveyorWorkArea.rslib", conveyor);
        // This string is the same as the Name given to the camera below.
        wa.Properties["PositionSource"].Value = "Camera";
        wa.Properties["SystemId"].Value = controller.SystemId;
        // Both signal names are controller signals that this program drives itself: c1TrigVis
        // through the connection below and c1Start after the simulation starts.
        wa.Properties["TrigVisionSignal"].Value = "c1TrigVis";
        wa.Properties["CnvStartStopSignal"].Value = "c1Start";
        SmartComponent camera = Load(Helper.PPLibFolderSc + "PMVision.rslib", line);
        camera.Name = "Camera";
        camera.Properties["Id"].Value = Guid.NewGuid().ToString();
        camera.Properties["TriggerType"].Value = "Distance";
        // 0.3 is the same TriggerDistance that the generator gets below.
        camera.Properties["TriggerDistance"].Value = 0.3;
        camera.Transform.GlobalMatrix = new Matrix4(new Vector3(0.5, 0, 0.5));
        SmartComponent job = Load(Helper.PPLibFolderSc + "PMJob.rslib", line);
        job.Properties["Project"].Value = Helper.PPPMFolder + XmlHelper.GetConfigValue("PMProjectName");
        SmartComponent item = Load(Helper.PPLibFolderItem + "PMItem.rslib", line);
        item.Properties["Id"].Value = Guid.NewGuid().ToString();
        // The template item is placed at (0, -2, 0), away from the belt.
        item.Transform.GlobalMatrix = new Matrix4(new Vector3(0, -2, 0));
        SmartComponent generator = Load(Helper.PPLibFolderItem + "PMItemGenerator.rslib", job);
        generator.Properties["ItemSource"].Value = item;
        generator.Properties["PositionSource"].Value = camera;
        generator.Properties["TriggerDistance"].Value = 0.3;
        generator.Properties["ProductInfos"].Value = "1 true 0.05 0 0 0 0 0;";
        generator.Properties["Repeat"].Value = true;
        generator.Properties["Offset"].Value = conveyor.Transform.GlobalMatrix.ToString();
        SmartComponent tool = Load(Helper.PPLibFolderSc + "PMPickPlaceTool.rslib", line);
        tool.Properties["GripSignal"].Value = "doGrip";
        tool.Properties["ReleaseSignal"].Value = "doRelease";
        station.Attachments.Add(new Attachment { AttachmentChild = tool, AttachmentParent = robot });

        // Runs only after every child and property above is set; the encoder connection is added
        // after it.
        PMPPModelingHelper.RebuildLine(line);
        // Each pulse on c1ScaleEncPuls is passed on to c1TrigVis, so the encoder triggers vision
        // as the belt moves.
        station.Connections.Add(new IOConnection(controller, "c1ScaleEncPuls", controller, "c1TrigVis"));

        // The runtime is started before the simulation so that it can take scenes; the finally
        // block stops it even if the run throws.
        RuntimeServer runtime = RuntimeServer.StartFromConfig(Helper.PMConfigFileFullPath);
        try
        {
            Simulator.StartAsync().Wait();
            controller.IOSignals["c1Start"].Value = 1;
            SmartComponent gripped = null;
            // Steps of 10 ms up to 12000 ms make 1200 steps when the run starts from 0.
            while (Simulator.CurrentTime < 12000)
            {
                Simulator.Step(10);
                var onBelt = PMPPModelingHelper.FindSmartComponentsByType(conveyor, "PMItem");
                // The pick happens only once, on the first step at or after 6000 ms with an item
                // on the conveyor; gripped then stays set.
                if (gripped == null && Simulator.CurrentTime >= 6000 && onBelt.Length > 0)
                {
                    gripped = onBelt[0];
                    // The tool is moved onto the item's pose before the grip pulse, and the check
                    // that follows reports whether the item became a child of the tool.
                    tool.Transform.GlobalMatrix = gripped.Transform.GlobalMatrix;
                    controller.IOSignals["doGrip"].Pulse();
                    Console.WriteLine("{0,6} ms: gripper holds {1}", Simulator.CurrentTime, tool.GraphicComponents.Contains(gripped) ? "an item" : "nothing");
                    tool.Transform.GlobalMatrix = new Matrix4(new Vector3(1, -1, 0));
                    controller.IOSignals["doRelease"].Pulse();
                    // True when the released item has been re-parented to the line.
                    Console.WriteLine("{0,6} ms: item put down beside the belt: {1}", Simulator.CurrentTime, gripped.Parent == line);
                }
            }
            Console.WriteLine("Belt travel {0:F2} m, work area position {1:F2} m, last encoder count {2}",
                conveyor.Properties["Position"].Value, wa.IOSignals["PositionOut"].Value, wa.IOSignals["Cnt1FromEncOut"].Value);
            Console.WriteLine("Items on the belt: {0}, removed at the exit: {1}",
                PMPPModelingHelper.FindSmartComponentsByType(conveyor, "PMItem").Length, conveyor.GraphicComponents.OfType<SmartComponent>().Single(c => c.Name == "ExitHandler").Properties["Count"].Value);
            Simulator.StopAsync().Wait();
            // The simulation is stopped before the runtime's log is read.
            string log = PMRIS2Helper.Instance.GetLogMessages().Result;
            // Splitting gives one more piece than there are occurrences of "Scene of ", so
            // subtracting 1 counts them: two occurrences give three pieces and a count of 2.
            Console.WriteLine("Scenes the runtime took: {0}", log.Split(new[] { "Scene of " }, StringSplitOptions.None).Length - 1);
        }
        finally
        {
            runtime.Stop();
        }
        return 0;
    }
}
