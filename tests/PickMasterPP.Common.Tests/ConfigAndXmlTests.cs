/*
 * Tests the shared helpers: config values written to and read from the config file, XML attribute
 * helpers checked under a culture that uses a decimal comma, writing XML into a folder that does
 * not exist yet, serialization round trips, and parsing of runtime project-status replies. The
 * config test keeps the whole config file text and writes it back in a finally block, so its edits
 * never reach later tests. Each XML test builds its own empty document through NewRoot, so no test
 * sees another test's nodes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;
using Xunit;

namespace PickMasterPP.Common.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void ConfigValueIsReadAndWrittenBack()
        {
            // The whole text is kept, not one key, because the test both changes an existing key
            // and adds a new one; writing the text back undoes both.
            string original = File.ReadAllText(Helper.PMConfigFileFullPath);
            try
            {
                // Checked before any edit, so it reads the config file as the test environment
                // provides it.
                Assert.Equal("http://localhost:8080/pickmaster", PMRIS2Helper.Instance.PMUrl);
                XmlHelper.SetConfigValue("PMProjectName", "Other.pmproj");
                Assert.Equal("Other.pmproj", XmlHelper.GetConfigValue("PMProjectName"));
                // An absent key reads as null instead of throwing; the next call then adds that
                // same key, which reads back as "added".
                Assert.Null(XmlHelper.GetConfigValue("NoSuchKey"));
                XmlHelper.SetConfigValue("NoSuchKey", "added");
                Assert.Equal("added", XmlHelper.GetConfigValue("NoSuchKey"));
            }
            finally
            {
                // Runs even when an assertion fails, so the changed PMProjectName and the added
                // NoSuchKey stay out of the file for other tests.
                File.WriteAllText(Helper.PMConfigFileFullPath, original);
            }
        }
    }

    public class XmlHelperTests
    {
        /// <summary>
        /// The document goes back through the out parameter because the attribute helpers take it
        /// to create nodes; the returned Root is already its document element.
        /// </summary>
        private static XmlElement NewRoot(out XmlDocument dom)
        {
            dom = new XmlDocument();
            return (XmlElement)dom.AppendChild(dom.CreateElement("Root"));
        }

        [Fact]
        public void AttributesRoundTripWhateverTheCulture()
        {
            XmlElement root = NewRoot(out XmlDocument dom);
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE writes a comma as the decimal separator, so a helper that formatted with the
            // current culture would write "2,5" where the assertion below expects "2.5".
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                XmlHelper.AddAttribute(dom, root, "D", 2.5);
                XmlHelper.AddAttribute(dom, root, "B", true);
                Assert.Equal("2.5", root.GetAttribute("D"));
                Assert.Equal(2.5, XmlHelper.ReadAttributeDouble(root, "D"));
                Assert.True(XmlHelper.ReadAttributeBool(root, "B"));
                // With a default given, a missing attribute yields 7; the overload without a
                // default must throw, and Assert.Throws<Exception> passes only for exactly
                // System.Exception, not for a subclass.
                Assert.Equal(7, XmlHelper.ReadAttributeInt(root, "Missing", 7));
                Assert.Throws<Exception>(() => XmlHelper.ReadAttributeInt(root, "Missing"));
            }
            finally
            {
                // Puts the thread's culture back so later tests on the same thread parse and
                // format numbers as before.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Matrix4RoundTripsAndVectorsReadUpperCaseNames()
        {
            XmlElement root = NewRoot(out XmlDocument dom);
            Matrix4 frame = new Matrix4(new Vector3(0.1, -0.2, 0.3), new Vector3(0.4, -0.5, 0.6));
            // AddElement returns the new Frame element, which gets the matrix attributes; it is
            // root's first child, which the read below picks up.
            XmlHelper.AddAttributeMatrix4(dom, XmlHelper.AddElement(dom, root, "Frame"), frame);
            // AlmostEquals tolerates the small differences a double can pick up when written as
            // text and parsed back.
            Assert.True(frame.AlmostEquals(XmlHelper.ReadAttributeMatrix4((XmlElement)root.FirstChild)));

            // Only upper-case X, Y and Z are set, so the read must accept those names; Z = "3" has
            // to come back as the z field 3.
            root.SetAttribute("X", "1"); root.SetAttribute("Y", "2"); root.SetAttribute("Z", "3");
            Assert.Equal(3, XmlHelper.ReadAttributeVector3(root).z);
        }

        [Fact]
        public void WriteXmlToFileCreatesTheFolder()
        {
            NewRoot(out XmlDocument dom);
            // A new folder name under the temp path that does not exist yet, so the write has to
            // create it.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                XmlHelper.WriteXMLToFile(Path.Combine(folder, "out.xml"), dom);
                // The exact text "<Root />" means the writer emits no XML declaration and no
                // trailing newline for an empty root.
                Assert.Equal("<Root />", File.ReadAllText(Path.Combine(folder, "out.xml")));
            }
            finally
            {
                // Recursive delete removes out.xml together with the folder.
                Directory.Delete(folder, true);
            }
        }
    }

    public class SerializeAndParseTests
    {
        [Fact]
        public void SerializeRoundTripsAndBadXmlGivesDefault()
        {
            VPMRISException error = new VPMRISException { Message = "boom" };
            // Both the string form and the other Serialize form must deserialize back with the
            // message intact.
            Assert.Equal("boom", error.SerializeToString().Deserialize<VPMRISException>().Message);
            Assert.Equal("boom", error.Serialize().Deserialize<VPMRISException>().Message);
            // Truncated XML must give null, the default of the reference type, instead of an
            // exception.
            Assert.Null("<Exception><Message>".Deserialize<VPMRISException>());
        }

        [Fact]
        public async Task ProjectStatusIsParsedFromTheReply()
        {
            // The status arrives as a number in the reply; 10 is expected to parse to
            // JobState.Stopping.
            Assert.Equal(JobState.Stopping, await PMRIS2Helper.Instance.ParseProjectStatus(
                "<ProjectStatusMessage><Project>a.pmproj</Project><Status>10</Status></ProjectStatusMessage>"));
            // An empty reply parses to Closed rather than failing.
            Assert.Equal(JobState.Closed, await PMRIS2Helper.Instance.ParseProjectStatus(""));
        }
    }
}
