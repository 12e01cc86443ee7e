/*
 * Lists three sort methods; None is value 0 and so the default.
 */
namespace PickMasterPP.DataLayer
{
    public enum SortMethodType
    {
        None,
        XDirection,
        Strict
    }
}
