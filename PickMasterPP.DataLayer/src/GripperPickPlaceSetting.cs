/*
 * Stores a gripper's location and orientation as two vectors. Save writes each one as the
 * attributes of its own child element under the parent node. LoadData finds those elements by the
 * same names and reads the vectors back. Clone builds an empty instance and fills it through
 * CloneFrom.
 */
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;
using System.Xml;

namespace PickMasterPP.DataLayer
{
    public class GripperPickPlaceSetting : ISerXML
    {
        public Vector3 GripLocation;
        public Vector3 GripOrientation;

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement gripNode = XmlHelper.AddElement(dom, parentNode, "GripLocation");

            XmlHelper.AddAttributeVector3(dom, gripNode, GripLocation);

            XmlElement gripNode1 = XmlHelper.AddElement(dom, parentNode, "GripOrientation");

            XmlHelper.AddAttributeVector3(dom, gripNode1, GripOrientation);
        }

        public LoadError LoadData(XmlNode node, object objectPool)
        {
            XmlNode gripNode = node.SelectSingleNode("GripLocation");
            GripLocation = XmlHelper.ReadAttributeVector3(gripNode as XmlElement);

            XmlNode gripNode1 = node.SelectSingleNode("GripOrientation");
            GripOrientation = XmlHelper.ReadAttributeVector3(gripNode1 as XmlElement);

            // LoadData reports None on every path that returns normally, whatever the XML
            // contains.
            return LoadError.None;
        }

        public GripperPickPlaceSetting Clone()
        {
            GripperPickPlaceSetting gripper = new GripperPickPlaceSetting();

            gripper.CloneFrom(this);

            return gripper;
        }

        /// <summary>
        /// Clone relies on this method to fill its new instance, so a field added to the class has
        /// to be copied here as well.
        /// </summary>
        public void CloneFrom(GripperPickPlaceSetting current)
        {
            GripLocation = current.GripLocation;

            GripOrientation = current.GripOrientation;
        }
    }
}
