/*
 * Collects the project's conveyor position flows and loads and saves them under a
 * ConveyorPositionFlows element, with each flow reading and writing its own ConveyorPositionFlow
 * child.
 */
using System;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    #region Class LgPosFlowConvCollection
    public class LgPosFlowConvCollection : BaseObjectCollection, ISerXML
    {
        #region Implementation: Constructor
        public LgPosFlowConvCollection() : base()
        {
        }
        #endregion

        #region Interface: Properties
        public new LgPosFlowConv this[int index]
        {
            // The cast throws if the entry at that index is not an LgPosFlowConv. The Id indexer
            // instead gives null for a non-matching type.
            get { return (LgPosFlowConv)_objects[index]; }
        }

        public new LgPosFlowConv this[string id]
        {
            get { return GetBaseObjectByID(id) as LgPosFlowConv; }
        }
        #endregion

        #region ISerXML Members

        public LoadError LoadData(XmlNode node, Object objectPool)
        {
            // Nothing is loaded while no station is open.
            if (Helper.GetStation() == null)
                return LoadError.None;
 
            if (node == null)
                return LoadError.None;
            // Either the ConveyorPositionFlows wrapper or its parent may be passed. When the
            // wrapper is found as a child, it is used.
            XmlNode rootNode = node.SelectSingleNode("ConveyorPositionFlows");
            if (rootNode != null)
                node = rootNode;

            foreach (XmlNode posFlowNode in node.SelectNodes("ConveyorPositionFlow"))
            {
                LgPosFlowConv posFlow = new LgPosFlowConv();
                posFlow.LoadData(posFlowNode, objectPool);
                Add(posFlow);
            }

            return LoadError.None;
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement rootNode = null;

            if (parentNode == null)
            {
                // With no parent, the wrapper becomes the document element, so the document must
                // not have one yet.
                rootNode = dom.CreateElement("ConveyorPositionFlows");
                dom.AppendChild(rootNode);
            }
            else
                rootNode = XmlHelper.AddElement(dom, parentNode, "ConveyorPositionFlows");

            foreach (LgPosFlowConv posFlow in _objects)
                posFlow.Save(dom, rootNode);
        }
        #endregion
    }
    #endregion
}
