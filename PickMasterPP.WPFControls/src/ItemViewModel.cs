/*
 * Holds the view models behind item configuration. A shared base carries the id, the name and the
 * item's load balance and ATC groups, a pattern lists items, and the item itself has one accept
 * and one reject destination list. Copy builds a new item that shares the group collections it is
 * given. It then rewires the group references inside those collections and inside both destination
 * lists to the matching instances, found by id. Lookups here are linear scans that return the
 * first id match or null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public abstract class ItemViewModelBase
    {
        private string _name;

        /// <summary>
        /// Protected so derived constructors can set it, while ID exposes it read-only.
        /// </summary>
        protected string _id;
        private ObservableCollection<LoadBalanceGroupViewModel> _lbGroups = new ObservableCollection<LoadBalanceGroupViewModel>();
        private ObservableCollection<ATCGroupViewModel> _atcGroups = new ObservableCollection<ATCGroupViewModel>();
 
        public ObservableCollection<LoadBalanceGroupViewModel> LBGroups
        {
            get
            {
                return _lbGroups;
            }
            set
            {
                _lbGroups = value;
            }
        }

        public ObservableCollection<ATCGroupViewModel> ATCGroups
        {
            get
            {
                return _atcGroups;
            }
            set
            {
                _atcGroups = value;
            }
        }

        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        public string ID
        {
            get
            {
                return _id;
            }
        }

        protected ItemViewModelBase()
        { }
        
    }

    /// <summary>
    /// Items is a plain List, so adding or removing items raises no change notification to bound
    /// views.
    /// </summary>
    public class PatternViewModel : ItemViewModelBase
    {
        private List<ItemViewModel> _items = new List<ItemViewModel>();
        
        public PatternViewModel(string patternId)
        {
            _id = patternId;
            

        }

        public List<ItemViewModel> Items {
            get {
                return _items;
            }
            set {
                _items = value;
            }
        }



        /// <summary>
        /// Linear scan that returns the first item whose ID matches, or null.
        /// </summary>
        public ItemViewModel GetItemViewModelById(string id)
        {
            foreach (ItemViewModel item in _items)
            {
                if (item.ID == id)
                    return item;
            }

            return null;
        }

    }


    public class ItemViewModel : ItemViewModelBase
    {
        private ObservableCollection<AcceptRejectViewModel> _acceptRejectCollection = new ObservableCollection<AcceptRejectViewModel>();
        private string _imageSource;
        private AcceptRejectViewModel _acceptedWorkArea;
        private AcceptRejectViewModel _rejectedWorkArea;
              
        /// <summary>
        /// Accept is added before reject, so AcceptRejectCollection holds accept at index 0 and
        /// reject at index 1. Both lists start empty.
        /// </summary>
        public ItemViewModel(string itemId)
        {
            _id = itemId;
            _acceptedWorkArea = new AcceptRejectViewModel();
            _acceptedWorkArea.Type = AcceptRejectType.Accept;
            _rejectedWorkArea = new AcceptRejectViewModel();
            _rejectedWorkArea.Type = AcceptRejectType.Reject;
            AcceptRejectCollection.Add(_acceptedWorkArea);
            AcceptRejectCollection.Add(_rejectedWorkArea);
        }

        public ObservableCollection<AcceptRejectViewModel> AcceptRejectCollection 
        {
            get {
                return _acceptRejectCollection;
            }
        }

        public string ImageSource {
            get {
                return _imageSource;
            }
            set {
                _imageSource = value;
            }
        }

        public AcceptRejectViewModel AcceptedWorkArea
        {
            get
            {
                return _acceptedWorkArea;
            }
        }

        public AcceptRejectViewModel RejectedWorkArea
        {
            get
            {
                return _rejectedWorkArea;
            }
        }

        /// <summary>
        /// The id, name and image come from this item. The two group collections are assigned by
        /// reference, not copied, so the loop below edits the caller's load balance groups in
        /// place.
        /// </summary>
        public ItemViewModel Copy(ObservableCollection<ATCGroupViewModel> atcGroups, ObservableCollection<LoadBalanceGroupViewModel> lbGroups)
        {
            ItemViewModel itemVM = new ItemViewModel(_id);
            itemVM.Name = this.Name;
            itemVM.ImageSource = this.ImageSource;
            itemVM.ATCGroups = atcGroups;
            itemVM.LBGroups = lbGroups;

            //Update ATCGroups in LBGroups (some are not stored in LBGroup yet)
            foreach (LoadBalanceGroupViewModel lbVM in itemVM.LBGroups)
            {
                // Walks backwards because each replacement is removed at i and appended at the
                // end, and a forward walk would meet the appended group again. Replaced ATC groups
                // therefore move to the end, so [A, atc1, B] becomes [A, B, atc1'].
                for (int i = lbVM.WorkAreas.Count - 1; i >= 0; i--)
                {
                    WorkAreaViewModelBase wa = lbVM.WorkAreas[i];
                    if (wa is ATCGroupViewModel)
                    {
                        // Every ATC group id held in a load balance group must be present in
                        // atcGroups. A null lookup result goes to the load balance group's add
                        // method, which dereferences it.
                        ATCGroupViewModel atcVMNew = itemVM.GetATCGroupVMById(wa.Id);
                        
                        lbVM.WorkAreas.Remove(wa);
                        lbVM.AddWorkAreaWithEventHandler(atcVMNew);
                        
                    }
                }
            }

            //Update ATCGroups in WorkAreaLists (some are not stored yet)
            foreach (WorkAreaViewModelBase wa in AcceptedWorkArea.WorkAreas)
            {
                // Group entries are swapped for the same-id instances of the new item. A missing
                // id gives null, which the accept list's add method silently drops. Other entries,
                // such as work areas and bypasses, are added as the same instances, so both items
                // then list and subscribe to them.
                if(wa is LoadBalanceGroupViewModel)
                {
                    LoadBalanceGroupViewModel lbVMNew = itemVM.GetLoadBalanceGroupVMById(wa.Id);

                    itemVM.AcceptedWorkArea.AddWorkAreaWithEventHandler(lbVMNew);
                    
                }
                else if (wa is ATCGroupViewModel)
                {
                    ATCGroupViewModel atcVMNew = itemVM.GetATCGroupVMById(wa.Id);
                    
                    itemVM.AcceptedWorkArea.AddWorkAreaWithEventHandler(atcVMNew);

                }
                else
                    itemVM.AcceptedWorkArea.AddWorkAreaWithEventHandler(wa);
            }

            //Update ATCGroups in WorkAreaLists (some are not stored yet)
            foreach (WorkAreaViewModelBase wa in RejectedWorkArea.WorkAreas)
            {
                // Same rewiring as on the accept side, applied to the reject list.
                if (wa is LoadBalanceGroupViewModel)
                {
                    LoadBalanceGroupViewModel lbVMNew = itemVM.GetLoadBalanceGroupVMById(wa.Id);

                    itemVM.RejectedWorkArea.AddWorkAreaWithEventHandler(lbVMNew);
                }
                else if (wa is ATCGroupViewModel)
                {
                    ATCGroupViewModel atcVMNew = itemVM.GetATCGroupVMById(wa.Id);

                    itemVM.RejectedWorkArea.AddWorkAreaWithEventHandler(atcVMNew);
                }
                else
                    itemVM.RejectedWorkArea.AddWorkAreaWithEventHandler(wa);
            }

            return itemVM;
        }

        /// <summary>
        /// Gets default load balance group name "GeneratedLBGroup %"
        /// </summary>
        /// <returns></returns>
        public string GetUnusedLBGroupName()
        {
            // Counts up from 1 and returns the first "GeneratedLBGroup n" that no load balance
            // group is named, comparing names case-sensitively. With groups named
            // "GeneratedLBGroup 1" and "GeneratedLBGroup 3" it returns "GeneratedLBGroup 2". The
            // loop ends because the group list is finite.
            int i = 0;
            while (true)
            {
                string name = string.Format("GeneratedLBGroup {0}", ++i);

                bool unused = true;
                foreach (LoadBalanceGroupViewModel lbgroup in LBGroups)
                {
                    if (lbgroup.Name == name)
                    {
                        unused = false;
                        break;
                    }
                }

                if (unused)
                    return name;
            }
        }

        /// <summary>
        /// Returns the first ATC group with the id, or null. Copy calls it on the new item.
        /// </summary>
        private ATCGroupViewModel GetATCGroupVMById(string id)
        {
            foreach (ATCGroupViewModel atcVM in ATCGroups)
            {
                if (atcVM.Id == id)
                    return atcVM;
            }
            return null;
        }

        private LoadBalanceGroupViewModel GetLoadBalanceGroupVMById(string id)
        {
            foreach (LoadBalanceGroupViewModel lbVM in LBGroups)
            {
                if (lbVM.Id == id)
                    return lbVM;
            }
            return null;
        }
    }
}
