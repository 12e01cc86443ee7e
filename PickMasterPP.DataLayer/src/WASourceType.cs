/*
 * Lists three source kinds; Pick is value 0 and so the default.
 */
namespace PickMasterPP.DataLayer
{
    public enum WaSourceType
    {
        Pick,
        Place,
        Other
    }
}
