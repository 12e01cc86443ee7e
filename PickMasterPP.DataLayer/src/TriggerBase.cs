/*
 * Lists what a trigger is based on; ConveyorSpeed is value 0 and so the default.
 */
namespace PickMasterPP.DataLayer
{
    public enum TriggerBase
    {
        ConveyorSpeed,
        ThroughPut
    }
}
