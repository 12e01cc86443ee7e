/*
 * Holds the name and type of a work-area I/O signal, starting with an empty name and a digital
 * input.
 */
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using System.Windows.Forms;
using PickMasterPP.Common;


namespace PickMasterPP.DataLayer
{
    // work area signal structure
    public class WorkAreaSignal
    {
        public string Name;
        public IOSignalType SignalType;
        public WorkAreaSignal()
        {
            Name = string.Empty;
            SignalType = IOSignalType.DigitalInput;
        }
    }
}
