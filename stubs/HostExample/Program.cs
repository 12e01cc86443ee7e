// Stands in for the simulation host's start of the add-in: it opens a station with one robot
// controller (a motion task with its robot and a few IO signals), loads and activates the add-in
// as the host does, and runs the host's main window; closing the window deactivates the add-in.
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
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

        /// <summary>A station with controller System1: task T_ROB1 moving robot IRB_1, and its IO signals.</summary>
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
            station.Irc5Controllers.Add(controller);

            Controller virtualController = new Controller(systemId, "System1");
            virtualController.MotionSystem.MechanicalUnits.Add(new DRAVEVIO.Robotics.Controllers.MotionDomain.MechanicalUnit { Name = "ROB_1", Type = MechanicalUnitType.Robot });
            foreach (string name in new[] { "doVacuum1", "doBlow1" })
            {
                virtualController.IOSystem.Signals.Add(new Signal(name, SignalType.DigitalOutput));
            }
            virtualController.IOSystem.Signals.Add(new Signal("diVacuumOk1", SignalType.DigitalInput));
            ControllerManager.ControllerReferences.Add(new ControllerObjectReference(systemId, true));

            Project.ActiveProject = station;
        }
    }
}
