// Stand-in for the simulation host's SDK: the arguments of the station's Saving event, and the
// objects other components can be attached to.
using System;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public class SavingProjectEventArgs : EventArgs
    {
        public SavingProjectEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }

    /// <summary>An object that other components can be attached to, such as a mechanism's link.</summary>
    public interface IAttachableParent
    {
    }
}
