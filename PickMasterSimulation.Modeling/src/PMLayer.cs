/*
 * Holds the static accessors for a layer's Pattern and PlacedPositions properties.
 * AddPlacedPosition is the only writer of the placed count in this class, and it can only add to
 * it.
 */
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulation.Modeling
{
    public class PMLayer : SmartComponentCodeBehind
    {
        public const string TypeName = "PMLayer";

        public static SmartComponent GetPattern(SmartComponent scLayer)
        {
            return scLayer.Properties["Pattern"].Value as SmartComponent;
        }

        public static void SetPattern(SmartComponent scLayer, SmartComponent scPattern)
        {
            scLayer.Properties["Pattern"].Value = scPattern;
        }

        public static int GetPlacedPositions(SmartComponent scLayer)
        {
            return (int)scLayer.Properties["PlacedPositions"].Value;
        }

        public static void AddPlacedPosition(SmartComponent scLayer)
        {
            // Reads the stored int and writes back one more, so three calls on a count of 0 leave
            // it at 3.
            scLayer.Properties["PlacedPositions"].Value = (int)scLayer.Properties["PlacedPositions"].Value + 1;
        }
    }
}
