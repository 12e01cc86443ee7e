/*
 * Lets an object expose a parent of any type, typed as object, which can be both read and
 * replaced.
 */
namespace PickMasterPP.DataLayer
{
    public interface IHasParent
    {
        object Parent
        {
            get;
            set;
        }
    }
}
