/*
 * Wraps an ATC group from the data layer as a node whose children are work area view models. The
 * data constructor takes the group's name and id and turns each conveyor or Ix work area into the
 * matching view model, skipping entries of any other type. The parameterless constructor gives a
 * fresh GUID id, which Copy then overwrites.
 */
using System.Collections.ObjectModel;
using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public class ATCGroupViewModel : WorkAreaViewModelBase
    {
        public ATCGroupViewModel()
        {
            GenerateID();
            _imageSource = "/PickMasterPP.WPFControls;component/Images/PM_atcgroup16.png";
        }

        public ATCGroupViewModel(ATCGroup atcGroup)
        {
            _name = atcGroup.Name;
            _id = atcGroup.Id;
            _imageSource = "/PickMasterPP.WPFControls;component/Images/PM_atcgroup16.png";

            // Children keep the data group's order, and no ObjectRemoved handler is attached to
            // them here.
            foreach (LgJobWABase wa in atcGroup.WorkAreas)
            {
                if (wa is LgJobConvWA)
                {
                    WorkAreaViewModelConv convVM = new WorkAreaViewModelConv(wa as LgJobConvWA);
                    WorkAreas.Add(convVM);
                }
                else if (wa is LgJobIxWA)
                {
                    WorkAreaViewModelIx robVM = new WorkAreaViewModelIx(wa as LgJobIxWA);
                    WorkAreas.Add(robVM);
                }
            }

        }


        private ObservableCollection<WorkAreaViewModel> _workAreas = new ObservableCollection<WorkAreaViewModel>();

        public ObservableCollection<WorkAreaViewModel> WorkAreas
        {
            get
            {
                return _workAreas;
            }
            set
            {
                _workAreas = value;
            }
        }

        public WorkAreaViewModel GetWorkAreaById(string id)
        {
            foreach (WorkAreaViewModel wa in _workAreas)
            {
                if (wa.Id == id)
                    return wa;
            }

            return null;
        }

        /// <summary>
        /// The new group gets this group's id, name and image. Its list holds the same child
        /// instances, not copies, so an edit to a child shows in both groups.
        /// </summary>
        public ATCGroupViewModel Copy()
        {
            ATCGroupViewModel atcNew = new ATCGroupViewModel();
            CopyBase(atcNew);
            foreach (WorkAreaViewModel wa in this.WorkAreas)
                atcNew.WorkAreas.Add(wa);

            return atcNew;
        }
    }
}
