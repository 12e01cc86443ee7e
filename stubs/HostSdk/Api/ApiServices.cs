// Stand-in for the simulation host's internal API: associating a station mechanism with a
// controller's mechanical units, the controller-connection services (operating mode, virtual time)
// and the undo manager's delta states.
using System.Collections.Generic;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace RobotStudio.API.Internal
{
    public enum ApiMastershipResource
    {
        Edit
    }

    public static class ApiServices
    {
        public static ControllerServices Controller { get; } = new ControllerServices();
    }

    public class ControllerServices
    {
        /// <summary>
        /// Lets the named mechanical units of the controller move the mechanism. The mechanism
        /// then belongs to the motion task of those units (none when no unit has one).
        /// </summary>
        public void AssociateMechanismWithMechanicalUnits(RsIrc5Controller controller, Mechanism mechanism, string[] mechanicalUnitNames, bool keepExisting)
        {
            foreach (RsMechanicalUnit unit in controller.MechanicalUnits)
            {
                if (System.Array.IndexOf(mechanicalUnitNames, unit.Name) >= 0)
                {
                    unit.Mechanism = mechanism;
                    mechanism.Task = unit.Task;
                }
            }
        }
    }
}

namespace RobotStudio.API.Core
{
    /// <summary>The undo manager's open delta state: changes recorded under one description.</summary>
    public static class UndoManager
    {
        private static readonly Stack<string> _states = new Stack<string>();

        public static string CurrentDeltaStateDescription
        {
            get { return _states.Count > 0 ? _states.Peek() : null; }
        }

        public static void BeginDeltaState(string description)
        {
            _states.Push(description);
        }

        public static void EndDeltaState()
        {
            if (_states.Count > 0)
            {
                _states.Pop();
            }
        }
    }
}

namespace RobotStudio.Services.RobApi
{
    public enum RobControllerOperatingMode
    {
        Automatic,
        ManualReducedSpeed,
        ManualFullSpeed
    }

    public enum RobVirtualTimeMode
    {
        None,
        RunSlice,
        FreeTime
    }

    /// <summary>The host's connection to a station controller.</summary>
    public class RobControllerConnection
    {
        public bool IsConnected { get; set; } = true;

        public RobVcPanel VcPanel { get; } = new RobVcPanel();

        public RobVirtualTime VirtualTime { get; } = new RobVirtualTime();
    }

    public class RobVcPanel
    {
        public RobControllerOperatingMode OperatingMode { get; private set; } = RobControllerOperatingMode.Automatic;

        public System.Threading.Tasks.Task SetOperatingMode(RobControllerOperatingMode mode)
        {
            OperatingMode = mode;
            return System.Threading.Tasks.Task.FromResult(0);
        }
    }

    public class RobVirtualTime
    {
        private RobVirtualTimeMode _mode = RobVirtualTimeMode.FreeTime;

        public bool Running { get; private set; }

        public System.Threading.Tasks.Task SetVirtualTimeMode(RobVirtualTimeMode mode)
        {
            _mode = mode;
            return System.Threading.Tasks.Task.FromResult(0);
        }

        public System.Threading.Tasks.Task<RobVirtualTimeMode> GetVirtualTimeMode()
        {
            return System.Threading.Tasks.Task.FromResult(_mode);
        }

        public void Run()
        {
            Running = true;
        }
    }
}
