/*
 * Holds a bindable collection of Ix position flow view models, starting empty. Assigning a new
 * collection raises PropertyChanged for PositionFlows so bound views switch to it. Adding or
 * removing flows inside the collection is reported by the ObservableCollection itself, not by this
 * class.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace PickMasterPP.WPFControls
{
    public class PickPlaceSettingsIxFlowViewModelCollection : INotifyPropertyChanged
    {
        private ObservableCollection<PositionFlowViewModelIx> _positionFlows;
        
        public ObservableCollection<PositionFlowViewModelIx> PositionFlows 
        {
            get { return _positionFlows; }
            set { _positionFlows = value; NotifyPropertyChanged("PositionFlows"); }
        }

        public PickPlaceSettingsIxFlowViewModelCollection()
        {
            _positionFlows = new ObservableCollection<PositionFlowViewModelIx>();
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
