/*
 * Holds the project's LgCamera objects in the base list _objects and moves them to and from a
 * "Cameras" XML element. Save writes one "Camera" element per camera, the same name LoadData looks
 * for, and LoadData creates and appends a camera for each one. Loading needs an open station, from
 * which each camera resolves its graphic component and light.
 */
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;
using RobotStudio.API.Internal;

namespace PickMasterPP.DataLayer
{
    public class LgCameraCollection : BaseObjectCollection, ISerXML
    {
        public LgCameraCollection()
            : base()
        {
        }

        #region Public properties

        public new LgCamera this[int index]
        {
            get { return (LgCamera)_objects[index]; }
        }

        public LgCamera this[string id]
        {
            get { return GetBaseObjectByID(id) as LgCamera; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Return Camera controller belonging to the given virtual camera.
        /// </summary>
        public LgCamera GetControllerByVirtualCamera(GraphicComponent gcVirCam)
        {
            // Each camera's VirtualCamera getter looks up its component in the station and yields
            // null when it is gone, so a null argument matches the first such camera.
            foreach (LgCamera cam in _objects)
            {
                if (cam.VirtualCamera == gcVirCam)
                    return cam;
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

            // Works whether given the parent of "Cameras" or that element itself.
            XmlNode tempNode = node.SelectSingleNode("Cameras");
            if (tempNode != null) node = tempNode;

            foreach (XmlNode childNode in node.SelectNodes("Camera"))
            {
                // The false flag is replaced by the "ExternalSensor" attribute read inside
                // LgCamera.LoadData.
                LgCamera lgCamera = new LgCamera(false);
                lgCamera.LoadData(childNode, objectPool);
                this.Add(lgCamera);
            }
            return LoadError.None;
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement node = null;

            // With no parent, "Cameras" is appended directly to the document as its root element.
            if (parentNode == null)
            {
                node = dom.CreateElement("Cameras");
                dom.AppendChild(node);
            }
            else
                node = XmlHelper.AddElement(dom, parentNode, "Cameras");

            foreach (object obj in _objects)
            {
                LgCamera lgCam = (LgCamera)obj;
                lgCam.Save(dom, node);
            }
        }
        #endregion
    }
}
