// Stand-in for the simulation host's SDK: what a component library file holds for a simulation,
// read from the plain XML that GraphicComponentLibrary reads. Inside a <SmartComponent>:
//   <Property Name=".." Type="Double|Int32|Boolean|String|Vector3|Object" Value=".."/>  (no Type: a
//     plain value; an Object's Value is the path of a component in the file, "" the root)
//   <Signal Name=".." Type="DigitalInput|DigitalOutput|AnalogInput|..." Value="0"/>
//   <Connection Source="path" SourceSignal=".." Target="path" TargetSignal=".."/>
//   <Binding Source="path" SourceProperty=".." Target="path" TargetProperty=".."/>
// Any component element may give Position="x y z" and Orientation="rx ry rz" (metres, radians)
// relative to its parent. Paths name children from the file's root component, "A/B".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public partial class GraphicComponentLibrary
    {
        private static readonly string[] MemberElements = { "Property", "Signal", "Connection", "Binding" };

        private static bool IsComponentElement(XElement element)
        {
            return !MemberElements.Contains(element.Name.LocalName);
        }

        private static void ReadMembers(SmartComponent sc, XElement element)
        {
            foreach (XElement property in element.Elements("Property"))
            {
                string typeName = (string)property.Attribute("Type");
                Type type = typeName == null ? null : typeName == "Vector3" ? typeof(Vector3) : Type.GetType("System." + typeName, true);
                string value = (string)property.Attribute("Value");
                sc.Properties.Add(new DynamicProperty((string)property.Attribute("Name"), type, type == typeof(object) ? null : value));
            }
            foreach (XElement signal in element.Elements("Signal"))
            {
                IOSignal ioSignal = new IOSignal((string)signal.Attribute("Name"), (IOSignalType)Enum.Parse(typeof(IOSignalType), (string)signal.Attribute("Type")));
                ioSignal.SetValueSilently((string)signal.Attribute("Value") ?? "0");
                sc.IOSignals.Add(ioSignal);
            }
        }

        /// <summary>Places the components and joins what names other components, once the tree is read.</summary>
        private static void ReadWiring(GraphicComponent component, XElement element, GraphicComponent root)
        {
            if (element.Attribute("Position") != null || element.Attribute("Orientation") != null)
            {
                component.Transform.Matrix = new Matrix4(ReadVector((string)element.Attribute("Position")), ReadVector((string)element.Attribute("Orientation")));
            }
            SmartComponent sc = component as SmartComponent;
            if (sc != null)
            {
                foreach (XElement property in element.Elements("Property").Where(p => (string)p.Attribute("Type") == "Object" && p.Attribute("Value") != null))
                {
                    sc.Properties[(string)property.Attribute("Name")].SetValueSilently(Find(root, (string)property.Attribute("Value")));
                }
                foreach (XElement c in element.Elements("Connection"))
                {
                    sc.Connections.Add(new IOConnection(Find(root, (string)c.Attribute("Source")), (string)c.Attribute("SourceSignal"), Find(root, (string)c.Attribute("Target")), (string)c.Attribute("TargetSignal")));
                }
                foreach (XElement b in element.Elements("Binding"))
                {
                    sc.Bindings.Add(new PropertyBinding(Find(root, (string)b.Attribute("Source")), (string)b.Attribute("SourceProperty"), Find(root, (string)b.Attribute("Target")), (string)b.Attribute("TargetProperty")));
                }
            }
            IHasGraphicComponents owner = component as IHasGraphicComponents;
            if (owner != null)
            {
                using (IEnumerator<GraphicComponent> children = owner.GraphicComponents.GetEnumerator())
                {
                    foreach (XElement child in element.Elements().Where(IsComponentElement))
                    {
                        if (children.MoveNext())
                        {
                            ReadWiring(children.Current, child, root);
                        }
                    }
                }
            }
        }

        private static GraphicComponent Find(GraphicComponent root, string path)
        {
            GraphicComponent found = root;
            foreach (string name in (path ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                found = ((IHasGraphicComponents)found).GraphicComponents.First(c => c.Name == name);
            }
            return found;
        }

        private static Vector3 ReadVector(string text)
        {
            double[] v = (text ?? "0 0 0").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
    }
}
