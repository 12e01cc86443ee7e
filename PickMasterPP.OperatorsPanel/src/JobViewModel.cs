/*
 * Shows one job on the operators panel and keeps that view in step with the job. The constructor
 * wraps the job, builds a robot view model for each task the job uses, and creates start, stop and
 * CSV export commands. It subscribes to the job's state, tuning and statistics events and to the
 * static simulator state event; RemoveEventHandlers detaches them again. Statistics arrive as
 * per-robot work area lists. GetStatistics folds them into flow entries and work area entries, and
 * FillDataTable turns each list into a table with one column per entry. Tuning events rebuild the
 * item collections, split by type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;

namespace PickMasterPP.OperatorsPanel
{
    /// <summary>
    /// Raises change notifications by hand and only for TotalPickRate, dtStats, dtWAStats, State
    /// and Color. The other properties notify nothing when reassigned, so bindings see only changes
    /// made inside their observable collections.
    /// </summary>
    public class JobViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the bare number behind TotalPickRate; the label text is added in the getter.
        /// </summary>
        private int _totalPickRate = 0;
        private DataTable _dtStats;
        private DataTable _dtWAStats;
        private JobState _state;
        /// <summary>
        /// The wrapped job. job_StateChanged compares IDs against it, and RemoveEventHandlers
        /// detaches from it, so it should not be swapped after construction.
        /// </summary>
        public LgJob Job { get; set; }
        public String Name { get { return (Job as LgJob).Name; } }
        public TuningParameters TuningParams { get; set; }
        public TuningParametersNode SelectedNode { get; set; }
        /// <summary>
        /// Filled once in the constructor with one entry per task that the job reports as used.
        /// ReadStatistics and the statistics request take their task IDs from here.
        /// </summary>
        private ObservableCollection<RobotViewModel> _robots = new ObservableCollection<RobotViewModel>();
        public ObservableCollection<RobotViewModel> Robots
        {
            get
            {
                return _robots;
            }
            set
            {
                _robots = value;
            }
        }
        /// <summary>
        /// Holds the tuning entries of type "Item" that resolved to an object in the job.
        /// job_TuningChanged clears and refills it.
        /// </summary>
        private ObservableCollection<TuningItemViewModel> _items = new ObservableCollection<TuningItemViewModel>();
        public ObservableCollection<TuningItemViewModel> Items
        {
            get
            {
                return _items;
            }
            set
            {
                _items = value;
            }
        }

        /// <summary>
        /// Every tuning node from the last tuning event, in node order. job_StateChanged treats a
        /// count of zero as "no tuning loaded yet".
        /// </summary>
        public ObservableCollection<TuningItemViewModel> AllItems { get; set; }
        public ObservableCollection<TuningItemViewModel> TuningRobots { get; set; }
        public ObservableCollection<TuningItemViewModel> TuningWorkAreas { get; set; }
        /// <summary>
        /// Rebuilt on each statistics event. It holds one entry per flow that has work areas.
        /// </summary>
        public List<StatisticsViewModel> FlowStatistics { get; set; }
        public List<StatisticsViewModel> WAStatistics { get; set; }

        /// <summary>
        /// Written only by the State setter, which also raises its change notification.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The getter and setter use different formats. Setting "42" stores 42, and the getter then
        /// returns "Total PickRate : 42". The setter needs bare integer text, because int.Parse
        /// throws on anything else, including text that already carries the label.
        /// </summary>
        public string TotalPickRate
        {
            get
            {
                return "Total PickRate : " + _totalPickRate.ToString();
            }
            set
            {
                _totalPickRate = int.Parse(value);
                NotifyPropertyChanged("TotalPickRate");
            }
        }

        /// <summary>
        /// The flow table. Each assignment also re-queries the flow export command, so the export
        /// button turns on as soon as a non-null table arrives.
        /// </summary>
        public DataTable dtStats
        {
            get { return _dtStats; }
            set
            {
                _dtStats = value;
                NotifyPropertyChanged("dtStats");
                (ExportFlowStatsCmd as DelegateCommand).RaiseCanDoChanged();
            }
        }

        /// <summary>
        /// The work area table. It re-queries its own export command in the same way.
        /// </summary>
        public DataTable dtWAStats
        {
            get { return _dtWAStats; }
            set
            {
                _dtWAStats = value;
                NotifyPropertyChanged("dtWAStats");
                (ExportWAStatsCmd as DelegateCommand).RaiseCanDoChanged();
            }
        }

        public JobState State
        {
            get { return _state; }
            // Running is green, Stopping and Stopped are yellow, and every other state is red.
            // Color is only raised here.
            set
            {
                _state = value;

                if(_state == JobState.Running)
                {
                    Color = "Green";
                }
                else if (_state == JobState.Stopping || _state == JobState.Stopped)
                {
                    Color = "Yellow";
                }
                else
                {
                    Color = "Red";
                }
                // Color is assigned before either notification is raised, so a binding that reacts
                // to State already reads the new color.
                NotifyPropertyChanged("State");
                NotifyPropertyChanged("Color");
            }
        }

        public ICommand StartJobCmd { get; set; }
        public ICommand StopJobCmd { get; set; }
        public ICommand ExportFlowStatsCmd { get; set; }
        public ICommand ExportWAStatsCmd { get; set; }
        /// <summary>
        /// The commands must exist before anything assigns dtStats or dtWAStats, because those
        /// setters cast and call them. Here the tables are first set only from event handlers
        /// subscribed after the commands are built. State is set first, and its setter touches no
        /// command.
        /// </summary>
        public JobViewModel(LgJob job)
        {
            Job = job;
            State = job.State;
            if (AllItems == null) AllItems = new ObservableCollection<TuningItemViewModel>();
            if (TuningRobots == null) TuningRobots = new ObservableCollection<TuningItemViewModel>();
            if (Items == null) Items = new ObservableCollection<TuningItemViewModel>();
            if (TuningWorkAreas == null) TuningWorkAreas = new ObservableCollection<TuningItemViewModel>();
            FlowStatistics = new List<StatisticsViewModel>();

            // Only tasks the job reports as used get a view model. Each robot view model also gets
            // this instance.
            foreach (LgJobTask task in (job as LgJob).JobTasks)
            {
                if ((Job as LgJob).IsRobotUsed(task))
                {
                    RobotViewModel rvm = new RobotViewModel(task, this);
                    Robots.Add(rvm);
                }
            }

            // Start runs the job's simulation. It is enabled only while no simulation is running
            // or starting, and Simulator_StateChanged re-queries it.
            StartJobCmd = new DelegateCommand()
            {
                Do = async () =>
                {
                    await (Job as LgJob).Simulate();
                },
                CanDo = () =>
                {
                    return CanStartJob();
                }
            };

            // Stop is enabled while the job is Running or Starting. job_StateChanged re-queries it
            // after each state change.
            StopJobCmd = new DelegateCommand()
            {
                Do = async () =>
                {
                    await (Job as LgJob).StopJob();
                },
                CanDo = () =>
                {
                    return CanStopJob();
                }
            };

            // Export is enabled only once a table has been assigned. Until the first statistics
            // event the table is null and the button stays off.
            ExportFlowStatsCmd = new DelegateCommand()
            {
                Do = () =>
                {
                    ExportFlowStatistics();
                },
                CanDo = () =>
                {
                    return dtStats != null;
                }
            };

            ExportWAStatsCmd = new DelegateCommand()
            {
                Do = () =>
                {
                    ExportWAStatistics();
                },
                CanDo = () =>
                {
                    return dtWAStats != null;
                }
            };

            (job as LgJob).StateChanged += job_StateChanged;
            (job as LgJob).TuningChanged += job_TuningChanged;
            (job as LgJob).StatisticsChanged += job_StatisticsChanged;
            // A static event keeps this instance reachable and its handler firing until
            // RemoveEventHandlers unsubscribes it.
            Simulator.StateChanged += Simulator_StateChanged;
            // When the job is already running at construction, statistics are requested in the
            // background for the IDs of the used robot tasks. The task is not awaited, so the
            // constructor returns at once and any exception stays inside that task.
            if (Job.State == JobState.Running)
            {
                var task = Task.Run(async () =>
                {
                    await Job.GetPMStatistics(Robots.Select(r => r.Task.ID).ToList());
                });
            }
        }

        /// <summary>
        /// Only the Start command depends on simulator state, so only it is re-queried here.
        /// </summary>
        private void Simulator_StateChanged(object sender, EventArgs e)
        {
            (StartJobCmd as DelegateCommand).RaiseCanDoChanged();
        }

        /// <summary>
        /// Writes the flow table through the helper. The command's CanDo keeps this from running
        /// while the table is null.
        /// </summary>
        public void ExportFlowStatistics()
        {
            Helper.DataTableToCsvFile(_dtStats);
        }

        public void ExportWAStatistics()
        {
            Helper.DataTableToCsvFile(_dtWAStats);
        }

        /// <summary>
        /// Builds two views from the same per-robot input. One is a lazy query with one entry per
        /// work area record. The other is a list with one entry per flow, which merges the records
        /// of that flow's work areas. Both are handed to FillDataTable at the end.
        /// </summary>
        private void GetStatistics(List<WorkAreaStatistics> lstRobotStats)
        {
            // Cleared so that each event replaces the flow list instead of adding to it.
            FlowStatistics.Clear();

            // This query stays lazy until ToList runs at the end of the method. Null robot entries
            // are dropped, and each record of each robot becomes its own entry. A work area id the
            // job does not know gives an empty name, and FillDataTable stops at the first entry
            // with an empty name. Each product record fills only one half. Accepted "True" with
            // Used "5" gives AcceptedUsed 5 and RejectedUsed 0, and an Accepted value other than
            // "True" or "False" leaves both halves at zero.
            var wastats = lstRobotStats.Where(r => r != null).SelectMany(r => r.Items,
                (r, i) => new { r, i }).Select(c => new
                {
                    r = c.r,
                    i = c.i,
                    wa = Job.GetWorkAreaById(c.i.Guid)
                }).Select(c => new StatisticsViewModel
                {
                    Name = Job.GetWorkAreaById(c.i.Guid) != null ? Job.GetWorkAreaById(c.i.Guid).Name : "",
                    Type = StatisticsType.WorkArea,
                    Id = c.i.Guid,
                    ContainersCompleted = c.i.ContainerStatistics.Sum(cs => Helper.IntParse(cs.Completed)),
                    ContainersIncomplete = c.i.ContainerStatistics.Sum(cs => Helper.IntParse(cs.Incomplete)),
                    NoOfStops = Helper.IntParse(c.i.CnvStops),
                    Order = c.wa is LgJobConvWA ? (c.wa as LgJobConvWA).RefLgConvWA.Order : 0,
                    ProductStatistics = (c.i.ItemStatistics != null && c.i.ItemStatistics.Length > 0) ? c.i.ItemStatistics.Select(s => new ProductStatViewModel()
                    {
                        ProductGuid = s.Guid,
                        ProductName = Job.Items.GetBaseObjectByID(s.Guid).Name,
                        AcceptedOverflow = (s.Accepted == "True") ? Helper.IntParse(s.Overflow) : 0,
                        AcceptedSkipped = (s.Accepted == "True") ? Helper.IntParse(s.Skipped) : 0,
                        AcceptedUsed = (s.Accepted == "True") ? Helper.IntParse(s.Used) : 0,
                        AcceptedTotal = (s.Accepted == "True") ? Helper.IntParse(s.Incoming) : 0,
                        RejectedOverflow = (s.Accepted == "False") ? Helper.IntParse(s.Overflow) : 0,
                        RejectedSkipped = (s.Accepted == "False") ? Helper.IntParse(s.Skipped) : 0,
                        RejectedUsed = (s.Accepted == "False") ? Helper.IntParse(s.Used) : 0,
                        RejectedTotal = (s.Accepted == "False") ? Helper.IntParse(s.Incoming) : 0,
                    }).ToList() : new List<ProductStatViewModel>()
                });

            // Flows are read in order, and flows without work areas are skipped, so they get no
            // column in the flow table.
            foreach (LgJobPosFlowBase _flow in Job.JobFlows)
            {
                if (_flow.GetWorkAreas().Count > 0)
                {
                    StatisticsViewModel sttFlow = new StatisticsViewModel();
                    sttFlow.Name = _flow.Name;
                    sttFlow.Type = StatisticsType.Flow;
                    sttFlow.PMWAStats = new List<WorkAreaStatisticsWorkArea>();
                    // Only conveyor flows set these two. _wa is the last work area and _wa1 the
                    // first. Container counts and overflow are taken from the last one, and
                    // incoming totals from the first, so those figures are read once instead of
                    // being added up over every work area.
                    LgConvWA _wa = null;
                    LgConvWA _wa1 = null;
                    if (_flow is LgJobPosFlowConv)
                    {
                        _wa = (_flow as LgJobPosFlowConv).GetLastWA();
                        _wa1 = (_flow as LgJobPosFlowConv).GetFirstWA();
                    }

                    
                    // Each robot reports its own work areas, so one flow gathers entries from
                    // several robots. Null robot entries are skipped here, as in the work area
                    // query above.
                    foreach(WorkAreaStatistics rs in lstRobotStats)
                    {
                        if (rs != null)
                        {
                            // Keeps only the records whose Guid belongs to one of this flow's work
                            // areas.
                            sttFlow.PMWAStats.AddRange(rs.Items.Where(wa => _flow.GetWorkAreas().Select(fl => fl.ID).Contains(wa.Guid)));
                        }
                    }
                    
                    
                    // Stops are summed over all matched records. Records with 2 and 3 stops give
                    // 5.
                    sttFlow.NoOfStops = sttFlow.PMWAStats.Sum(ps => Helper.IntParse(ps.CnvStops));

                    sttFlow.ProductStatistics = new List<ProductStatViewModel>();

                    foreach (WorkAreaStatisticsWorkArea item in sttFlow.PMWAStats)
                    {
                        var wa = Job.GetWorkAreaById(item.Guid);
                        // Order is overwritten for each record, so the flow keeps the order of the
                        // last record processed.
                        sttFlow.Order = wa is LgJobConvWA ? (wa as LgJobConvWA).RefLgConvWA.Order : 0;
                        foreach (WorkAreaStatisticsWorkAreaContainerStatistics cns in item.ContainerStatistics)
                        {
                            // These counts are assigned, not summed. In a conveyor flow only the
                            // last work area's record sets them. In an indexed flow every
                            // container record qualifies, so the last one processed wins.
                            if (((_flow is LgJobPosFlowConv && item.Guid == _wa.ID) || _flow is LgJobPosFlowIx))
                            {
                                sttFlow.ContainersCompleted = Helper.IntParse(cns.Completed);
                                sttFlow.ContainersIncomplete = Helper.IntParse(cns.Incomplete);
                            }
                        }
                        // Products are merged by Guid across the flow's records. A product is
                        // added only when it is not found, so SingleOrDefault never sees two
                        // matches.
                        foreach (var prd in item.ItemStatistics)
                        {
                            var product = sttFlow.ProductStatistics.SingleOrDefault(ps => ps.ProductGuid == prd.Guid);
                            if (product == null)
                            {
                                product = new ProductStatViewModel();
                                product.ProductGuid = prd.Guid;
                                product.ProductName = Job.Items.GetBaseObjectByID(prd.Guid).Name;
                                sttFlow.ProductStatistics.Add(product);
                            }
                            // Boolean.Parse accepts "True" or "False" in any letter case and
                            // throws on any other text. This is stricter than the exact string
                            // comparison in the work area query.
                            if (Boolean.Parse(prd.Accepted))
                            {
                                // Skipped and Used add up across work areas. Used 4 at one work
                                // area and 6 at another gives 10. Overflow and totals below are
                                // instead taken from one chosen work area.
                                product.AcceptedSkipped += Helper.IntParse(prd.Skipped);
                                product.AcceptedUsed += Helper.IntParse(prd.Used);
                                if (((_flow is LgJobPosFlowConv && item.Guid == _wa.ID) || _flow is LgJobPosFlowIx))
                                {
                                    product.AcceptedOverflow = Helper.IntParse(prd.TotalOverflow);
                                }

                                // The incoming total comes from the first work area of a conveyor
                                // flow. In an indexed flow it comes from whichever record is
                                // processed last.
                                if (((_flow is LgJobPosFlowConv && item.Guid == _wa1.ID) || _flow is LgJobPosFlowIx))
                                {
                                    product.AcceptedTotal = Helper.IntParse(prd.TotalIncoming);
                                }
                            }
                            else
                            {
                                product.RejectedSkipped += Helper.IntParse(prd.Skipped);
                                product.RejectedUsed += Helper.IntParse(prd.Used);
                                if (((_flow is LgJobPosFlowConv && item.Guid == _wa.ID) || _flow is LgJobPosFlowIx))
                                {
                                    product.RejectedOverflow = Helper.IntParse(prd.TotalOverflow);
                                }

                                if (((_flow is LgJobPosFlowConv && item.Guid == _wa1.ID) || _flow is LgJobPosFlowIx))
                                {
                                    product.RejectedTotal = Helper.IntParse(prd.TotalIncoming);
                                }
                            }
                        }
                    }

                    FlowStatistics.Add(sttFlow);
                }
                else
                {
                    continue;
                }
            }
            // Both setters raise notifications and re-query their export commands. The work area
            // query is evaluated here, at ToList.
            dtStats = FillDataTable(FlowStatistics, false);
            dtWAStats = FillDataTable(wastats.ToList(), true);
        }

        /// <summary>
        /// The statistics list arrives as the sender, not as the job. A null list, an empty list or
        /// a null first element is ignored. Null elements further down are filtered out inside
        /// GetStatistics.
        /// </summary>
        private void job_StatisticsChanged(object sender, EventArgs e)
        {
            List<WorkAreaStatistics> stats = sender as List<WorkAreaStatistics>;
            if (stats != null && stats.Count > 0 && stats.FirstOrDefault() != null)
            {
                GetStatistics(stats);
            }
        }

        private void job_LogMessagesChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pivots the entries into a table. The first column is "Property", followed by one column
        /// per distinct entry name. Next come the conveyor rows and the container rows, then a
        /// block of eleven rows for each product. IsWA changes only the row labels. Two entries
        /// with the same name share a column, so the entry written later overwrites the earlier
        /// one's cells.
        /// </summary>
        private DataTable FillDataTable(List<StatisticsViewModel> flowStatistics, bool IsWA)
        {
            DataTable dt = new DataTable();
            var IsConveyorAvailable = false;
            dt.Columns.Add("Property");
            foreach (StatisticsViewModel flow in flowStatistics)
            {
                if (dt.Columns[flow.Name] == null)
                {
                    dt.Columns.Add(flow.Name);
                }
            }

            // Rows are created here but added later. The order of the Add calls sets the order
            // shown in the grid and in the CSV.
            DataRow dtStopRow = dt.NewRow();
            DataRow dtStopCountRow = dt.NewRow();
            DataRow dtCnstrRow = dt.NewRow();
            DataRow dtCntCmpRow = dt.NewRow();
            DataRow dtCntIncmpRow = dt.NewRow();
            dtStopRow["Property"] = "Conveyor";
            // The leading spaces indent the sub-rows under their header rows.
            dtStopCountRow["Property"] = "     No of stops";
            dtCnstrRow["Property"] = "Containers";
            dtCntCmpRow["Property"] = "     Completed";
            dtCntIncmpRow["Property"] = "     Uncompleted";

            foreach (StatisticsViewModel flow in flowStatistics)
            {
                // The first entry with an empty name ends the loop, so that entry and every entry
                // after it get no cells.
                if (string.IsNullOrEmpty(flow.Name))
                {
                    break;
                }


                // This checks the whole job and does not depend on the entry: it is true when any
                // conveyor work area uses the start-conveyor option. It is only computed inside
                // the loop, so for an empty list, or a list whose first name is empty, it stays
                // false and the conveyor rows are left out.
                IsConveyorAvailable = Job.JobFlows.GetJobPosFlowConvCollection().Cast<LgJobPosFlowConv>().SelectMany(jf => jf.GetWorkAreas().Cast<LgJobConvWA>(), (jf, wa) => new { jf, wa }).Where(c => c.wa.ConveyorSettings.CnvStartOption == WACnvStart.StartCnv).Select(c => c.wa).Count() > 0;
                if (IsConveyorAvailable)
                {
                    dtStopRow[flow.Name] = "";
                    dtStopCountRow[flow.Name] = flow.NoOfStops;
                }

                bool IsFlWAContainersExist = false;
                // A flow entry gets container cells when a flow with the same name detects
                // container patterns. A work area entry gets them when any flow that contains that
                // work area does. An entry with a null Id gets none.
                if (flow.Type == StatisticsType.Flow)
                {
                    IsFlWAContainersExist = Job.JobFlows.Cast<LgJobPosFlowBase>().Where(x => x.Name == flow.Name && x.Distribution.DetectedObjects.Cast<BaseObject>().Where(d => d is ContainerPattern).Count() > 0).Count() > 0;
                }
                else if (flow.Id != null)
                {
                    var _wa = Job.GetWorkAreaById(flow.Id);
                    IsFlWAContainersExist = Job.JobFlows.Cast<LgJobPosFlowBase>().Where(x => x.GetWorkAreas().Contains(_wa)).Where(x => x.Distribution.DetectedObjects.Cast<BaseObject>().Where(d => d is ContainerPattern).Count() > 0).Count() > 0;
                }
                if (IsFlWAContainersExist)
                {
                    dtCnstrRow[flow.Name] = "";
                    dtCntCmpRow[flow.Name] = flow.ContainersCompleted;
                    dtCntIncmpRow[flow.Name] = flow.ContainersIncomplete;
                }
            }
            // The container rows are always added. Entries without containers leave their cells
            // empty.
            if (IsConveyorAvailable)
            {
                dt.Rows.Add(dtStopRow);
                dt.Rows.Add(dtStopCountRow);
            }
            dt.Rows.Add(dtCnstrRow);
            dt.Rows.Add(dtCntCmpRow);
            dt.Rows.Add(dtCntIncmpRow);


            // One block per distinct product Guid across all entries, in order of first
            // appearance.
            foreach (var product in flowStatistics.SelectMany(x => x.ProductStatistics, (x, y) => y.ProductGuid).Distinct())
            {
                DataRow dtProductRow = dt.NewRow();
                DataRow dtProductAccepted = dt.NewRow();
                DataRow dtProductAsDetected = dt.NewRow();
                DataRow dtProductUsedRow = dt.NewRow();
                DataRow dtProductSkipRow = dt.NewRow();
                DataRow dtProductOverflowRow = dt.NewRow();
                DataRow dtProductRejected = dt.NewRow();
                DataRow dtProductRejAsDetected = dt.NewRow();
                DataRow dtProductRejUsedRow = dt.NewRow();
                DataRow dtProductRejSkipRow = dt.NewRow();
                DataRow dtProductRejOverflowRow = dt.NewRow();
                dtProductRow["Property"] = Job.Items.GetBaseObjectByID(product).Name;
                dtProductAccepted["Property"] = "     Accepted";
                // The work area table labels its rows "Distributed" and "WA overflow", while the
                // flow table uses "Detected" and "Overflow".
                if (IsWA) dtProductAsDetected["Property"] = "          Distributed";
                else dtProductAsDetected["Property"] = "          Detected";
                dtProductUsedRow["Property"] = "          Used";
                dtProductSkipRow["Property"] = "          Skipped";
                if (IsWA) dtProductOverflowRow["Property"] = "          WA overflow";
                else dtProductOverflowRow["Property"] = "          Overflow";
                dtProductRejected["Property"] = "     Rejected";
                if (IsWA) dtProductRejAsDetected["Property"] = "          Distributed";
                else dtProductRejAsDetected["Property"] = "          Detected";
                dtProductRejUsedRow["Property"] = "          Used";
                dtProductRejSkipRow["Property"] = "          Skipped";
                if (IsWA) dtProductRejOverflowRow["Property"] = "          WA overflow";
                else dtProductRejOverflowRow["Property"] = "          Overflow";
                foreach (StatisticsViewModel flow in flowStatistics)
                {
                    // Summing is needed because a work area entry holds one record per incoming
                    // product record. Each record has zeros in the half that does not match its
                    // Accepted flag, so the sums merge accepted and rejected records for the same
                    // product.
                    var prdstat = flow.ProductStatistics.Where(x => x.ProductGuid == product);
                    if (string.IsNullOrEmpty(flow.Name))
                    {
                        break;
                    }
                    // Header rows get empty cells, so only the sub-rows show numbers.
                    dtProductRow[flow.Name] = "";
                    dtProductRow[flow.Name] = "";
                    dtProductAccepted[flow.Name] = "";
                    dtProductAsDetected[flow.Name] = prdstat.Sum(x => x.AcceptedTotal);
                    dtProductUsedRow[flow.Name] = prdstat.Sum(x => x.AcceptedUsed);
                    dtProductSkipRow[flow.Name] = prdstat.Sum(x => x.AcceptedSkipped);
                    dtProductOverflowRow[flow.Name] = prdstat.Sum(x => x.AcceptedOverflow);
                    dtProductRejected[flow.Name] = "";
                    dtProductRejAsDetected[flow.Name] = prdstat.Sum(x => x.RejectedTotal);
                    dtProductRejUsedRow[flow.Name] = prdstat.Sum(x => x.RejectedUsed);
                    dtProductRejSkipRow[flow.Name] = prdstat.Sum(x => x.RejectedSkipped);
                    dtProductRejOverflowRow[flow.Name] = prdstat.Sum(x => x.RejectedOverflow);
                }
                dt.Rows.Add(dtProductRow);
                dt.Rows.Add(dtProductAccepted);
                dt.Rows.Add(dtProductAsDetected);
                dt.Rows.Add(dtProductUsedRow);
                dt.Rows.Add(dtProductSkipRow);
                dt.Rows.Add(dtProductOverflowRow);
                dt.Rows.Add(dtProductRejected);
                dt.Rows.Add(dtProductRejAsDetected);
                dt.Rows.Add(dtProductRejUsedRow);
                dt.Rows.Add(dtProductRejSkipRow);
                dt.Rows.Add(dtProductRejOverflowRow);
            }

            return dt;
        }

        /// <summary>
        /// The sender is the tuning parameter set. All four collections are cleared and rebuilt
        /// from its nodes. Each entry's Id is lowercased and looked up by type. Robots are looked
        /// up in the job tasks and items in the job items. Work areas are looked up in each flow's
        /// distribution, and the first match is used. Entries that resolve are marked active and
        /// copied, in AllItems order, into the three typed collections.
        /// </summary>
        private void job_TuningChanged(object sender, EventArgs e)
        {
            var tuningParams = sender as TuningParameters;
            AllItems.Clear();
            TuningRobots.Clear();
            TuningWorkAreas.Clear();
            Items.Clear();

            foreach (TuningParametersNode node in tuningParams.Node)
            {
                AllItems.Add(new TuningItemViewModel(node));
            }

            foreach (TuningItemViewModel item in AllItems)
            {
                BaseObject baseObj = null;
                if (item.Type == "Robot")
                {
                    baseObj = Job.JobTasks[item.Id.ToLower()];
                }

                if (item.Type == "Item")
                {
                    baseObj = Job.Items.GetBaseObjectByID(item.Id.ToLower());
                }

                if (item.Type == "WorkArea")
                {
                    LgJobWABase wa;
                    foreach (var j in Job.JobFlows)
                    {
                        // Flows are searched in order, and the loop stops at the first flow whose
                        // distribution knows the id.
                        wa = (j as LgJobPosFlowBase).Distribution.GetWorkAreaById(item.Id.ToLower());
                        if (wa != null)
                        {
                            baseObj = wa;
                            break;
                        }
                    }
                }

                if (baseObj != null)
                {
                    item.ActiveInJob = true;
                }

                // Parameters get the resolved object even when it is null. They get null for
                // unknown types, and for ids the job does not contain.
                foreach (TuningParameterViewModel param in item.Parameters)
                {
                    param.Object = baseObj;
                }
            }

            AllItems.Where(x => x.Type == "Robot" && x.ActiveInJob).ToList().ForEach((robot) =>
            {
                TuningRobots.Add(robot);
            });
            AllItems.Where(x => x.Type == "WorkArea" && x.ActiveInJob).ToList().ForEach((wa) =>
            {
                TuningWorkAreas.Add(wa);
            });
            AllItems.Where(x => x.Type == "Item" && x.ActiveInJob).ToList().ForEach((itm) =>
            {
                Items.Add(itm);
            });
        }

        /// <summary>
        /// The sender is the job that changed, so events from other jobs are ignored by comparing
        /// IDs. AllItems is filled only by job_TuningChanged. Because of that, tuning parameters
        /// are requested on every change to Running until a tuning event with at least one node
        /// arrives.
        /// </summary>
        private async void job_StateChanged(object sender, EventArgs e)
        {
            if ((sender as LgJob).ID == (Job as LgJob).ID)
            {
                State = (sender as LgJob).State;
                (StopJobCmd as DelegateCommand).RaiseCanDoChanged();

                if (State == JobState.Running && AllItems.Count == 0)
                {
                    await (Job as LgJob).PMGetTuningParameters();
                }
            }
        }

        /// <summary>
        /// Must be called before this instance is dropped. Otherwise the job and the static
        /// simulator event keep it alive, and its handlers keep running.
        /// </summary>
        public void RemoveEventHandlers()
        {
            (Job as LgJob).StateChanged -= job_StateChanged;
            (Job as LgJob).TuningChanged -= job_TuningChanged;
            (Job as LgJob).StatisticsChanged -= job_StatisticsChanged;
            Simulator.StateChanged -= Simulator_StateChanged;
        }
        /// <summary>
        /// Start is allowed only when no simulation is running and none is starting.
        /// </summary>
        private bool CanStartJob()
        {
            if (!Helper.IsRobotStudioSimulationRunning() && !Helper.IsSimulationStarting())
            {
                return true;
            }
            return false;
        }

        private bool CanStopJob()
        {
            if ((Job as LgJob).State == JobState.Running
                    || (Job as LgJob).State == JobState.Starting)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Requests job-level statistics for the used robot tasks first, then lets each robot read
        /// its own, one after another in Robots order.
        /// </summary>
        public async Task ReadStatistics()
        {
            await Job.GetPMStatistics(Robots.Select(r => r.Task.ID).ToList());

            foreach (RobotViewModel robot in Robots)
            {
                await robot.ReadStatistics();
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
