/*
 * Lists three conveyor start options; StartStop is value 0, while None is last rather than the
 * default.
 */
namespace PickMasterPP.DataLayer
{
    public enum WACnvStart
    {
        StartStop,
        StartCnv,
        None
    }
}
