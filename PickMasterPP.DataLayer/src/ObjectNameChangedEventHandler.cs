/*
 * Handlers receive the sender and the name it had before the change.
 */
namespace PickMasterPP.DataLayer
{
    public delegate void ObjectNameChangedEventHandler(object sender, string oldName);
}
