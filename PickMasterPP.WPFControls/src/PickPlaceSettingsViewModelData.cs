/*
 * Builds the settings view models for a job, either for one item or for one container pattern.
 * Each constructor pairs every conveyor and Ix position flow of the project with the job's own
 * flow of the same ID, or with a new one, and turns each into a flow view model keyed in ItemVMs
 * to its item or pattern view model. For each flow it adds one detection view model that holds a
 * work-area view model per work area, with check boxes set from the flow's distribution and
 * distributor map. Conveyor flows are grouped under conveyor view models, while Ix flows go into
 * one flat list. PropertyChanged from every detection and work-area view model is passed on
 * through ViewModelPropertyChanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PickMasterPP.DataLayer;
using System.Linq;

namespace PickMasterPP.WPFControls
{
    public class PickPlaceSettingsViewModelData
    {
        #region Public Properties

        /// <summary>
        /// Raised with the original sender and arguments whenever a detection or work-area view
        /// model built here reports a change; it has no handlers while the constructor runs, so
        /// subscribers only see changes made after they attach.
        /// </summary>
        public event System.EventHandler ViewModelPropertyChanged;

        #endregion

        #region Private Fields

        /// <summary>
        /// One entry per flow view model built, mapping it to the ItemViewModel (item constructor)
        /// or PatternViewModel (pattern constructor) it was built for; Dictionary.Add throws if a
        /// key is added twice.
        /// </summary>
        private Dictionary<PositionFlowViewModel, ItemViewModelBase> _itemVMs = new Dictionary<PositionFlowViewModel, ItemViewModelBase>();
        /// <summary>
        /// Conveyor view models, one per distinct conveyor name, each holding the conveyor flow
        /// view models of that conveyor.
        /// </summary>
        private PickPlaceSettingsConvFlowViewModelCollection _convFlowCollection = new PickPlaceSettingsConvFlowViewModelCollection();
        /// <summary>
        /// Flat list of the Ix flow view models, in the order the project lists its Ix flows.
        /// </summary>
        private PickPlaceSettingsIxFlowViewModelCollection _ixFlowCollection = new PickPlaceSettingsIxFlowViewModelCollection();

        /// <summary>
        /// Job whose flows are read during construction.
        /// </summary>
        private LgJob _job;
        #endregion

        #region Constructors

        public PickPlaceSettingsViewModelData(LgJob job, Item item)
        {
            _job = job;
            // Conveyor flows are processed before Ix flows, and within each kind the project's
            // order is kept, which fixes the order in which conveyors and flows appear.
            foreach (LgJobPosFlowConv flow in GatherPositionFlowsConv())
            {
                CreatePositionFlowVM(flow, item);
            }
            foreach (LgJobPosFlowIx flow in GatherPositionFlowsIx())
            {
                CreatePositionFlowVM(flow, item);
            }
        }

        /// <summary>
        /// Same two passes as the item constructor, but each flow is bound to the whole pattern and
        /// no ATC, load-balance, accepted or rejected view models are built.
        /// </summary>
        public PickPlaceSettingsViewModelData(LgJob job, ContainerPattern pattern)
        {
            _job = job;
            foreach (LgJobPosFlowConv flow in GatherPositionFlowsConv())
            {
                CreatePositionFlowVM(flow, pattern);
            }
            foreach (LgJobPosFlowIx flow in GatherPositionFlowsIx())
            {
                CreatePositionFlowVM(flow, pattern);
            }
        }

        /// <summary>
        /// return collection of LgJobPosFlowConv extracted from LgJob or from project if not found in LgJob
        /// </summary>
        /// <returns></returns>
        private LgJobPosFlowBaseCollection GatherPositionFlowsConv()
        {
            // The result has one entry per project conveyor flow, in project order: the job's flow
            // with the matching ID if there is one, otherwise a newly built job flow.
            LgJobPosFlowBaseCollection flows = new LgJobPosFlowBaseCollection();

            bool found = false;
            // Matching is by ID only, and the first job flow with that ID is the one taken.
            foreach (LgPosFlowConv flow in PPProject.Project.PosFlowConvs)
            {
                foreach (LgJobPosFlowBase jobFlow in _job.JobFlows)
                {
                    if (flow.ID == jobFlow.ID)
                    {
                        found = true;
                        flows.Add(jobFlow);

                        break;
                    }
                }

                // flow was not found in job, create new one from scratch
                if (!found)
                {
                    // check if job has already added but unused Conveyor
                    LgJobConveyor jobConv = _job.JobFlows.GetJobPosFlowConvCollection().Cast<LgJobPosFlowConv>().Where(j => j.RefLgConvFlow.Conveyor.ID == flow.Conveyor.ID).Select(
                        j => j.Conveyor).FirstOrDefault();

                    // The search covers only the job's existing conveyor flows, not flows created
                    // earlier in this loop. If project flows A and B both run on conveyor C and
                    // the job has A, then B reuses A's job conveyor; if the job has neither, each
                    // gets its own new LgJobConveyor.
                    if (jobConv == null)
                        jobConv = new LgJobConveyor(flow.Conveyor);

                    LgJobPosFlowConv jobFlow = new LgJobPosFlowConv(flow, jobConv);
                    flows.Add(jobFlow);
                }

                // Reset so that the next project flow starts unmatched; without it, one match
                // would stop new flows from being created for every later project flow.
                found = false;
            }

            return flows;
        }

        /// <summary>
        /// return collection of LgJobPosFlowIx extracted from LgJob or from project if not found in LgJob
        /// </summary>
        /// <returns></returns>
        private LgJobPosFlowBaseCollection GatherPositionFlowsIx()
        {
            // Uses the same ID matching as GatherPositionFlowsConv; new Ix job flows need no
            // shared conveyor, so they are built from the project flow alone.
            LgJobPosFlowBaseCollection flows = new LgJobPosFlowBaseCollection();

            bool found = false;
            foreach (LgPosFlowIx flow in PPProject.Project.PosFlowIxs)
            {
                foreach (LgJobPosFlowBase jobFlow in _job.JobFlows)
                {
                    if (flow.ID == jobFlow.ID)
                    {
                        found = true;
                        flows.Add(jobFlow);

                        break;
                    }
                }

                // flow was not found in job, create new one from scratch
                if (!found)
                {
                    // Runs only when no job flow carried this project flow's ID.
                    LgJobPosFlowIx jobFlow = new LgJobPosFlowIx(flow);
                    flows.Add(jobFlow);
                }

                found = false;
            }

            return flows;
        }

        private void CreatePositionFlowVM(LgJobPosFlowConv flow, Item item)
        {
            // Builds everything for one conveyor flow and a single item. The steps run in this
            // order because the DistributionName step at the end reads the accepted work areas
            // that CreateDistribution fills.
            PositionFlowViewModelConv flowVM = new PositionFlowViewModelConv(flow);
            flowVM.DistrContextMenu = true;
            // DistributorType is set only when the map has an entry keyed by this item; it then
            // takes UsedDistributorName from the first distributor in that entry's list, and
            // otherwise the view model keeps its default.
            if (flow.DistributorMap.Count > 0 && flow.DistributorMap.Where(x => x.Key == item).Count() > 0)
                flowVM.DistributorType = flow.DistributorMap.Where(x => x.Key == item).Count() > 0 ?
                    flow.DistributorMap.Where(x => x.Key == item).First().Value.First().UsedDistributorName : string.Empty;

            ItemViewModel itemVM = new ItemViewModel(item.ID);
            itemVM.Name = item.Name;
            _itemVMs.Add(flowVM, itemVM);

            ItemDetectionViewModel itemDetectionVM = null;

            // One detection view model per flow; each work-area view model below is attached to
            // it, and its changes are passed on through vm_PropertyChanged.
            itemDetectionVM = new ItemDetectionViewModel(flow.RefLgConvFlow.Detection);
            itemDetectionVM.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(vm_PropertyChanged);

            List<LgConvWA> workAreas = new List<LgConvWA>();
            foreach (LgConvWA wa in flow.RefLgConvFlow.ConvWAs)
            {
                workAreas.Add(wa);
            }
            // Sorted by LgConvWA's own ordering, so the work areas appear in that order; the other
            // overloads keep the project order.
            workAreas.Sort();

            foreach (LgConvWA wa in workAreas)
            {
                bool exists = false;
                // A work area already in the distribution is shown with its job settings;
                // otherwise a new job work area is wrapped, so each project work area gets a view
                // model either way.
                if (flow.Distribution != null)
                {
                    LgJobConvWA jobWa = flow.Distribution.GetWorkAreaById(wa.ID) as LgJobConvWA;
                    if (jobWa != null)
                    {
                        exists = true;
                        CreateWorkAreaVM(jobWa, itemDetectionVM, flow, flowVM, item);
                    }
                }
                if (!exists)
                {
                    LgJobConvWA jobWa = new LgJobConvWA(wa);
                    CreateWorkAreaVM(jobWa, itemDetectionVM, flow, flowVM, item);
                }
            }

            flowVM.ItemDetections.Add(itemDetectionVM);

            // Adds the ATC and load-balance groups plus the accepted and rejected targets to
            // itemVM; this must come before the DistributionName step.
            CreateDistribution(flow, item, itemVM, itemDetectionVM);

            // With distance detection (no detecting device) the item is always shown as
            // detectable, whatever the flow would say.
            if (GetDetectionType(flow) != DetectionType.Distance)
            {
                itemDetectionVM.Detectable = flow.Detectable(item);
            }
            else
            {
                itemDetectionVM.Detectable = true;
            }

            // Without a distribution, Detect and Policy keep their view-model defaults.
            if (flow.Distribution != null)
            {
                if (flow.Distribution.DetectedObjects.Contains(item))
                    itemDetectionVM.Detect = true;

                flowVM.Policy = flow.Distribution.Policy;
            }

            bool exist = false;
            // Conveyor view models are matched by conveyor name. The first flow seen for a
            // conveyor creates its view model, and later flows only join it.
            foreach (ConveyorViewModel convVm in _convFlowCollection.ConvFlows)
            {
                if (convVm.ConveyorName == flow.RefLgConvFlow.Conveyor.Name)
                {
                    exist = true;
                    convVm.PositionFlows.Add(flowVM);
                    break;
                }
            }

            if (!exist)
            {
                // When the job conveyor has no RefLgConveyor, no conveyor view model is made, and
                // the flow view model can then be reached only through ItemVMs.
                if (flow.Conveyor.RefLgConveyor != null)
                {
                    ConveyorViewModel convVm = new ConveyorViewModel(flow.Conveyor);
                    _convFlowCollection.ConvFlows.Add(convVm);

                    var simProductFlow = flow.Conveyor.SimProductFlow;
                    if (simProductFlow != null)
                    {
                        convVm.SimProductFlow = new SimProductFlowViewModel(simProductFlow);
                        convVm.SimFlowName = simProductFlow.Name;
                    }
                    var hotspot = flow.Conveyor.Hotspot;
                    if (hotspot != null)
                    {
                        convVm.SelectedHotspot = new HotspotViewModel(hotspot);
                    }

                    convVm.PositionFlows.Add(flowVM);
                }
            }

            // Shows the name of the first accepted target, whatever kind of entry
            // AddSelectedDistributor put there: work area, group or bypass.
            if (itemVM.AcceptedWorkArea.WorkAreas.FirstOrDefault() != null)
            {
                flowVM.DistributionName = itemVM.AcceptedWorkArea.WorkAreas.FirstOrDefault().Name;
            }
        }


        /// <summary>
        /// Ix flow to vm and collection
        /// </summary>
        /// <param name="flow"></param>
        /// <param name="item"></param>
        private void CreatePositionFlowVM(LgJobPosFlowIx flow, Item item)
        {
            // Follows the conveyor overload with two differences: work areas are taken in project
            // order, and the flow view model goes into the single Ix list rather than under a
            // conveyor.
            PositionFlowViewModelIx flowVM = new PositionFlowViewModelIx(flow);
            flowVM.DistrContextMenu = true;
            // Uses the same selection as the conveyor overload, taking the first distributor of
            // this item's entry.
            if (flow.DistributorMap.Count > 0 && flow.DistributorMap.Where(x => x.Key == item).Count() > 0)
                flowVM.DistributorType = flow.DistributorMap.Count > 0 ? flow.DistributorMap.Where(x => x.Key == item).First().Value.First().UsedDistributorName : null;

            ItemViewModel itemVM = new ItemViewModel(item.ID);
            itemVM.Name = item.Name;
            _itemVMs.Add(flowVM, itemVM);

            ItemDetectionViewModel itemDetectionVM = new ItemDetectionViewModel(flow.RefLgIxFlow.Detection);
            itemDetectionVM.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(vm_PropertyChanged);

            foreach (LgIxWA wa in flow.RefLgIxFlow.IxWAs)
            {
                bool exists = false;
                if (flow.Distribution != null)
                {
                    LgJobIxWA jobWa = flow.Distribution.GetWorkAreaById(wa.ID) as LgJobIxWA;
                    if (jobWa != null)
                    {
                        exists = true;
                        CreateWorkAreaVM(jobWa, itemDetectionVM, flow, flowVM, item);
                    }
                }
                if (!exists)
                {
                    LgJobIxWA jobWa = new LgJobIxWA(wa);
                    CreateWorkAreaVM(jobWa, itemDetectionVM, flow, flowVM, item);
                }
            }

            flowVM.ItemDetections.Add(itemDetectionVM);

            CreateDistribution(flow, item, itemVM, itemDetectionVM);

            // Distance detection again forces Detectable to true, whatever the flow reports.
            if (GetDetectionType(flow) != DetectionType.Distance)
            {
                itemDetectionVM.Detectable = flow.Detectable(item);
            }
            else
            {
                itemDetectionVM.Detectable = true;
            }

            if (flow.Distribution != null)
            {
                if (flow.Distribution.DetectedObjects.Contains(item))
                    itemDetectionVM.Detect = true;

                flowVM.Policy = flow.Distribution.Policy;
            }

            // Added before DistributionName is set; the name is a property of the same object, so
            // the list order is not affected.
            _ixFlowCollection.PositionFlows.Add(flowVM);
            if (itemVM.AcceptedWorkArea.WorkAreas.FirstOrDefault() != null)
            {
                flowVM.DistributionName = itemVM.AcceptedWorkArea.WorkAreas.FirstOrDefault().Name;
            }
        }

        /// <summary>
        /// conveyor flow used for outlet flows and pattern
        /// </summary>
        /// <param name="flow"></param>
        /// <param name="pattern"></param>
        private void CreatePositionFlowVM(LgJobPosFlowConv flow, ContainerPattern pattern)
        {
            // For a pattern the distributor context menu is off and no distribution view models
            // are built; detection and Detect are judged for the pattern as a whole.
            PositionFlowViewModelConv flowVM = new PositionFlowViewModelConv(flow);
            flowVM.DistrContextMenu = false;


            PatternViewModel patternVM = new PatternViewModel(pattern.ID);
            patternVM.Name = pattern.Name;

            // The pattern view model lists pattern.Items, while the work-area check boxes below
            // are driven by pattern.UsedItems.
            foreach (Item item in pattern.Items)
            {
                ItemViewModel itemVM = new ItemViewModel(item.ID);
                itemVM.Name = item.Name;
                patternVM.Items.Add(itemVM);
            }

            _itemVMs.Add(flowVM, patternVM);

            ItemDetectionViewModel itemDetectionVM = null;


            itemDetectionVM = new ItemDetectionViewModel(flow.RefLgConvFlow.Detection);
            itemDetectionVM.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(vm_PropertyChanged);

            // Work areas are taken in project order here, unlike in the item overload.
            foreach (LgConvWA wa in flow.RefLgConvFlow.ConvWAs)
            {
                bool exists = false;
                if (flow.Distribution != null)
                {
                    LgJobConvWA jobWa = flow.Distribution.GetWorkAreaById(wa.ID) as LgJobConvWA;
                    if (jobWa != null)
                    {
                        exists = true;
                        CreateWorkAreaVM(jobWa, itemDetectionVM, flow, flowVM, pattern);
                    }
                }
                if (!exists)
                {
                    LgJobConvWA jobWa = new LgJobConvWA(wa);
                    CreateWorkAreaVM(jobWa, itemDetectionVM, flow, flowVM, pattern);
                }
            }

            flowVM.ItemDetections.Add(itemDetectionVM);

            if (GetDetectionType(flow) != DetectionType.Distance)
            {
                itemDetectionVM.Detectable = flow.Detectable(pattern);
            }
            else
            {
                itemDetectionVM.Detectable = true;
            }

            if (flow.Distribution != null)
            {
                // Detect is set when the distribution's detected objects contain the pattern
                // itself, not its items.
                if (flow.Distribution.DetectedObjects.Contains(pattern))
                    itemDetectionVM.Detect = true;

                flowVM.Policy = flow.Distribution.Policy;
            }

            // Grouping by conveyor name follows the same rule as in the item overload, including
            // the case where RefLgConveyor is null.
            bool exist = false;
            foreach (ConveyorViewModel convVm in _convFlowCollection.ConvFlows)
            {
                if (convVm.ConveyorName == flow.RefLgConvFlow.Conveyor.Name)
                {
                    exist = true;
                    convVm.PositionFlows.Add(flowVM);
                    break;
                }
            }

            if (!exist)
            {
                if (flow.Conveyor.RefLgConveyor != null)
                {
                    ConveyorViewModel convVm = new ConveyorViewModel(flow.Conveyor);
                    _convFlowCollection.ConvFlows.Add(convVm);

                    var simProductFlow = flow.Conveyor.SimProductFlow;
                    if (simProductFlow != null)
                    {
                        convVm.SimProductFlow = new SimProductFlowViewModel(simProductFlow);
                        convVm.SimFlowName = simProductFlow.Name;
                    }
                    var hotspot = flow.Conveyor.Hotspot;
                    if (hotspot != null)
                    {
                        convVm.SelectedHotspot = new HotspotViewModel(hotspot);
                    }

                    convVm.PositionFlows.Add(flowVM);
                }
            }
        }

        /// <summary>
        /// ix flow used for outlet a pattern
        /// </summary>
        /// <param name="flow"></param>
        /// <param name="pattern"></param>
        private void CreatePositionFlowVM(LgJobPosFlowIx flow, ContainerPattern pattern)
        {
            // Combines the pattern rules of the conveyor pattern overload with the Ix rules: work
            // areas in project order, the result appended to the flat Ix list, and no
            // DistributionName.
            PositionFlowViewModelIx flowVM = new PositionFlowViewModelIx(flow);
            flowVM.DistrContextMenu = false;

            PatternViewModel patternVM = new PatternViewModel(pattern.ID);
            patternVM.Name = pattern.Name;

            foreach (Item item in pattern.Items)
            {
                ItemViewModel itemVM = new ItemViewModel(item.ID);
                itemVM.Name = item.Name;
                patternVM.Items.Add(itemVM);
            }

            _itemVMs.Add(flowVM, patternVM);

            ItemDetectionViewModel itemDetectionVM = null;


            itemDetectionVM = new ItemDetectionViewModel(flow.RefLgIxFlow.Detection);
            itemDetectionVM.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(vm_PropertyChanged);

            foreach (LgIxWA wa in flow.RefLgIxFlow.IxWAs)
            {
                bool exists = false;
                if (flow.Distribution != null)
                {
                    LgJobIxWA jobWa = flow.Distribution.GetWorkAreaById(wa.ID) as LgJobIxWA;
                    if (jobWa != null)
                    {
                        exists = true;
                        CreateWorkAreaVM(jobWa, itemDetectionVM, flow, flowVM, pattern);
                    }
                }
                if (!exists)
                {
                    LgJobIxWA jobWa = new LgJobIxWA(wa);
                    CreateWorkAreaVM(jobWa, itemDetectionVM, flow, flowVM, pattern);
                }
            }

            flowVM.ItemDetections.Add(itemDetectionVM);

            if (GetDetectionType(flow) != DetectionType.Distance)
            {
                itemDetectionVM.Detectable = flow.Detectable(pattern);
            }
            else
            {
                itemDetectionVM.Detectable = true;
            }

            if (flow.Distribution != null)
            {
                if (flow.Distribution.DetectedObjects.Contains(pattern))
                    itemDetectionVM.Detect = true;

                flowVM.Policy = flow.Distribution.Policy;
            }

            _ixFlowCollection.PositionFlows.Add(flowVM);
        }

        /// <summary>
        /// Create the work area ViewModel and add it to the ItemDetectionViewModel
        /// </summary>
        /// <param name="wa"></param>
        /// <param name="itemDetectionVM"></param>
        /// <param name="flow"></param>
        /// <param name="flowVM"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private WorkAreaViewModel CreateWorkAreaVM(LgJobConvWA wa, ItemDetectionViewModel itemDetectionVM, LgJobPosFlowBase flow, PositionFlowViewModel flowVM, Item item)
        {
            // Work areas built for an item are always visible. Check boxes are updated only when
            // the flow has a distribution; otherwise UsedInJob and ItemConfig keep their
            // view-model defaults.
            WorkAreaViewModelConv waVM = new WorkAreaViewModelConv(wa);
            waVM.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(vm_PropertyChanged);

            waVM.Flow = flowVM;
            waVM.Visible = true;

            if (flow.Distribution != null)
            {
                UpdateWACheckBoxes(flow, item.ID, waVM, wa); 
            }

            // The returned view model is already attached to itemDetectionVM, and the callers here
            // ignore the return value.
            itemDetectionVM.AddWorkArea(waVM);


            return waVM;
        }

        private WorkAreaViewModel CreateWorkAreaVM(LgJobIxWA wa, ItemDetectionViewModel itemDetectionVM, LgJobPosFlowBase flow, PositionFlowViewModel flowVM, Item item)
        {
            // Ix work areas also carry their own SimProductFlow and Hotspot, which are copied into
            // the view model; conveyor work areas get these on the conveyor view model instead.
            WorkAreaViewModelIx waVM = new WorkAreaViewModelIx(wa);
            waVM.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(vm_PropertyChanged);

            waVM.Flow = flowVM;
            waVM.Visible = true;
        
            var stat = wa.SimProductFlow;
            if (stat != null)
            {
                waVM.SimProductFlow = new SimProductFlowViewModel(stat);
                waVM.SimFlowName = (stat as SimProductFlow).Name;
            }
            var hotspot = wa.Hotspot;
            if (hotspot != null)
            {
                waVM.SelectedHotspot = new HotspotViewModel(hotspot);
            }
            
            if (flow.Distribution != null)
            {
                UpdateWACheckBoxes(flow, item.ID, waVM, wa); 
            }

            itemDetectionVM.AddWorkArea(waVM);

            return waVM;
        }

        private WorkAreaViewModel CreateWorkAreaVM(LgJobConvWA wa, ItemDetectionViewModel itemDetectionVM, LgJobPosFlowBase flow, PositionFlowViewModel flowVM, ContainerPattern pattern)
        {
            WorkAreaViewModelConv waVM = new WorkAreaViewModelConv(wa);
            waVM.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(vm_PropertyChanged);

            waVM.Flow = flowVM;
            // Pattern work areas start with ItemConfig off, and Visible is left at its default.
            waVM.ItemConfig = false;

            // Each used item of the pattern is checked in turn. Because UpdateWACheckBoxes only
            // ever raises UsedInJob, the work area ends up used if any item's distributor uses it;
            // for example, with items P and Q where only Q's accepted distributor uses the area,
            // UsedInJob ends true.
            foreach (Item item in pattern.UsedItems)
            {
                if (flow.Distribution != null)
                {
                    UpdateWACheckBoxes(flow, item.ID, waVM, wa); 
                }
            }

            itemDetectionVM.AddWorkArea(waVM);

            return waVM;
        }

        private WorkAreaViewModel CreateWorkAreaVM(LgJobIxWA wa, ItemDetectionViewModel itemDetectionVM, LgJobPosFlowBase flow, PositionFlowViewModel flowVM, ContainerPattern pattern)
        {
            WorkAreaViewModelIx waVM = new WorkAreaViewModelIx(wa);
            waVM.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(vm_PropertyChanged);

            waVM.Flow = flowVM;
            waVM.ItemConfig = false;

            var stat = wa.SimProductFlow;
            if (stat != null)
            {
                waVM.SimProductFlow = new SimProductFlowViewModel(stat);
                waVM.SimFlowName = (stat as SimProductFlow).Name;
            }
            var hotspot = wa.Hotspot;
            if (hotspot != null)
            {
                waVM.SelectedHotspot = new HotspotViewModel(hotspot);
            }

            foreach (Item item in pattern.UsedItems)
            {
                if (flow.Distribution != null)
                {
                    UpdateWACheckBoxes(flow, item.ID, waVM, wa); 
                }
            }

            itemDetectionVM.AddWorkArea(waVM);

            return waVM;
        }

        /// <summary>
        /// The item's accepted distributor takes precedence, and the rejected one is consulted only
        /// when no accepted one exists. UsedInJob is raised here but never cleared, so a true from
        /// an earlier call survives later ones.
        /// </summary>
        private void UpdateWACheckBoxes(LgJobPosFlowBase flow, string itemId, WorkAreaViewModel waVM, LgJobWABase wa)
        {
            var distr = flow.GetAcceptedDistributorFromDistributorMapByItemId(itemId);
            if (distr != null)
            {
                if (!waVM.UsedInJob)
                    waVM.UsedInJob = distr.IsWAUsed(wa);
                // ItemConfig is switched off when the accepted target is a load-balance or ATC
                // group rather than a single work area; it is never switched on here.
                if (distr.SelectedDistributor is LoadBalanceGroup || distr.SelectedDistributor is ATCGroup)
                    waVM.ItemConfig = false;
            }
            else
            {
                distr = flow.GetRejectedDistributorFromDistributorMapByItemId(itemId);
                if (distr != null)
                {
                    // As in the accepted case, an earlier true is kept for later items.
                    if (!waVM.UsedInJob)
                        waVM.UsedInJob = distr.IsWAUsed(wa);
                    // An item that has only a rejected distributor always turns ItemConfig off.
                    waVM.ItemConfig = false;
                }
            }
        }

        /// <summary>
        /// Every ATC and load-balance group of the distribution is listed on the item, whether or
        /// not this item uses it; accepted and rejected targets are added only when the distributor
        /// map has a key for this item.
        /// </summary>
        private void CreateDistribution(LgJobPosFlowBase flow, Item item, ItemViewModel itemVM, ItemDetectionViewModel itemDetectionVM)
        {
            if (flow.Distribution != null)
            {
                foreach (ATCGroup atcGroup in flow.Distribution.ATCGroups)
                {
                    ATCGroupViewModel atcVM = new ATCGroupViewModel(atcGroup);
                    itemVM.ATCGroups.Add(atcVM);
                }

                foreach (LoadBalanceGroup lbGroup in flow.Distribution.LBGroups)
                {
                    LoadBalanceGroupViewModel lbGroupVM = new LoadBalanceGroupViewModel(lbGroup);
                    itemVM.LBGroups.Add(lbGroupVM);
                }

                if (flow.DistributorMap.ContainsKey(item))
                {
                    // Either distributor may be null, and AddSelectedDistributor then adds nothing
                    // for it.
                    AddSelectedDistributor(itemVM, flow.GetAcceptedDistributorFromDistributorMapByItemId(item.ID), true);
                    AddSelectedDistributor(itemVM, flow.GetRejectedDistributorFromDistributorMapByItemId(item.ID), false);
                }
            }
        }

        /// <summary>
        /// Any flow that is not an LgJobPosFlowIx is read as a conveyor flow.
        /// </summary>
        private DetectionType GetDetectionType(LgJobPosFlowBase flow)
        {
            if (flow is LgJobPosFlowIx)
            {
                return (flow as LgJobPosFlowIx).RefLgIxFlow.Detection.Detection;
            }
            else
            {
                return (flow as LgJobPosFlowConv).RefLgConvFlow.Detection.Detection;
            }
        }

        /// <summary>
        /// Adds at most one entry to the accepted or rejected list. A bypass distributor adds a
        /// ByPassViewModel and stops without looking at SelectedDistributor. Otherwise the entry
        /// type follows the runtime type of SelectedDistributor, checked in this order: conveyor
        /// work area, Ix work area, load-balance group, ATC group; any other type adds nothing.
        /// </summary>
        private void AddSelectedDistributor(ItemViewModel itemVM, Distributor distr, bool accepted)
        {
            if (distr == null)
                return;

            ObservableCollection<WorkAreaViewModelBase> waVMCol = null;
            if (accepted)
                waVMCol = itemVM.AcceptedWorkArea.WorkAreas;
            else
                waVMCol = itemVM.RejectedWorkArea.WorkAreas;

            if (distr.ByPass)
            {
                ByPassViewModel byPassVM = new ByPassViewModel();
                waVMCol.Add(byPassVM);
                return;
            }
            
            var selDistr = distr.SelectedDistributor;

            if (selDistr is LgJobConvWA)
            {
                WorkAreaViewModelConv waVM = new WorkAreaViewModelConv(selDistr as LgJobConvWA);
                waVMCol.Add(waVM);
            }
            else if (selDistr is LgJobIxWA)
            {
                WorkAreaViewModelIx waVM = new WorkAreaViewModelIx(selDistr as LgJobIxWA);
                waVMCol.Add(waVM);
            }
            else if (selDistr is LoadBalanceGroup)
            {
                LoadBalanceGroupViewModel lbVM = new LoadBalanceGroupViewModel(selDistr as LoadBalanceGroup);
                waVMCol.Add(lbVM);
            }
            else if (selDistr is ATCGroup)
            {
                ATCGroupViewModel atcVM = new ATCGroupViewModel(selDistr as ATCGroup);
                waVMCol.Add(atcVM);
            }

            return;
        }

        #endregion

        /// <summary>
        /// Public so that the same handler can be attached to each child view model; the null check
        /// skips raising the event when there are no subscribers.
        /// </summary>
        public void vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (ViewModelPropertyChanged != null)
            {
                ViewModelPropertyChanged(sender, e);
            }
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so changes made by callers affect this
        /// object.
        /// </summary>
        public Dictionary<PositionFlowViewModel, ItemViewModelBase> ItemVMs
        {
            get
            {
                return _itemVMs;
            }
        }

        public PickPlaceSettingsConvFlowViewModelCollection ConvFlowCollection
        {
            get
            {
                return _convFlowCollection;
            }
        }

        public PickPlaceSettingsIxFlowViewModelCollection IxFlowCollection
        {
            get
            {
                return _ixFlowCollection;
            }
        }

        /// <summary>
        /// Setting Job only swaps the reference; the collections built by the constructor stay as
        /// they were.
        /// </summary>
        public LgJob Job 
        { 
            get 
            {
                return _job;
            }
            set
            {
                _job = value;
            }
        }
    }
}
