/*
 * Ix work area view model. The data constructor adds the source type of the referenced Ix work
 * area, the flow delay and one view model per hotspot. It starts with no simulated product flow
 * and the flow text "Flow: default", and its SimProdFlowContextMenu always reads true.
 */
using System.Collections.ObjectModel;
using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public class WorkAreaViewModelIx : WorkAreaViewModel
    {
        private string _simFlowName;
        private ObservableCollection<HotspotViewModel> _hotspots = new ObservableCollection<HotspotViewModel>();
        private SimProductFlowViewModel _simProductFlow;
        private HotspotViewModel _selectedHotspot;

        public WorkAreaViewModelIx()
        {
        }

        public WorkAreaViewModelIx(LgJobIxWA lgWorkArea) : base(lgWorkArea)
        {
            SourceType = lgWorkArea.RefLgIxWA.SourceType;

            //Default is not used
            _simProductFlow = null;
            // The setter adds the prefix, so the stored text is "Flow: default". The parameterless
            // constructor leaves it null.
            SimFlowName = "default";
            _selectedHotspot = null;
            FlowDelay = lgWorkArea.FlowDelay;

            // Hotspots keep the order GetHotspots returns.
            foreach (Hotspot hp in lgWorkArea.GetHotspots())
                Hotspots.Add(new HotspotViewModel(hp));

        }

        public double FlowDelay
        {
            get;
            set;
        }

        public override bool SimProdFlowContextMenu {
            get {
                return true;
            }    
        }

        public string SimFlowName
        {
            get
            {
                return _simFlowName;
            }
            set
            {
                _simFlowName = "Flow: " + value;
                NotifyPropertyChanged("SimFlowName");
            }
        }
        public SimProductFlowViewModel SimProductFlow
        {
            get
            {
                return _simProductFlow;
            }
            set
            {
                _simProductFlow = value;
            }
        }
        
        public HotspotViewModel SelectedHotspot
        {
            get
            {
                return _selectedHotspot;
            }
            set
            {
                _selectedHotspot = value;
            }
        }

        /// <summary>
        /// Replacing the collection raises no notification.
        /// </summary>
        public ObservableCollection<HotspotViewModel> Hotspots
        {
            get
            {
                return _hotspots;
            }
            set
            {
                _hotspots = value;
            }
        }
         
        /// <summary>
        /// Copies only the base fields, source type, UsedInJob and ItemConfig. Hotspots, flow
        /// delay, the simulated product flow, its text and the robot settings keep their defaults
        /// in the copy.
        /// </summary>
        public override WorkAreaViewModel Copy()
        {
            WorkAreaViewModelIx copy = new WorkAreaViewModelIx();
            CopyBase(copy);
            copy.SourceType = SourceType;
            copy.UsedInJob = UsedInJob;
            copy.ItemConfig = ItemConfig;
            return copy;
        }
    }
}
