/*
 * Serializable description of one I/O signal; a new instance has an empty name and the
 * digital-input type.
 */
using System;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterPP.DataLayer
{
    [Serializable]
    public class PPPIOSignal
    {
        public String Name;
        public String DisplayName { get; set; }
        public IOSignalType SignalType;

        public PPPIOSignal()
        {
            Name = String.Empty;
            SignalType = IOSignalType.DigitalInput;
        }
    }
}
