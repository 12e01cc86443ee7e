// Example for the template library reader (PickMasterPP.PDM): loads the template library that ships
// beside the program (or the file given as the first argument), lists its devices and tools, and
// builds one feeder and one tool, printing their bodies.
using System;
using System.IO;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.PDM;

namespace PdmExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            // With no argument the library is looked up next to the executable (the AppDomain base
            // directory), not in the current working directory.
            string path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateLibrary.xml");
            PDMTemplateLib lib = new PDMTemplateLib(path);
            Console.WriteLine("Template library: " + path);
            foreach (PDMModelInformation info in lib.GetDeviceNameList())
                Console.WriteLine("  device: {0} - {1}", info.Name, info.Description);
            foreach (PDMModelInformation info in lib.GetToolNameList())
                Console.WriteLine("  tool:   {0} - {1}", info.Name, info.Description);

            CADFeederModel feeder = lib.CreateFeederModel("TrayFeeder");
            Console.WriteLine("Feeder {0}, parameters:", feeder.Name);
            foreach (Parameter p in feeder.KeyParas)
                Console.WriteLine("  {0} = {1}", p.Name, p.Value);
            // CreateGeometryModel's result is cast to Part so that its bodies can be listed; any
            // other runtime type throws InvalidCastException here.
            Print((Part)feeder.CreateGeometryModel());
            // EulerZYX is multiplied by 180/π to turn radians into degrees, while the translation
            // is printed unchanged.
            Console.WriteLine("  work object: at {0} m, turned {1} deg", Format(feeder.WobjMatrix.Translation), Format(feeder.WobjMatrix.EulerZYX * (180 / Math.PI)));

            Console.WriteLine("Tool VacuumGripper4:");
            Print((Part)lib.CreateGraphicComponent("VacuumGripper4"));
            return 0;
        }

        static void Print(Part part)
        {
            Console.WriteLine("  part '{0}' with {1} bodies:", part.Name, part.Bodies.Count);
            foreach (Body b in part.Bodies)
            {
                // Only SolidBox bodies print a size vector; every other kind is described by
                // radius and height.
                string size = b.Kind == BodyKind.SolidBox ? "size " + Format(b.Size) : string.Format("radius {0:0.###}, height {1:0.###}", b.Radius, b.Height);
                // The {0,-13} and {1,-10} fields left-align the kind and colour name in
                // fixed-width columns, so the rows line up.
                Console.WriteLine("    {0,-13} {1,-10} at {2}, turned {3} deg, {4}", b.Kind, b.Color.Name, Format(b.Matrix.Translation), Format(b.Matrix.EulerZYX * (180 / Math.PI)), size);
            }
        }

        static string Format(Vector3 v)
        {
            // 0.### keeps at most three decimals and drops trailing zeros: 0.5 prints as 0.5 and
            // 1.23456 as 1.235.
            return string.Format("({0:0.###}, {1:0.###}, {2:0.###})", v.x, v.y, v.z);
        }
    }
}
