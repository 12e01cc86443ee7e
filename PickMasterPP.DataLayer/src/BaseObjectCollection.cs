using PickMasterPP.Common;
using System;
using System.Collections;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Ordered list of BaseObject with no duplicates by reference or Equals. It can pass its own
    /// Parent down to the items it holds.
    /// </summary>
    public class BaseObjectCollection : ICollection, IHasParent, IDisposable
    {
        private eAutoCorrectResult m_autoCorrectResult;

        public eAutoCorrectResult AutoCorrectResult
        {
            get { return m_autoCorrectResult; }
            set => m_autoCorrectResult = value;
        }

        private object m_parent;

        protected ArrayList _objects = new ArrayList();

        public BaseObjectCollection()
        {
        }

        public void CopyTo(Array a, int index)
        {
            _objects.CopyTo(a, index);
        }

        public int Count => _objects.Count;

        public object SyncRoot => this;

        public bool IsSynchronized => false;


        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        public virtual void Add(BaseObject newObj, bool assignParent)
        {
            // Null and already-contained objects are ignored silently, and a duplicate keeps its
            // old position.
            if (newObj != null && !_objects.Contains(newObj))
            {
                if (assignParent)
                {
                    newObj.Parent = Parent;
                }

                _objects.Add(newObj);
            }
        }

        public void Add(BaseObject newObj)
        {
            Add(newObj, false);
        }

        public virtual void AddRange(BaseObjectCollection objCol, bool assignParent)
        {
            foreach (BaseObject obj in objCol)
            {
                Add(obj, assignParent);
            }
        }

        public void AddRange(BaseObjectCollection objCol)
        {
            AddRange(objCol, false);
        }

        public virtual void Clear()
        {
            _objects.Clear();
        }

        public int IndexOf(BaseObject obj)
        {
            return _objects.IndexOf(obj);
        }

        /// <summary>
        /// Unlike Add, Insert does no null or duplicate check, so the same object can end up in the
        /// list twice.
        /// </summary>
        public virtual void Insert(int index, BaseObject obj, bool assignParent)
        {
            if (assignParent)
            {
                obj.Parent = Parent;
            }

            _objects.Insert(index, (BaseObject) obj);
        }

        public void Insert(int index, BaseObject obj)
        {
            Insert(index, obj, false);
        }

        public virtual void Remove(BaseObject obj)
        {
            if (Contains(obj))
            {
                _objects.Remove(obj);
            }
        }

        public virtual void RemoveAt(int index)
        {
            _objects.RemoveAt(index);
        }

        public bool Contains(BaseObject obj)
        {
            return _objects.Contains(obj);
        }

        /// <summary>
        /// Returns true if this collection contains any object from the given collection of objects.
        /// </summary>
        public bool ContainsAny(BaseObjectCollection objCol)
        {
            BaseObject firstContainedObj = null;

            return ContainsAny(objCol, out firstContainedObj);
        }
        
        /// <summary>
        /// Returns true if this collection contains any object from the given collection of objects.
        /// </summary>
        public bool ContainsAny(BaseObjectCollection objCol, out BaseObject firstContainedObj)
        {
            firstContainedObj = null;
            foreach(BaseObject obj in objCol)
            {
                if(Contains(obj))
                {
                    firstContainedObj = obj;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true if this collection contains all objects from the given collection of objects.
        /// </summary>
        public bool ContainsAll(BaseObjectCollection objCol)
        {
            foreach(BaseObject obj in objCol)
            {
                if(!Contains(obj))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// returns true if the two Collections contains the same items
        /// </summary>
        public bool CollectionEquals(BaseObjectCollection objCol)
        {
            // Membership is checked both ways, so duplicates and order are ignored: {A,A,B} equals
            // {A,B}.
            foreach(BaseObject obj in objCol)
            {
                if(!Contains(obj))
                {
                    return false;
                }
            }

            foreach(BaseObject obj in _objects)
            {
                if(!objCol.Contains(obj))
                {
                    return false;
                }
            }

            return true;
        }

        public BaseObject GetBaseObjectByName(string name)
        {
            foreach (BaseObject obj in _objects)
            {
                if (obj.Name == name)
                    return obj;
            }

            return null;
        }

        public BaseObject GetBaseObjectByID(string id)
        {
            return GetBaseObjectByID(this, id);
        }
        /// <summary>
        /// returns true if the name is valid (not used) within this collection
        /// </summary>
        public bool NameIsValid(string name)
        {
            BaseObject collidingObj;
            return NameIsValid(name, null, out collidingObj);
        }
        /// <summary>
        /// Returns true if the name is valid, "valid" is defined as the name is not already used by a boa in this collection.
        /// </summary>
        /// <param name="name">The name to check</param>
        /// <param name="excludingObj">a boa to exclude when checking the name. can be null</param>
        /// <param name="collidingObj">an out parameter that returns the name colliding obj if the result is false</param>
        /// <returns>valid of not</returns>
        public bool NameIsValid(string name, BaseObject excludingObj, out BaseObject collidingObj)
        {
            bool retVal = true;

            collidingObj = null;

            // Null or empty names are never valid.
            if(String.IsNullOrEmpty(name))
                return false;

            foreach(BaseObject obj in _objects)
            {
                if(obj != excludingObj)
                {
                    //we test both names, independant of case-sensitivity
                    if(obj.Name.ToLower() == name.ToLower())
                    {
                        retVal = false;
                        collidingObj = obj;
                        break;
                    }
                }
            }

            return retVal;
        }
        /// <summary>
        /// this function returns the next available name that starts with the given name base, followed by a number (+1 to nameBase).
        /// </summary>
        /// <param name="nameBase">the name base used to generate the validName</param>
        /// <returns></returns>
        public string NextValidName(string nameBase)
        {
            return NextValidName(nameBase, false);
        }

        public string NextValidName(string nameBase, bool canUseNameBase)
        {
            if(canUseNameBase)
            {
                if (NameIsValid(nameBase))
                    return nameBase;
            }
            // Numbering starts at 1 and takes the first free one: with "Task1" and "Task2" used,
            // "Task" gives "Task3". The loop stops only because the list is finite.
            int r = 1;
            while(true)
            {
                string name = nameBase + (r).ToString();
                if(NameIsValid(name))
                {
                    return name;
                }
                else
                {
                    r++;
                }
            }
        }

        public static BaseObject GetBaseObjectByID(BaseObjectCollection ic, string id)
        {
            foreach (BaseObject obj in ic)
            {
                if(obj.ID == id)
                    return obj;
            }

            return null;
        }

        public void GenerateNewID()
        {
            foreach(BaseObject obj in _objects)
                obj.GenerateID();
        }

        public object Parent
        {
            get { return m_parent; }
            set
            {
                m_parent = value;
                SetParent(value);
            }
        }

        public void SetParent(object parent)
        {
            // A null parent is ignored here, although the Parent setter has already stored the
            // null in m_parent.
            if (parent == null)
                return;

            if (m_parent != parent)
            {
                m_parent = parent;
            }

            // Every item is re-parented to the collection's owner, replacing whatever parent it
            // had.
            foreach(BaseObject obj in _objects)
            {
                if(obj.Parent != parent)
                    obj.Parent = parent;
            }
        }

        public virtual void AutoCorrect()
        {
            AutoCorrectResult = eAutoCorrectResult.Unchanged;

            // Walks backwards so an item's AutoCorrect can remove itself from this list without
            // skipping the next item.
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                var boa = _objects[i] as BaseObject;
                boa.AutoCorrect();

                // The last item in that backward walk with a real result wins, so an earlier
                // item's result wins over a later one's. Unchanged is not passed up.
                if (boa.AutoCorrectResult != eAutoCorrectResult.Unchanged)
                {
                    AutoCorrectResult = boa.AutoCorrectResult;
                }
            }
        }

        public void SetAutoCorrectResultsToObjects(eAutoCorrectResult res)
        {
            foreach (BaseObject obj in _objects)
            {
                obj.AutoCorrectResult = res;
            }
        }

        public virtual void Dispose()
        {
            foreach (BaseObject obj in _objects)
            {
                obj.Dispose();
            }
        }

        public virtual void RemoveVisualGc()
        {
            foreach (BaseObject obj in _objects)
            {
                obj.RemoveVisualGc();
            }
        }

        public virtual bool GraphicChanged
        {
            get
            {
                foreach (BaseObject obj in _objects)
                {
                    if (obj.GraphicChanged)
                        return true;
                }

                return false;
            }

            set
            {
                foreach (BaseObject obj in _objects)
                {
                    obj.GraphicChanged = value;
                }
            }
        }

        public void UpdateFromTuneValue()
        {
            foreach (BaseObject obj in _objects)
            {
                var updatable = obj as IUpdateFromTune;
                if (updatable != null)
                {
                    updatable.UpdateFromTuneValue();
                }
            }
        }
    }
}
