/*
 * A load-balance group whose members mix job work areas with whole ATC groups, kept in an untyped
 * ArrayList. Lookups search members in list order and step into an ATC group member when they
 * reach it. Persistence stores members by ID only. LoadData and Clone resolve those IDs against a
 * Distribution, whose work areas and ATC groups must already be in place, and Save and
 * ExportToPMProject write the IDs back out. ByPass here is an integer count, used by the PM
 * export.
 */
using System;
using System.Collections.Generic;
using System.Linq; 
using System.Collections;
using PickMasterPP.Common;
using System.Xml;

namespace PickMasterPP.DataLayer
{
    public class LoadBalanceGroup : ISerXML, IExportToPM
    {

        #region Fields

        private string m_id;
        private string m_name;
        private int m_byPass=0;

        #endregion

        #region Constructor
        public LoadBalanceGroup()
        {
            m_byPass = 0;
        }
        #endregion

        #region Properties

        public string Id
        {
            get
            {
                return m_id;
            }

            set
            {
                m_id = value;
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// A count, not a flag: ExportToPMProject adds one extra Id element per unit.
        /// </summary>
        public int ByPass
        {
            get
            {
                return m_byPass;
            }

            set
            {
                m_byPass = value;
            }
        }

        /// <summary>
        /// Holds LgJobConvWA, LgJobIxWA and ATCGroup objects, and possibly nulls. Every reader
        /// tests each item's type, and lookups, Save and export skip items of any other type.
        /// </summary>
        private ArrayList m_workAreas = new ArrayList();
        public ArrayList WorkAreas
        {
            get { return m_workAreas; }
        }
       
        #endregion

        public void RemoveWorkArea(LgJobWABase wa)
        {
            if (WorkAreas.Contains(wa))
                WorkAreas.Remove(wa);
        }
        

        /// <summary>
        /// Returns the first direct member whose wrapped layout work area has this ID, or the first
        /// hit inside an ATC group member, in list order. An ATC group with no match sets locWa
        /// back to null and the loop continues, so a miss in one group does not hide later members.
        /// </summary>
        public LgJobWABase GetWorkAreaByRefWaID(string id)
        {
            LgJobWABase locWa=null;
            foreach (Object item in WorkAreas)
            {
                if ((item is LgJobConvWA) && (((LgJobConvWA)item).RefLgConvWA.ID == id))
                {
                    locWa = item as LgJobWABase;
                    break;
                }
                if ((item is LgJobIxWA) && (((LgJobIxWA)item).RefLgIxWA.ID == id))
                {
                    locWa = item as LgJobWABase;
                    break;
                }
                if (item is ATCGroup)
                {
                    locWa = ((ATCGroup)item).GetWorkAreaByRefWaID(id);
                    if (locWa != null)
                        break;
                }

            }

            return locWa;
        }

        /// <summary>
        /// Same walk, keyed on the job work area's own ID; ATC group members are searched through
        /// their own GetWorkAreaByID.
        /// </summary>
        public LgJobWABase GetWorkAreaByID(string id)
        {
            LgJobWABase locWa = null;
            foreach (Object item in WorkAreas)
            {
                if ((item is LgJobWABase) && (((LgJobWABase)item).ID == id))
                {
                    locWa = item as LgJobWABase;
                    break;
                }
                if (item is ATCGroup)
                {
                    locWa = ((ATCGroup)item).GetWorkAreaByID(id);
                    if (locWa != null)
                        break;
                }

            }

            return locWa;
        }

        /// <summary>
        /// Work-area and ATC group members are looked up again by ID in the given Distribution,
        /// whose ATC groups must already be cloned.
        /// </summary>
        public LoadBalanceGroup Clone(Distribution distr)
        {
            LoadBalanceGroup g = new LoadBalanceGroup();
            g.Id = this.Id;
            g.Name = this.Name;
            g.ByPass = this.ByPass;
            // Order and type of members are kept; nulls and items of other types are skipped, so
            // the clone can have fewer entries than the source.
            foreach (Object item in this.WorkAreas)
            {
                if (item is LgJobWABase)
                    g.WorkAreas.Add(distr.GetWorkAreaById((item as LgJobWABase).ID));
                else if (item is ATCGroup)
                {
                    g.WorkAreas.Add(distr.ATCGroups.Find(a => a.Id == (item as ATCGroup).Id));
                }
            }
            return g;
        }

        /// <summary>
        /// save the object to xml format.
        /// </summary>
        /// <param name="dom">The XmlDocument being saved to</param>
        /// <param name="parentNode">the XmlElement from parent of this wizard</param>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement node = XmlHelper.AddElement(dom, parentNode, "LBGroup");
            XmlHelper.AddAttribute(dom, node, "Name", this.Name);
            XmlHelper.AddAttribute(dom, node, "Id", this.Id);
            XmlHelper.AddAttribute(dom, node, "ByPass", this.ByPass);
            XmlElement subNode = XmlHelper.AddElement(dom, node, "WorkAreas");
            // Members are written in list order, each as an element named after its type and
            // carrying its Id.
            for (int i = 0; i < this.WorkAreas.Count; i++)
            {
                if (WorkAreas[i] is LgJobConvWA)
                {
                    XmlElement subSubNode = XmlHelper.AddElement(dom, subNode, "ConveyorWorkArea");
                    XmlHelper.AddAttribute(dom, subSubNode, "Id", (WorkAreas[i] as LgJobConvWA).ID);
                }
                else if (WorkAreas[i] is LgJobIxWA)
                {
                    XmlElement subSubNode = XmlHelper.AddElement(dom, subNode, "IndexedWorkArea");
                    XmlHelper.AddAttribute(dom, subSubNode, "Id", (WorkAreas[i] as LgJobIxWA).ID);
                }
                else if (WorkAreas[i] is ATCGroup)
                {
                    XmlElement subSubNode = XmlHelper.AddElement(dom, subNode, "ATCGroup");
                    XmlHelper.AddAttribute(dom, subSubNode, "Id", (WorkAreas[i] as ATCGroup).Id);
                }
            }
            
        }

        /// <summary>
        /// load the object from xml format
        /// </summary>
        /// <param name="node">the node in the XmlDocument to load from</param>
        /// <param name="objectPool">allow use of object from other objects. </param>
        /// <returns></returns>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            this.Name = XmlHelper.ReadAttributeString(node, "Name");
            this.Id = XmlHelper.ReadAttributeString(node, "Id");
            this.ByPass = XmlHelper.ReadAttributeInt(node, "ByPass");

            XmlNode subNode = node.SelectSingleNode("WorkAreas");

            // Conveyor areas are added first, then indexed areas, then ATC groups, so a mixed
            // order written by Save comes back grouped by type. objectPool must be the
            // Distribution, and the node must contain a WorkAreas child.
            foreach (XmlNode subSubNode in subNode.SelectNodes("ConveyorWorkArea"))
            {
                string waId = XmlHelper.ReadAttributeString(subSubNode, "Id");
                LgJobConvWA locWa = (objectPool as Distribution).GetWorkAreaById(waId) as LgJobConvWA;
                this.WorkAreas.Add(locWa);
            }

            foreach (XmlNode subSubNode in subNode.SelectNodes("IndexedWorkArea"))
            {
                string waId = XmlHelper.ReadAttributeString(subSubNode, "Id");
                LgJobIxWA locWa = (objectPool as Distribution).GetWorkAreaById(waId) as LgJobIxWA;
                this.WorkAreas.Add(locWa);
            }

            foreach (XmlNode subSubNode in subNode.SelectNodes("ATCGroup"))
            {
                string atcId = XmlHelper.ReadAttributeString(subSubNode, "Id");
                // Linear search of the Distribution's ATC groups; only the first group with a
                // matching Id is added. An Id with no match adds nothing, unlike work area IDs,
                // whose lookup result is always added.
                foreach (ATCGroup item in (objectPool as Distribution).ATCGroups)
                {
                    if (item.Id==atcId)
                    {
                        this.WorkAreas.Add(item);
                        break;
                    }
                }
            }

            return LoadError.None;
        }

        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
        }
        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            // ATC group members are exported as a single Id each, not expanded into their work
            // areas. The ByPass attribute is not written here.
            XmlElement node = XmlHelper.AddElement(dom, parentNode, "LBGroup");
            XmlHelper.AddAttribute(dom, node, "Name", this.Name);
            XmlHelper.AddAttribute(dom, node, "Id", this.Id);
            foreach (object item in WorkAreas)
            {
                if (item is LgJobConvWA)
                {
                    XmlHelper.AddElement(dom, node, "Id", (item as LgJobConvWA).ID); 
                }
                else if (item is LgJobIxWA)
                {
                    XmlHelper.AddElement(dom, node, "Id", (item as LgJobIxWA).ID);
                }
                else if (item is ATCGroup)
                {
                    XmlHelper.AddElement(dom, node, "Id", (item as ATCGroup).Id);
                
                }
            }

            // With ByPass = 2 and three members, the group ends with five Id children, the last
            // two carrying Guid.Empty; zero or a negative value adds none.
            for (int i = 0; i < ByPass; i++)
            {
                XmlHelper.AddElement(dom, node, "Id", Guid.Empty.ToString());
            }
        }
    }
}
