/*
 * Groups job work areas, conveyor or indexed, under an Id and a Name, and moves that group between
 * memory, the project XML and the PM project export. Members are held as object references in
 * WorkAreas, but Save and ExportToPMProject write only their IDs. LoadData and Clone turn those
 * IDs back into references by asking a Distribution for each work area. So the Distribution's work
 * areas must exist before either of them runs.
 */
using System;
using System.Collections.Generic;
using System.Linq; 
using System.Xml;
using PickMasterPP.Common;


namespace PickMasterPP.DataLayer
{
    public class ATCGroup : ISerXML, IExportToPM
    {
        #region Fields

        private string m_id;
        private string m_name;

        #endregion

        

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
        /// Created once and never replaced, since there is no setter; callers add members straight
        /// into it, and it can hold null entries.
        /// </summary>
        private LgJobWABaseCollection m_workAreas=new LgJobWABaseCollection();
        public LgJobWABaseCollection WorkAreas
        {
            get { return m_workAreas; }
        }

        public void RemoveWorkArea(LgJobWABase wa)
        {
            if (WorkAreas.Contains(wa))
                WorkAreas.Remove(wa);
        }

        /// <summary>
        /// Members are not copied: each is replaced by what distr returns for the same ID, so the
        /// clone points at distr's objects. A null member stays null, so positions stay aligned
        /// with the source.
        /// </summary>
        public ATCGroup Clone(Distribution distr)
        {
            ATCGroup g = new DataLayer.ATCGroup();
            g.Id = this.Id;
            g.Name = this.Name;
            foreach(LgJobWABase item in this.WorkAreas)
                g.WorkAreas.Add(item == null ? null : distr.GetWorkAreaById(item.ID));
            return g;
        }

        /// <summary>
        /// Matches on the ID of the layout work area each member wraps (RefLgConvWA or RefLgIxWA),
        /// not on the member's own ID. Returns the first hit or null. Null members are passed over
        /// because the is checks fail on null.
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

            }

            return locWa;
        }

        /// <summary>
        /// Same search, keyed on the job work area's own ID.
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

            }

            return locWa;
        }

        /// <summary>
        /// Null members and members of any other type write nothing, so they are gone after a save
        /// and reload.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement node = XmlHelper.AddElement(dom, parentNode, "ATCGroup");
            XmlHelper.AddAttribute(dom, node, "Name", this.Name);
            XmlHelper.AddAttribute(dom, node, "Id", this.Id);
            XmlElement subNode = XmlHelper.AddElement(dom, node, "WorkAreas");
            foreach (LgJobWABase item in WorkAreas)
            {
                if (item is LgJobConvWA)
                {
                    XmlElement subSubNode = XmlHelper.AddElement(dom, subNode, "ConveyorWorkArea");
                    XmlHelper.AddAttribute(dom, subSubNode, "Id", item.ID);
                }
                else if (item is LgJobIxWA)
                {
                    XmlElement subSubNode = XmlHelper.AddElement(dom, subNode, "IndexedWorkArea");
                    XmlHelper.AddAttribute(dom, subSubNode, "Id", item.ID);
                }
            }
        }

        /// <summary>
        /// All conveyor entries are added before all indexed ones, so after a reload the members
        /// are grouped by type rather than kept in saved order. The node must have a WorkAreas
        /// child, and objectPool must be the Distribution that holds the work areas.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            this.Name = XmlHelper.ReadAttributeString(node, "Name");
            this.Id = XmlHelper.ReadAttributeString(node, "Id");

            XmlNode subNode = node.SelectSingleNode("WorkAreas");

            foreach (XmlNode subSubNode in subNode.SelectNodes("ConveyorWorkArea"))
            {
                
                string waId = XmlHelper.ReadAttributeString(subSubNode, "Id");
                // If the found object is not an LgJobConvWA, the as cast yields null and that null
                // is still added.
                LgJobConvWA locWa = (objectPool as Distribution).GetWorkAreaById(waId) as LgJobConvWA;
                this.WorkAreas.Add(locWa);
            }

            foreach (XmlNode subSubNode in subNode.SelectNodes("IndexedWorkArea"))
            {
               
                string waId = XmlHelper.ReadAttributeString(subSubNode, "Id");
                LgJobIxWA locWa = (objectPool as Distribution).GetWorkAreaById(waId) as LgJobIxWA;
                this.WorkAreas.Add(locWa);
            }

            return LoadError.None;
        }

        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
        }
        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            // Each member becomes a plain Id child; its type is not recorded.
            XmlElement node = XmlHelper.AddElement(dom, parentNode, "AtcGroup");
            XmlHelper.AddAttribute(dom, node, "Name", this.Name);
            XmlHelper.AddAttribute(dom, node, "Id", this.Id);
            foreach (LgJobWABase item in WorkAreas)
            {
                if (item is LgJobIxWA)
                {
                    XmlHelper.AddElement(dom, node, "Id", (item as LgJobIxWA).ID);
                }
                else if (item is LgJobConvWA)
                {
                    XmlHelper.AddElement(dom, node, "Id", (item as LgJobConvWA).ID);
                }
            }
        }
    }
}
