/*
 * Holds a pose stored relative to a bound object, which the constructor and LoadData accept only
 * as an LgConveyor or LgIxWA instance and otherwise set to null. GlobalLocation combines the bound
 * object's GlobalMatrix with the relative pose on read, and on write maps the given pose back into
 * that object's frame, so only the relative pose is ever stored. Save writes only that relative
 * pose under a HotSpot header. The binding is not written, so LoadData takes it again from its
 * objectPool argument.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.Discovery;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    public class Hotspot : BaseObject, ISerXML
    {
        public const string DefaultHotspotName = "Hotspot0";
        private Matrix4 m_relativeLocation = Matrix4.Identity;
        /// <summary>
        /// The BindingObject setter does not check the type; with any other object, or null,
        /// GlobalLocation treats the relative pose as the global one.
        /// </summary>
        protected Object m_bindingObject;
        public Object BindingObject
        {
            get { return this.m_bindingObject; }
            set { this.m_bindingObject = value; }
        }
        public Matrix4 RelativeLocation
        {
            get { return this.m_relativeLocation; }
            set { this.m_relativeLocation = value; }
        }
        public Matrix4 GlobalLocation
        {
            get
            {
                // Composes the bound object's GlobalMatrix with the relative pose; with the
                // default identity relative pose the result is just the object's GlobalMatrix.
                if(m_bindingObject != null)
                {
                    if(m_bindingObject is LgConveyor)
                        return ((LgConveyor)m_bindingObject).GlobalMatrix.Multiply(m_relativeLocation);
                    else if(m_bindingObject is LgIxWA)
                        return ((LgIxWA)m_bindingObject).GlobalMatrix.Multiply(m_relativeLocation);
                    else
                        return m_relativeLocation;
                }
                else
                    return m_relativeLocation;
            }
            set
            {
                // Applies the inverse of the bound object's GlobalMatrix, so reading
                // GlobalLocation back returns the value just set. Because only the relative pose
                // is kept, moving the bound object later moves the hotspot with it.
                if(m_bindingObject != null)
                {
                    if(m_bindingObject is LgConveyor)
                        m_relativeLocation = ((LgConveyor)m_bindingObject).GlobalMatrix.Inverse().Multiply(value);
                    else if(m_bindingObject is LgIxWA)
                        m_relativeLocation = ((LgIxWA)m_bindingObject).GlobalMatrix.Inverse().Multiply(value);
                    else
                        m_relativeLocation = value;
                }
                else
                    m_relativeLocation = value;
            }
        }
        public Hotspot()
        {
        }
        public Hotspot(String name, Object obj)
        {
            Name = name;
            // Only these two types can be bound; passing anything else leaves the hotspot unbound,
            // so its location is absolute.
            if(obj is LgConveyor || obj is LgIxWA)
                m_bindingObject = obj;
            else
                m_bindingObject = null;
            m_relativeLocation = Matrix4.Identity;
        }
        public static Hotspot CreateDefaultHotspot(Object obj)
        {
            return new Hotspot(DefaultHotspotName, obj);
        }
        public Hotspot Clone()
        {
            Hotspot result = new Hotspot();
            // CloneFrom copies the base fields and then the hotspot fields.
            result.CloneFrom(this);
            return result;
        }
        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            // If bo is not a Hotspot, only the base fields are copied.
            Hotspot hotspot = bo as Hotspot;
            if(hotspot != null)
            {
                // The bound object is shared by reference, so the clone stays attached to the same
                // conveyor or LgIxWA instance.
                this.BindingObject = hotspot.BindingObject;
                this.RelativeLocation = hotspot.RelativeLocation;
            }
        }
        #region ISerXML 成员
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            // The element name HotSpot must match the name HotspotCollection.LoadData selects on.
            XmlElement header = base.SaveObjectHead(dom, parentNode, "HotSpot");
            XmlElement node = XmlHelper.AddElement(dom, header, "Location");
            XmlHelper.AddAttributeMatrix4(dom, node, this.m_relativeLocation);
        }
        public LoadError LoadData(XmlNode node, Object objectPool)
        {
            // A null node leaves this hotspot unchanged.
            if(node == null)
                return LoadError.None;
            base.LoadObjectHead(node);
            XmlNode loadnode = node.SelectSingleNode("Location");
            m_relativeLocation = (Matrix4)XmlHelper.ReadAttributeMatrix4(loadnode as XmlElement);
            // The caller's objectPool doubles as the binding object, since Save stores no
            // reference to it.
            if(objectPool is LgConveyor || objectPool is LgIxWA)
                m_bindingObject = objectPool;
            else
                m_bindingObject = null;
            // Always reports success, so callers cannot detect a bad Location element through the
            // return value.
            return LoadError.None;
        }
        #endregion
    }
}
