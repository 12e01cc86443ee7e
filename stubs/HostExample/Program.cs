// Stands in for the simulation host's start of the add-in: it opens a station with one robot
// controller of a picking system (its options, a motion task with its robot, a conveyor unit, IO
// signals and the RAPID data the add-in writes), loads and activates the add-in as the host does,
// and runs the host's main window; closing the window deactivates the add-in.
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Controllers;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP;

namespace HostExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            OpenStation();

            HostMainWindow window = new HostMainWindow { Text = "Host - Station1" };
            MainClass addIn = new MainClass();
            addIn.OnLoad();
            string reason;
            if (addIn.CanActivate(out reason))
            {
                addIn.OnActivate();
            }
            else
            {
                Logger.AddMessage(new LogMessage(reason, LogMessageSeverity.Warning));
            }
            window.FormClosing += (sender, e) => addIn.OnDeactivate();
            Application.Run(window);
        }

        /// <summary>
        /// A station with controller System1, a robot system with the picking options: task T_ROB1
        /// moving robot IRB_1, conveyor unit CNV1, the IO signals of the gripper, CNV1 and indexed
        /// work area 1, and RAPID module ppaUser with the indexed work areas' work objects
        /// (NonCnvWOData, one item per IdxWobj1..25).
        /// </summary>
        static void OpenStation()
        {
            Station station = new Station { Name = "Station1" };
            Mechanism robot = new Mechanism { Name = "IRB_1" };
            station.GraphicComponents.Add(robot);

            Guid systemId = Guid.NewGuid();
            RsIrc5Controller controller = new RsIrc5Controller { Name = "System1", SystemId = systemId.ToString() };
            RsTask task = new RsTask { Name = "T_ROB1", Mechanism = robot };
            robot.Task = task;
            controller.AddTask(task);
            controller.MechanicalUnits.Add(new RsMechanicalUnit { Name = "ROB_1", MechanicalUnitType = MechanicalUnitType.Robot, Mechanism = robot, Task = task });
            controller.MechanicalUnits.Add(new RsMechanicalUnit { Name = "CNV1", MechanicalUnitType = MechanicalUnitType.Single, Task = task });
            station.Irc5Controllers.Add(controller);

            Controller virtualController = new Controller(systemId, "System1");
            foreach (string option in new[] { "642-1 PickMaster", "709-1 DeviceNet", "One I/O board" })
            {
                virtualController.RobotWare.Options.Add(new RobotWareOption(option));
            }
            virtualController.MotionSystem.MechanicalUnits.Add(new DRAVEVIO.Robotics.Controllers.MotionDomain.MechanicalUnit { Name = "ROB_1", Type = MechanicalUnitType.Robot });
            virtualController.MotionSystem.MechanicalUnits.Add(new DRAVEVIO.Robotics.Controllers.MotionDomain.MechanicalUnit { Name = "CNV1", Type = MechanicalUnitType.Single });
            foreach (string name in new[] { "doVacuum1", "doBlow1", "cnv1_doStartCnv", "cnv1_doQIdle", "cnv1_doPAvail", "cnv1_doTrigVis", "ind1_doQIdle", "ind1_doPAvail", "ind1_doTrigVis" })
            {
                virtualController.IOSystem.Signals.Add(new Signal(name, SignalType.DigitalOutput));
            }
            foreach (string name in new[] { "diVacuumOk1", "cnv1_diPosGen", "c1NewObjStrobe", "ind1_diPosGen", "ind1_diStrobe" })
            {
                virtualController.IOSystem.Signals.Add(new Signal(name, SignalType.DigitalInput));
            }

            // A NonCnvWOData item: in use, its number, and its work object (robhold, ufprog, ufmec,
            // uframe, oframe) whose user frame the add-in sets.
            IRapidData[] workObjects = new IRapidData[25];
            Pose identity = new Pose { Rot = new Orient { Q1 = 1 } };
            for (int i = 0; i < workObjects.Length; i++)
            {
                DataNode wobj = new DataNode { Children = new[] { new DataNode { Value = "FALSE" }, new DataNode { Value = "TRUE" }, new DataNode { Value = "\"\"" }, identity.ToStructure(), identity.ToStructure() } };
                workObjects[i] = new UserDefined(new DataNode { Children = new[] { new DataNode { Value = "FALSE" }, new DataNode { Value = (i + 1).ToString() }, wobj } });
            }
            Module user = new Module("ppaUser");
            user.Add(new RapidData("NonCnvWOData", "noncnvwodata", workObjects));
            Task rapidTask = new Task("T_ROB1");
            rapidTask.Modules.Add(user);
            virtualController.Rapid.Tasks.Add(rapidTask);
            ControllerManager.ControllerReferences.Add(new ControllerObjectReference(systemId, true));

            Project.ActiveProject = station;
        }
    }
}
