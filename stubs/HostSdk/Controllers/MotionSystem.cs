// Stand-in for the simulation host's controller SDK: a controller's motion system (its mechanical
// units), the station's list of controllers, and the list of controllers a network scan finds.
using System.Collections.Generic;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace DRAVEVIO.Robotics.Controllers.MotionDomain
{
    public class MotionSystem
    {
        public MechanicalUnitCollection MechanicalUnits { get; } = new MechanicalUnitCollection();
    }

    public class MechanicalUnitCollection : List<MechanicalUnit>
    {
    }

    /// <summary>A robot, conveyor or other axis group of the controller; its kind is the station's.</summary>
    public class MechanicalUnit : NamedObject
    {
        public MechanicalUnitType Type { get; set; }
    }
}

namespace DRAVEVIO.Robotics.Controllers.Discovery
{
    public class ControllerInfoCollection : List<ControllerInfo>
    {
    }
}

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public class RsIrc5ControllerCollection : List<RsIrc5Controller>
    {
    }
}
