/*
 * A view model for one robot task of a job. Start, pause and stop go through the parent job, and
 * each command's CanDo reads the task's State. The constructor subscribes to the job's
 * PickRateChanged and the task's StateChanged, and RemoveEventHandlers must be called before the
 * view model is dropped, or the job and task keep it alive and keep calling it. ReadStatistics
 * only sends the request, and the answer arrives later through the event.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;

namespace PickMasterPP.OperatorsPanel
{
    /// <summary>
    /// One robot of a job on the panel: its runtime state, its pick rate and start, pause and stop
    /// on the runtime.
    /// </summary>
    public class RobotViewModel : INotifyPropertyChanged
    {
        private JobViewModel _parent;
        private int _pickRate;

        public LgJobTask Task { get; set; }
        public string Name { get { return Task.Name; } }
        public RobotState State { get { return Task.State; } }

        public int PickRate
        {
            get { return _pickRate; }
            set
            {
                _pickRate = value;
                NotifyPropertyChanged("PickRate");
            }
        }

        public ICommand StartCmd { get; set; }
        public ICommand PauseCmd { get; set; }
        public ICommand StopCmd { get; set; }

        public RobotViewModel(LgJobTask task, JobViewModel parent)
        {
            Task = task;
            _parent = parent;
            // Start is enabled in any state but Running, pause only while Running, and stop while
            // Running or Paused. Start passes the task's RefTask, while pause and stop pass its
            // ID.
            StartCmd = new DelegateCommand { Do = async () => { await _parent.Job.StartPMRobot(Task.RefTask); }, CanDo = () => State != RobotState.Running };
            PauseCmd = new DelegateCommand { Do = async () => { await _parent.Job.PausePMRobot(Task.ID); }, CanDo = () => State == RobotState.Running };
            StopCmd = new DelegateCommand { Do = async () => { await _parent.Job.StopPMRobot(Task.ID); }, CanDo = () => State == RobotState.Running || State == RobotState.Paused };
            _parent.Job.PickRateChanged += Job_PickRateChanged;
            Task.StateChanged += Task_StateChanged;
        }

        /// <summary>
        /// The pick rate comes back through the job's PickRateChanged.
        /// </summary>
        public async Task ReadStatistics()
        {
            await _parent.Job.PMReadPickRate(Task.ID);
        }

        private void Job_PickRateChanged(object sender, EventArgs e)
        {
            PickRateEventArgs args = e as PickRateEventArgs;
            // The job raises one event for all of its robots, so each view model keeps only the
            // rate whose RobotId matches its own task.
            if (args.RobotId == Task.ID)
            {
                PickRate = args.PickRate;
                // The total is recomputed over every robot of the parent after each report, so
                // robots that have not reported yet add 0.
                _parent.TotalPickRate = _parent.Robots.Sum(r => r.PickRate).ToString();
            }
        }

        /// <summary>
        /// State is read through to the task, so the change is reported here, and the buttons'
        /// CanDo is evaluated again.
        /// </summary>
        private void Task_StateChanged(object sender, EventArgs e)
        {
            NotifyPropertyChanged("State");
            (StartCmd as DelegateCommand).RaiseCanDoChanged();
            (PauseCmd as DelegateCommand).RaiseCanDoChanged();
            (StopCmd as DelegateCommand).RaiseCanDoChanged();
        }

        public void RemoveEventHandlers()
        {
            _parent.Job.PickRateChanged -= Job_PickRateChanged;
            Task.StateChanged -= Task_StateChanged;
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
