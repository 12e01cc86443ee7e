// Stand-in for the simulation host's SDK: a smart component, a graphic component with a
// code-behind name, dynamic properties, children, IO connections and property bindings.
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public interface IHasDynamicProperties
    {
        DynamicPropertyCollection Properties { get; }
    }

    public partial class DynamicProperty
    {
        public DynamicProperty(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value
        {
            get { return _value; }
            set { SetValue(value); }
        }
    }

    public partial class DynamicPropertyCollection : IEnumerable<DynamicProperty>
    {
        private readonly List<DynamicProperty> _items = new List<DynamicProperty>();

        public void Add(DynamicProperty property)
        {
            _items.Add(property);
            property.Collection = this;
        }

        public bool Contains(string name)
        {
            return _items.Exists(p => p.Name == name);
        }

        /// <summary>The property of that name, or null.</summary>
        public DynamicProperty this[string name]
        {
            get { return _items.Find(p => p.Name == name); }
        }

        internal DynamicPropertyCollection Copy()
        {
            DynamicPropertyCollection copy = new DynamicPropertyCollection();
            foreach (DynamicProperty property in _items)
            {
                copy.Add(new DynamicProperty(property.Name, property.Value));
            }
            return copy;
        }

        public IEnumerator<DynamicProperty> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class SmartComponent : GraphicComponent, IHasGraphicComponents, IHasIOConnections, IHasPropertyBindings, IHasDynamicProperties, IAttachableParent
    {
        public SmartComponent()
        {
            GraphicComponents = new GraphicComponentCollection(this);
            Connections = new IOConnectionCollection(this);
            Bindings = new PropertyBindingCollection(this);
            InitSimulation();
        }

        /// <summary>"TypeName, Assembly" of the component's code-behind.</summary>
        public string CodeBehindLocation { get; set; } = string.Empty;

        public DynamicPropertyCollection Properties { get; private set; } = new DynamicPropertyCollection();

        public GraphicComponentCollection GraphicComponents { get; private set; }

        public IOConnectionCollection Connections { get; private set; }

        public PropertyBindingCollection Bindings { get; private set; }

        public IEnumerable<ProjectObject> Children
        {
            get { return GraphicComponents; }
        }

        /// <summary>The child components.</summary>
        public GraphicComponentCollection ChildInstances
        {
            get { return GraphicComponents; }
        }

        /// <summary>Makes the component the station's own, no longer tied to its library.</summary>
        public void DisconnectFromLibrary()
        {
            Library = null;
        }

        protected override void OnCopy()
        {
            SmartComponent original = Properties.Owner;
            base.OnCopy();
            Properties = Properties.Copy();
            GraphicComponents = GraphicComponents.CopyTo(this);
            Connections = new IOConnectionCollection(this);
            Bindings = new PropertyBindingCollection(this);
            CopySimulation(original);
        }
    }
}
