// Stand-in for the simulation host's SDK: a light of a station, and the kinds of IO signal a
// station component can have. There is no renderer: a light is its settings.
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum LightType
    {
        Directional,
        Point,
        Spotlight
    }

    public partial class Light : ProjectObject
    {
        public Light(LightType lightType)
        {
            LightType = lightType;
        }

        public LightType LightType { get; private set; }

        public bool Enabled { get; set; }

        public Vector3 Direction { get; set; }

        public double Range { get; set; }

        public double SpotAngle { get; set; }
    }

    public enum IOSignalType
    {
        DigitalInput,
        DigitalOutput,
        AnalogInput,
        AnalogOutput,
        DigitalGroupInput,
        DigitalGroupOutput
    }
}
