// Stand-in for the simulation host's UI: picking objects in the 3D views. An editor subscribes to
// GraphicPick to hear which object the user clicks. The stand-in's views are blank panels with
// nothing to click, so no pick is ever reported.
using System;

namespace DRAVEVIO.Robotics.RobotStudio.Stations.Forms
{
    public delegate void GraphicPickEventHandler(object sender, GraphicPickEventArgs e);

    public class GraphicPickEventArgs : EventArgs
    {
    }

    public static class GraphicPicker
    {
        public static event GraphicPickEventHandler GraphicPick;
    }
}
