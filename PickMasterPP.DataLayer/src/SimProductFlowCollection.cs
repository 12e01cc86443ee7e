/*
 * Holds the simulated product flows of a parent object and keeps them in sync by ID. CloneFrom
 * updates this collection from another one, removing, adding or updating flows by ID. Save and
 * LoadData read and write the flows as SimulatedProductFlow elements under a SimulatedProductFlows
 * element.
 */
using System;
using System.Xml;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Controllers;
namespace PickMasterPP.DataLayer
{
    public class SimProductFlowCollection : BaseObjectCollection, ISerXML
    {
        /// <summary>
        /// The indexer to access a simProductFlow in SimProductFlowCollection by its id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SimProductFlow this[String id]
        {
            get
            {
                // Returns null for an unknown ID or an item that is not a SimProductFlow.
                return GetBaseObjectByID(id) as SimProductFlow;
            }
        }

        public void CloneFrom(SimProductFlowCollection source)
        {
            // Runs backwards so RemoveAt does not shift items that are still to be visited; flows
            // whose ID is absent from the source are detached, removed, disposed and then
            // announced as removed.
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                var curObj = _objects[i] as SimProductFlow;
                if (source[curObj.ID] == null)
                {
                    curObj.Parent = null;
                    RemoveAt(i);
                    curObj.Dispose();
                    curObj.FireObjectRemoved();
                }
            }
            foreach (SimProductFlow simProductFlow in source)
            {
                SimProductFlow curObj = this[simProductFlow.ID];
                if (curObj == null)
                {
                    // Flows that are new in the source are added as clones, and existing ones are
                    // updated in place so they keep their identity.
                    Add(simProductFlow.Clone() as BaseObject, true);
                }
                else
                {
                    curObj.CloneFrom(simProductFlow);
                }
            }
            // All items are given this collection's parent again, including the added clones.
            SetParent(this.Parent);
        }
        public new void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement objElement = null;
            // Without a parent node the SimulatedProductFlows element becomes the document root.
            if (parentNode == null)
            {
                objElement = dom.CreateElement("SimulatedProductFlows");
                dom.AppendChild(objElement);
            }
            else
            {
                objElement = XmlHelper.AddElement(dom, parentNode, "SimulatedProductFlows");
            }
            foreach (SimProductFlow simProductFlow in this._objects)
            {
                simProductFlow.Save(dom, objElement);
            }
        }

        public new LoadError LoadData(XmlNode node, Object objectPool)
        {
            
            if (node == null)
            {
                return LoadError.None;
            }
            // Reads flows either from a SimulatedProductFlows child or directly from the given
            // node.
            XmlNode productFlowsNode = node.SelectSingleNode("SimulatedProductFlows");
            if (productFlowsNode != null)
            {
                node = productFlowsNode;
            }
            XmlNodeList simFlowNodes = node.SelectNodes("SimulatedProductFlow");
            foreach (XmlNode flowNode in simFlowNodes)
            {
                SimProductFlow productFlow = new SimProductFlow();
                productFlow.LoadData(flowNode,objectPool);
                // Loaded flows are appended to whatever the collection already holds; nothing is
                // cleared first.
                Add(productFlow);
            }

            return LoadError.None;
        }
    }
}
