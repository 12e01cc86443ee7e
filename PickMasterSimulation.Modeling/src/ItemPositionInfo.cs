/*
 * Pairs a smart component with a Matrix4 offset so both travel as one value.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulation.Modeling
{
    internal struct ItemPositionInfo
    {
        public SmartComponent Item { get; set; }
        public Matrix4 OffsetPosition { get; set; }
    }
}
