/*
 * Holds a job's position flows and hands them out cast to LgJobPosFlowBase, by index or by ID. It
 * can copy out only the LgJobPosFlowIx entries or only the LgJobPosFlowConv entries into new
 * collections. CloneFrom merges another collection into this one by matching IDs: entries missing
 * from the source are dropped, new ones are added as clones, and existing ones are updated in
 * place.
 */
namespace PickMasterPP.DataLayer
{
    public class LgJobPosFlowBaseCollection : BaseObjectCollection
    {
        public LgJobPosFlowBase this[int index]
        {
            get
            {
                // A direct cast, so a stored object that is not an LgJobPosFlowBase throws instead
                // of giving null.
                return (LgJobPosFlowBase)this._objects[index];
            }
        }

        public LgJobPosFlowBase this[string id]
        {
            get
            {
                // Uses as, so an object of another type comes back as null; CloneFrom treats a
                // null result as an absent flow.
                return GetBaseObjectByID(id) as LgJobPosFlowBase;
            }
        }

        /// <summary>
        /// Get LgJobPosFlowIx base object collection
        /// </summary>
        /// <returns>LgJobPosFlowIx base object collection</returns>
        public LgJobPosFlowBaseCollection GetJobPosFlowIxCollection()
        {
            // Keeps this collection's order; with no match the result is an empty collection,
            // never null.
            LgJobPosFlowBaseCollection collection = new LgJobPosFlowBaseCollection();
            foreach (LgJobPosFlowBase lgJobPosFlowIBase in this._objects)
            {
                if (lgJobPosFlowIBase is LgJobPosFlowIx)
                {
                    collection.Add(lgJobPosFlowIBase);
                }
            }

            return collection;
        }

        /// <summary>
        /// Get LgJobPosFlowConv base object collection
        /// </summary>
        /// <returns>LgJobPosFlowConv base object collection</returns>
        public LgJobPosFlowBaseCollection GetJobPosFlowConvCollection()
        {
            LgJobPosFlowBaseCollection collection = new LgJobPosFlowBaseCollection();
            foreach (LgJobPosFlowBase lgJobPosFlowIBase in this._objects)
            {
                if (lgJobPosFlowIBase is LgJobPosFlowConv)
                {
                    collection.Add(lgJobPosFlowIBase);
                }
            }

            return collection;
        }

        public void CloneFrom(LgJobPosFlowBaseCollection source)
        {
            // Walks backward so that RemoveAt(i) does not shift entries that are still to be
            // visited.
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                LgJobPosFlowBase positionFlow = _objects[i] as LgJobPosFlowBase;
                // A flow whose ID is absent in source is detached from its parent, removed,
                // disposed and only then reported as removed.
                if (source[positionFlow.ID] == null)
                {
                    positionFlow.Parent = null;
                    RemoveAt(i);
                    positionFlow.Dispose();
                    positionFlow.FireObjectRemoved();
                }
            }
            foreach (LgJobPosFlowBase positionFlow in source)
            {
                LgJobPosFlowBase verify = this[positionFlow.ID];
                // Unknown IDs get a Clone of the source flow; known IDs keep their own object and
                // copy the source's values into it.
                if (verify == null)
                {
                    // 新增物件
                    this.Add(positionFlow.Clone(), true);
                }
                else
                {
                    // 更新
                    verify.CloneFrom(positionFlow);
                }
            }
            // Runs last, after removal and merge, so SetParent works on the final set of members.
            SetParent(Parent);
        }
    }
}
