// Stand-in for the simulation host's SDK: what the host keeps for a smart component while it runs:
// typed properties that tell the code-behind and the property bindings when they change, IO
// signals, the per-run state cache, and its colour. A copy gets its own properties, signals and
// wiring, pointed at its own children.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public partial class SmartComponent : IHasIOSignals
    {
        public IOSignalCollection IOSignals { get; private set; }

        /// <summary>Values the code-behind keeps for one simulation run.</summary>
        public Dictionary<string, object> StateCache { get; private set; }

        public Color Color { get; set; } = Color.Gray;

        internal SmartComponentCodeBehind CodeBehind
        {
            get { return SimulationHost.GetCodeBehind(CodeBehindLocation); }
        }

        private void InitSimulation()
        {
            Properties.Owner = this;
            IOSignals = new IOSignalCollection(this, false);
            StateCache = new Dictionary<string, object>();
        }

        /// <summary>
        /// Finishes a copy of the original: own typed properties, signals and an empty cache, and
        /// the original's connections and bindings, all pointed at the copied children.
        /// </summary>
        private void CopySimulation(SmartComponent original)
        {
            Dictionary<ProjectObject, ProjectObject> copies = new Dictionary<ProjectObject, ProjectObject>();
            Pair(original, this, copies);
            Func<object, object> map = o => o is ProjectObject && copies.ContainsKey((ProjectObject)o) ? copies[(ProjectObject)o] : o;

            DynamicPropertyCollection properties = new DynamicPropertyCollection { Owner = this };
            foreach (DynamicProperty property in original.Properties)
            {
                properties.Add(new DynamicProperty(property.Name, property.PropertyType, map(property.Value)));
            }
            Properties = properties;
            IOSignals = new IOSignalCollection(this, false);
            foreach (IOSignal signal in original.IOSignals)
            {
                IOSignals.Add(signal.CopyFor(this));
            }
            StateCache = new Dictionary<string, object>();
            foreach (IOConnection c in original.Connections)
            {
                Connections.Add(new IOConnection((ProjectObject)map(c.SourceObject), c.SourceSignal, (ProjectObject)map(c.TargetObject), c.TargetSignal));
            }
            foreach (PropertyBinding b in original.Bindings)
            {
                Bindings.Add(new PropertyBinding((ProjectObject)map(b.SourceObject), b.SourceProperty, (ProjectObject)map(b.TargetObject), b.TargetProperty));
            }

            // Children were copied first, each with its own wiring; what they name elsewhere in
            // this component is pointed at the copies here.
            foreach (SmartComponent child in SimulationHost.SmartComponents(this, false))
            {
                foreach (DynamicProperty property in child.Properties)
                {
                    property.SetValueSilently(map(property.Value));
                }
                foreach (IOConnection c in new List<IOConnection>(child.Connections))
                {
                    child.Connections.Remove(c);
                    child.Connections.Add(new IOConnection((ProjectObject)map(c.SourceObject), c.SourceSignal, (ProjectObject)map(c.TargetObject), c.TargetSignal));
                }
                foreach (PropertyBinding b in new List<PropertyBinding>(child.Bindings))
                {
                    child.Bindings.Remove(b);
                    child.Bindings.Add(new PropertyBinding((ProjectObject)map(b.SourceObject), b.SourceProperty, (ProjectObject)map(b.TargetObject), b.TargetProperty));
                }
            }
        }

        private static void Pair(ProjectObject original, ProjectObject copy, Dictionary<ProjectObject, ProjectObject> copies)
        {
            copies[original] = copy;
            IHasGraphicComponents originalOwner = original as IHasGraphicComponents;
            IHasGraphicComponents copyOwner = copy as IHasGraphicComponents;
            if (originalOwner == null || copyOwner == null)
            {
                return;
            }
            using (IEnumerator<GraphicComponent> copied = copyOwner.GraphicComponents.GetEnumerator())
            {
                foreach (GraphicComponent child in originalOwner.GraphicComponents)
                {
                    if (copied.MoveNext())
                    {
                        Pair(child, copied.Current, copies);
                    }
                }
            }
        }
    }

    public partial class DynamicProperty
    {
        private object _value;

        /// <summary>A property whose values are converted to the type (any value when null).</summary>
        internal DynamicProperty(string name, Type propertyType, object value) : this(name, null)
        {
            PropertyType = propertyType;
            _value = ToType(value);
        }

        internal Type PropertyType { get; private set; }

        internal DynamicPropertyCollection Collection { get; set; }

        private void SetValue(object value)
        {
            object newValue = ToType(value);
            object oldValue = _value;
            if (Equals(newValue, oldValue))
            {
                return;
            }
            _value = newValue;
            SmartComponent owner = Collection == null ? null : Collection.Owner;
            if (owner != null)
            {
                SimulationHost.OnPropertyChanged(owner, this, oldValue);
            }
        }

        internal void SetValueSilently(object value)
        {
            _value = value;
        }

        private object ToType(object value)
        {
            if (value == null || PropertyType == null || PropertyType.IsInstanceOfType(value))
            {
                return value;
            }
            if (PropertyType == typeof(string))
            {
                return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (PropertyType == typeof(Vector3) && value is string)
            {
                string[] parts = ((string)value).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                return new Vector3(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture));
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(PropertyType))
            {
                return System.Convert.ChangeType(value, PropertyType, CultureInfo.InvariantCulture);
            }
            return value;
        }
    }

    public partial class DynamicPropertyCollection
    {
        internal SmartComponent Owner { get; set; }
    }
}
