using System;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Activators of one tool, reachable by position or by ID.
    /// </summary>
    public class LgToolActivatorCollection : BaseObjectCollection
    {
        public LgToolActivatorCollection()
        {
            
        }
        /// <summary>
        /// The indexer to access a tool activator in the LgToolActivatorCollection by index
        /// </summary>
        /// <param name="index">The index inside the collection</param>
        /// <returns></returns>
        public LgToolActivator this[int index]
        {
            get
            {
                // Throws on an out-of-range index or a non-activator element, unlike the ID
                // indexer, which returns null.
                return (LgToolActivator)_objects[index];
            }
        }
        public LgToolActivator this[String id]
        {
            get
            {
                return GetBaseObjectByID(id) as LgToolActivator;
            }
        }
    }
    
}
