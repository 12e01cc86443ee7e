/*
 * Base for job position flows that route items to work areas and groups. It holds a Distribution
 * with the work areas, load-balance groups, ATC groups and detected objects, plus a map from each
 * item to its distributors, each flagged as accepted or rejected. A distributor's
 * SelectedDistributor has to point at an object inside this instance's own Distribution, so both
 * loading and cloning swap in the instance with the matching ID. Several methods dereference
 * Distribution, so it must be assigned before they are used.
 */
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System;
using System.Xml;
using System.Collections.Generic;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    public abstract class LgJobPosFlowBase : BaseObject
    {
        #region Fields
        /// <summary>
        /// Keyed by Item reference, so lookups by ID scan the keys.
        /// RemoveWAFromDistributorMapByItem removes an item's key once its distributor list becomes
        /// empty.
        /// </summary>
        private Dictionary<Item, List<Distributor>> _distributorMap = new Dictionary<Item, List<Distributor>>();
        private Distribution _distribution = null;
        #endregion

        #region Property
        public SmartComponent VirtualPosFlow { get; set; }

        public Distribution Distribution
        {
            get
            {
                return _distribution;
            }
            set
            {
                _distribution = value;
            }
        }            

        public Dictionary<Item, List<Distributor>> DistributorMap
        {
            get
            {
                return _distributorMap;
            }
            set
            {
                _distributorMap = value;
            }
        }
        #endregion

        #region Constructor
        protected LgJobPosFlowBase()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// An empty DetectedObjects list, or no Distribution at all, makes every object detectable;
        /// otherwise only listed objects are. Example: when DetectedObjects holds only A, item B
        /// returns false.
        /// </summary>
        public bool Detectable(BaseObject item)
        {
            bool detectable = true;
            if (Distribution != null)
            {
                if (Distribution.DetectedObjects.Count != 0 && !Distribution.DetectedObjects.Contains(item))
                {
                    return false;
                }
            }
            return detectable;
        }

        public abstract LgJobPosFlowBase Clone();

        /// <summary>
        /// Returns a new list, so callers can change it without touching WorkAreaMap; its order
        /// follows the dictionary's key enumeration.
        /// </summary>
        public List<LgJobWABase> GetWorkAreas()
        {
            List<LgJobWABase> workAreas = new List<LgJobWABase>();
            foreach(LgJobWABase wa in Distribution.WorkAreaMap.Keys)
            {
                workAreas.Add(wa);
            }
            return workAreas;
        }

        /// <summary>
        /// Linear scan by ID: the first matching key in enumeration order wins, and no match
        /// returns null.
        /// </summary>
        public Item GetItemFromDistributorMapById(String itemID)
        {
            foreach (Item item in DistributorMap.Keys)
            {
                if (item.ID == itemID)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first accepted distributor in list order, or null when the item is absent or
        /// has none. The rejected lookup below works the same way with Accepted false.
        /// </summary>
        public Distributor GetAcceptedDistributorFromDistributorMapByItemId(String itemID)
        {
            Item item = GetItemFromDistributorMapById(itemID);
            if (item == null)
            {
                return null;
            }

            List<Distributor> distributors = DistributorMap[item];
            if (distributors != null)
            {
                foreach (Distributor distributor in distributors)
                {
                    if (distributor.Accepted)
                    {
                        return distributor;
                    }
                }
            }

            return null;
        }

        public Distributor GetRejectedDistributorFromDistributorMapByItemId(String itemID)
        {
            Item item = GetItemFromDistributorMapById(itemID);
            if (item == null)
            {
                return null;
            }

            List<Distributor> distributors = DistributorMap[item];
            if (distributors != null)
            {
                foreach (Distributor distributor in distributors)
                {
                    if (!distributor.Accepted)
                    {
                        return distributor;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a work area or group taken from another Distribution to the object with the same ID
        /// in this one. LgJobConvWA and LgJobIxWA are both searched among the WorkAreaMap keys, and
        /// groups are searched in their own lists. An unknown type, or an ID with no match, yields
        /// null.
        /// </summary>
        protected Object GetSelectedDistributorInDistribution(Object originalDistributor)
        {
            if (originalDistributor is LgJobConvWA)
            {
                foreach (LgJobWABase wa in Distribution.WorkAreaMap.Keys)
                {
                    if (wa.ID == ((LgJobConvWA)originalDistributor).ID)
                    {
                        return wa;
                    }
                }
            }
            else if (originalDistributor is LgJobIxWA)
            {
                foreach (LgJobWABase wa in Distribution.WorkAreaMap.Keys)
                {
                    if (wa.ID == ((LgJobIxWA)originalDistributor).ID)
                    {
                        return wa;
                    }
                }
            }
            else if (originalDistributor is LoadBalanceGroup)
            {
                foreach (LoadBalanceGroup group in Distribution.LBGroups)
                {
                    if (group.Id == ((LoadBalanceGroup)originalDistributor).Id)
                    {
                        return group;
                    }
                }
            }
            else if (originalDistributor is ATCGroup)
            {
                foreach (ATCGroup group in Distribution.ATCGroups)
                {
                    if (group.Id == ((ATCGroup)originalDistributor).Id)
                    {
                        return group;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Distribution is passed to Distributor.LoadData. The caller's accepted flag is assigned
        /// after loading, and the loaded selection is then swapped for the matching instance in
        /// Distribution, or for null if none matches.
        /// </summary>
        public Distributor LoadSelectedDistributor(XmlNode node, bool accepted, object objectPool)
        {
            Distributor distributor = new Distributor();
            distributor.LoadData(node, Distribution);
            distributor.Accepted = accepted;
            distributor.SelectedDistributor = GetSelectedDistributorInDistribution(distributor.SelectedDistributor);
            return distributor;
        }

        public void RemoveWorkArea(LgJobWABase wa)
        {
            RemoveWAFromDistributorMap(wa);
            Distribution.RemoveWorkArea(wa);
        }

        public void RemoveWAFromDistributorMap(LgJobWABase wa)
        {
            // Iterates over a copy of the keys because removing an emptied item inside the loop
            // would otherwise invalidate the dictionary's enumerator.
            foreach (Item item in new List<Item>(DistributorMap.Keys))
            {
                RemoveWAFromDistributorMapByItem(item, wa);
            }
        }

        /// <summary>
        /// Removes at most the first accepted and the first rejected distributor whose selection is
        /// this exact work-area instance. Example: if an item's only distributor is accepted and
        /// points at wa, its list ends up empty and the item itself is dropped.
        /// </summary>
        public void RemoveWAFromDistributorMapByItem(Item item, LgJobWABase wa)
        {
            if (!DistributorMap.ContainsKey(item))
            {
                return;
            }

            Distributor acceptedDistributor = GetAcceptedDistributorFromDistributorMapByItemId(item.ID);
            if (acceptedDistributor != null)
            {
                if (acceptedDistributor.SelectedDistributor is LgJobWABase && wa == (acceptedDistributor.SelectedDistributor as LgJobWABase))
                {
                    DistributorMap[item].Remove(acceptedDistributor);
                }
            }
            Distributor rejectedDistributor = GetRejectedDistributorFromDistributorMapByItemId(item.ID);
            if (rejectedDistributor != null)
            {
                if (rejectedDistributor.SelectedDistributor is LgJobWABase && wa == (rejectedDistributor.SelectedDistributor as LgJobWABase))
                {
                    DistributorMap[item].Remove(rejectedDistributor);
                }
            }
            if (DistributorMap[item].Count == 0)
            {
                DistributorMap.Remove(item);
            }
        }

        /// <summary>
        /// True only when all four Distribution collections and the distributor map are empty.
        /// </summary>
        public bool IsEmpty()
        {
            if (Distribution.WorkAreaMap.Count == 0 && Distribution.ATCGroups.Count == 0 && Distribution.LBGroups.Count == 0 && Distribution.DetectedObjects.Count == 0 && DistributorMap.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The inner break ends only the current item's list; the outer loop still visits the
        /// remaining items, but once the result is true it stays true. IsWAUsed follows the same
        /// pattern.
        /// </summary>
        public bool IsRobotUsed(LgJobTask robot)
        {
            bool used = false;
            foreach (Item item in DistributorMap.Keys)
            {
                foreach (Distributor distributor in DistributorMap[item])
                {
                    if (distributor.IsRobotUsed(robot))
                    {
                        used = true;
                        break;
                    }
                    else if (used)
                    {
                        break;
                    }
                }
            }
            return used;
        }

        public Boolean IsWAUsed(LgJobWABase wa)
        {
            bool used = false;
            foreach (Item item in DistributorMap.Keys)
            {
                foreach (Distributor distributor in DistributorMap[item])
                {
                    if (distributor.IsWAUsed(wa))
                    {
                        used = true;
                        break;
                    }
                    else if (used)
                    {
                        break;
                    }
                }
            }
            return used;
        }


        /// <summary>
        /// Base fields are copied first, and a source of another type copies nothing more;
        /// VirtualPosFlow is not copied.
        /// </summary>
        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            LgJobPosFlowBase posFlow = bo as LgJobPosFlowBase;
            if (posFlow == null)
            {
                return;
            }
            // An existing Distribution is updated in place, so anyone holding it keeps the same
            // object; a missing one is cloned fresh.
            if(Distribution == null)
            {
                Distribution = posFlow.Distribution.Clone();
            }
            else
            {
                Distribution.CloneFrom(posFlow.Distribution);
            }
            
            // Item keys are shared with the source, but each distributor is cloned and its
            // selection re-pointed into this Distribution, so the copy never refers to the
            // source's work areas or groups; selections with no match become null.
            DistributorMap.Clear();
            foreach (Item item in posFlow.DistributorMap.Keys)
            {
                List<Distributor> distributors = new List<Distributor>();
                foreach (Distributor distributor in posFlow.DistributorMap[item])
                {
                    Distributor newDistributor = distributor.Clone();
                    newDistributor.SelectedDistributor = GetSelectedDistributorInDistribution(distributor.SelectedDistributor);
                    distributors.Add(newDistributor);
                }
                DistributorMap.Add(item, distributors);
            }
        }        
        #endregion
    }
}
