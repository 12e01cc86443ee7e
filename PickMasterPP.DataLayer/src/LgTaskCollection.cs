/*
 * Gives typed access to a collection of LgTask objects: the integer indexer casts the stored
 * entry, and the string indexer looks a task up by ID, returning null if it is absent.
 */
using PickMasterPP.Common;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterPP.DataLayer
{
    public class LgTaskCollection : BaseObjectCollection
    {
        #region contructor
        public LgTaskCollection()
            : base() { }
        #endregion

        #region Properties
        public LgTask this[int index]
        {
            get { return (LgTask)_objects[index]; }
        }

        public LgTask this[string id]
        {
            get { return GetBaseObjectByID(id) as LgTask; }
        }

        #endregion
    }
}
