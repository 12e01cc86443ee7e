// Stand-in for the simulation host's SDK: the members that the smart components' code-behind uses
// on station objects: a transform's X, removing a child for deletion, a light's colour, a
// controller's IO signals as the station's connections see them, the distance from a point to a
// component, rigid matrix inversion and a quantity's display unit.
using System.Drawing;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public partial class Transform
    {
        /// <summary>X of the translation relative to the parent.</summary>
        public double X
        {
            get { return Matrix.Translation.x; }
        }
    }

    public partial class GraphicComponentCollection
    {
        /// <summary>Removes the component; there is nothing more to delete without a renderer.</summary>
        public bool Remove(GraphicComponent component, bool delete)
        {
            return Remove(component);
        }
    }

    public partial class Light
    {
        public Color Color { get; set; } = Color.White;
    }

    public partial class RsIrc5Controller : IHasIOSignals
    {
        private IOSignalCollection _ioSignals;

        /// <summary>The controller's signals that station connections use; a signal exists once named.</summary>
        public IOSignalCollection IOSignals
        {
            get { return _ioSignals ?? (_ioSignals = new IOSignalCollection(this, true)); }
        }
    }

    public static class CollisionDetector
    {
        /// <summary>
        /// Distance from the point to the box holding the component's bodies (to its origin when it
        /// has none): 0 inside. The closest point is given back; there are no parts to name.
        /// </summary>
        public static double PointDistance(Vector3 point, GraphicComponent component, out Vector3 closestPoint, out Part closestPart)
        {
            BoundingBox box = component.GetBoundingBox(false);
            closestPoint = new Vector3(System.Math.Min(System.Math.Max(point.x, box.min.x), box.max.x),
                System.Math.Min(System.Math.Max(point.y, box.min.y), box.max.y),
                System.Math.Min(System.Math.Max(point.z, box.min.z), box.max.z));
            closestPart = null;
            return (point - closestPoint).Length();
        }
    }
}

namespace DRAVEVIO.Robotics.Math
{
    public partial struct Matrix4
    {
        public Matrix4(Vector3 translation, Quaternion rotation) : this()
        {
            Quaternion = rotation;
            Translation = translation;
        }

        /// <summary>Inverts this rigid transform in place.</summary>
        public void InvertRigid()
        {
            this = Inverse();
        }
    }
}

namespace DRAVEVIO.Robotics.RobotStudio
{
    /// <summary>A built-in quantity; its first measuring unit is the one the host shows.</summary>
    public class Quantity
    {
        private Quantity(double fromSI)
        {
            MeasuringUnits = new[] { new MeasuringUnit(fromSI) };
        }

        public MeasuringUnit[] MeasuringUnits { get; private set; }

        /// <summary>Lengths and speeds show in millimetres, angles in degrees.</summary>
        public static Quantity GetBuiltinQuantity(BuiltinQuantity quantity)
        {
            switch (quantity)
            {
                case BuiltinQuantity.Length:
                case BuiltinQuantity.Speed:
                    return new Quantity(1000);
                case BuiltinQuantity.Angle:
                    return new Quantity(180 / System.Math.PI);
                default:
                    return new Quantity(1);
            }
        }
    }

    public class MeasuringUnit
    {
        private readonly double _fromSI;

        internal MeasuringUnit(double fromSI)
        {
            _fromSI = fromSI;
        }

        public double ConvertFromSI(double value)
        {
            return value * _fromSI;
        }
    }
}
