// Stand-in for the simulation host's controller SDK: a virtual robot controller, kept in memory.
// A controller is registered by its system id when it is made; the network scanner finds it there
// and Connect hands back that same object. It holds its RAPID tasks with their modules and data,
// its IO signals, its system options and its operating mode.
using System;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics
{
    public class GeneralException : Exception
    {
        public GeneralException(string message) : base(message)
        {
        }
    }

    public class TimeoutException : Exception
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }
}

namespace DRAVEVIO.Robotics.Controllers
{
    public class NamedObject
    {
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public enum ConnectionType
    {
        RobotStudio
    }

    public enum ControllerOperatingMode
    {
        Init,
        Auto,
        ManualReducedSpeed,
        ManualFullSpeed
    }

    public class ConnectionChangedEventArgs : EventArgs
    {
        public ConnectionChangedEventArgs(bool connected)
        {
            Connected = connected;
        }

        public bool Connected { get; private set; }
    }

    /// <summary>What the network scanner reports of a controller.</summary>
    public class ControllerInfo
    {
        public Guid SystemId { get; set; }

        public string SystemName { get; set; }
    }

    public class UserInfo
    {
        public static UserInfo DefaultUser { get; } = new UserInfo();
    }

    public class Controller : IDisposable
    {
        private static readonly Dictionary<Guid, Controller> _registry = new Dictionary<Guid, Controller>();

        /// <summary>Makes a virtual controller and registers it under its system id.</summary>
        public Controller(Guid systemId, string systemName)
        {
            SystemId = systemId;
            SystemName = systemName;
            Rapid = new Rapid();
            IOSystem = new IOSystem();
            RobotWare = new RobotWare();
            OperatingMode = ControllerOperatingMode.Auto;
            lock (_registry)
            {
                _registry[systemId] = this;
            }
        }

        /// <summary>Every registered controller.</summary>
        internal static Controller[] All
        {
            get { lock (_registry) return new List<Controller>(_registry.Values).ToArray(); }
        }

        internal static Controller Find(Guid systemId)
        {
            lock (_registry)
            {
                Controller controller;
                return _registry.TryGetValue(systemId, out controller) ? controller : null;
            }
        }

        /// <summary>Throws when no controller of that system is running.</summary>
        public static Controller Connect(ControllerInfo info, ConnectionType type, bool connectToLocalhost)
        {
            Controller controller = info == null ? null : Find(info.SystemId);
            if (controller == null)
            {
                throw new GeneralException("No controller found for the system.");
            }
            return controller;
        }

        public Guid SystemId { get; private set; }

        public string SystemName { get; private set; }

        public bool IsVirtual
        {
            get { return true; }
        }

        public ControllerOperatingMode OperatingMode { get; set; }

        public Rapid Rapid { get; private set; }

        public IOSystem IOSystem { get; private set; }

        public MotionDomain.MotionSystem MotionSystem { get; } = new MotionDomain.MotionSystem();

        public RobotWare RobotWare { get; private set; }

        public event EventHandler<ConnectionChangedEventArgs> ConnectionChanged;

        /// <summary>Reports a lost or regained connection to the subscribers.</summary>
        public void SetConnected(bool connected)
        {
            ConnectionChanged?.Invoke(this, new ConnectionChangedEventArgs(connected));
        }

        public void Logon(UserInfo user)
        {
        }

        public void Dispose()
        {
        }
    }

    public class RobotWareOption
    {
        public RobotWareOption(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }

        public List<RobotWareOption> SubOptions { get; private set; } = new List<RobotWareOption>();
    }

    /// <summary>The controller's system software: its version and options.</summary>
    public class RobotWare
    {
        public Version Version { get; set; } = new Version(6, 8, 0);

        public List<RobotWareOption> Options { get; private set; } = new List<RobotWareOption>();
    }

    /// <summary>Write access to a controller domain, held until disposed.</summary>
    public class Mastership : IDisposable
    {
        private readonly Rapid _rapid;

        private Mastership(Rapid rapid)
        {
            _rapid = rapid;
            if (_rapid != null)
            {
                _rapid.IsMaster = true;
            }
        }

        public static Mastership Request(Controller controller)
        {
            return new Mastership(controller.Rapid);
        }

        public static Mastership Ensure(Rapid rapid)
        {
            return new Mastership(rapid);
        }

        public void Dispose()
        {
            if (_rapid != null)
            {
                _rapid.IsMaster = false;
            }
        }
    }

    /// <summary>The controller's panel: the operating-mode key.</summary>
    public class VirtualPanel : IDisposable
    {
        private readonly Controller _controller;

        private VirtualPanel(Controller controller)
        {
            _controller = controller;
        }

        public static VirtualPanel Attach(Controller controller)
        {
            return new VirtualPanel(controller);
        }

        public void ChangeMode(ControllerOperatingMode mode, TimeSpan timeout)
        {
            _controller.OperatingMode = mode;
        }

        public void Dispose()
        {
        }
    }
}

namespace DRAVEVIO.Robotics.Controllers.Discovery
{
    public class NetworkScanner
    {
        /// <summary>The controllers found by the last Scan.</summary>
        public ControllerInfoCollection Controllers { get; } = new ControllerInfoCollection();

        /// <summary>Lists the running controllers.</summary>
        public void Scan()
        {
            Controllers.Clear();
            foreach (Controller controller in Controller.All)
            {
                Controllers.Add(new ControllerInfo { SystemId = controller.SystemId, SystemName = controller.SystemName });
            }
        }

        /// <summary>The running controller of that system, or null.</summary>
        public ControllerInfo Find(Guid systemId)
        {
            Controller controller = Controller.Find(systemId);
            return controller == null ? null : new ControllerInfo { SystemId = systemId, SystemName = controller.SystemName };
        }
    }
}
