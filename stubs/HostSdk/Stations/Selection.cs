// Stand-in for the simulation host's SDK: the station's selection. A click in the host's views
// or browsers selects an object; add-ins read the selection and change it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum SelectionReason
    {
        /// <summary>The user clicked an object in a view or browser.</summary>
        MainSelectionChanged,
        /// <summary>The selection was changed by code.</summary>
        SelectionChanged,
        /// <summary>Code selected an object on the user's behalf.</summary>
        User
    }

    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(object obj, SelectionReason reason)
        {
            Object = obj;
            Reason = reason;
        }

        public object Object { get; private set; }

        public SelectionReason Reason { get; private set; }
    }

    public static class Selection
    {
        public static SelectionCollection SelectedObjects { get; } = new SelectionCollection();
    }

    public class SelectionCollection : IEnumerable<object>
    {
        private readonly List<object> _items = new List<object>();

        public event EventHandler<SelectionEventArgs> ObjectAdded;

        public event EventHandler<SelectionEventArgs> ObjectRemoved;

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>The selected object when exactly one is selected, else null.</summary>
        public object SingleSelectedObject
        {
            get { return _items.Count == 1 ? _items[0] : null; }
        }

        public bool Contains(object obj)
        {
            return _items.Contains(obj);
        }

        public void Add(object obj)
        {
            Add(obj, SelectionReason.SelectionChanged);
        }

        public void Add(object obj, SelectionReason reason)
        {
            if (obj == null || _items.Contains(obj))
            {
                return;
            }
            _items.Add(obj);
            ObjectAdded?.Invoke(this, new SelectionEventArgs(obj, reason));
        }

        public void Remove(object obj)
        {
            if (_items.Remove(obj))
            {
                ObjectRemoved?.Invoke(this, new SelectionEventArgs(obj, SelectionReason.SelectionChanged));
            }
        }

        public void Clear()
        {
            foreach (object obj in _items.ToArray())
            {
                Remove(obj);
            }
        }

        public IEnumerator<object> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
