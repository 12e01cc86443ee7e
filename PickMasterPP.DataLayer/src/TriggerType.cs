/*
 * Lists the two trigger kinds; Distance is value 0 and so the default.
 */
namespace PickMasterPP.DataLayer
{
    public enum TriggerType
    {
        Distance,
        IO
    }
}
