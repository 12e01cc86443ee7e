// Stand-in for the simulation host's SDK: the base of every object in a host project, with its
// name, unique id, parent and a store of named attributes kept in memory, and the host's event
// that tells of a changed object.
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio
{
    public enum ProjectObjectChangeType
    {
        TransformModified,
        PropertyModified
    }

    public class ProjectObjectChangedEventArgs : EventArgs
    {
        public ProjectObjectChangedEventArgs(ProjectObject changedObject, ProjectObjectChangeType changeType)
        {
            ChangedObject = changedObject;
            ChangeType = changeType;
        }

        public ProjectObject ChangedObject { get; private set; }

        public ProjectObjectChangeType ChangeType { get; private set; }
    }

    public delegate void ProjectObjectChangedEventHandler(object sender, ProjectObjectChangedEventArgs e);

    public class ProjectObject
    {
        /// <summary>Raised when any object of the project changes.</summary>
        public static event ProjectObjectChangedEventHandler ProjectObjectChanged;

        /// <summary>Tells the subscribers that the object changed.</summary>
        public static void RaiseProjectObjectChanged(ProjectObject changedObject, ProjectObjectChangeType changeType)
        {
            ProjectObjectChanged?.Invoke(changedObject, new ProjectObjectChangedEventArgs(changedObject, changeType));
        }

        public string Name { get; set; }

        /// <summary>The id that finds the object in its station; a copy gets a new one.</summary>
        public string UniqueId { get; private set; } = Guid.NewGuid().ToString();

        public virtual string DisplayName
        {
            get { return Name; }
        }

        public ProjectObject Parent { get; internal set; }

        public ProjectObjectAttributes Attributes { get; private set; } = new ProjectObjectAttributes();

        /// <summary>Gives a copy its own attributes and no parent.</summary>
        protected virtual void OnCopy()
        {
            ProjectObjectAttributes attributes = new ProjectObjectAttributes();
            foreach (KeyValuePair<string, object> kv in Attributes._values)
            {
                attributes.Add(kv.Key, kv.Value);
            }
            Attributes = attributes;
            Parent = null;
            UniqueId = Guid.NewGuid().ToString();
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class ProjectObjectAttributes
    {
        internal readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public bool ContainsAttributeKey(string key)
        {
            return _values.ContainsKey(key);
        }

        /// <summary>Throws ArgumentException when the key is already there.</summary>
        public void Add(string key, object value)
        {
            _values.Add(key, value);
        }

        public bool Remove(string key)
        {
            return _values.Remove(key);
        }

        public object this[string key]
        {
            get { return _values[key]; }
            set { _values[key] = value; }
        }
    }
}
