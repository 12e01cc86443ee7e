/*
 * Reads and writes a layer component's Pattern property, which holds a reference to a pattern
 * smart component; GetPattern returns null when the value is not a SmartComponent.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
    public class PMLayer : SmartComponentCodeBehind
	{
        public const string TypeName = "PMLayer";

		public static SmartComponent GetPattern(SmartComponent scLayer)
		{
            SmartComponent scPattern = scLayer.Properties["Pattern"].Value as SmartComponent;
            return scPattern;
		}

        public static void SetPattern(SmartComponent scLayer, SmartComponent scPattern)
        {
            scLayer.Properties["Pattern"].Value = scPattern;
        }
    }
}
