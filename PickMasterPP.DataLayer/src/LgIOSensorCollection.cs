/*
 * Holds the project's LgIOSensor objects in the base list _objects and moves them to and from an
 * "IOSensors" XML element. LoadData creates an LgIOSensor for each "IOSensor" child, lets it read
 * its own element and appends it; Save has each sensor write into a new "IOSensors" element.
 */
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;
using RobotStudio.API.Internal;

namespace PickMasterPP.DataLayer
{
    public class LgIOSensorCollection : BaseObjectCollection, ISerXML
    {
        public LgIOSensorCollection()
            : base()
        {
        }

        #region Public properties

        public new LgIOSensor this[int index]
        {
            // Casts directly, so a non-sensor entry throws an InvalidCastException rather than
            // returning null.
            get { return (LgIOSensor)_objects[index]; }
        }

        public LgIOSensor this[string id]
        {
            // Returns null for an unknown id or for an object that is not an LgIOSensor.
            get { return GetBaseObjectByID(id) as LgIOSensor; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Return sensor controller belonging to the given virtual IO sensor.
        /// </summary>
        public LgIOSensor GetControllerByVirtualIOSensor(SmartComponent scVirIOS)
        {
            // Linear search that returns the first sensor whose VirtualIOSensor equals the
            // argument, or null when none does.
            foreach (LgIOSensor sensor in _objects)
            {
                if (sensor.VirtualIOSensor == scVirIOS)
                    return sensor;
            }
            return null;
        }

        #endregion

        #region ISerXML Members
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // Without an open station nothing loads, and None is still returned.
            if (Helper.GetStation() == null) return LoadError.None;
            if (node == null) return LoadError.None;

            // Works whether given the parent of "IOSensors" or that element itself.
            XmlNode tempNode = node.SelectSingleNode("IOSensors");
            if (tempNode != null) node = tempNode;

            foreach (XmlNode childNode in node.SelectNodes("IOSensor"))
            {
                LgIOSensor lgIOSensor = new LgIOSensor();
                lgIOSensor.LoadData(childNode, objectPool);
                this.Add(lgIOSensor);
            }
            return LoadError.None;
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement node = null;

            // With no parent, "IOSensors" is appended directly to the document as its root
            // element.
            if (parentNode == null)
            {
                node = dom.CreateElement("IOSensors");
                dom.AppendChild(node);
            }
            else
                node = XmlHelper.AddElement(dom, parentNode, "IOSensors");

            foreach (object obj in _objects)
            {
                LgIOSensor lgIOSensors = (LgIOSensor)obj;
                lgIOSensors.Save(dom, node);
            }
        }
        #endregion
    }
}
