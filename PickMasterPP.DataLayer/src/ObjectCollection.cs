/*
 * Stores arbitrary objects in an ArrayList, rejecting null and duplicates on Add and AddRange. It
 * also generates names that are unique among the stored objects' ToString values. NameIsValid
 * compares a name case-insensitively against every stored object, optionally skipping one.
 * NextValidName appends rising numbers to a base until NameIsValid accepts the result.
 */
namespace PickMasterPP.DataLayer
{
    using System;
    using System.Collections;

    /// <summary>
    /// Summary description for ObjectCollection.
    /// </summary>
    public class ObjectCollection : ICollection
    {
        /// <summary>
        /// Protected so derived collections can use the list directly, which bypasses Add's null
        /// and duplicate checks.
        /// </summary>
        protected ArrayList _objects = new ArrayList();


        public ObjectCollection()
        {
        }

        #region ICollection functions

        public void CopyTo(Array a, int index)
        {
            _objects.CopyTo(a, index);
        }

        public int Count
        {
            get { return _objects.Count; }
        }

        public object SyncRoot
        {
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

        #endregion

        #region specialised functions

        public void Add(object newObj)
        {
            if (null != newObj)
            {
                if (!Contains(newObj))
                {
                    _objects.Add(newObj);
                }
            }
        }

        /// <summary>
        /// Goes through Add, so nulls and objects already present by Equals are skipped.
        /// </summary>
        public void AddRange(ObjectCollection objCol)
        {
            foreach (Object o in objCol)
            {
                Add(o);
            }
        }

        public void Clear()
        {
            _objects.Clear();
        }

        public int IndexOf(Object obj)
        {
            return _objects.IndexOf(obj);
        }

        public void Insert(int index, Object obj)
        {
            _objects.Insert(index, obj);
        }

        public void Remove(Object obj)
        {
            _objects.Remove(obj);
        }

        public void RemoveAt(int index)
        {
            _objects.RemoveAt(index);
        }

        public Object[] ToArray()
        {
            Object[] array = new Object[_objects.Count];
            this._objects.CopyTo(array);
            return array;
        }

        #endregion

        public bool Contains(Object obj)
        {
            return _objects.Contains(obj);
        }

        /// <summary>
        /// Returns true as soon as one object of objCol is found here; an empty objCol gives false.
        /// </summary>
        public bool ContainsAny(ObjectCollection objCol)
        {
            foreach (Object o in objCol)
            {
                if (Contains(o))
                {
                    return true;
                }
            }
            return false;
        }

        public bool NameIsValid(string name)
        {
            return NameIsValid(name, null);
        }

        /// <summary>
        /// The exception object is skipped by reference, so an object being renamed doesn't clash
        /// with its own current name. Both sides are lowercased, so Box1 and box1 clash; name must
        /// not be null.
        /// </summary>
        public bool NameIsValid(string name, Object excetion)
        {
            bool ret = true;

            foreach (Object obj in _objects)
            {
                if (obj != excetion)
                {
                    if ((obj.ToString().ToLower() == name.ToLower()))
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Tries nameBase1, nameBase2 and so on, and returns the first free name. Example: with
        /// objects named Item1 and item2, the base Item returns Item3. Numbering starts at 1 even
        /// when nameBase alone is free.
        /// </summary>
        public string NextValidName(string nameBase)
        {
            int i = 1;

            while (true)
            {
                string name = nameBase + i.ToString();
                if (NameIsValid(name))
                    return name;
                else
                    i++;
            }
        }
    }
}
