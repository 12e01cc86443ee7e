/*
 * Keeps a named schedule as an ordered list of flow entries and persists it by whole-object
 * serialization to and from strings. Save serializes this object, parses the text into a scratch
 * document and grafts its root under the parent node. LoadData reparses the given node as a
 * Project element, deserializes its single LgFlowSchedule child and copies the result's fields
 * into this instance.
 */
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PickMasterPP.DataLayer
{
    [Serializable]
    public class LgFlowSchedule: ISerXML
    {
        public string Name { get; set; }
        public Guid Id { get; set; }
        public List<LgFlowScheduleItem> Flows { get; set; }

        public LgFlowSchedule()
        {
            Flows = new List<LgFlowScheduleItem>();
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            string s = this.SerializeToString<LgFlowSchedule>();
            XmlDocument flowDoc = new XmlDocument();
            flowDoc.LoadXml(s);
            XmlNode childNode = flowDoc.DocumentElement;

            // The parsed node belongs to flowDoc; importing it into the parent's document is
            // required, because appending a node from another document throws.
            XmlNode newNode = parentNode.OwnerDocument.ImportNode(childNode, true);

            parentNode.AppendChild(newNode);
        }

        public LoadError LoadData(XmlNode node, Object objectPool)
        {
            // Starting from a fresh instance means that, when no schedule element exists, this
            // object is reset to an empty schedule with a null name and an empty Guid.
            LgFlowSchedule flowschedule = new LgFlowSchedule();

            // Without a station the load returns early and leaves this instance unchanged.
            if (Helper.GetStation() == null)
            {
                return LoadError.None;
            }
            if (node == null)
            {
                return LoadError.None;
            }

            // The node's root must be named Project, or Element returns null and the chained call
            // throws. SingleOrDefault throws if more than one LgFlowSchedule child is present.
            XElement schedule = XDocument.Parse(node.OuterXml).Element("Project")
                    .Elements("LgFlowSchedule")
                    .Select(s => s)
                    .SingleOrDefault();

            if (schedule != null && !string.IsNullOrEmpty(schedule.ToString()))
            {
                flowschedule = schedule.ToString().Deserialize<LgFlowSchedule>();
            }

            this.Id = flowschedule.Id;
            this.Name = flowschedule.Name;
            // Takes the deserialized list itself rather than a copy.
            this.Flows = flowschedule.Flows;
            return LoadError.None;
        }

    }
    [Serializable]
    public class LgFlowScheduleItem
    {
        public int Order { get; set; }
        public string FlowId { get; set; }
        public int Duration { get; set; }
    }
}
