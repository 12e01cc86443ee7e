/*
 * Serialises a set of item positions, with the project path and the id of their position source,
 * into an indented XML document. The document holds a Project element with ProjectPath,
 * PositionSource and a Scene element containing one Position element per item.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace PickMasterSimulation.Modeling.RIS2
{
    /// <summary>
    /// Two levels, accepted as 0 and rejected as 1.
    /// </summary>
    public enum SimPositionLevel
    {
        SimPosAccepted = 0,
        SimPosRejected = 1
    }

    public class Scene
    {
        public List<ItemPosition> Positions { get; set; }

        public Guid PositionSourceId { get; set; }

        public string ProjectPath { get; set; }

        public Scene(string projectPath, ItemPosition[] positions, Guid positionSourceId)
        {
            // Copies the array into a new list, so replacing slots in the caller's array later
            // does not change Positions.
            Positions = new List<ItemPosition>(positions);

            PositionSourceId = positionSourceId;

            ProjectPath = projectPath;
        }

        /// <summary>
        /// Builds the whole document in memory and returns it as one string, from the XML
        /// declaration to the closing Project tag.
        /// </summary>
        internal string CreateXMLBody()
        {
            string res;
            // Locations are multiplied by 1000, the factor between metres and millimetres, before
            // they are written.
            double META2MM = 1000.0;
            // Every number is formatted with the invariant culture, so decimals always use a point
            // whatever the machine's locale.
            System.IFormatProvider iFormatProvider = CultureInfo.InvariantCulture;
            // Rotations are converted from SI into the first measuring unit listed for the
            // built-in Angle quantity.
            Quantity qAngle = Quantity.GetBuiltinQuantity(BuiltinQuantity.Angle);
            using (StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture))
            {
                using (XmlTextWriter xmlW = new XmlTextWriter(stringWriter))
                {
                    xmlW.Formatting = Formatting.Indented;
                    xmlW.WriteStartDocument();
                    xmlW.WriteStartElement("Project");  //start Project

                    xmlW.WriteElementString("ProjectPath", ProjectPath);

                    // The position source is written as its Guid in string form.
                    xmlW.WriteElementString("PositionSource", PositionSourceId.ToString());
                    xmlW.WriteStartElement("Scene");    //start Scene
                    Vector3 v3, v3Dep;
                    foreach (var pos in Positions)
                    {
                        v3 = pos.Location * META2MM;
                        v3Dep = new Vector3(qAngle.MeasuringUnits[0].ConvertFromSI(pos.Rotation.x), qAngle.MeasuringUnits[0].ConvertFromSI(pos.Rotation.y), qAngle.MeasuringUnits[0].ConvertFromSI(pos.Rotation.z));

                        xmlW.WriteStartElement("Position");
                        xmlW.WriteElementString("Item", pos.Id.ToString());
                        xmlW.WriteElementString("XPos", v3.x.ToString(iFormatProvider));
                        xmlW.WriteElementString("YPos", v3.y.ToString(iFormatProvider));
                        xmlW.WriteElementString("ZPos", v3.z.ToString(iFormatProvider));
                        xmlW.WriteElementString("XAngle", v3Dep.x.ToString(iFormatProvider));
                        xmlW.WriteElementString("YAngle", v3Dep.y.ToString(iFormatProvider));
                        xmlW.WriteElementString("ZAngle", v3Dep.z.ToString(iFormatProvider));

                        // Tag, Level and Val1 to Val5 are copied from each ItemPosition with the
                        // same invariant formatting.
                        xmlW.WriteElementString("Tag", pos.Tag.ToString(iFormatProvider));
                        xmlW.WriteElementString("Level", pos.Level.ToString(iFormatProvider));
                        xmlW.WriteElementString("Val1", pos.Val1.ToString(iFormatProvider));
                        xmlW.WriteElementString("Val2", pos.Val2.ToString(iFormatProvider));
                        xmlW.WriteElementString("Val3", pos.Val3.ToString(iFormatProvider));
                        xmlW.WriteElementString("Val4", pos.Val4.ToString(iFormatProvider));
                        xmlW.WriteElementString("Val5", pos.Val5.ToString(iFormatProvider));
                        xmlW.WriteEndElement(); // </Position>
                    }

                    xmlW.WriteEndElement();  //</Scene>
                    xmlW.WriteEndElement(); // </Project>
                    xmlW.WriteEndDocument();
                    // The text is read here, inside the using blocks, before the writers are
                    // disposed.
                    res = stringWriter.ToString();
                }
            }
            return res;
        }
    }
}
