/*
 * Event data carrying a robot's identifier and an integer pick rate, both set by the constructor.
 */
using System;

namespace PickMasterPP.DataLayer
{
    public class PickRateEventArgs : EventArgs
    {
        public string RobotId { get; set; }
        public int PickRate { get; set; }

        public PickRateEventArgs(string robotId, int pickRate)
        {
            RobotId = robotId;
            PickRate = pickRate;
        }
    }
}
