// Stand-in for the simulation host's SDK: the arguments of the controller manager's
// ControllerAdded and ControllerRemoved events.
using System;

namespace DRAVEVIO.Robotics.RobotStudio.Controllers
{
    public class ControllerReferenceChangedEventArgs : EventArgs
    {
        public ControllerReferenceChangedEventArgs(ControllerObjectReference reference)
        {
            Reference = reference;
        }

        public ControllerObjectReference Reference { get; private set; }
    }
}
