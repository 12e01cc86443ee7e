/*
 * Presents one conveyor of a job for binding. The constructor copies the name, id, speed,
 * acceleration and deceleration from the data conveyor and wraps each of its hotspots. Only
 * SimFlowName raises PropertyChanged, and the other properties change silently. The position flow
 * list starts empty and is filled by callers through the read-only collection.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using PickMasterPP.DataLayer;

using System;

namespace PickMasterPP.WPFControls
{
    public class ConveyorViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<PositionFlowViewModelConv> _positionFlows = new ObservableCollection<PositionFlowViewModelConv>();
        private ObservableCollection<HotspotViewModel> _hotspots = new ObservableCollection<HotspotViewModel>();
        private string _simFlowName;
        private HotspotViewModel _selectedHotspot;

        public string ConveyorName
        {
            get;
            set;
        }
        public int Speed
        {
            get;
            set;
        }
        public double Acc
        {
            get;
            set;
        }
        public double Dec 
        {
            get;
            set;
        }

        public string SimFlowName
        {
            get
            {
                return _simFlowName;
            }
            set
            {
                // The stored text always carries the prefix. Assigning "A" yields "Flow: A", and
                // writing the getter's value back would give "Flow: Flow: A".
                _simFlowName = "Flow: " + value;
                NotifyPropertyChanged("SimFlowName");
            }
        }

        public string Id
        {
            get;
            set;
        }

        public SimProductFlowViewModel SimProductFlow
        {
            get;
            set;
        }
        
        public ObservableCollection<PositionFlowViewModelConv> PositionFlows
        {
            get
            {
                return _positionFlows;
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


        public ObservableCollection<HotspotViewModel> Hotspots
        {
            get
            {
                return _hotspots;
            }
            // Replacing the collection raises no notification, so bound views keep showing the old
            // one.
            set
            {
                _hotspots = value;
            }
        }

        public ConveyorViewModel(LgJobConveyor lgJobConveyor)
        {
            this.ConveyorName = lgJobConveyor.Name;
            this.Id = lgJobConveyor.ID;
            this.Speed = lgJobConveyor.Speed;
            this.Acc = lgJobConveyor.Acc;
            this.Dec = lgJobConveyor.Dec;
            //Default is not used
            this.SimProductFlow = null;
            this.SelectedHotspot = null;
            // Through the setter this stores "Flow: default". The PropertyChanged it raises has no
            // subscribers yet inside the constructor.
            this.SimFlowName = "default";

            // Hotspots keep the order GetHotspots returns, with one view model per data hotspot.
            foreach (Hotspot hp in lgJobConveyor.GetHotspots())
                this.Hotspots.Add(new HotspotViewModel(hp));

        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

    }
}
