using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;

namespace PickMasterPP.OperatorsPanel.ViewModels
{
    /// <summary>
    /// Jobs to simulate one after another, each for its duration in simulated seconds. Running
    /// starts the first job; the panel's simulator tick stops the running job when its time is up
    /// and its state handler then starts NextItem.
    /// </summary>
    public class JobScheduleViewModel : INotifyPropertyChanged
    {
        private LgJobSchedule _schedule;
        private bool _active;
        private bool _continous;

        public ObservableCollection<JobScheduleItem> ScheduleItems { get; set; }

        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                NotifyPropertyChanged("Active");
                (RunJobScheduleCmd as DelegateCommand).RaiseCanDoChanged();
            }
        }

        public bool SwithInProgress { get; set; }

        /// <summary>
        /// Kept in the project's schedule, which the schedule items are saved into as well.
        /// </summary>
        public bool Continous
        {
            get { return _continous; }
            set
            {
                _continous = value;
                if (_schedule != null)
                {
                    _schedule.Continous = value;
                }
                NotifyPropertyChanged("Continous");
            }
        }

        public JobScheduleItem NextItem { get; set; }

        /// <summary>
        /// The simulation time starts again with each job, so the running item's time is up when
        /// the simulated seconds reach its duration.
        /// </summary>
        public double NextItemTime
        {
            get
            {
                JobScheduleItem current = ScheduleItems.FirstOrDefault(i => i.Current);
                return current != null ? current.Duration : 0;
            }
        }

        public ICommand RunJobScheduleCmd { get; set; }

        public JobScheduleViewModel()
        {
            ScheduleItems = new ObservableCollection<JobScheduleItem>();
            RunJobScheduleCmd = new DelegateCommand
            {
                Do = async () => { await RunJobSchedule(); },
                CanDo = () => ScheduleItems.Count > 0 && !Active && !Helper.IsRobotStudioSimulationRunning()
            };
            Simulator.StateChanged += Simulator_StateChanged;
        }

        /// <summary>
        /// Items whose job is no longer in the project are left out.
        /// </summary>
        public JobScheduleViewModel(LgJobSchedule schedule) : this()
        {
            _schedule = schedule;
            _continous = schedule.Continous;
            foreach (LgJobScheduleItem item in schedule.Jobs.OrderBy(j => j.Order))
            {
                LgJob job = PPProject.Project.Jobs.GetBaseObjectByID(item.JobId) as LgJob;
                if (job != null)
                {
                    ScheduleItems.Add(new JobScheduleItem { Job = job, Duration = item.Duration });
                }
            }
        }

        private async Task RunJobSchedule()
        {
            Active = true;
            SwithInProgress = false;
            NextItem = ScheduleItems.Count > 1 ? ScheduleItems[1] : (Continous ? ScheduleItems[0] : null);
            ScheduleItems[0].Current = true;
            await ScheduleItems[0].Job.Simulate();
        }

        private void Simulator_StateChanged(object sender, EventArgs e)
        {
            (RunJobScheduleCmd as DelegateCommand).RaiseCanDoChanged();
        }

        public void RemoveEventHandlers()
        {
            Simulator.StateChanged -= Simulator_StateChanged;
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

    /// <summary>
    /// One job of the schedule; Current marks the one simulating.
    /// </summary>
    public class JobScheduleItem : INotifyPropertyChanged
    {
        private bool _current;

        public LgJob Job { get; set; }
        public int Duration { get; set; }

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
