/*
 * A browser node that stands for a robot task of the station.
 */
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterPP.UI
{
    public interface IHasRsTask
    {
        /// <summary>
        /// The station's task; null when the node has none.
        /// </summary>
        RsTask RsTask { get; }
    }
}
