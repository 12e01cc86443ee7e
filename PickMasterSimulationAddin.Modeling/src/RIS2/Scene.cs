/*
 * Collects item positions with a project path and a position source Guid and serialises them to an
 * XML string. CreateXMLBody writes a Project root holding ProjectPath, PositionSource and a Scene
 * element with one Position element per entry, in list order. Lengths are converted from meters to
 * millimetres and angles from SI units before they are written.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;

namespace PickMasterSimulationAddin.Modeling.RIS2
{
    public class Scene
	{
        public List<ItemPosition> Positions { get; set; }

        public Guid PositionSourceId { get; set; }

		public string ProjectPath { get; set; }

        public Scene(string projectPath, ItemPosition[] positions, Guid positionSourceId)
        {
            // The array is copied into a new list, so later changes to the list leave the caller's
            // array as it was.
            this.Positions = new List<ItemPosition>(positions);
            this.PositionSourceId = positionSourceId;
            this.ProjectPath = projectPath;
        }

		internal string CreateXMLBody()
		{
			string result;
			
			// Example: a location coordinate of 0.25 m is written as 250.
			double meterToMilimeterConstant = 1000d;
			IFormatProvider invariantCulture = CultureInfo.InvariantCulture;
			
			Quantity rotationQuantity = Quantity.GetBuiltinQuantity(BuiltinQuantity.Rotation);

			// The XML declaration written by WriteStartDocument takes its encoding from this
			// StringWriter, which reports UTF-16.
			using (StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture))
			{
				using (XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter))
				{
					
					xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
					xmlTextWriter.WriteStartDocument();
					xmlTextWriter.WriteStartElement("Project");
					xmlTextWriter.WriteElementString("ProjectPath", this.ProjectPath);
					xmlTextWriter.WriteElementString("PositionSource", this.PositionSourceId.ToString());
					xmlTextWriter.WriteStartElement("Scene");

					foreach (ItemPosition itemPosition in this.Positions)
					{
						Vector3 position = itemPosition.Location * meterToMilimeterConstant;
						// Each angle is converted from SI with the first measuring unit listed by
						// the built-in Rotation quantity.
						Vector3 rotation = new Vector3(rotationQuantity.MeasuringUnits[0].ConvertFromSI(itemPosition.Rotation.x), 
							rotationQuantity.MeasuringUnits[0].ConvertFromSI(itemPosition.Rotation.y), 
							rotationQuantity.MeasuringUnits[0].ConvertFromSI(itemPosition.Rotation.z));

						xmlTextWriter.WriteStartElement("Position");
						// The Item element carries the position's Id.
						xmlTextWriter.WriteElementString("Item", itemPosition.Id.ToString());
						// The invariant culture makes the decimal separator a period whatever the
						// machine's locale.
						xmlTextWriter.WriteElementString("XPos", position.x.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("YPos", position.y.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("ZPos", position.z.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("XAngle", rotation.x.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("YAngle", rotation.y.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("ZAngle", rotation.z.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("Tag", itemPosition.Tag.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("Level", itemPosition.Level.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("Val1", itemPosition.Val1.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("Val2", itemPosition.Val2.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("Val3", itemPosition.Val3.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("Val4", itemPosition.Val4.ToString(invariantCulture));
						xmlTextWriter.WriteElementString("Val5", itemPosition.Val5.ToString(invariantCulture));
						xmlTextWriter.WriteEndElement();
					}

					// These close Scene and then Project; an empty Positions list yields an empty
					// Scene element.
					xmlTextWriter.WriteEndElement();
					xmlTextWriter.WriteEndElement();
					xmlTextWriter.WriteEndDocument();
					result = stringWriter.ToString();
				}
			}

			return result;
		}
	}
}
