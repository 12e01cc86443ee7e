/*
 * Holds a named, ordered list of job entries with durations and a continuous flag, stored through
 * a generic string serializer. Save turns the whole object into XML text and grafts it into the
 * caller's document. LoadData takes the single LgJobSchedule element under a Project root,
 * deserializes it and copies its values into this instance.
 */
using PickMasterPP.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace PickMasterPP.DataLayer
{
    [Serializable]
    public class LgJobSchedule : ISerXML
    {
        public string Name { get; set; }
        public Guid Id { get; set; }
        public bool Continous { get; set; }
        public List<LgJobScheduleItem> Jobs { get; set; }
        
        public LgJobSchedule()
        {
            Jobs = new List<LgJobScheduleItem>();
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            string xmlString = this.SerializeToString();

            XmlDocument tempDoc = new XmlDocument();
            tempDoc.LoadXml(xmlString);

            XmlNode xmlData = tempDoc.DocumentElement;
            // The parsed node belongs to a separate document, so it must be imported before it can
            // be appended.
            XmlNode xmlDataImported = parentNode.OwnerDocument.ImportNode(xmlData, true); // import node from string
            parentNode.AppendChild(xmlDataImported); // include it in the first XmlDocument               
        }

        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // With no station or no node, nothing changes. When the element is missing, the
            // defaults of this fresh instance replace the current values, including an empty job
            // list.
            LgJobSchedule xmlObj = new LgJobSchedule();

            if (Helper.GetStation() == null)
                return LoadError.None;

            if (node == null)
                return LoadError.None;

            var Xele = XDocument.Parse(node.OuterXml).Element("Project").Elements("LgJobSchedule").Select(s => s).SingleOrDefault();

            if (Xele != null && !String.IsNullOrEmpty(Xele.ToString()))
                xmlObj = Xele.ToString().Deserialize<LgJobSchedule>();


            Id = xmlObj.Id;
            Name = xmlObj.Name;
            Jobs = xmlObj.Jobs;
            Continous = xmlObj.Continous;
          
            return LoadError.None;
        }
    }

    [Serializable]
    public class LgJobScheduleItem
    {
        public int Order { get; set; }
        public string JobId { get; set; }
        public int Duration { get; set; }
    }
}
