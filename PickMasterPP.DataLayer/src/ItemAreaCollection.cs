/*
 * Keeps ItemArea objects in an ArrayList behind a typed interface, and applies bulk operations to
 * all areas in list order: corner rebuilding, item assignment, index numbering and field copying.
 * Add ignores null and any area already present. ItemArea keeps object's Equals, so an area counts
 * as present only if the same instance is already in the list. Insert and the indexer setter add
 * or replace without these checks.
 */
namespace PickMasterPP.DataLayer
{
    using System;
    using System.Collections;

    /// <summary>
    /// Summary description for ItemAreaCollection.
    /// </summary>
    public class ItemAreaCollection : ICollection
    {
        private ArrayList _objects = new ArrayList();

        #region implement interface

        public ItemAreaCollection()
        {
        }

        public ItemArea this[int index]
        {
            get { return (ItemArea)_objects[index]; }
            set { _objects[index] = value; }
        }

        #endregion implement interface

        #region ICollection functions

        public void CopyTo(Array a, int index)
        {
            _objects.CopyTo(a, index);
        }

        public int Count
        {
            get { return _objects.Count; }
        }

        public Object SyncRoot
        {
            // The collection itself serves as the lock object, and IsSynchronized reports that no
            // locking is done.
            get { return this; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        #endregion ICollection functions

        #region specialised functions

        public void Add(ItemArea newObj)
        {
            if (null != newObj)
            {
                if (!this._objects.Contains(newObj))
                {
                    this._objects.Add(newObj);
                }
            }
        }

        public void Clear()
        {
            _objects.Clear();
        }

        public int IndexOf(ItemArea obj)
        {
            return _objects.IndexOf(obj);
        }

        public void Insert(int index, ItemArea obj)
        {
            _objects.Insert(index, obj);
        }

        public void Remove(ItemArea obj)
        {
            _objects.Remove(obj);
        }

        public void RemoveAt(int index)
        {
            _objects.RemoveAt(index);
        }

        public ItemArea[] ToArray()
        {
            ItemArea[] array = new ItemArea[_objects.Count];
            this._objects.CopyTo(array);
            return array;
        }

        #endregion specialised functions

        public bool Contains(ItemArea obj)
        {
            return _objects.Contains(obj);
        }

        /// <summary>
        /// Each area is cloned, so changing a copy's corners leaves this list alone, but areas in
        /// both lists refer to the same Item objects.
        /// </summary>
        public ItemAreaCollection Clone()
        {
            ItemAreaCollection ret = new ItemAreaCollection();
            foreach (ItemArea it in this)
                ret.Add(it.Clone());
            return ret;
        }

        public void UpdatePointsByP0()
        {
            foreach (ItemArea area in this._objects)
                area.UpdatePointsByP0();
        }

        /// <summary>
        /// Copies position by position only when both counts match; with different counts nothing
        /// is copied and no error is raised. The existing area objects are updated rather than
        /// replaced.
        /// </summary>
        public void CopyFrom(ItemAreaCollection source)
        {
            if (Count == source.Count)
            {
                for (int i = 0; i < source.Count; i++)
                {
                    this[i].CopyFrom(source[i]);
                }
            }
        }

        public void SetItem(Item it)
        {
            foreach (ItemArea area in _objects)
                area.Item = it;
        }

        /// <summary>
        /// Numbers areas 0, 1, 2, ... in list order, so their ToString gives Item1, Item2, and so
        /// on. Call it again after Insert, Remove or RemoveAt to close gaps.
        /// </summary>
        public void UpdateItemAreaIndex()
        {
            int index = 0;
            foreach (ItemArea area in _objects)
            {
                area.Index = index++;
            }
        }
    }
}
