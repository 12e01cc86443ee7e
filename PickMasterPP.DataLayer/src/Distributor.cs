/*
 * Holds one selected distribution target, plus ByPass and Accepted flags. The target is a conveyor
 * or indexed job work area, a load-balance group, an ATC group, or none. The SelectedDistributor
 * setter keeps the selected object, Id and UsedDistributorName in step, and IsWAUsed and
 * IsRobotUsed read that selection to decide whether a work area or robot is involved. Save writes
 * the selection as a type and an ID. LoadData rebuilds it, but for groups it builds a new group
 * with only its Id set, so group members are not known until the real group is assigned.
 */
using System;
using System.Linq;

using System.Xml;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    public class Distributor : ISerXML
    {
        #region Fields
        private bool m_byPass;
        private bool m_accepted;
        
        
        /// <summary>
        /// Holds an LgJobConvWA, LgJobIxWA, LoadBalanceGroup, ATCGroup or null; the setter rejects
        /// anything else.
        /// </summary>
        private Object m_selectedDistributor;

        private string m_id;
        #endregion

        #region Constructor
        public Distributor()
        {
            m_byPass = false;
            m_accepted = false;
            m_id = string.Empty;
        }
        #endregion

        #region Properties
        public bool ByPass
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
        public bool Accepted
        {
            get
            {
                return m_accepted;
            }
            set
            {
                m_accepted = value;
            }
        }

        /// <summary>
        /// Set by the SelectedDistributor setter to "WA", "LB", "ATC" or "ByPass"; Clone copies it
        /// directly.
        /// </summary>
        public string UsedDistributorName { get; set; }
        

        public Object SelectedDistributor
        {
            get
            {
                return m_selectedDistributor;
            }

            // Each accepted type sets all three fields together. Null also clears Id and gives the
            // name "ByPass", but does not change the ByPass flag. Any other type throws before any
            // field changes, so the previous selection stays.
            set
            {
                if (value is LgJobConvWA)
                {
                    m_selectedDistributor = value;
                    m_id = (value as LgJobConvWA).ID;
                    UsedDistributorName = "WA";
                }
                else if (value is LgJobIxWA)
                {
                    m_selectedDistributor = value;
                    m_id = (value as LgJobIxWA).ID;
                    UsedDistributorName = "WA";
                }
                else if (value is LoadBalanceGroup)
                {
                    m_selectedDistributor = value;
                    m_id = (value as LoadBalanceGroup).Id;
                    UsedDistributorName = "LB";
                }
                else if (value is ATCGroup)
                {
                    m_selectedDistributor = value;
                    m_id = (value as ATCGroup).Id;
                    UsedDistributorName = "ATC";
                }
                else if (value==null)
                {
                    m_selectedDistributor = value;
                    m_id = string.Empty;
                    UsedDistributorName = "ByPass";
                }
                else
                    throw new Exception("Trying to set unallowed object as distributor");
            }
        }

        /// <summary>
        /// Id can be set directly, which can leave it out of step with SelectedDistributor. Clone
        /// relies on this.
        /// </summary>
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
        #endregion


        /// <summary>
        /// allow to tell is wa is in use in this Distributor. Not works for ByPass off course
        /// </summary>
        /// <param name="wa"></param>
        /// <returns></returns>
        public bool IsWAUsed(LgJobWABase wa)
        {
            // A selected work area matches here because the setter copied its ID into Id. For a
            // clone whose selection is still null, this is the only test that can succeed. wa must
            // not be null.
            if (Id == wa.ID)
                return true;

            // Groups are searched by the job work area's own ID; a LoadBalanceGroup search also
            // steps into the ATC groups it contains.
            if ((SelectedDistributor is LoadBalanceGroup) && ((SelectedDistributor as LoadBalanceGroup).GetWorkAreaByID(wa.ID) != null))
                return true;

            if ((SelectedDistributor is ATCGroup) && ((SelectedDistributor as ATCGroup).GetWorkAreaByID(wa.ID) != null))
                return true;

            return false;
        }

        /// <summary>
        /// allow to tell is robot is in use in this Distributor. Not works for ByPass off course
        /// </summary>
        /// <param name="robot"></param>
        /// <returns></returns>
        public bool IsRobotUsed(LgJobTask robot)
        {
            // A robot counts as used if any conveyor or indexed work area of its task is the
            // selected work area, or is wrapped by a member of the selected group. Example: the
            // task has conveyor areas A and B, and the selection is an ATC group holding a job
            // area whose RefLgConvWA has B's ID. The loop then returns true on its second pass.
            foreach (LgWABase item in robot.RefTask.ConvWAs)
            {
                // Direct selections compare the wrapped layout object with ==, while groups are
                // searched by the layout work area's ID.
                if ((SelectedDistributor is LgJobConvWA) && (((LgJobConvWA)SelectedDistributor).RefLgConvWA == item))
                    return true;
                if ((SelectedDistributor is LoadBalanceGroup) && ((SelectedDistributor as LoadBalanceGroup).GetWorkAreaByRefWaID(item.ID) != null))
                    return true;
                if ((SelectedDistributor is ATCGroup) && ((SelectedDistributor as ATCGroup).GetWorkAreaByRefWaID(item.ID) != null))
                    return true;
            }

            foreach (LgWABase item in robot.RefTask.IxWAs)
            {
                if ((SelectedDistributor is LgJobIxWA) && (((LgJobIxWA)SelectedDistributor).RefLgIxWA == item))
                    return true;
                if ((SelectedDistributor is LoadBalanceGroup) && ((SelectedDistributor as LoadBalanceGroup).GetWorkAreaByRefWaID(item.ID) != null))
                    return true;
                if ((SelectedDistributor is ATCGroup) && ((SelectedDistributor as ATCGroup).GetWorkAreaByRefWaID(item.ID) != null))
                    return true;
            }


            return false;
        }

        /// <summary>
        /// The copy keeps only the Id. SelectedDistributor is null, so the caller must attach the
        /// real object again. Id and UsedDistributorName are set after the null selection, so the
        /// null setter does not clear them.
        /// </summary>
        public Distributor Clone()
        {
            return new DataLayer.Distributor() { SelectedDistributor=null, ByPass = this.ByPass, Accepted = this.Accepted, Id = this.Id, UsedDistributorName = this.UsedDistributorName };
        }

        /// <summary>
        /// save the object to xml format.
        /// </summary>
        /// <param name="dom">The XmlDocument being saved to</param>
        /// <param name="parentNode">the XmlElement from parent of this wizard</param>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement node;
            // Accepted is recorded only by the element name; LoadData does not read it back.
            if (m_accepted)
            {
                node = XmlHelper.AddElement(dom, parentNode, "AcceptedDistributor");
            }
            else
            {
                node = XmlHelper.AddElement(dom, parentNode, "RejectedDistributor");
            }
            XmlHelper.AddAttribute(dom, node, "ByPass", this.ByPass);
            // The Id written comes from the selected object, not from the Id property. So a clone
            // whose selection is still null, or a null selection with ByPass false, writes neither
            // Id nor Type.
            if (!this.ByPass)
            {
                if (SelectedDistributor is LgJobConvWA)
                {
                    XmlHelper.AddAttribute(dom, node, "Id", (SelectedDistributor as LgJobConvWA).ID);
                    XmlHelper.AddAttribute(dom, node, "Type", "ConveyorWorkArea");
                }
                else if (SelectedDistributor is LgJobIxWA)
                {
                    XmlHelper.AddAttribute(dom, node, "Id", (SelectedDistributor as LgJobIxWA).ID);
                    XmlHelper.AddAttribute(dom, node, "Type", "IndexedWorkArea");
                }
                else if (SelectedDistributor is LoadBalanceGroup)
                {
                    XmlHelper.AddAttribute(dom, node, "Id", (SelectedDistributor as LoadBalanceGroup).Id);
                    XmlHelper.AddAttribute(dom, node, "Type", "LBGroup");
                }
                else if (SelectedDistributor is ATCGroup)
                {
                    XmlHelper.AddAttribute(dom, node, "Id", (SelectedDistributor as ATCGroup).Id);
                    XmlHelper.AddAttribute(dom, node, "Type", "ATCGroup");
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
            // Goes through the SelectedDistributor setter, so Id and UsedDistributorName follow the selection.
            this.ByPass = XmlHelper.ReadAttributeBool(node, "ByPass");
            if (!m_byPass)
            {
                // If Type is missing or unrecognised, no branch runs and the current selection
                // stays as it was.
                string refId = XmlHelper.ReadAttributeString(node, "Id");
                string type = XmlHelper.ReadAttributeString(node, "Type");

                if (type == "ConveyorWorkArea")
                {
                    // The layout work area is looked up through the static PPProject.Project, not
                    // through objectPool, and wrapped in a new job work area. If the found area is
                    // not an LgConvWA, the constructor receives null.
                    LgJobConvWA wa = new LgJobConvWA(PPProject.Project.GetWAById(refId) as LgConvWA);    
                    this.SelectedDistributor = wa;
                }
                else if (type == "IndexedWorkArea")
                {
                    LgJobIxWA wa = new LgJobIxWA(PPProject.Project.GetWAById(refId) as LgIxWA);
                    this.SelectedDistributor = wa;
                }
                else if (type == "LBGroup")
                {
                    // The new group has only Id set; its Name and WorkAreas are empty, so IsWAUsed
                    // and IsRobotUsed find no members until the real group is assigned.
                    LoadBalanceGroup grpLB = new LoadBalanceGroup();
                    grpLB.Id = refId;
                    this.SelectedDistributor = grpLB;
                }
                else if (type == "ATCGroup")
                {
                    ATCGroup grpATC = new ATCGroup();
                    grpATC.Id = refId;
                    this.SelectedDistributor = grpATC;
                }
            }
            return LoadError.None;
        }

    }
}
