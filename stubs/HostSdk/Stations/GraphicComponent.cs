// Stand-in for the simulation host's SDK: graphic components of a station, their transforms and
// their collections. There is no renderer: a component is its name, place and children.
using System.Collections;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public class Transform
    {
        public Matrix4 GlobalMatrix { get; set; } = Matrix4.Identity;
    }

    public class GraphicComponent : ProjectObject
    {
        public Transform Transform { get; private set; } = new Transform();

        /// <summary>A copy with its own transform, attributes and children, and no parent.</summary>
        public GraphicComponent CopyInstance()
        {
            GraphicComponent copy = (GraphicComponent)MemberwiseClone();
            copy.OnCopy();
            return copy;
        }

        protected override void OnCopy()
        {
            base.OnCopy();
            Transform = new Transform { GlobalMatrix = Transform.GlobalMatrix };
        }
    }

    public interface IHasGraphicComponents
    {
        GraphicComponentCollection GraphicComponents { get; }
    }

    public class GraphicComponentCollection : IEnumerable<GraphicComponent>
    {
        private readonly ProjectObject _owner;
        private readonly List<GraphicComponent> _items = new List<GraphicComponent>();

        public GraphicComponentCollection(ProjectObject owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public void Add(GraphicComponent component)
        {
            _items.Add(component);
            component.Parent = _owner;
        }

        public bool Remove(GraphicComponent component)
        {
            if (!_items.Remove(component))
            {
                return false;
            }
            component.Parent = null;
            return true;
        }

        public void Clear()
        {
            foreach (GraphicComponent component in _items)
            {
                component.Parent = null;
            }
            _items.Clear();
        }

        /// <summary>Copies every child into another owner's collection.</summary>
        internal GraphicComponentCollection CopyTo(ProjectObject owner)
        {
            GraphicComponentCollection copy = new GraphicComponentCollection(owner);
            foreach (GraphicComponent component in _items)
            {
                copy.Add(component.CopyInstance());
            }
            return copy;
        }

        public IEnumerator<GraphicComponent> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GraphicComponentGroup : GraphicComponent, IHasGraphicComponents
    {
        public GraphicComponentGroup()
        {
            GraphicComponents = new GraphicComponentCollection(this);
        }

        public GraphicComponentCollection GraphicComponents { get; private set; }

        protected override void OnCopy()
        {
            base.OnCopy();
            GraphicComponents = GraphicComponents.CopyTo(this);
        }
    }
}
