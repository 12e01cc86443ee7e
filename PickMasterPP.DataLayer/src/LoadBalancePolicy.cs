/*
 * Lists three load-balance policies; AllWa is value 0 and so the default.
 */
namespace PickMasterPP.DataLayer
{
    public enum LoadBalancePolicy
    {
        AllWa,
        RunningAndPausedWa,
        RunningWa
    }
}
