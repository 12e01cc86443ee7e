/*
 * Three independent signal-check flags; a default instance reports none of the conditions.
 */
namespace PickMasterPP.DataLayer
{
    public struct SignalInfo
    {
        public bool isUnmatchedScSignal;
        public bool hasCollidingVcSignals;
        public bool hasMissingVcSignals;

    }
}
