// Stand-in for the simulation host's SDK: a component library file. The stand-in reads a plain XML
// file whose root element is the component: <SmartComponent Name=".." CodeBehind="Type, Assembly">
// (or <Part>, <GraphicComponentGroup>, <Mechanism>) with <Property Name=".." Value=".."/> entries
// and child components nested inside.
using System.Xml.Linq;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    /// <summary>A library file is a host document, so it is a project with its file.</summary>
    public partial class GraphicComponentLibrary : Project
    {
        public GraphicComponent RootComponent { get; private set; }

        public string FileName { get; private set; }

        /// <summary>Throws when the file is missing or not a component file.</summary>
        public static GraphicComponentLibrary Load(string fileName, bool readOnly)
        {
            XElement root = XElement.Load(fileName);
            GraphicComponentLibrary library = new GraphicComponentLibrary { FileName = fileName, RootComponent = ReadComponent(root) };
            ReadWiring(library.RootComponent, root, library.RootComponent);
            library.FileInfo = new System.IO.FileInfo(fileName);
            library.RootComponent.Library = library;
            return library;
        }

        /// <summary>Writes a copy of the library file.</summary>
        public void SaveCopyAs(string fileName)
        {
            System.IO.File.Copy(FileName, fileName, true);
        }

        private static GraphicComponent ReadComponent(XElement element)
        {
            GraphicComponent component;
            switch (element.Name.LocalName)
            {
                case "SmartComponent":
                    SmartComponent sc = new SmartComponent { CodeBehindLocation = (string)element.Attribute("CodeBehind") ?? string.Empty };
                    ReadMembers(sc, element);
                    component = sc;
                    break;
                case "GraphicComponentGroup":
                    component = new GraphicComponentGroup();
                    break;
                case "Mechanism":
                    component = new Mechanism();
                    break;
                case "Part":
                    component = new Part();
                    break;
                default:
                    throw new System.IO.InvalidDataException("Not a component: " + element.Name.LocalName);
            }
            component.Name = (string)element.Attribute("Name");

            IHasGraphicComponents parent = component as IHasGraphicComponents;
            foreach (XElement child in element.Elements())
            {
                if (parent != null && IsComponentElement(child))
                {
                    parent.GraphicComponents.Add(ReadComponent(child));
                }
            }
            return component;
        }
    }
}
