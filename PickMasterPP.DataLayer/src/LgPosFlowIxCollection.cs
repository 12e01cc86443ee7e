/*
 * Holds the project's indexed position flows, which can be looked up by position or by ID. They
 * are saved as IndexedPositionFlow elements under one IndexedPositionFlows element, and on load
 * each flow is rebuilt from its element and added in document order.
 */
using PickMasterPP.Common;
using System.Xml;

namespace PickMasterPP.DataLayer
{
    public class LgPosFlowIxCollection : BaseObjectCollection, ISerXML
    {
        public LgPosFlowIxCollection()
        {
        }

        public LgPosFlowIx this[int index] { get { return (LgPosFlowIx)_objects[index]; } }

        public LgPosFlowIx this[string id]
        {
            // The as cast gives null when the object found is not an LgPosFlowIx.
            get { return GetBaseObjectByID(id) as LgPosFlowIx; }
        }

        #region ISerXML Members

        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // Without a station, nothing is loaded and no error is reported.
            if (Helper.GetStation() == null)
            {
                return LoadError.None;
            }

            if (node == null)
                return LoadError.None;

            // The node passed in can be the parent or the IndexedPositionFlows element itself. The
            // wrapper is used when present; otherwise flows are read directly from node.
            XmlNode flowsNode = node.SelectSingleNode("IndexedPositionFlows");
            if (flowsNode != null)
                node = flowsNode;

            foreach (XmlNode flowNode in node.SelectNodes("IndexedPositionFlow"))
            {
                LgPosFlowIx flow = new LgPosFlowIx();
                flow.LoadData(flowNode, objectPool);
                Add(flow);
            }

            return LoadError.None;
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement myNode = null;
            // With a null parent, the wrapper becomes the document root, so the document must not
            // already have a root element.
            if (parentNode == null)
            {
                myNode = dom.CreateElement("IndexedPositionFlows");
                dom.AppendChild(myNode);
            }
            else
                myNode = XmlHelper.AddElement(dom, parentNode, "IndexedPositionFlows");

            foreach (LgPosFlowIx flow in _objects)
                flow.Save(dom, myNode);
        }

        #endregion
    }
}
