// Stand-in for the simulation host's SDK: IO connections and property bindings between project
// objects, owned by a station or a smart component.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public interface IHasIOConnections
    {
        IOConnectionCollection Connections { get; }
    }

    public interface IHasPropertyBindings
    {
        PropertyBindingCollection Bindings { get; }
    }

    public class IOConnection
    {
        public IOConnection(ProjectObject sourceObject, string sourceSignal, ProjectObject targetObject, string targetSignal)
        {
            SourceObject = sourceObject;
            SourceSignal = sourceSignal;
            TargetObject = targetObject;
            TargetSignal = targetSignal;
        }

        public ProjectObject Parent { get; internal set; }
        public ProjectObject SourceObject { get; private set; }
        public string SourceSignal { get; private set; }
        public ProjectObject TargetObject { get; private set; }
        public string TargetSignal { get; private set; }
    }

    public class PropertyBinding
    {
        public PropertyBinding(ProjectObject sourceObject, string sourceProperty, ProjectObject targetObject, string targetProperty)
        {
            SourceObject = sourceObject;
            SourceProperty = sourceProperty;
            TargetObject = targetObject;
            TargetProperty = targetProperty;
        }

        public ProjectObject Parent { get; internal set; }
        public ProjectObject SourceObject { get; private set; }
        public string SourceProperty { get; private set; }
        public ProjectObject TargetObject { get; private set; }
        public string TargetProperty { get; private set; }
    }

    public class IOConnectionCollection : IEnumerable<IOConnection>
    {
        private readonly ProjectObject _owner;
        private readonly List<IOConnection> _items = new List<IOConnection>();

        public IOConnectionCollection(ProjectObject owner)
        {
            _owner = owner;
        }

        /// <summary>Throws ArgumentException when the same connection exists already.</summary>
        public void Add(IOConnection connection)
        {
            if (_items.Exists(c => c.SourceObject == connection.SourceObject && c.SourceSignal == connection.SourceSignal &&
                c.TargetObject == connection.TargetObject && c.TargetSignal == connection.TargetSignal))
            {
                throw new ArgumentException("The connection exists already.");
            }
            _items.Add(connection);
            connection.Parent = _owner;
        }

        public bool Remove(IOConnection connection)
        {
            connection.Parent = null;
            return _items.Remove(connection);
        }

        public IEnumerator<IOConnection> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class PropertyBindingCollection : IEnumerable<PropertyBinding>
    {
        private readonly ProjectObject _owner;
        private readonly List<PropertyBinding> _items = new List<PropertyBinding>();

        public PropertyBindingCollection(ProjectObject owner)
        {
            _owner = owner;
        }

        /// <summary>Throws ArgumentException when the same binding exists already.</summary>
        public void Add(PropertyBinding binding)
        {
            if (_items.Exists(b => b.SourceObject == binding.SourceObject && b.SourceProperty == binding.SourceProperty &&
                b.TargetObject == binding.TargetObject && b.TargetProperty == binding.TargetProperty))
            {
                throw new ArgumentException("The binding exists already.");
            }
            _items.Add(binding);
            binding.Parent = _owner;
        }

        public bool Remove(PropertyBinding binding)
        {
            binding.Parent = null;
            return _items.Remove(binding);
        }

        public IEnumerator<PropertyBinding> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
