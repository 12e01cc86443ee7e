/*
 * Represents a load balance group as a node whose entries are work areas, ATC groups and bypass
 * placeholders. An entry added through AddWorkAreaWithEventHandler subscribes the group to its
 * ObjectRemoved event. An entry that fires that event with itself as the argument then drops out.
 * The data constructor rebuilds the entries from a LoadBalanceGroup, and the parameterless
 * constructor only creates a new GUID id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public class LoadBalanceGroupViewModel : WorkAreaViewModelBase
    {
        ObservableCollection<WorkAreaViewModelBase> _workAreas = new ObservableCollection<WorkAreaViewModelBase>();
       
        public LoadBalanceGroupViewModel()
        {
            GenerateID();
            _imageSource = "/PickMasterPP.WPFControls;component/Images/PM_loadbalancegroup16.png";
        }

        public LoadBalanceGroupViewModel(LoadBalanceGroup lbGroup)
        {
            _name = lbGroup.Name;
            _id = lbGroup.Id;
            _imageSource = "/PickMasterPP.WPFControls;component/Images/PM_loadbalancegroup16.png";

            // Conveyor, Ix and ATC group entries are wrapped in data order, and entries of other
            // types are skipped.
            for (int i = 0; i < lbGroup.WorkAreas.Count; i++)
            {
                if (lbGroup.WorkAreas[i] is LgJobConvWA)
                {
                    WorkAreaViewModelConv convVM = new WorkAreaViewModelConv(lbGroup.WorkAreas[i] as LgJobConvWA);
                    AddWorkAreaWithEventHandler(convVM);
                }
                if (lbGroup.WorkAreas[i] is LgJobIxWA)
                {
                    WorkAreaViewModelIx robVM = new WorkAreaViewModelIx(lbGroup.WorkAreas[i] as LgJobIxWA);
                    AddWorkAreaWithEventHandler(robVM);
                }
                else if (lbGroup.WorkAreas[i] is ATCGroup)
                {
                    ATCGroupViewModel atcVM = new ATCGroupViewModel(lbGroup.WorkAreas[i] as ATCGroup);
                    AddWorkAreaWithEventHandler(atcVM);
                }
            }

            // ByPass is a count, so a value of 2 appends two ByPass entries after the real ones.
            // They go straight into the list with no ObjectRemoved subscription.
            for (int i = 0; i < lbGroup.ByPass; i++)
            {
                ByPassViewModel bypassVM = new ByPassViewModel();
                WorkAreas.Add(bypassVM);
            }
        }

        public ObservableCollection<WorkAreaViewModelBase> WorkAreas
        {
            get {
                return _workAreas;
            }
            set {
                _workAreas = value;
            }
        }

        public WorkAreaViewModelBase GetWorkAreaById(string id)
        {
            foreach (WorkAreaViewModelBase wa in _workAreas)
            {
                if (wa.Id == id)
                    return wa;
            }

            return null;
        }

        /// <summary>
        /// CopyBase overwrites the fresh GUID with this group's id. The entries are the same
        /// instances, and they are now also subscribed to the copy.
        /// </summary>
        public LoadBalanceGroupViewModel Copy()
        {
            LoadBalanceGroupViewModel newLb = new LoadBalanceGroupViewModel();
            CopyBase(newLb);
            foreach (WorkAreaViewModelBase wa in _workAreas)
                newLb.AddWorkAreaWithEventHandler(wa);

            return newLb;
        }

        /// <summary>
        /// There is no null or duplicate check. A null argument throws on the event access, and
        /// adding an entry twice lists it twice with two subscriptions.
        /// </summary>
        public void AddWorkAreaWithEventHandler(WorkAreaViewModelBase wa)
        {
            wa.ObjectRemoved += new WorkAreaViewModelBase.FireEventHandler(wa_ObjectRemoved);
            _workAreas.Add(wa);
        }

        public void RemoveWorkAreaWithEventHandler(WorkAreaViewModelBase wa)
        {
            wa.ObjectRemoved -= new WorkAreaViewModelBase.FireEventHandler(wa_ObjectRemoved);
            _workAreas.Remove(wa);
        }

        void wa_ObjectRemoved(object sender, FireEventArgs e)
        {
            _workAreas.Remove(e.wa);
        }
    }
}
