/*
 * Checks how PDMTemplateLib turns the template library XML next to the test binaries into device
 * and tool models. The tests cover the listed names, the bodies built with millimetre sizes turned
 * into metres, angles given in degrees turned into radians, parameter formulas and edited values,
 * and the choice between templates that share a name. Each test builds its own library through
 * Lib, so an edit in one test never reaches another. The one test that needs a clashing template
 * writes a temporary file, builds from it and deletes it.
 */
using System;
using System.IO;
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.PDM;
using Xunit;

namespace PickMasterPP.PDM.Tests
{
    // The template library is the one the PdmExample program ships.
    public class PDMTemplateLibTests
    {
        static PDMTemplateLib Lib()
        {
            // The library is read from the test output folder, so TemplateLibrary.xml must be
            // copied beside the test assembly. Each call returns a fresh instance.
            return new PDMTemplateLib(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateLibrary.xml"));
        }

        static void Near(double expected, double actual)
        {
            // Compares to nine decimal places, so values that differ only by floating-point
            // rounding, such as degrees turned into radians, still match.
            Assert.Equal(expected, actual, 9);
        }

        [Fact]
        public void ListsDevicesAndTools()
        {
            PDMTemplateLib lib = Lib();
            // Assert.Equal compares sequences in order, so GetDeviceNameList must return
            // TrayFeeder before SlopedChute.
            Assert.Equal(new[] { "TrayFeeder", "SlopedChute" }, lib.GetDeviceNameList().Select(i => i.Name));
            // Single also requires the library to hold exactly one tool.
            Assert.Equal("Plate gripper with four vacuum cups", lib.GetToolNameList().Single().Description);
        }

        [Fact]
        public void MissingLibraryFileThrows()
        {
            // Assert.Throws matches the exact type, so the constructor must throw a plain
            // Exception and not a derived one such as FileNotFoundException.
            Assert.Throws<Exception>(() => new PDMTemplateLib("no-such-library.xml"));
        }

        [Fact]
        public void FeederBodiesAreBuiltInMetresAtTheirLocations()
        {
            // The cast fails the test unless the device is built as a Part.
            Part part = (Part)Lib().CreateGraphicComponent("TrayFeeder");
            Assert.Equal(5, part.Bodies.Count);
            Body tray = part.Bodies[0];
            Assert.Equal(BodyKind.SolidBox, tray.Kind);
            Assert.True(tray.Size.AlmostEquals(new Vector3(0.6, 0.4, 0.04)));
            // -0.3 and -0.2 are half of the 0.6 by 0.4 tray, so the tray is centred over the part
            // origin, with its base at 0.7 m.
            Assert.True(tray.Matrix.Translation.AlmostEquals(new Vector3(-0.3, -0.2, 0.7)));
            // Each leg stands at its own corner, not at the part origin.
            Body leg = part.Bodies[4];
            Assert.Equal(BodyKind.SolidCylinder, leg.Kind);
            Near(0.025, leg.Radius);
            // 0.275 = 0.3 - 0.025 and 0.175 = 0.2 - 0.025: the leg's centre lies one radius inside
            // the tray's corner.
            Assert.True(leg.Matrix.Translation.AlmostEquals(new Vector3(0.275, 0.175, 0)));
        }

        [Fact]
        public void BoxRotationIsApplied()
        {
            Body chute = ((Part)Lib().CreateGraphicComponent("SlopedChute")).Bodies.Single();
            // EulerZYX.y is the turn about Y; -15 degrees is about -0.2618 rad, so a value left in
            // degrees would fail the nine-digit comparison.
            Near(-15 * Math.PI / 180, chute.Matrix.EulerZYX.y);
        }

        [Fact]
        public void WorkObjectAnglesAreInDegrees()
        {
            CADFeederModel feeder = Lib().CreateFeederModel("TrayFeeder");
            // 0.74 is the tray's Z of 0.7 plus its 0.04 height.
            Assert.True(feeder.WobjMatrix.Translation.AlmostEquals(new Vector3(-0.3, -0.2, 0.74)));
            // A Z angle of 90 degrees must come out as pi/2 radians.
            Near(Math.PI / 2, feeder.WobjMatrix.EulerZYX.z);
        }

        [Fact]
        public void ToolGetsVacuumCupsAboveItsPlate()
        {
            // The template lists H before HT, so HT must be put in first in "HT+7*H/10".
            Part tool = (Part)Lib().CreateGraphicComponent("VacuumGripper4");
            Assert.Equal("VacuumGripper4", tool.Name);
            // Two bodies for the tool itself plus a cylinder and a cone for each of the four cups.
            Assert.Equal(2 + 4 * 2, tool.Bodies.Count);
            Body cup = tool.Bodies[2];
            Assert.Equal(BodyKind.SolidCylinder, cup.Kind);
            // HT is 80 mm and 7*H/10 adds 42 mm, which implies H = 60. The cone below then sits at
            // HT + H = 0.14 m.
            Assert.True(cup.Matrix.Translation.AlmostEquals(new Vector3(-0.08, -0.04, 0.08 + 0.042)));
            Assert.Equal(BodyKind.SolidCone, tool.Bodies[3].Kind);
            Near(0.08 + 0.06, tool.Bodies[3].Matrix.Translation.z);
        }

        [Fact]
        public void EditedParameterChangesTheBuiltTool()
        {
            PDMTemplateLib lib = Lib();
            // Parameter values are strings, so the default of HT reads "80", which matches the
            // 0.08 m used above.
            Assert.Contains(lib.GetParametersForModelTemplate(ModelType.Tool, "VacuumGripper4"), p => p.Name == "HT" && p.Value == "80");
            CADToolModel model = lib.CreateToolModel("VacuumGripper4");
            // With L = 300 mm the plate is 0.3 m long and stays centred, so its translation x is
            // -0.15.
            model.SetParameterValue("L", "300");
            // A cup radius that does not parse keeps the default of 2 mm.
            model.SetParameterValue("VacuumRadius", "none");
            Part tool = (Part)model.CreateGeometryModel();
            Body plate = tool.Bodies[1];
            Near(0.3, plate.Size.x);
            Near(-0.15, plate.Matrix.Translation.x);
            Near(0.002, tool.Bodies[3].Radius);

            // A decimal cup radius reads the same whatever the user's locale.
            System.Globalization.CultureInfo ui = System.Globalization.CultureInfo.CurrentUICulture;
            // Under de-DE the decimal separator is a comma, so a parse that follows this culture
            // would misread "12.5".
            System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                model.SetParameterValue("VacuumRadius", "12.5");
                // 12.5 mm must become 0.0125 m.
                Near(0.0125, ((Part)model.CreateGeometryModel()).Bodies[3].Radius);
            }
            finally { System.Globalization.CultureInfo.CurrentUICulture = ui; }
        }

        [Fact]
        public void DeviceModelWinsOverToolModelOfTheSameName()
        {
            // GetTempFileName creates an empty file, which the next line overwrites with a library
            // where a tool and a device are both named A.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Lib><ToolModel Name='A' Description=''/><DeviceModel Name='A' Description=''><PartModel>" +
                "<Parameters><Parameter Name='S' Value='100'/></Parameters><Bodies><Box Length='S' Width='S' Height='S' ObjectColor='Red'>" +
                "<Location X='0' Y='0' Z='0' RX='0' RY='0' RZ='0'/></Box></Bodies></PartModel></DeviceModel></Lib>");
            Part part = (Part)new PDMTemplateLib(path).CreateGraphicComponent("A");
            // The file is deleted before the assertion, so a failure does not leave it behind.
            File.Delete(path);
            // S = 100 mm gives a 0.1 m cube, which only the device template defines, so the device
            // template was used.
            Assert.True(part.Bodies.Single().Size.AlmostEquals(new Vector3(0.1, 0.1, 0.1)));
        }
    }
}
