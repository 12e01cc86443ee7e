// Stand-in for the simulation host's SDK: graphic components of a station, their transforms and
// their collections. There is no renderer: a component is its name, place and children.
using System.Collections;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    /// <summary>
    /// Placement of a component or body: Matrix relative to the component holding it, GlobalMatrix
    /// in the station. Moving a component tells the project's change subscribers.
    /// </summary>
    public partial class Transform
    {
        private readonly ProjectObject _owner;
        private Matrix4 _matrix = Matrix4.Identity;

        public Transform()
        {
        }

        internal Transform(ProjectObject owner)
        {
            _owner = owner;
        }

        private Matrix4 ParentGlobal
        {
            get
            {
                GraphicComponent parent = _owner == null ? null : _owner.Parent as GraphicComponent;
                return parent == null ? Matrix4.Identity : parent.Transform.GlobalMatrix;
            }
        }

        public Matrix4 Matrix
        {
            get { return _matrix; }
            set
            {
                _matrix = value;
                if (_owner != null)
                {
                    ProjectObject.RaiseProjectObjectChanged(_owner, ProjectObjectChangeType.TransformModified);
                }
            }
        }

        public Matrix4 GlobalMatrix
        {
            get { return ParentGlobal.Multiply(_matrix); }
            set { Matrix = ParentGlobal.Inverse().Multiply(value); }
        }
    }

    public class GraphicComponent : ProjectObject
    {
        public GraphicComponent()
        {
            Transform = new Transform(this);
        }

        public Transform Transform { get; private set; }

        public bool Visible { get; set; } = true;

        /// <summary>Whether a click in the views can pick the component.</summary>
        public bool PickingEnabled { get; set; } = true;

        /// <summary>0 (transparent) to 1 (opaque).</summary>
        public double Opacity { get; set; } = 1;

        /// <summary>The colour of the last highlight.</summary>
        public System.Drawing.Color HighlightColor { get; private set; }

        public bool Highlighted { get; private set; }

        /// <summary>The library the component was loaded from, or null.</summary>
        public GraphicComponentLibrary Library { get; internal set; }

        public void Highlight(bool highlight, System.Drawing.Color color)
        {
            Highlight(highlight);
            HighlightColor = color;
        }

        public void Highlight(bool highlight)
        {
            Highlighted = highlight;
        }

        /// <summary>A copy with its own transform, attributes and children, and no parent.</summary>
        public ProjectObject Copy()
        {
            return CopyInstance();
        }

        /// <summary>Takes the component out of the component or station that holds it.</summary>
        public void Delete()
        {
            IHasGraphicComponents owner = Parent as IHasGraphicComponents;
            if (owner != null)
            {
                owner.GraphicComponents.Remove(this);
            }
        }

        /// <summary>
        /// Mounts a child on this component at the offset: the child is placed there and the
        /// station records the attachment.
        /// </summary>
        public void Attach(ProjectObject child, bool mount, Matrix4 offset)
        {
            GraphicComponent gc = child as GraphicComponent;
            if (gc != null && mount)
            {
                gc.Transform.GlobalMatrix = Transform.GlobalMatrix.Multiply(offset);
            }
            Station station = Station.ActiveStation;
            if (station != null && gc != null)
            {
                station.Attachments.RemoveAll(a => a.AttachmentChild == gc);
                station.Attachments.Add(new Attachment { AttachmentChild = gc, AttachmentParent = this });
            }
        }

        /// <summary>Takes a child off this component; it keeps its place in the station.</summary>
        public void Detach(ProjectObject child)
        {
            Station station = Station.ActiveStation;
            if (station != null)
            {
                station.Attachments.RemoveAll(a => a.AttachmentChild == child && a.AttachmentParent == this);
            }
        }

        /// <summary>
        /// The box holding the bodies of the component and its children, in the station (or in
        /// the component's own frame when local).
        /// </summary>
        public BoundingBox GetBoundingBox(bool local)
        {
            BoundingBox? box = null;
            Matrix4 toFrame = local ? Transform.GlobalMatrix.Inverse() : Matrix4.Identity;
            AddBodies(this, toFrame, ref box);
            return box ?? new BoundingBox(Transform.GlobalMatrix.Translation, Transform.GlobalMatrix.Translation);
        }

        private static void AddBodies(GraphicComponent gc, Matrix4 toFrame, ref BoundingBox? box)
        {
            Part part = gc as Part;
            if (part != null)
            {
                foreach (Body body in part.Bodies)
                {
                    foreach (Vector3 p in body.Corners())
                    {
                        Vector3 q = toFrame.Multiply(gc.Transform.GlobalMatrix).MultiplyPoint(p);
                        BoundingBox b = new BoundingBox(q, q);
                        box = box.HasValue ? box.Value + b : b;
                    }
                }
            }
            IHasGraphicComponents owner = gc as IHasGraphicComponents;
            if (owner != null)
            {
                foreach (GraphicComponent child in owner.GraphicComponents)
                {
                    AddBodies(child, toFrame, ref box);
                }
            }
        }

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
            Transform = new Transform(this) { Matrix = Transform.Matrix };
        }
    }

    public interface IHasGraphicComponents
    {
        GraphicComponentCollection GraphicComponents { get; }
    }

    public partial class GraphicComponentCollection : IEnumerable<GraphicComponent>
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

        /// <summary>Moves the component here from whatever held it.</summary>
        public void Add(GraphicComponent component)
        {
            IHasGraphicComponents previous = component.Parent as IHasGraphicComponents;
            if (previous != null)
            {
                previous.GraphicComponents.Remove(component);
            }
            _items.Add(component);
            component.Parent = _owner;
        }

        public bool Contains(GraphicComponent component)
        {
            return _items.Contains(component);
        }

        public GraphicComponent this[int index]
        {
            get { return _items[index]; }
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
