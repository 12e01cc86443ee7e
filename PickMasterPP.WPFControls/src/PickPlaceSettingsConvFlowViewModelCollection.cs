/*
 * Holds a bindable collection of conveyor view models, starting empty. Replacing the whole
 * collection raises PropertyChanged for ConvFlows so bound views rebind. Adding or removing items
 * is reported by the ObservableCollection itself.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace PickMasterPP.WPFControls
{
    public class PickPlaceSettingsConvFlowViewModelCollection : INotifyPropertyChanged
    {
        private ObservableCollection<ConveyorViewModel> _convFlows;

        public ObservableCollection<ConveyorViewModel> ConvFlows
        {
            get { return _convFlows; }
            set { _convFlows = value; NotifyPropertyChanged("ConvFlows"); }
        }

        public PickPlaceSettingsConvFlowViewModelCollection()
        {
            _convFlows = new ObservableCollection<ConveyorViewModel>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
