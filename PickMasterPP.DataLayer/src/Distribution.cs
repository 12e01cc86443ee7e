/*
 * Keeps, for one job, which items each work area handles, together with the load-balance groups,
 * the ATC groups, the detected objects and the load-balance policy. It moves this data between
 * memory, the project XML and the export format. Work areas are the map's keys, so removing one
 * goes through RemoveWorkArea, which also takes it out of every group. Cloning rebuilds the map in
 * place, reusing existing work-area objects matched by ID, and then clones the groups against this
 * instance. Loading resolves item and pattern IDs against the current project, so the project's
 * items and patterns must already be loaded; groups are loaded last because they are handed this
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using PickMasterPP.Common;
using System.Windows;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterPP.DataLayer
{
    // Holds data location of items relative
    // all (conveyor/index) workareas
    public class Distribution : IExportToPM, ISerXML
    {
        /// <summary>
        /// Read-only reference: callers add and remove entries on the returned dictionary itself.
        /// Lookups by ID go through GetWorkAreaById.
        /// </summary>
        public Dictionary<LgJobWABase, ItemCollection> WorkAreaMap
        {
            get { return m_workAreaMap; }
        }

        /// <summary>
        /// The setter replaces the whole list; RemoveWorkArea, CloneFrom, Save and export all work
        /// on whichever list is set at the time.
        /// </summary>
        public List<ATCGroup> ATCGroups
        {
            get { return m_atcGroups; }
            set { m_atcGroups = value; }
        }

        public List<LoadBalanceGroup> LBGroups
        {
            get { return m_lbGroups; }
            set { m_lbGroups = value; }
        }

        public BaseObjectCollection DetectedObjects
        {
            get { return m_detectedObjects; }
            set { m_detectedObjects = value; }
        }
        public LoadBalancePolicy Policy
        {
            get { return m_Policy; }
            set { m_Policy = value; }
        }

        private Dictionary<LgJobWABase, ItemCollection> m_workAreaMap = new Dictionary<LgJobWABase, ItemCollection>();
        private List<ATCGroup> m_atcGroups = new List<ATCGroup>();
        private List<LoadBalanceGroup> m_lbGroups = new List<LoadBalanceGroup>();
        private BaseObjectCollection m_detectedObjects = new BaseObjectCollection();
        private LoadBalancePolicy m_Policy;

        public Distribution()
        {
            // A new instance starts with RunningAndPausedWa; LoadData and CloneFrom overwrite it.
            m_Policy = LoadBalancePolicy.RunningAndPausedWa;
        }

        #region Member Functions

        /// <summary>
        /// Takes the work area out of the map and out of every load-balance and ATC group, so no
        /// group keeps a work area the map no longer holds. CloneWorkAreaMapFrom relies on this to
        /// drop stale work areas everywhere at once.
        /// </summary>
        public void RemoveWorkArea(LgJobWABase wa)
        {
            WorkAreaMap.Remove(wa);
            foreach (LoadBalanceGroup group in this.LBGroups)
            {
                group.RemoveWorkArea(wa);
            }
            foreach (ATCGroup group in this.ATCGroups)
            {
                group.RemoveWorkArea(wa);
            }
        }

        /// <summary>
        /// lgWa must already be a key: the dictionary indexer throws KeyNotFoundException
        /// otherwise. The Contains check means an item already listed for this work area is not
        /// added a second time.
        /// </summary>
        public void AddItemToWorkAreaMap(LgJobWABase lgWa, Item item)
        {
            if (!WorkAreaMap[lgWa].Contains(item))
            {
                WorkAreaMap[lgWa].Add(item);
            }
        }

        /// <summary>
        /// Linear scan of the map's keys that returns the first work area with a matching ID, or
        /// null. CloneWorkAreaMapFrom uses it to pair work areas across two distributions.
        /// </summary>
        public LgJobWABase GetWorkAreaById(string id)
        {
            foreach (LgJobWABase wa in WorkAreaMap.Keys)
            {
                if (wa.ID == id)
                    return wa;
            }
            return null;
        }

        /// <summary>
        /// Linear scan returning the first detected object with a matching ID, or null when none
        /// matches.
        /// </summary>
        public BaseObject GetDetectedObjectById(string id)
        {
            foreach (BaseObject bo in DetectedObjects)
            {
                if (bo.ID == id)
                    return bo;
            }
            return null;
        }

        #endregion

        #region Clone
        public Distribution Clone()
        {
            Distribution distr = new Distribution();
            distr.CloneFrom(this);
            return distr;
        }

        /// <summary>
        /// The work-area map is rebuilt first so that the groups cloned afterwards, with this
        /// instance as owner, can find their work areas here. Detected objects are not cloned: the
        /// loop adds the source's own objects, so both distributions hold the same instances.
        /// </summary>
        public void CloneFrom(Distribution distr)
        {
            CloneWorkAreaMapFrom(distr);

            ATCGroups.Clear();
            foreach (ATCGroup atcGroup in distr.ATCGroups)
            {
                ATCGroups.Add(atcGroup.Clone(this));
            }

            LBGroups.Clear();
            foreach (LoadBalanceGroup lbGroup in distr.LBGroups)
            {
                LBGroups.Add(lbGroup.Clone(this));
            }

            DetectedObjects.Clear();
            foreach (BaseObject detObj in distr.DetectedObjects)
            {
                DetectedObjects.Add(detObj);
            }

            Policy = distr.Policy;
        }

        /// <summary>
        /// Runs in three passes: collect local work areas whose ID is absent from the source,
        /// remove them, then for each source work area either add a clone as a new key or update
        /// the matching local one in place. Updating in place keeps the same key object, so groups
        /// that already point at it stay valid. Example: this holds A and B, the source holds B and
        /// C, so A is removed, B is updated and C is added as a clone.
        /// </summary>
        private void CloneWorkAreaMapFrom(Distribution distr)
        {
            // Removals are gathered first because removing from the dictionary while enumerating
            // its Keys would throw InvalidOperationException.
            List<LgJobWABase> wasToBeRemoved = new List<LgJobWABase>();
            foreach (LgJobWABase oldWa in WorkAreaMap.Keys)
            {
                if (distr.GetWorkAreaById(oldWa.ID) == null)
                {
                    wasToBeRemoved.Add(oldWa);
                }
            }

            foreach (LgJobWABase oldWa in wasToBeRemoved)
            {
                RemoveWorkArea(oldWa);
            }

            foreach (LgJobWABase newWa in distr.WorkAreaMap.Keys)
            {
                // Each work area gets a new collection, so the two maps never share a list, though
                // the items in it are the same objects.
                ItemCollection newItems = new ItemCollection();
                foreach (Item newItem in distr.WorkAreaMap[newWa])
                {
                    newItems.Add(newItem);
                }
                LgJobWABase oldWa = GetWorkAreaById(newWa.ID);
                if (oldWa == null)
                {
                    this.WorkAreaMap.Add(newWa.Clone(), newItems);
                }
                else
                {
                    oldWa.CloneFrom(newWa);
                    this.WorkAreaMap[oldWa] = newItems;
                }
            }

        }
        #endregion

        #region Save, Load

        /// <summary>
        /// Writes the policy as an int attribute, then the DetectedObjects, WorkAreas, ATCGroups
        /// and LBGroups children, which LoadData reads back. Detected objects are stored only as an
        /// ID and a type tag; objects that are neither Item nor ContainerPattern are not written.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlHelper.AddAttribute(dom, parentNode, "LBPolicy", (int)Policy);
            //Save Detected Objects
            XmlElement detectedObjectsElement = XmlHelper.AddElement(dom, parentNode, "DetectedObjects");
            foreach (BaseObject bo in DetectedObjects)
            {
                if (bo is Item)
                {
                    XmlElement detectedObjectElement = XmlHelper.AddElement(dom, detectedObjectsElement, "DetectedObject");
                    XmlHelper.AddAttribute(dom, detectedObjectElement, "Id", bo.ID);
                    XmlHelper.AddAttribute(dom, detectedObjectElement, "Type", "Item");
                }
                else if (bo is ContainerPattern)
                {
                    XmlElement detectedObjectElement = XmlHelper.AddElement(dom, detectedObjectsElement, "DetectedObject");
                    XmlHelper.AddAttribute(dom, detectedObjectElement, "Id", bo.ID);
                    XmlHelper.AddAttribute(dom, detectedObjectElement, "Type", "Container");
                }
            }

            //Save Work Area Map
            XmlElement workareasElement = XmlHelper.AddElement(dom, parentNode, "WorkAreas");
            foreach (LgJobWABase wa in WorkAreaMap.Keys)
            {
                XmlElement jobWorkAreaElement = null;
                // The element name records the work-area type; LoadData recognises exactly these
                // two names and rebuilds the matching class.
                if (wa is LgJobConvWA)
                {
                    jobWorkAreaElement = XmlHelper.AddElement(dom, workareasElement, "JobConveyorWorkArea");
                    (wa as LgJobConvWA).Save(dom, jobWorkAreaElement);
                }
                else if (wa is LgJobIxWA)
                {
                    jobWorkAreaElement = XmlHelper.AddElement(dom, workareasElement, "JobIndexedWorkArea");
                    (wa as LgJobIxWA).Save(dom, jobWorkAreaElement);
                }

                XmlElement itemsElement = XmlHelper.AddElement(dom, jobWorkAreaElement, "Items");
                // Items are saved by ID only; LoadData resolves them against the project's item
                // list.
                foreach (Item it in WorkAreaMap[wa])
                {
                    XmlElement itemElement = XmlHelper.AddElement(dom, itemsElement, "Item");
                    XmlHelper.AddAttribute(dom, itemElement, "Id", it.ID);
                }
            }

            XmlElement atcGroupsElement = XmlHelper.AddElement(dom, parentNode, "ATCGroups");
            foreach (ATCGroup atcGroup in ATCGroups)
            {
                atcGroup.Save(dom, atcGroupsElement);
            }

            XmlElement lBGroupsElement = XmlHelper.AddElement(dom, parentNode, "LBGroups");
            foreach (LoadBalanceGroup lbGroup in LBGroups)
            {
                lbGroup.Save(dom, lBGroupsElement);
            }
        }

        /// <summary>
        /// Appends to the existing collections instead of clearing them. The section is expected to
        /// be laid out as Save writes it, and the method returns LoadError.None.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // A missing attribute reads as 1 and is cast to the policy enum.
            Policy = (LoadBalancePolicy)XmlHelper.ReadAttributeInt(node, "LBPolicy", 1);

            //Load Detected Objects
            XmlNode detectedObjectsNode = node.SelectSingleNode("DetectedObjects");

            foreach (XmlNode detectedObjectNode in detectedObjectsNode.SelectNodes("DetectedObject"))
            {
                string detectedObjectId = XmlHelper.ReadAttributeString(detectedObjectNode, "Id");
                string detectedObjectType = XmlHelper.ReadAttributeString(detectedObjectNode, "Type");

                if (detectedObjectType == "Item")
                {
                    // IDs are resolved against the current project, so the project's items and
                    // patterns must be loaded before this runs.
                    Item item = PPProject.Project.Items.GetBaseObjectByID(detectedObjectId) as Item;
                    DetectedObjects.Add(item);
                }
                else if (detectedObjectType == "Container")
                {
                    ContainerPattern cp = PPProject.Project.Patterns.GetBaseObjectByID(detectedObjectId) as ContainerPattern;
                    DetectedObjects.Add(cp);
                }
            }

            //Load Work Area Map
            XmlNode workareasNode = node.SelectSingleNode("WorkAreas");

            // Each work area is rebuilt from its own node and paired with a new ItemCollection
            // filled from its Items child by ID. Conveyor work areas are read before indexed ones.
            foreach (XmlNode jobConvWaNode in workareasNode.SelectNodes("JobConveyorWorkArea"))
            {
                LgJobConvWA waConv = new LgJobConvWA();
                waConv.LoadData(jobConvWaNode, objectPool);
                ItemCollection itemCollectionConv = new ItemCollection();

                foreach (XmlNode itemNode in jobConvWaNode.SelectSingleNode("Items").SelectNodes("Item"))
                {
                    string itemId = XmlHelper.ReadAttributeString(itemNode, "Id");
                    Item item = PPProject.Project.Items.GetBaseObjectByID(itemId) as Item;
                    itemCollectionConv.Add(item);
                }

                WorkAreaMap.Add(waConv, itemCollectionConv);
            }
            foreach (XmlNode jobIxWaNode in workareasNode.SelectNodes("JobIndexedWorkArea"))
            {
                LgJobIxWA waInd = new LgJobIxWA();
                waInd.LoadData(jobIxWaNode, objectPool);
                ItemCollection itemCollectionInd = new ItemCollection();

                foreach (XmlNode itemNode in jobIxWaNode.SelectSingleNode("Items").SelectNodes("Item"))
                {
                    string itemId = XmlHelper.ReadAttributeString(itemNode, "Id");
                    Item item = PPProject.Project.Items.GetBaseObjectByID(itemId) as Item;
                    itemCollectionInd.Add(item);
                }

                WorkAreaMap.Add(waInd, itemCollectionInd);
            }


            // Groups are loaded after the work-area map and are given this Distribution, so the
            // map is already filled when they read their data.
            XmlNode atcGroupsNode = node.SelectSingleNode("ATCGroups");
            foreach (XmlNode atcGroupNode in atcGroupsNode.SelectNodes("ATCGroup"))
            {
                ATCGroup atcGroup = new ATCGroup();
                atcGroup.LoadData(atcGroupNode, this);
                ATCGroups.Add(atcGroup);
            }

            XmlNode lbGroupsNode = node.SelectSingleNode("LBGroups");
            foreach (XmlNode lbGroupNode in lbGroupsNode.SelectNodes("LBGroup"))
            {
                LoadBalanceGroup loadBalanceGroup = new LoadBalanceGroup();
                loadBalanceGroup.LoadData(lbGroupNode, this);
                LBGroups.Add(loadBalanceGroup);
            }

            return LoadError.None;
        }
        #endregion

        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            // Line-level export is not available for this type; only ExportToPMProject writes
            // output.
            throw new NotSupportedException();
        }

        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            // Unlike Save, the policy is written here as a child element of LBList rather than as
            // an attribute. It is followed by one entry per load-balance group, and AtcList gets
            // one entry per ATC group.
            XmlElement lbListElement = XmlHelper.AddElement(dom, parentNode, "LBList");
            XmlHelper.AddElement(dom, lbListElement, "LBPolicy", (int)this.Policy);
            foreach (LoadBalanceGroup lbGroup in this.LBGroups)
            {
                lbGroup.ExportToPMProject(dom, lbListElement);
            }

            XmlElement atcListElement = XmlHelper.AddElement(dom, parentNode, "AtcList");
            foreach (ATCGroup atcGroup in this.ATCGroups)
            {
                atcGroup.ExportToPMProject(dom, atcListElement);
            }
        }
    }
}
