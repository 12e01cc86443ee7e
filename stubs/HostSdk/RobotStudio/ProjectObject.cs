// Stand-in for the simulation host's SDK: the base of every object in a host project, with its
// name, parent and a store of named attributes kept in memory.
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio
{
    public class ProjectObject
    {
        public string Name { get; set; }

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
