/*
 * Wraps the base collection's object list as a list of Hotspot objects. Lookups return the first
 * matching hotspot or null. CloneFrom replaces the contents with per-item clones that still share
 * their bound objects. Save and LoadData read and write a HotSpots element holding one HotSpot
 * child per item. LoadData appends the loaded hotspots to any that are already present.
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
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    public class HotspotCollection : BaseObjectCollection, ISerXML
    {
        public new Hotspot this[int index]
        {
            // The cast here, like the typed foreach loops below, throws InvalidCastException if
            // the base list holds a non-Hotspot object.
            get { return (Hotspot)base._objects[index]; }
        }
        public Hotspot GetHotspotById(String id)
        {
            foreach(Hotspot hotspot in base._objects)
            {
                if(hotspot.ID == id)
                    return hotspot;
            } 

            return null;
        }
        public Hotspot GetDefaultHotspot()
        {
            foreach(Hotspot hotspot in base._objects)
            {
                // Matches by name only, so any hotspot named Hotspot0 qualifies; the first one in
                // list order wins.
                if(hotspot.Name == Hotspot.DefaultHotspotName)
                    return hotspot;
            } 
            return null;
        }

        public void CloneFrom(HotspotCollection hotspots)
        { 
            // Clearing first makes CloneFrom a replacement rather than an append.
            this.Clear();
            foreach(Hotspot hotspot in hotspots)
            {
                this.Add(hotspot.Clone(), true);
            }
        }
        #region ISerXML 成员
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement node = null;
            // With no parent, HotSpots becomes the document root; XmlDocument allows only one root
            // element, so this throws if dom already has one.
            if(parentNode == null)
            {
                node = dom.CreateElement("HotSpots");
                dom.AppendChild(node);
            }
            else
            {
                node = XmlHelper.AddElement(dom, parentNode, "HotSpots");
            }
           
            foreach(Hotspot hotspot in base._objects)
            {
                hotspot.Save(dom, node);
            }
             
        }
        public new PickMasterPP.Common.LoadError LoadData(XmlNode node, Object objectPool)
        {
            if(node == null)
                return PickMasterPP.Common.LoadError.None;
            // Accepts either the HotSpots element itself or a node that contains it, falling back
            // to the given node when no HotSpots child exists.
            XmlNode rootnode = node.SelectSingleNode("HotSpots");
            if(rootnode != null)
                node = rootnode;
            // Only direct HotSpot children are read; each one becomes a new Hotspot bound to
            // objectPool.
            XmlNodeList nodes = node.SelectNodes("HotSpot");
            foreach(XmlNode childnode in nodes)
            {
                Hotspot hotspot = new Hotspot();
                // Hotspot.LoadData always returns None, so every child is added; nothing is
                // cleared beforehand, so duplicates accumulate on repeated loads.
                if(hotspot.LoadData(childnode, objectPool) == PickMasterPP.Common.LoadError.None)
                {
                    this.Add(hotspot, true);
                }
            }
            return PickMasterPP.Common.LoadError.None;
        }
        #endregion
    }
}
