// Stand-in for the simulation host's SDK: a station's robot controller, its mechanical units and
// their mechanisms. There is no virtual controller behind them: they are plain data.
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum MechanicalUnitType
    {
        Robot,
        Single,
        Mechanical,
        Gripper
    }

    public enum JointType
    {
        Rotational,
        Prismatic
    }

    public class RsIrc5Controller : ProjectObject
    {
        public string SystemId { get; set; }

        public List<RsMechanicalUnit> MechanicalUnits { get; private set; } = new List<RsMechanicalUnit>();
    }

    public class RsMechanicalUnit : ProjectObject
    {
        public MechanicalUnitType MechanicalUnitType { get; set; }

        public Mechanism Mechanism { get; set; }
    }

    public class Mechanism : GraphicComponent
    {
        public List<Flange> Flanges { get; private set; } = new List<Flange>();

        public Flange[] GetFlanges()
        {
            return Flanges.ToArray();
        }
    }

    public class Flange
    {
        /// <summary>The mechanism link the flange sits on; tools are attached to it.</summary>
        public ProjectObject Link { get; set; }
    }
}
