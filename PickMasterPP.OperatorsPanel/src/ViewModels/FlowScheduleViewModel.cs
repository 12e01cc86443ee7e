/*
 * Simulated product flows to run in order, each with its duration, plus an Active flag and the
 * NextItem to switch to. The running item is marked by Current.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using PickMasterPP.DataLayer;

namespace PickMasterPP.OperatorsPanel.ViewModels
{
    /// <summary>
    /// Simulated product flows to run one after another, each for its duration.
    /// </summary>
    public class FlowScheduleViewModel
    {
        public ObservableCollection<FlowScheduleItem> Flows { get; set; }
        public bool Active { get; set; }
        public FlowScheduleItem NextItem { get; set; }

        public FlowScheduleViewModel()
        {
            Flows = new ObservableCollection<FlowScheduleItem>();
        }
    }

    /// <summary>
    /// Only Current raises PropertyChanged, so a bound view tracks which item is running, but it
    /// does not see later changes to Duration or Flow.
    /// </summary>
    public class FlowScheduleItem : INotifyPropertyChanged
    {
        private bool _current;

        public int Duration { get; set; }
        public SimProductFlow Flow { get; set; }

        public bool Current
        {
            get { return _current; }
            set
            {
                _current = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Current"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
