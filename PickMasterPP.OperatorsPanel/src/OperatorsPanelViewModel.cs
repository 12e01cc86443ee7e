/*
 * Backs the operators panel. It builds a view model for each project job, tracks the selected job,
 * conveyor, flow, robot and flow schedule item, and drives a job schedule. On each simulator tick,
 * the code checks whether the current schedule item's time has passed; if so, it stops the
 * simulator and that job. The job's StateChanged event then starts the next item, which hands
 * control back and forth between Simulator_Tick and jobVM_StateChanged. Ticks also sample
 * statistics or log messages at fixed intervals. RemoveEventHandlers detaches everything that the
 * constructor and AddNewJob attach.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using System.Threading.Tasks;
using Simulator = DRAVEVIO.Robotics.RobotStudio.Stations.Simulator;
using SimulationState = DRAVEVIO.Robotics.RobotStudio.Stations.SimulationState;

using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using static PickMasterPP.DataLayer.PPProject;
using PickMasterPP.OperatorsPanel.ViewModels;
using System.Collections.Specialized;
using System.Windows;

#endregion Using directives

namespace PickMasterPP.OperatorsPanel
{
  public partial class OperatorsPanelViewModel : INotifyPropertyChanged      
  {
    #region Member variables

    private ObservableCollection<ConveyorViewModel> _conveys = new ObservableCollection<ConveyorViewModel>();
    private ObservableCollection<JobViewModel> _jobs = new ObservableCollection<JobViewModel>();
    private ObservableCollection<SimProductFlowViewModel> _simProductFlows = new ObservableCollection<SimProductFlowViewModel>();
    private ObservableCollection<IxWAViewModel> _ixWAs = new ObservableCollection<IxWAViewModel>();   

		private JobViewModel _currentJob;
		private ConveyorViewModel _currentConveyor;
		private SimProductFlowViewModel _currentFlow;
		private RobotViewModel _currentRobot;
    private FlowScheduleItem _currentFlowScheduleItem;

		private double _currentTime = 0;

    /// <summary>
    /// Spacing between statistics or log samples, on the same scale as CurrentTime (simulator time
    /// divided by 1000).
    /// </summary>
    private const int SampleInterval = 3;
    /// <summary>
    /// Time at or after which Simulator_Tick takes its next sample; Simulator_Tick resets it and
    /// advances it.
    /// </summary>
    private double m_nextSampleTime = 0;
    #endregion Member variables

    #region Properties

    public ObservableCollection<ConveyorViewModel> Conveys
    {
      get 
      {
        return _conveys;
      }
      set
      {
       _conveys = value;
      }
    }
    public ObservableCollection<JobViewModel> Jobs
    {
      get
      {
        return _jobs;
      }
      set
      {
       _jobs = value;
      }
    }
   
    public ObservableCollection<SimProductFlowViewModel> SimProductFlows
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

	public JobViewModel CurrentJob    
	{
      get
      {
        return _currentJob;
      }
      set
      {
				// Selecting a job also selects its first robot and the first product flow. A null
				// job leaves CurrentRobot and CurrentFlow as they were.
				_currentJob = value;
        if (value != null)
        {
          if (_currentJob.Robots.Count > 0)
          {
            CurrentRobot = _currentJob.Robots[0];  
          }

          if (_simProductFlows.Count > 0)
          {
            CurrentFlow = _simProductFlows[0];  
          }
        }

			  NotifyPropertyChanged("CurrentJob");
      }
	}
	public ConveyorViewModel CurrentConveyor
	{
	    get
	    {
	      return _currentConveyor;
	    }
	    set
	    {
				_currentConveyor = value;
        NotifyPropertyChanged("CurrentConveyor");
        // Start and Stop depend on the selected conveyor, so bound buttons must query CanExecute
        // again.
        if (CurrentConveyor != null)
        {
          (CurrentConveyor.StartCmd as DelegateCommand).RaiseCanDoChanged();
          (CurrentConveyor.StopCmd as DelegateCommand).RaiseCanDoChanged();
        }
	    }
	}

	public SimProductFlowViewModel CurrentFlow
	{
	    get
	    {
	      return _currentFlow;
	    }
	    set
	    {
				_currentFlow = value;
				NotifyPropertyChanged("CurrentFlow");
        // The constructor assigns CurrentJob, which sets CurrentFlow, before the commands are
        // created, so this command can still be null here.
        if (AddToFlowScheduleCmd != null)
        {
		      (AddToFlowScheduleCmd as DelegateCommand).RaiseCanDoChanged();
        }

        if (value != null && CurrentFlow.StartFlowCmd != null)       
        {
          (CurrentFlow.StartFlowCmd as DelegateCommand).RaiseCanDoChanged();
        }
        if (value != null && CurrentFlow.StopFlowCmd != null)
        {
          (CurrentFlow.StopFlowCmd as DelegateCommand).RaiseCanDoChanged();
        }
	    }
  }	 

  public RobotViewModel CurrentRobot
	{
	    get
	    {
	      return _currentRobot;
	    }
	    set
	    {
				_currentRobot = value;
				NotifyPropertyChanged("CurrentRobot");
	    }
	}

  public FlowScheduleViewModel FlowSchedule { get; set; }
  public FlowScheduleItem CurrentFlowScheduleItem
  {
    get
    {
      return _currentFlowScheduleItem;
    }
    set
    {
      _currentFlowScheduleItem = value;
      NotifyPropertyChanged("CurrentFlowScheduleItem");
      // These three commands are enabled only while an item is selected, so each change of
      // selection queries them again.
      if (MoveFlowScheduleItemUpCmd != null)
      {
        (MoveFlowScheduleItemUpCmd as DelegateCommand).RaiseCanDoChanged();
      }
      if (MoveFlowScheduleItemDownCmd != null)
      {
        (MoveFlowScheduleItemDownCmd as DelegateCommand).RaiseCanDoChanged();
      }
      if (RemoveFromFlowScheduleCmd != null)
      {
        (RemoveFromFlowScheduleCmd as DelegateCommand).RaiseCanDoChanged();
      }
    }
  }

  public JobScheduleViewModel JobSchedule { get; set; }
  public double NextJobInScheduleTime { get; set; }

  public ObservableCollection<LogMessagesLogMessage> PMLogMessages { get; set; }
  public ObservableCollection<IxWAViewModel> IxWAs
  {
    get
    {
      return _ixWAs;
    }
    set
    {
      _ixWAs = value;
    }
  }
  public double CurrentTime
  {
    get
    {
      return _currentTime;
    }
    set
    {
      _currentTime = value;
      NotifyPropertyChanged("CurrentTime");
    }
  }
  
  private int _selectedTab { get; set; }
  /// <summary>
  /// Index of the visible tab page; Simulator_Tick compares it with ETabPages values to choose what
  /// to sample.
  /// </summary>
  public int SelectedTab
  {
    get
    {
      return _selectedTab;
    }
    set
    {
      _selectedTab = value;
      NotifyPropertyChanged("SelectedTab");
    }
  }

  #endregion Properties

  #region Commands
  public ICommand RefreshLogCmd { get; set; }
  public ICommand AddToScheduleCmd { get; set; }
  public ICommand RunFlowScheduleCmd { get; set; }
  public ICommand AddToFlowScheduleCmd { get; set; }
  public ICommand RemoveFromFlowScheduleCmd { get; set; }
  public ICommand MoveFlowScheduleItemUpCmd { get; set; }
  public ICommand MoveFlowScheduleItemDownCmd { get; set; }

  public ICommand ShowHelpCmd { get; set; }
  #endregion
    #region Constructor

  /// <summary>
  /// Setup order matters: CurrentJob is assigned before the commands below exist, which the null
  /// checks in the CurrentFlow setter allow for.
  /// </summary>
  public OperatorsPanelViewModel()
  {
    // Without a project schedule, an empty schedule view model is used, and
    // ScheduleItems_CollectionChanged then has nothing to write back to.
    JobSchedule = Project.JobSchedule != null ? new JobScheduleViewModel(Project.JobSchedule) : new JobScheduleViewModel();   
    FlowSchedule = new FlowScheduleViewModel();

    // Every insert, removal or move in the schedule list is copied into the project's schedule
    // buffer.
    JobSchedule.ScheduleItems.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduleItems_CollectionChanged);

    foreach (LgJob job in Project.Jobs)
    {
      if (_jobs != null)
      {
        AddNewJob(new JobViewModel(job));        
      }
    }

    if (_jobs.Count > 0)
    {
      // Get a running Job if any, otherwise select the first job in the list
      CurrentJob = _jobs.Where(x => x.Job.State == JobState.Running).FirstOrDefault();
      if (CurrentJob == null)
      {
				CurrentJob = _jobs.First();
      }      
    }           

    Refresh();

    PMLogMessages = new ObservableCollection<LogMessagesLogMessage>();

    // Shows the simulator time divided by 1000, the scale that NextItemTime and SampleInterval are
    // compared against.
    CurrentTime = Simulator.CurrentTime / 1000;
    Simulator.Tick += Simulator_Tick;
    Project.LogMessagesChanged += Project_LogMessagesChanged;

#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
    // Not awaited, so the constructor returns before this sync has finished. The tuning parameters
    // of a running job are read before the log is fetched.
    Task.Run(async () =>
    {
      // Sync Values
      var runningJob = GetCurrentRunningJob();
      if (runningJob != null)
      {
        await runningJob.PMGetTuningParameters();
      }
      await Project.GetLogMessages();
    });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed

    RefreshLogCmd = new DelegateCommand { Do = async () => { await Project.GetLogMessages(); }, CanDo = () => true };
    // Requiring at least one flow lets RunFlowSchedule call First() without risk, and the check on
    // Active keeps a running schedule from being restarted.
    RunFlowScheduleCmd = new DelegateCommand { Do = () => RunFlowSchedule(), CanDo = () => FlowSchedule.Flows.Count > 0 && !FlowSchedule.Active };    
    MoveFlowScheduleItemUpCmd = new DelegateCommand { Do = () => MoveFlowScheduleItemUp(), CanDo = () => CurrentFlowScheduleItem != null };
    MoveFlowScheduleItemDownCmd = new DelegateCommand { Do = () => MoveFlowScheduleItemDown(), CanDo = () => CurrentFlowScheduleItem != null };
    AddToScheduleCmd = new DelegateCommand { Do = () => AddToSchedule(), CanDo = () => CurrentJob != null };
    AddToFlowScheduleCmd = new DelegateCommand { Do = () => AddToFlowSchedule(), CanDo = () => CurrentFlow != null };
    RemoveFromFlowScheduleCmd = new DelegateCommand { Do = () => RemoveFromFlowSchedule(), CanDo = () => CurrentFlowScheduleItem != null };
    ShowHelpCmd = new DelegateCommand { Do = () => ShowHelp(), CanDo = () => true };
  }

   
  /// <summary>
  /// Each job added here gets two handlers; RemoveJob and RemoveEventHandlers detach the same pair.
  /// </summary>
  private void AddNewJob(JobViewModel jobVM)
  {
    _jobs.Add(jobVM);
    jobVM.Job.StateChanged += jobVM_StateChanged;
    jobVM.Job.ObjectRemoved += Job_ObjectRemoved;
  }

  /// <summary>
  /// Finds the view model by reference to its LgJob and removes only the first match.
  /// </summary>
  private void Job_ObjectRemoved(object sender, EventArgs e)
  {
    var job = sender as LgJob;
    foreach (var jobVM in Jobs)
    {
      if (jobVM.Job == job)
      {
        RemoveJob(jobVM);
        break;
      }
    }
  }

  private void RemoveJob(JobViewModel jobVM)
  {
    _jobs.Remove(jobVM);
    jobVM.Job.StateChanged -= jobVM_StateChanged;
    jobVM.Job.ObjectRemoved -= Job_ObjectRemoved;
  }
  private void ShowHelp()
  { 
    Helper.ShowSpecifiedHelpPage("doc20.html");
  }
  #endregion

  #region Private member functions

  /// <summary>
  /// Continues the job schedule: a tick stops the simulator and the current job, and once the job
  /// reports Stopped with the simulator stopped, the next scheduled job is started here.
  /// </summary>
  private async void jobVM_StateChanged(object sender, EventArgs e)
    {
      // On job State changed, search the running jobs in schedule first and start the next one if any.
      // A simulation also might be ended by manual stop with a running job.      
      if (JobSchedule.Active && (sender as LgJob).State == JobState.Stopped && Simulator.State == SimulationState.Stopped)
      {
        // Example: with items A, B, C and NextItem B, B is simulated and marked current, and
        // NextItem becomes C.
        if (JobSchedule.NextItem != null)
        {          
          await JobSchedule.NextItem.Job.Simulate();
          // Single throws unless exactly one item is marked current, so an active schedule must
          // keep exactly one current item.
          JobSchedule.ScheduleItems.Single(j => j.Current).Current = false;
          // The element at the index of NextItem is NextItem itself, so the job just started
          // becomes the current item.
          JobSchedule.ScheduleItems.ElementAt(JobSchedule.ScheduleItems.IndexOf(JobSchedule.NextItem)).Current = true;
          // Clearing the flag lets Simulator_Tick test for the next switch time again.
          JobSchedule.SwithInProgress = false;
          // After the last item starts, NextItem wraps to the first item for a continuous
          // schedule; otherwise it becomes null, and the next stop ends the schedule through the
          // else branch below.
          if (JobSchedule.ScheduleItems.IndexOf(JobSchedule.NextItem) == JobSchedule.ScheduleItems.Count - 1)
          {
            if (!JobSchedule.Continous)
            {
              JobSchedule.NextItem = null;            
            }            
            else
            {
              JobSchedule.NextItem = JobSchedule.ScheduleItems.First();
            }
          }                
          else 
          {
            JobSchedule.NextItem = JobSchedule.ScheduleItems.ElementAt(JobSchedule.ScheduleItems.IndexOf(JobSchedule.NextItem) + 1);            
          }                   
        }
        else
        {
          // There is no next item, so the schedule ends: it is deactivated and no item stays
          // marked current.
          JobSchedule.Active = false;
          JobSchedule.SwithInProgress = false;
          JobSchedule.ScheduleItems.Single(j => j.Current).Current = false;
        }
      }
      else if ((sender as LgJob).State == JobState.Open)
      {
          // Maybe the user has pressed 'Stop all' 
        JobViewModel jobVM = Jobs.Where(j =>j.Name == ((sender as LgJob).Name)).FirstOrDefault();
        if (jobVM != null)
        {
          CurrentJob = jobVM;      
        }

        // Reached only when the schedule does not handle the change and the job is Open.
        Refresh();
      }
    }

    // Sync job schedule list and project jobschedule (buffer) list when insert or delete in list
    private void ScheduleItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      ObservableCollection<JobScheduleItem> ScheduleItems = sender as ObservableCollection<JobScheduleItem>;
      // Without a project schedule (see the constructor) there is no buffer to keep in step.
      if (Project.JobSchedule == null)
        return;
      // The buffer is rebuilt from scratch on each change, so Order always equals the list
      // position. For example, removing the first of three items leaves Orders 0 and 1.
      Project.JobSchedule.Jobs.Clear();
      for (int i = 0; i <= ScheduleItems.Count - 1; i++)
      {        
        Project.JobSchedule.Jobs.Add(new LgJobScheduleItem
        {
          Duration = ScheduleItems[i].Duration,
          JobId = ScheduleItems[i].Job.ID,
          Order = i
        });    
      }      
    }

    private void AddToSchedule()
    {
      // New entries get a default duration of 30. The run command is queried again because the
      // schedule now has at least one item.
      JobSchedule.ScheduleItems.Add(new JobScheduleItem { Job = CurrentJob.Job, Duration = 30 });
      (JobSchedule.RunJobScheduleCmd as DelegateCommand).RaiseCanDoChanged();
    }

    /// <summary>
    /// With one flow, NextItem is null; with three, NextItem is the second flow while the first is
    /// marked current.
    /// </summary>
    private void RunFlowSchedule()
    {
      FlowSchedule.Active = true;      
      FlowSchedule.NextItem = (FlowSchedule.Flows.Count > 1) ? FlowSchedule.Flows.ElementAt(1) : null;      
      FlowSchedule.Flows.First().Current = true;
    }

    private void AddToFlowSchedule()
    {
      FlowSchedule.Flows.Add(new FlowScheduleItem { Duration = 30, Flow = CurrentFlow.SimProdFlow });
    }

    private void RemoveFromFlowSchedule()
    {
      FlowSchedule.Flows.Remove(CurrentFlowScheduleItem);  
    }

    private void MoveFlowScheduleItemUp()
    {
      int index = FlowSchedule.Flows.IndexOf(CurrentFlowScheduleItem);
      // The first item stays in place; for example, index 0 gives Move(0, 0), which changes
      // nothing.
      int newIndex = (index > 0) ? index - 1 : 0;     

      FlowSchedule.Flows.Move(index, newIndex);
    }

    private void MoveFlowScheduleItemDown()
    {
      int lastIndex = FlowSchedule.Flows.Count - 1;
      int index = FlowSchedule.Flows.IndexOf(CurrentFlowScheduleItem);
      // The last item stays in place; for example, with four flows, index 3 maps to 3.
      int newIndex = (index < lastIndex) ? index + 1 : lastIndex;     

      FlowSchedule.Flows.Move(index, newIndex);
    }

    // Delegate function to call when event LogMessageChanged is raised from Project
    private void Project_LogMessagesChanged(object sender, EventArgs e)
    {      
      // The list is cleared and refilled, newest first by Time.
      if (sender != null)
      {
        LogMessages logMessages = sender as LogMessages;
        PMLogMessages.Clear();
        logMessages.Items.OrderByDescending(l => l.Time).ToList().ForEach(i => PMLogMessages.Add(i));
      }
    }

    private bool AllJobsStopped()
    {
      return Jobs.Where(x => x.State != JobState.Running).Count() > 0;
    }

  /// <summary>
  /// Returns the LgJob of the first running job view model, or null when none is running.
  /// </summary>
  private LgJob GetCurrentRunningJob()
  {
		var job = Jobs.FirstOrDefault(j => j.State == JobState.Running);
    return job != null ? job.Job : null;
  }

  // Simulator Events

private async void Simulator_Tick(object sender, EventArgs e)
    {
      CurrentTime = Simulator.CurrentTime / 1000;

      // SwithInProgress blocks a second switch while the awaits below are pending. Stopping both
      // the simulator and the job produces the Stopped-and-stopped state that jobVM_StateChanged
      // waits for.
      if (JobSchedule.Active && (Simulator.CurrentTime / 1000 >= JobSchedule.NextItemTime) && !JobSchedule.SwithInProgress)
      {
        int currentIndex = JobSchedule.ScheduleItems.IndexOf(JobSchedule.ScheduleItems.Single(j => j.Current));
        JobSchedule.SwithInProgress = true;
        // A long processing might make a single JobScheduleItem end
        await Simulator.StopAsync();                
        await JobSchedule.ScheduleItems[currentIndex].Job.StopJob();        
      }

      // Don't update at start of the simulator because the robot is not at the socket and the area trigger is not yet set...
      // ...which can result in blinking in the robots
      if (CurrentTime < SampleInterval)
      {
        // During the first SampleInterval, the next sample time is held at 3, so no sample is
        // taken until time passes 3.
        m_nextSampleTime = SampleInterval;
      }

			// Example: a sample at time 3.2 moves the next sample time to 6. If time jumps to 10,
			// one sample is taken and the next time becomes 9, so a backlog is worked off one
			// interval per tick.
			if (_currentTime > m_nextSampleTime)              
			{
				// A sample is taken only while both the simulation and the selected job are
				// running, but the next sample time still advances either way.
				if (Simulator.State == SimulationState.Running && _currentJob != null && _currentJob.Job.State == JobState.Running)
				{
					try
					{
						if (SelectedTab == (int)ETabPages.Statistics)
						{
						  _currentJob.ReadStatistics();
						}
            else if (SelectedTab == (int)ETabPages.Log)
            {
              Project.GetLogMessages();
            }          
          }
          catch (Exception ex)
					{
						Helper.OutputLog(ex);
					}
    	  }

        m_nextSampleTime += SampleInterval;
      }
    }

    /// <summary>
    /// Must be called when the panel is discarded; otherwise the Simulator, the project and the
    /// jobs keep references to this view model.
    /// </summary>
    public void RemoveEventHandlers()
    {
      Simulator.Tick -= Simulator_Tick;
      Project.LogMessagesChanged -= Project_LogMessagesChanged;

      JobSchedule.RemoveEventHandlers();

      foreach (var j in Jobs)
      {
        j.Job.StateChanged -= jobVM_StateChanged;
        j.Job.ObjectRemoved -= Job_ObjectRemoved;
        j.RemoveEventHandlers();
        foreach (var r in j.Robots)
        {
          r.RemoveEventHandlers();
        }
      }
    }
    /// <summary>
    /// Matches by Name and takes the first match; if no job matches, CurrentJob is unchanged.
    /// </summary>
    public void SetCurrentJob(LgJob job)
    {
      foreach (var j in Jobs)
      {
        if(j.Name == job.Name)
        {
          CurrentJob = j;
          break;
        }
      }
    }
    /// <summary>
    /// Only adds jobs whose names are not already listed; removal happens through
    /// Job_ObjectRemoved.
    /// </summary>
    public void UpdateJobs()
    {
      foreach (LgJob job in Project.Jobs)
      {
        if (Jobs.Where(j => j.Name == job.Name).FirstOrDefault() == null)
        {
          AddNewJob(new JobViewModel(job));        
        }
      }
    }
    #endregion
    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;
    protected void NotifyPropertyChanged(String info)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(info));
      }
    }
    #endregion
  }
}
