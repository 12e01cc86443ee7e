// Stand-in for the simulation host's SDK: what a click in the 3D views picks.
namespace DRAVEVIO.Robotics.RobotStudio.Stations.Forms
{
    public enum SelectionModes
    {
        None,
        Part,
        Assembly,
        Mechanism
    }

    public partial class GraphicControl
    {
        /// <summary>What a click in the views picks.</summary>
        public static SelectionModes SelectionMode { get; set; } = SelectionModes.Assembly;
    }
}
