// Stand-in for the simulation host's SDK: the host's list of known controllers, those of the
// station and any others the host has connected to.
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Controllers
{
    public class ControllerObjectReference
    {
        public ControllerObjectReference(Guid systemId, bool isStationController)
        {
            SystemId = systemId;
            IsStationController = isStationController;
        }

        public Guid SystemId { get; private set; }

        internal bool IsStationController { get; private set; }
    }

    public static class ControllerManager
    {
        public static List<ControllerObjectReference> ControllerReferences { get; private set; } = new List<ControllerObjectReference>();

        /// <summary>Raised when a controller joins or leaves the host; the stand-in's controllers are all there before add-ins load.</summary>
        public static event EventHandler<ControllerReferenceChangedEventArgs> ControllerAdded;

        public static event EventHandler<ControllerReferenceChangedEventArgs> ControllerRemoved;

        public static bool IsStationController(Guid systemId)
        {
            return ControllerReferences.Exists(r => r.SystemId == systemId && r.IsStationController);
        }
    }
}
