/*
 * Abstract view model for a single work area. It adds to the shared base a source type, job and
 * item-configuration flags, visibility, an attached position flow and robot timing settings. The
 * data constructor copies the name, id and robot settings and marks the work area as item
 * configuration, and subclasses fill the source type and their own settings. UsedInDistribution
 * checks an item's destination lists and groups for this work area's id.
 */
using System;
using System.ComponentModel;
using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public abstract class WorkAreaViewModel : WorkAreaViewModelBase, INotifyPropertyChanged
    {
        private WaSourceType _sourceType;
        private bool _usedInJob;

        private bool _itemConfig;

        private bool _visible;

        private PositionFlowViewModel _flow;

        public WorkAreaViewModel()
        {
            // Subclass Copy methods go through this constructor. Strings start empty rather than
            // null, SourceType is Other, and ItemConfig and Visible stay false.
            _name = String.Empty;
            _id = String.Empty;
            _sourceType = WaSourceType.Other;
            _usedInJob = false;
            _imageSource = String.Empty;

        }

        public WorkAreaViewModel(LgJobWABase lgWorkArea)
        {
            _name = lgWorkArea.Name;
            _id = lgWorkArea.ID;
            _usedInJob = false;
            // Unlike the parameterless constructor, work areas built from job data start with
            // ItemConfig true. The image is the conveyor work area icon for every subclass, and
            // the Ix constructor does not change it.
            _itemConfig = true;
            _imageSource = "/PickMasterPP.WPFControls;component/Images/PM_conveyorworkarea16.png";
            // lgWorkArea and its RobotSettings must be non-null, as both are dereferenced.
            FollowTime = lgWorkArea.RobotSettings.FollowTime;
            ZOffset = lgWorkArea.RobotSettings.ZOffset;
            VacActDelay = lgWorkArea.RobotSettings.VacActDelay;
            VacRevDelay = lgWorkArea.RobotSettings.VacRevDelay;
            LogActivate = lgWorkArea.RobotSettings.LogActivate;
            VacOffDelay = lgWorkArea.RobotSettings.VacOffDelay;
        }



        public WaSourceType SourceType
        {
            get
            {
                return _sourceType;
            }
            set
            {
                _sourceType = value;
            }
        }

        public bool UsedInJob
        {
            get
            {
                return _usedInJob;
            }
            set 
            {
                _usedInJob = value;
                NotifyPropertyChanged("UsedInJob");
            }
        }
        
        /// <summary>
        /// This states wheter this is a global item configuration or a job item configuration.
        /// A job item configuration items used in work areas are removed when saved.
        /// A global item configuration items used in work areas are unbound when job is updated.
        /// </summary>
        public bool ItemConfig
        {
            get 
            {
                return _itemConfig;
            }
            set 
            {
                _itemConfig = value;
                NotifyPropertyChanged("ItemConfig");
            }
        }

        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
                NotifyPropertyChanged("Visible");

            }
        }

        /// <summary>
        /// Maps Visible to the text "Visible" or "Hidden". Setting Visible notifies only "Visible",
        /// not this property, so a binding to this property alone does not update.
        /// </summary>
        public string Visibilty
        {
            get
            {
                if (Visible == true) {
                    return "Visible";
                }
                else
                {
                    return "Hidden";
                }
            }
        }

        public PositionFlowViewModel Flow
        {
            get
            {
                return _flow;
            }
            set
            {
                _flow = value;
            }
        }

        /// <summary>
        /// Virtual so subclasses can fix the value. The conveyor work area always reads false and
        /// the Ix work area always reads true.
        /// </summary>
        public virtual bool SimProdFlowContextMenu
        {
            get;
            set;
        }
        public float FollowTime
        {
            get;
            set;
        }
        public float ZOffset
        {
            get;
            set;
        }
        public float VacActDelay
        {
            get;
            set;
        }
        public float VacRevDelay
        {
            get;
            set;
        }
        public bool LogActivate
        {
            get;
            set;
        }
        public float VacOffDelay
        {
            get;
            set;
        }

        public abstract WorkAreaViewModel Copy();

        //This method is used to find if a WorkArea (ViewModel) is used in the distribution
        //Helps to lock some buttons
        public bool UsedInDistribution(ItemViewModel itemVM)
        {
            // Matches by Id, so a copy that shares the id counts as used. It checks the accept
            // list, then the reject list, then the direct members of each ATC and load balance
            // group of the item, and returns true at the first hit.
            foreach (WorkAreaViewModelBase wa in itemVM.AcceptedWorkArea.WorkAreas)
                if (this.Id == wa.Id)
                    return true;
            foreach (WorkAreaViewModelBase wa in itemVM.RejectedWorkArea.WorkAreas)
                if (this.Id == wa.Id)
                    return true;
            foreach (ATCGroupViewModel atcVM in itemVM.ATCGroups)
            {
                if (atcVM.GetWorkAreaById(this.Id) != null)
                    return true;
            }
            foreach (LoadBalanceGroupViewModel lbVM in itemVM.LBGroups)
            {
                if (lbVM.GetWorkAreaById(this.Id) != null)
                    return true;
            }
            
            return false;
        }
    }
}
