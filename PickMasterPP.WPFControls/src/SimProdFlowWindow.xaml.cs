/*
 * Picks the simulated product flow and hotspot for an indexed work area or a conveyor in a modal
 * window. The constructor binds a SimProdFlowWindowViewModel as DataContext. An
 * UpdateDataToControls overload fills it with one entry per project flow and per work-area
 * hotspot, reusing the caller's selected instances so each selected object is itself one of the
 * list items. The caller shows the window and, unless the result is false, calls the matching
 * UpdateDataFromControls to write the choices back. Choosing the default flow is stored as a null
 * flow.
 */
using PickMasterPP.DataLayer;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PickMasterPP.WPFControls
{
    public partial class SimProdFlowWindow : Window
    {
        SimProdFlowWindowViewModel _vm;

        public SimProdFlowWindow()
        {
            InitializeComponent();
            
            _vm = new SimProdFlowWindowViewModel();
            this.DataContext = _vm;
        }

        public void UpdateDataToControls(WorkAreaViewModelIx waVM)
        {
            _vm.SelectedSimProductFlow = waVM.SimProductFlow;
            if (waVM.SimProductFlow == null)
            {
                // The view model's flag starts false, so it becomes true only when the work area
                // has no flow yet.
                _vm.UseDefaultFlow = true;
            }
            // Idx makes FlowDelayVisibility Visible. The conveyor overload sets Conv, which
            // collapses it, and neither loads nor saves a delay.
            _vm.Type = FlowType.Idx;
            _vm.FlowDelay = waVM.FlowDelay;

            foreach (SimProductFlow simFlow in PPProject.Project.SimProductFlows)
            {
                if (waVM.SimProductFlow != null && waVM.SimProductFlow.Id == simFlow.ID)
                {
                    // The caller's own flow object goes into the list instead of a copy, so it
                    // matches the SelectedSimProductFlow set above.
                    _vm.SimProductFlows.Add(waVM.SimProductFlow);
                }
                else
                {
                    SimProductFlowViewModel spfvm = new SimProductFlowViewModel(simFlow);
                    _vm.SimProductFlows.Add(spfvm);
                }
            }

            _vm.SelectedHotspot = waVM.SelectedHotspot;
            foreach (HotspotViewModel hotspot in waVM.Hotspots)
            {
                if (waVM.SelectedHotspot != null && waVM.SelectedHotspot.Id == hotspot.Id)
                {
                    _vm.Hotspots.Add(waVM.SelectedHotspot);
                }
                else
                {
                    // Hotspots other than the selected one are copied with only Name and Id.
                    HotspotViewModel hs = new HotspotViewModel();
                    hs.Name = hotspot.Name;
                    hs.Id = hotspot.Id;
                    _vm.Hotspots.Add(hs);
                }
            }
        }

        public void UpdateDataToControls(ConveyorViewModel convVM)
        {
            _vm.SelectedSimProductFlow = convVM.SimProductFlow;
            if (convVM.SimProductFlow == null)
            {
                _vm.UseDefaultFlow = true;
            }
            _vm.Type = FlowType.Conv;

            foreach (SimProductFlow simFlow in PPProject.Project.SimProductFlows)
            {
                if (convVM.SimProductFlow != null && convVM.SimProductFlow.Id == simFlow.ID)
                {
                    _vm.SimProductFlows.Add(convVM.SimProductFlow);
                }
                else
                {
                    SimProductFlowViewModel spfvm = new SimProductFlowViewModel(simFlow);
                    _vm.SimProductFlows.Add(spfvm);
                }
            }

            _vm.SelectedHotspot = convVM.SelectedHotspot;
            foreach (HotspotViewModel hotspot in convVM.Hotspots)
            {
                if (convVM.SelectedHotspot != null && convVM.SelectedHotspot.Id == hotspot.Id)
                {
                    _vm.Hotspots.Add(convVM.SelectedHotspot);
                }
                else
                {

                    HotspotViewModel hs = new HotspotViewModel();
                    hs.Name = hotspot.Name;
                    hs.Id = hotspot.Id;
                    _vm.Hotspots.Add(hs);
                }
            }
        }

        public void UpdateDataFromControls(WorkAreaViewModelIx waVM)
        {
            // With the default flow chosen, null is stored and the display name becomes "default".
            // Otherwise the name comes from SelectedSimProductFlow, or is "default" when none is selected.
            waVM.SimProductFlow = _vm.UseDefaultFlow ? null : _vm.SelectedSimProductFlow;
            // FlowDelay is written back only for indexed work areas; the conveyor overload has no
            // delay.
            waVM.FlowDelay = _vm.FlowDelay;
            waVM.SelectedHotspot = _vm.SelectedHotspot;

            waVM.SimFlowName = _vm.UseDefaultFlow || _vm.SelectedSimProductFlow == null ? "default" : _vm.SelectedSimProductFlow.Name;
        }

        public void UpdateDataFromControls(ConveyorViewModel convVM)
        {
            convVM.SimProductFlow = _vm.UseDefaultFlow ? null : _vm.SelectedSimProductFlow;
            convVM.SelectedHotspot = _vm.SelectedHotspot;

            convVM.SimFlowName = _vm.UseDefaultFlow || _vm.SelectedSimProductFlow == null ? "default" : _vm.SelectedSimProductFlow.Name;
        }

        /// <summary>
        /// Setting DialogResult closes the modal window. No validation runs before it.
        /// </summary>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }

    /// <summary>
    /// Only UseDefaultFlow raises PropertyChanged, and only for SimProductFlowsVisibility, so the
    /// flow list's visibility follows the default-flow switch. The other properties raise nothing
    /// when set.
    /// </summary>
    class SimProdFlowWindowViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        public SimProductFlowViewModel SelectedSimProductFlow { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<SimProductFlowViewModel> SimProductFlows
        {
            get
            {
                return _simProductFlows;
            }
            set
            {
                _simProductFlows = value;
            }
        }
        System.Collections.ObjectModel.ObservableCollection<SimProductFlowViewModel> _simProductFlows = new System.Collections.ObjectModel.ObservableCollection<SimProductFlowViewModel>();

        public HotspotViewModel SelectedHotspot { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<HotspotViewModel> Hotspots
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
        System.Collections.ObjectModel.ObservableCollection<HotspotViewModel> _hotspots = new System.Collections.ObjectModel.ObservableCollection<HotspotViewModel>();

        bool _useDefaultFlow { get; set; }

        public bool UseDefaultFlow
        {
            get
            {
                return _useDefaultFlow;
            }
            set
            {
                _useDefaultFlow = value;
                NotifyPropertyChanged("SimProductFlowsVisibility");
            }
        }

        public double FlowDelay { get; set; }

        public FlowType Type { get; set; }

        /// <summary>
        /// Returns a bool, not a Visibility: true when a specific flow rather than the default is
        /// in use.
        /// </summary>
        public bool SimProductFlowsVisibility
        {
            get
            {
                return !UseDefaultFlow;
            }
        }

        public Visibility FlowDelayVisibility
        {
            get
            {
                // Type raises no change notification, so this value is recomputed only when a
                // binding reads it again.
                return Type == FlowType.Idx ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
