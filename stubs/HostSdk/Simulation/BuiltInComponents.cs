// Stand-in for the simulation host's built-in smart components that the component libraries hold
// inside (CodeBehind "RobotStudio.Services.Modeling.BuiltIn.<Name>, HostSdk"). There is no
// geometry: places are the components' origins. Lengths are metres, speeds metres per second, and
// the simulated time milliseconds.
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Collections.Generic;

namespace RobotStudio.Services.Modeling.BuiltIn
{
    /// <summary>Execute rising: copies Source into Parent (the station when none), sets Copy and pulses Executed.</summary>
    public class Source : SmartComponentCodeBehind
    {
        public override void OnIOSignalValueChanged(SmartComponent component, IOSignal changedSignal)
        {
            GraphicComponent source = component.Properties["Source"].Value as GraphicComponent;
            if (changedSignal.Name != "Execute" || (int)changedSignal.Value == 0 || source == null)
            {
                return;
            }
            GraphicComponent copy = source.CopyInstance();
            IHasGraphicComponents parent = component.Properties["Parent"].Value as IHasGraphicComponents ?? Station.ActiveStation;
            parent.GraphicComponents.Add(copy);
            component.Properties["Copy"].Value = copy;
            component.IOSignals["Executed"].Pulse();
        }
    }

    /// <summary>While Execute is set, each step moves Object along Direction (in its parent's frame) at Speed.</summary>
    public class LinearMover : SmartComponentCodeBehind
    {
        public override void OnSimulationStep(SmartComponent component, double simulationTime, double previousTime)
        {
            GraphicComponent moved = component.Properties["Object"].Value as GraphicComponent;
            Vector3 direction = (Vector3)component.Properties["Direction"].Value;
            if (moved == null || (int)component.IOSignals["Execute"].Value == 0 || direction.Length() == 0)
            {
                return;
            }
            double distance = (double)component.Properties["Speed"].Value * (simulationTime - previousTime) / 1000;
            Matrix4 matrix = moved.Transform.Matrix;
            matrix.Translation = matrix.Translation + direction * (distance / direction.Length());
            moved.Transform.Matrix = matrix;
        }
    }

    /// <summary>
    /// While Active is set, senses a smart component whose origin passes through the rectangle
    /// Origin + s Axis1 + t Axis2 (0 &lt;= s, t &lt;= 1, in the sensor's frame) between two steps
    /// (from on or behind the plane to in front of it, or back): SensorOut is 1 for that step and
    /// SensedPart names it.
    /// </summary>
    public class PlaneSensor : SmartComponentCodeBehind
    {
        public override void OnSimulationStart(SmartComponent component)
        {
            component.StateCache.Remove("Sides");
        }

        public override void OnSimulationStep(SmartComponent component, double simulationTime, double previousTime)
        {
            if ((int)component.IOSignals["Active"].Value == 0)
            {
                return;
            }
            Vector3 origin = (Vector3)component.Properties["Origin"].Value;
            Vector3 a = (Vector3)component.Properties["Axis1"].Value;
            Vector3 b = (Vector3)component.Properties["Axis2"].Value;
            Vector3 normal = new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
            Matrix4 toSensor = component.Transform.GlobalMatrix.Inverse();
            object lastSeen;
            component.StateCache.TryGetValue("Sides", out lastSeen);
            Dictionary<SmartComponent, double> last = lastSeen as Dictionary<SmartComponent, double> ?? new Dictionary<SmartComponent, double>();
            Dictionary<SmartComponent, double> sides = new Dictionary<SmartComponent, double>();
            SmartComponent sensed = null;
            foreach (SmartComponent other in SimulationHost.SmartComponents(Station.ActiveStation, false))
            {
                if (Holds(other, component))
                {
                    continue;
                }
                Vector3 r = toSensor.MultiplyPoint(other.Transform.GlobalMatrix.Translation) - origin;
                double side = Dot(r, normal);
                double s = Dot(r, a) / Dot(a, a);
                double t = Dot(r, b) / Dot(b, b);
                double before;
                if (s >= 0 && s <= 1 && t >= 0 && t <= 1 && last.TryGetValue(other, out before) && (before <= 0) != (side <= 0))
                {
                    sensed = other;
                }
                sides[other] = side;
            }
            component.StateCache["Sides"] = sides;
            component.Properties["SensedPart"].Value = sensed;
            component.IOSignals["SensorOut"].Value = sensed != null ? 1 : 0;
        }

        private static double Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        private static bool Holds(ProjectObject owner, ProjectObject component)
        {
            for (ProjectObject o = component; o != null; o = o.Parent)
            {
                if (o == owner)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>Keeps Vector equal to (X, Y, Z).</summary>
    public class VectorConverter : SmartComponentCodeBehind
    {
        public override void OnPropertyValueChanged(SmartComponent component, DynamicProperty changedProperty, object oldValue)
        {
            if (changedProperty.Name == "X" || changedProperty.Name == "Y" || changedProperty.Name == "Z")
            {
                component.Properties["Vector"].Value = new Vector3((double)component.Properties["X"].Value, (double)component.Properties["Y"].Value, (double)component.Properties["Z"].Value);
            }
        }
    }

    /// <summary>Execute rising: puts Object at Position and Orientation in its parent's frame.</summary>
    public class Positioner : SmartComponentCodeBehind
    {
        public override void OnIOSignalValueChanged(SmartComponent component, IOSignal changedSignal)
        {
            GraphicComponent placed = component.Properties["Object"].Value as GraphicComponent;
            if (changedSignal.Name == "Execute" && (int)changedSignal.Value != 0 && placed != null)
            {
                placed.Transform.Matrix = new Matrix4((Vector3)component.Properties["Position"].Value, (Vector3)component.Properties["Orientation"].Value);
            }
        }
    }
}
