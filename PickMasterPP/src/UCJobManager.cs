/*
 * Edits a working copy of a pick-and-place job. On load it clones the job, or starts a new one,
 * fills the task tree from the project's controllers, lists the job's products and container
 * patterns, and flags calibration needs and product type conflicts. Selecting a product or pattern
 * shows it in 3D and builds a WPF settings view model for it. Leaving that selection, saving or
 * simulating writes the view model back into the copy's position flows: distributions, work-area
 * maps, ATC and LB groups and accept/reject distributors. Only saving copies the working copy into
 * the caller's job. _tnUnderEdit names the node the current view model belongs to, so it must be
 * read before it is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.WPFControls;
using Label = System.Windows.Forms.Label;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace PickMasterPP.UI
{
    /// <summary>
    ///     Form for manipulating with jobs
    /// </summary>
    public class UCJobManager : UCBase
    {
        #region class Members

        /// <summary>
        /// Handed to the patterns root node when the tree is built. The field is readonly, so the
        /// ContainerPatterns property always returns this same instance.
        /// </summary>
        private readonly ContainerPatternCollection
            m_containerPatterns = new ContainerPatternCollection();

        private IContainer _components;
        private TreeNodeItems _tnProducts;
        private TreeNodePatterns _tnPatterns;
        /// <summary>
        /// Node whose product or pattern the settings control is editing. AfterSelect sets it,
        /// delete clears it, and the write-back methods read it to find the object the view model
        /// belongs to.
        /// </summary>
        private TreeNodeBase _tnUnderEdit;
        private ToolTip _toolTip;
        private Button _btnDelete;
        private UC3DView _uc3DView;
        private Panel _panelWPFHost;
        private Label _lbWarning;
        private Label _lbWarning2;
        private ImageList imageList1;
        private ElementHost _pickPlaceSettingsAdvCtrlHost;
        /// <summary>
        /// Hosted inside _panelWPFHost through an ElementHost. Its ViewModelData is replaced on
        /// every selection and is null while a root node is selected.
        /// </summary>
        private PickPlaceSettingsAdvCtrl _pickPlaceSettingsAdvCtrl;
        /// <summary>
        /// Job seen by the caller. It may be null, and then saving creates it from the working
        /// copy.
        /// </summary>
        private LgJob _job;
        /// <summary>
        /// Working copy that receives every edit. UpdateDataToControls creates it and only
        /// UpdateDataFromControls copies it back into _job, so closing without saving discards the
        /// edits.
        /// </summary>
        private LgJob _jobCopy;
        private TreeView _tvItems;
        private Button _btnAddItem;
        private Button _btnAddContainer;
        private Button _btnSimulate;
        private GroupBox _grPicture;
        private GroupBox _grRobotSettings;
        private GroupBox _grPosFlowConfig;
        private TreeView _tvTasks;
        private GroupBox groupBox1;
        #endregion

        #region Properties

        public ContainerPatternCollection ContainerPatterns
        {
            get { return m_containerPatterns; }
        }

        /// <summary>
        /// Set before UpdateDataToControls so the copy is cloned from it. Null means a new job is
        /// built on save.
        /// </summary>
        public LgJob Job
        {
            get { return _job; }
            set { _job = value; }
        }

        public LgJob JobCopy
        {
            get { return _jobCopy; }
            set { _jobCopy = value; }
        }
        #endregion


        #region Public functions

        /// <summary>
        ///     Default Constructor
        /// </summary>
        public UCJobManager()
        {
            // Must run before BuildControl, which uses the tree views, buttons and panel created
            // here.
            InitializeComponent();

            BuildControl();
        }

        #endregion

        #region Private functions

        #region Init functions

        /// <summary>
        /// Builds the two root nodes, sets the localised texts and hosts the WPF settings control.
        /// It subscribes to project collection events, which DeactivateControl unsubscribes.
        /// </summary>
        private void BuildControl()
        {
            HelpTopic = "doc18.html"; //"Job_editor.html";

            // init control's images lists
            UIDef.InitImageListCtrl(imageList1);

            // Init Items
            var types = new List<eItemType>();
            // The products root offers only the Product type for adding.
            types.Add(eItemType.Item);
            _tnProducts = new TreeNodeItems(types);
            _tnProducts.AddItemMenuClicked += _tnProducts_AddItemMenuClicked;
            _tvItems.Nodes.Add(_tnProducts);

            //Init Container Patterns
            _tnPatterns = new TreeNodePatterns(m_containerPatterns);
            _tnPatterns.AddPatternMenuClicked += _tnPatterns_AddPatternMenuClicked;
            _tvItems.Nodes.Add(_tnPatterns);

            // Init UI texts
            _grPicture.Text = Properties.Resources.AddJobManager_3DView;
            _btnAddItem.Text = Properties.Resources.AddJobManager_AddItem;
            _btnAddContainer.Text = Properties.Resources.AddJobManager_AddContainerPattern;
            _btnSimulate.Text = Properties.Resources.AddJobManager_Simulate;
            _grRobotSettings.Text = Properties.Resources.AddJobManager_RobotSettings;
            _grPosFlowConfig.Text = Properties.Resources.AddJobManager_PosFlowConfiguration;
            _toolTip.SetToolTip(_btnDelete, Properties.Resources.AddJobManager_DeleteHelp);

            // Settings dialog
            _pickPlaceSettingsAdvCtrlHost = new ElementHost();
            _pickPlaceSettingsAdvCtrlHost.Dock = DockStyle.Fill;
            _panelWPFHost.Controls.Add(_pickPlaceSettingsAdvCtrlHost);
            _pickPlaceSettingsAdvCtrl = new PickPlaceSettingsAdvCtrl();
            _pickPlaceSettingsAdvCtrlHost.Child = _pickPlaceSettingsAdvCtrl;

            // Keeps the product and pattern trees in step when items or patterns are removed from
            // the project elsewhere.
            PPProject.Project.ItemCollectionChanged += PPProject_ItemCollectionChanged;
            PPProject.Project.PatternCollectionChanged += PPProject_PatternCollectionChanged;
            // A double-click on a task node runs that node's edit action, the same action as its
            // Edit menu entry.
            _tvTasks.DoubleClick += _tvTasks_DoubleClick;
        }

        private void _tvTasks_DoubleClick(object sender, EventArgs e)
        {
            if (_tvTasks.SelectedNode is TreeNodeBase)
            {
                ((TreeNodeBase)_tvTasks.SelectedNode).MenuEdit_Click(null, null);
            }
        }

        //Adding a container pattern into the node tree-view
        private void _tnPatterns_AddPatternMenuClicked(object sender, EventArgs e)
        {
            AddPattern();
        }
        #endregion

        #region Control functions

        /// <summary>
        /// Order matters. The copy must exist before the task tree and the product and pattern
        /// trees are filled from it. Each added node becomes the selected node, so AfterSelect runs
        /// for each one and the last node added ends up under edit.
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            // Cloning keeps _job untouched until the user saves.
            if (_job != null)
                _jobCopy = _job.Clone();
            else
                _jobCopy = new LgJob();

            // Fill tasks tree
            AddControllerTreeNodes();

            // init items tree
            foreach (Item item in _jobCopy.Items)
                AddNewProductTreeNode(item);

            //init container patterns tree
            foreach (ContainerPattern cp in _jobCopy.Patterns)
                AddNewPatternTreeNode(cp);

            _uc3DView.ActivateControl();


            // The warning image on the Simulate button also acts as the flag that
            // _btnSimulate_Click reads before asking the user to confirm.
            if (CalibrationNeeded())
            {
                _btnSimulate.Image = Properties.Resources.Ctrl_Warning_16;
                _btnSimulate.ImageAlign = ContentAlignment.BottomCenter;
            }

            CheckItemTypeMismatch();


            // Loading counts as no edit, so Apply starts disabled. View model changes, additions
            // and deletions enable it again.
            SendApplyEnabled(false);
        }

        /// <summary>
        /// Returns true as soon as any task's robot base frame has changed, or any conveyor work
        /// area of that task has a changed conveyor base frame. An empty task list returns false.
        /// </summary>
        private bool CalibrationNeeded()
        {
            foreach (LgJobTask lgTask in _jobCopy.JobTasks)
            {
                var conveyorCon = lgTask.RefTask.ConvWAs;
                foreach (LgConvWA laConv in conveyorCon)
                {
                    if (laConv.ConvBaseFrameChanged) return true;
                }
                if (lgTask.RefTask.RobBaseFrameChanged) return true;
            }
            return false;
        }

        /// <summary>
        /// Compares every ordered pair of distinct products in the tree. A pair conflicts when an
        /// accepted or rejected type of one equals an accepted or rejected type of the other.
        /// Example: product A rejects type T and product B accepts T, so the labels read "A and B"
        /// plus the conflict text. The first conflict found ends both loops. With fewer than two
        /// products nothing matches and both labels are hidden.
        /// </summary>
        private void CheckItemTypeMismatch()
        {
            var warned = false;
            var text = "";
            var conflictText = "";
            foreach (TreeNodeItem tnItem1 in _tnProducts.Nodes)
            {
                var item1 = tnItem1.RefObject as Item;
                foreach (TreeNodeItem tnItem2 in _tnProducts.Nodes)
                {
                    var item2 = tnItem2.RefObject as Item;
                    if (item1 != item2)
                    {
                        // Containers take no part in the accepted/rejected type comparison.
                        if (item1.ItemType != eItemType.Container && item2.ItemType != eItemType.Container)
                        {
                            if (item1.AcceptedType == item2.AcceptedType ||
                                item1.AcceptedType == item2.RejectedType ||
                                item1.RejectedType == item2.AcceptedType ||
                                item1.RejectedType == item2.RejectedType)
                            {
                                text = "      " + item1.Name + " " + Properties.Resources.AddJobManager_And + " " +
                                       item2.Name;
                                conflictText = Properties.Resources.AddJobManager_ConflictingTypes;
                                warned = true;
                                // Leaves only the inner loop; the warned check below ends the
                                // outer loop.
                                break;
                            }
                        }
                    }
                }
                if (warned)
                    break;
            }
            if (warned)
            {
                _lbWarning.Image = Properties.Resources.Ctrl_Warning_16;
                _lbWarning.Text = text;
                _lbWarning2.Text = conflictText;
                _lbWarning.Show();
                _lbWarning2.Show();
            }
            else
            {
                _lbWarning.Hide();
                _lbWarning2.Hide();
            }
        }

        /// <summary>
        /// The current selection's view model is written back first so its latest edits reach the
        /// copy. The copy is then moved into the job. An existing job takes the copy's content
        /// through CloneFrom and keeps its identity, and a new job is cloned from the copy. The
        /// project's job list and the browser tree are updated afterwards.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            UpdateDataFromViewModel(_pickPlaceSettingsAdvCtrl.ViewModelData);

            if (_job != null)
                _job.CloneFrom(_jobCopy);
            else
                _job = _jobCopy.Clone();

          
            PPProject.Project.Jobs.Add(_job);

            UIManager.Browser.RefreshJobsTreeNodes();
        }

        /// <summary>
        /// Returns null unless the node under edit is a pattern node.
        /// </summary>
        private ContainerPattern GetSelectedPattern()
        {
            ContainerPattern foundPattern = null;

            var tnPattern = _tnUnderEdit as TreeNodePattern;
            if (tnPattern != null)
            {
                // Get Item info
                foundPattern = tnPattern.RefPattern;
            }
            return foundPattern;
        }

        /// <summary>
        /// Returns null unless the node under edit is a product node.
        /// </summary>
        private Item GetSelectedItem()
        {
            Item foundItem = null;

            var tnItem = _tnUnderEdit as TreeNodeItem;
            if (tnItem != null)
            {
                // Get Item info
                foundItem = tnItem.RefItem;
            }
            return foundItem;
        }

        /// <summary>
        /// Makes sure the object under edit is in the copy's Items or Patterns, then pushes every
        /// indexed flow, which has no conveyor view model, and every conveyor flow into the copy.
        /// When a root node or no node is under edit, it only logs and returns, so nothing is
        /// written.
        /// </summary>
        private void UpdateDataFromViewModel(PickPlaceSettingsViewModelData viewModelData)
        {
            BaseObject selectedObject = null;

            if (_tnUnderEdit is TreeNodeItem)
            {
                selectedObject = GetSelectedItem();
                if (selectedObject != null)
                    _jobCopy.Items.Add(selectedObject);
            }
            else if (_tnUnderEdit is TreeNodePattern)
            {
                selectedObject = GetSelectedPattern();
                if (selectedObject != null)
                    _jobCopy.Patterns.Add(selectedObject);
            }

            if (selectedObject == null)
            {
                Helper.OutputLogDebug("Selected Item is null");
                return;
            }

            //Position flows indexed
            foreach (PositionFlowViewModelIx flowIx in viewModelData.IxFlowCollection.PositionFlows)
                UpdateDataFromPositionFlowVM(null, flowIx, selectedObject, viewModelData, true);
            //Position flows conveyors
            foreach (ConveyorViewModel convVirtual in viewModelData.ConvFlowCollection.ConvFlows)
            {
                foreach (PositionFlowViewModel flowXF in convVirtual.PositionFlows)
                    UpdateDataFromPositionFlowVM(convVirtual, flowXF, selectedObject, viewModelData, false);
            }
        }

        private void RemoveProductFromFlow(BaseObject product, LgJobPosFlowBase flow)
        {
            if (product is Item)
                _jobCopy.RemoveItemFromFlow(product as Item, flow);
            else if (product is ContainerPattern)
                _jobCopy.RemovePatternFromFlow(product as ContainerPattern, flow);
        }

        /// <summary>
        /// Finds the project flow by the view model's Id and reuses the copy's job flow with that
        /// ID, or creates one and adds it. For conveyor flows it also copies trigger, filter and
        /// conveyor motion settings. It then fills the flow's distribution for the selected object
        /// from the detection rows and their work areas.
        /// </summary>
        private void UpdateDataFromPositionFlowVM(ConveyorViewModel convVM, PositionFlowViewModel posFlow,
            BaseObject selectedObject, PickPlaceSettingsViewModelData viewModelData, bool indexed)
        {
            LgJobPosFlowBase lgJobFlow = null;
            if (indexed)
            {
                // If the project has no flow with this Id, lgJobFlow stays null.
                var lgFlowIx = PPProject.Project.PosFlowIxs.GetBaseObjectByID(posFlow.Id) as LgPosFlowIx;
                if (lgFlowIx != null)
                {
                    lgJobFlow = _jobCopy.JobFlows.GetBaseObjectByID(lgFlowIx.ID) as LgJobPosFlowIx;
                    if (lgJobFlow == null)
                    {
                        lgJobFlow = new LgJobPosFlowIx(lgFlowIx);
                        _jobCopy.AddFlow(lgJobFlow);
                    }
                }
            }
            else
            {
                var lgFlow = PPProject.Project.PosFlowConvs.GetBaseObjectByID(posFlow.Id) as LgPosFlowConv;
                if (lgFlow != null)
                {
                    lgJobFlow = _jobCopy.JobFlows.GetBaseObjectByID(lgFlow.ID) as LgJobPosFlowConv;
                    if (lgJobFlow == null)
                    {
                        // A new conveyor job flow reuses the job conveyor of any existing job flow
                        // on the same physical conveyor. Example: two flows on conveyor C share
                        // one LgJobConveyor, so the speed, acceleration and deceleration set below
                        // apply to both.
                        var conv = _jobCopy.JobFlows.GetJobPosFlowConvCollection()
                            .Cast<LgJobPosFlowConv>()
                            .Where(j => j.RefLgConvFlow.Conveyor.ID == lgFlow.Conveyor.ID)
                            .Select(j => j.Conveyor).FirstOrDefault();
                        if (conv == null)
                            conv = new LgJobConveyor(lgFlow.Conveyor);
                        lgJobFlow = new LgJobPosFlowConv(lgFlow, conv);
                        _jobCopy.AddFlow(lgJobFlow);
                    }
                    (lgJobFlow as LgJobPosFlowConv).TrigDistance = (posFlow as PositionFlowViewModelConv).TrigDistance;
                    (lgJobFlow as LgJobPosFlowConv).PosFilterDistance = (posFlow as PositionFlowViewModelConv).PosFilterDistance;

                    (lgJobFlow as LgJobPosFlowConv).Conveyor.Speed = convVM.Speed;
                    (lgJobFlow as LgJobPosFlowConv).Conveyor.Acc = convVM.Acc;
                    (lgJobFlow as LgJobPosFlowConv).Conveyor.Dec = convVM.Dec;

                    // Set SimProductFlow
                    if (convVM.SimProductFlow != null)
                        (lgJobFlow as LgJobPosFlowConv).Conveyor.SimProductFlow =
                            PPProject.Project.SimProductFlows.GetBaseObjectByID(convVM.SimProductFlow.Id) as
                                SimProductFlow;
                    else
                        (lgJobFlow as LgJobPosFlowConv).Conveyor.SimProductFlow = null;
                    // When no hotspot is selected, the conveyor keeps the hotspot it already has.
                    if (convVM.SelectedHotspot != null)
                        (lgJobFlow as LgJobPosFlowConv).Conveyor.Hotspot =
                            (lgJobFlow as LgJobPosFlowConv).Conveyor.RefLgConveyor.Hotspots.GetHotspotById(
                                convVM.SelectedHotspot.Id);
                }
            }
            // Products set the distribution policy from the view model. Patterns only get an empty
            // distribution when none exists and keep their policy.
            if (selectedObject is Item)
            {
                if (lgJobFlow.Distribution == null)
                    lgJobFlow.Distribution = new Distribution();
                lgJobFlow.Distribution.Policy = posFlow.Policy;
            }
            else if (selectedObject is ContainerPattern)
            {
                if (lgJobFlow.Distribution == null)
                    lgJobFlow.Distribution = new Distribution();
            }

            foreach (ItemDetectionViewModel itemDetection in posFlow.ItemDetections)
            {
                // Each detection row adds the selected object to DetectedObjects or removes it
                // from them.
                if (itemDetection.Detect)
                    lgJobFlow.Distribution.DetectedObjects.Add(selectedObject);
                else
                    lgJobFlow.Distribution.DetectedObjects.Remove(selectedObject);
                // Add WA to Distribution
                foreach (WorkAreaViewModel waBase in itemDetection.WorkAreas)
                {
                    // Only products change the work-area map. For patterns the loop below only
                    // copies work-area settings.
                    if (selectedObject is Item)
                    {
                        // UsedInDistribution decides whether the product is mapped to this work
                        // area or taken out of it.
                        if (waBase.UsedInDistribution(viewModelData.ItemVMs[posFlow] as ItemViewModel))
                        {
                            if (indexed)
                                AddIndexedWorkArea(lgJobFlow, waBase as WorkAreaViewModelIx, selectedObject as Item,
                                    viewModelData.ItemVMs[posFlow]);
                            else
                                AddConveyorWorkArea(lgJobFlow, waBase as WorkAreaViewModelConv, selectedObject as Item,
                                    viewModelData.ItemVMs[posFlow]);
                        }
                        else
                            RemoveWorkArea(lgJobFlow, waBase, selectedObject as Item);
                    }
                    // Set items simulation speed by WA
                    if (indexed)
                    {
                        // Indexed settings apply only when the work area already exists in the
                        // distribution. The conveyor branch passes a possible null, which
                        // AddPropertiesToConvWA checks.
                        var ixWaBase = lgJobFlow.Distribution.GetWorkAreaById(waBase.Id) as LgJobIxWA;
                        if (ixWaBase != null)
                        {
                            ixWaBase.FlowDelay = (waBase as WorkAreaViewModelIx).FlowDelay;
                            AddSimProductFlowToIxWA(waBase as WorkAreaViewModelIx, ixWaBase);
                            AddPropertiesToWA(waBase, ixWaBase);
                        }
                    }
                    else
                        AddPropertiesToConvWA(waBase as WorkAreaViewModelConv,
                            lgJobFlow.Distribution.GetWorkAreaById(waBase.Id) as LgJobConvWA);
                }
                // add AcceptedRejected production distribution
                if (selectedObject is Item)
                    UpdateDistributionFromItemVM(viewModelData.ItemVMs[posFlow], lgJobFlow, lgJobFlow.Distribution);
            }
        }

        /// <summary>
        /// On first use it wraps the project's indexed work area with the same Id and maps it to a
        /// new list holding the product. Later calls add the product to the existing entry.
        /// </summary>
        private void AddIndexedWorkArea(LgJobPosFlowBase flow, WorkAreaViewModelIx waVM, Item selectedObject,
            ItemViewModelBase itemVM)
        {
            var lgwa = flow.Distribution.GetWorkAreaById(waVM.Id) as LgJobIxWA;
            if (lgwa == null)
            {
                lgwa = new LgJobIxWA((flow as LgJobPosFlowIx).RefLgIxFlow.IxWAs.GetBaseObjectByID(waVM.Id) as LgIxWA);
                var items = new ItemCollection();
                items.Add(selectedObject);
                flow.Distribution.WorkAreaMap.Add(lgwa, items);
            }
            else
            {
                flow.Distribution.AddItemToWorkAreaMap(lgwa, selectedObject);
            }
        }

        /// <summary>
        /// The same as AddIndexedWorkArea, but the project work area is looked up among the
        /// conveyor flow's work areas.
        /// </summary>
        private void AddConveyorWorkArea(LgJobPosFlowBase flow, WorkAreaViewModelConv waVM, Item selectedObject,
            ItemViewModelBase itemVM)
        {
            var lgwa = flow.Distribution.GetWorkAreaById(waVM.Id) as LgJobConvWA;
            if (lgwa == null)
            {
                lgwa = new LgJobConvWA((flow as LgJobPosFlowConv).RefLgConvFlow.ConvWAs.GetBaseObjectByID(waVM.Id) as LgConvWA);
                var items = new ItemCollection();
                items.Add(selectedObject);
                flow.Distribution.WorkAreaMap.Add(lgwa, items);
            }
            else
            {
                flow.Distribution.AddItemToWorkAreaMap(lgwa, selectedObject);
            }
        }

        /// <summary>
        /// Takes the product out of the work area's list and drops the work area once its list is
        /// empty. Example: a work area mapped to {A, B} keeps {B} after A is removed, and is
        /// removed itself when B goes too.
        /// </summary>
        private void RemoveWorkArea(LgJobPosFlowBase flow, WorkAreaViewModel waVM, Item selectedObject)
        {
            var lgwa = flow.Distribution.GetWorkAreaById(waVM.Id);
            if (lgwa != null)
            {
                var itemsMap = flow.Distribution.WorkAreaMap[lgwa];
                itemsMap.Remove(selectedObject);

                if (itemsMap.Count == 0)
                    flow.Distribution.RemoveWorkArea(lgwa);
            }
        }

        /// <summary>
        /// Resolves the simulated product flow by Id from the project; a null selection clears it.
        /// As with conveyors, an unselected hotspot leaves the current hotspot in place.
        /// </summary>
        private void AddSimProductFlowToIxWA(WorkAreaViewModelIx waVM, LgJobIxWA lgWa)
        {
            // Set SimProductFlow
            if (lgWa != null)
            {
                if (waVM.SimProductFlow != null)
                    lgWa.SimProductFlow = PPProject.Project.SimProductFlows.GetBaseObjectByID(waVM.SimProductFlow.Id) as
                        SimProductFlow;
                else
                    lgWa.SimProductFlow = null;
                if (waVM.SelectedHotspot != null)
                    lgWa.Hotspot = lgWa.RefLgIxWA.Hotspots.GetHotspotById(waVM.SelectedHotspot.Id);
            }
        }

        /// <summary>
        /// Copies the conveyor start, enter, exit, start and stop values, then the robot settings
        /// shared with indexed work areas.
        /// </summary>
        private void AddPropertiesToConvWA(WorkAreaViewModelConv waVM, LgJobConvWA lgWa)
        {
            // Set conveyor WA properties
            if (lgWa != null)
            {
                lgWa.ConveyorSettings.CnvStartOption = waVM.CnvStart;
                lgWa.ConveyorSettings.Enter = waVM.Enter;
                lgWa.ConveyorSettings.Exit = waVM.Exit;
                lgWa.ConveyorSettings.ConvStart = waVM.ConvStart;
                lgWa.ConveyorSettings.ConvStop = waVM.ConvStop;

                AddPropertiesToWA(waVM, lgWa);
            }
        }

        /// <summary>
        /// Robot settings common to both work-area kinds. A null work area is ignored.
        /// </summary>
        private void AddPropertiesToWA(WorkAreaViewModel waVM, LgJobWABase lgWa)
        {
            // Set WA properties
            if (lgWa != null)
            {
                lgWa.RobotSettings.FollowTime = waVM.FollowTime;
                lgWa.RobotSettings.ZOffset = waVM.ZOffset;
                lgWa.RobotSettings.VacActDelay = waVM.VacActDelay;
                lgWa.RobotSettings.VacRevDelay = waVM.VacRevDelay;
                lgWa.RobotSettings.VacOffDelay = waVM.VacOffDelay;
                lgWa.RobotSettings.LogActivate = waVM.LogActivate;
            }
        }

        /// <summary>
        /// ATC groups are built before LB groups because LB groups look up ATC groups by Id in
        /// distribution.ATCGroups. Both lists are built before the distributors, which resolve
        /// their targets against them.
        /// </summary>
        private void UpdateDistributionFromItemVM(ItemViewModelBase itemVMBase, LgJobPosFlowBase flow,
            Distribution distribution)
        {
            GetATCGroupsFromItemVM(itemVMBase, flow, distribution);
            GetLBGroupsFromItemVM(itemVMBase, flow, distribution);

            if (itemVMBase is ItemViewModel)
                GetSelectedDistributorFromItemVM(itemVMBase as ItemViewModel, flow, distribution);
            else if (itemVMBase is PatternViewModel)
                foreach (ItemViewModel itemVM in (itemVMBase as PatternViewModel).Items)
                    GetSelectedDistributorFromItemVM(itemVM, flow, distribution);
        }

        /// <summary>
        /// Rebuilds the ATC group list from scratch on each call. A view-model work area with no
        /// job work area of the same Id is skipped.
        /// </summary>
        private void GetATCGroupsFromItemVM(ItemViewModelBase itemVMBase, LgJobPosFlowBase flow,
            Distribution distribution)
        {
            distribution.ATCGroups.Clear();
            foreach (ATCGroupViewModel atcVM in itemVMBase.ATCGroups)
            {
                var atcGroup = new ATCGroup();
                atcGroup.Name = atcVM.Name;
                atcGroup.Id = atcVM.Id;
                foreach (WorkAreaViewModel waVM in atcVM.WorkAreas)
                {
                    LgJobWABase wa = null;
                    // Both branches read the same Distribution property and differ only in the
                    // cast.
                    if (flow is LgJobPosFlowConv)
                        wa = (flow as LgJobPosFlowConv).Distribution.GetWorkAreaById(waVM.Id);
                    else if (flow is LgJobPosFlowIx)
                        wa = (flow as LgJobPosFlowIx).Distribution.GetWorkAreaById(waVM.Id);
                    if (wa != null)
                        atcGroup.WorkAreas.Add(wa);
                }

                distribution.ATCGroups.Add(atcGroup);
            }
        }

        /// <summary>
        /// Rebuilds the LB group list. Members can be work areas, ATC groups found by Id, or bypass
        /// entries, which only raise a count. Example: two work areas and two bypass entries give a
        /// group with two work areas and ByPass equal to 2.
        /// </summary>
        private void GetLBGroupsFromItemVM(ItemViewModelBase itemVMBase, LgJobPosFlowBase flow,
            Distribution distribution)
        {
            distribution.LBGroups.Clear();
            foreach (LoadBalanceGroupViewModel lbVM in itemVMBase.LBGroups)
            {
                var lbGroup = new LoadBalanceGroup();
                lbGroup.Name = lbVM.Name;
                lbGroup.Id = lbVM.Id;
                foreach (WorkAreaViewModelBase wa in lbVM.WorkAreas)
                {
                    if (wa is WorkAreaViewModel)
                    {
                        LgJobWABase lgJobWA = null;
                        if (flow is LgJobPosFlowConv)
                            lgJobWA = (flow as LgJobPosFlowConv).Distribution.GetWorkAreaById(wa.Id);
                        else if (flow is LgJobPosFlowIx)
                            lgJobWA = (flow as LgJobPosFlowIx).Distribution.GetWorkAreaById(wa.Id);
                        if (lgJobWA != null)
                            lbGroup.WorkAreas.Add(lgJobWA);
                    }
                    else if (wa is ATCGroupViewModel)
                    {
                        // ATCGroups must be added on ATCGroup list. Already exists in ATCGroup list
                        foreach (ATCGroup atc in distribution.ATCGroups)
                        {
                            if (atc.Id == wa.Id)
                            {
                                lbGroup.WorkAreas.Add(atc);
                                break;
                            }
                        }
                    }
                    else if (wa is ByPassViewModel)
                    {
                        lbGroup.ByPass++;
                    }
                }
                distribution.LBGroups.Add(lbGroup);
            }
        }

        /// <summary>
        /// Resets the product's distributor list, creating the map entry from the project's item
        /// with the same ID if needed. Each entry in each accept/reject row's work areas adds one
        /// distributor. Accepted follows the row type, and the target is a work area, LB group or
        /// ATC group resolved by Id. selDistObj and bypass are declared per row, so they keep their
        /// values across that row's entries. A product that ends with no distributors is removed
        /// from the map.
        /// </summary>
        private void GetSelectedDistributorFromItemVM(ItemViewModel itemVM, LgJobPosFlowBase flow,
            Distribution distribution)
        {
            var product = flow.GetItemFromDistributorMapById(itemVM.ID);
            if (product == null)
            {
                product = PPProject.Project.Items.GetBaseObjectByID(itemVM.ID) as Item;
                flow.DistributorMap.Add(product, new List<Distributor>());
            }
            else
                flow.DistributorMap[product] = new List<Distributor>();

            foreach (AcceptRejectViewModel acceptRejectVM in itemVM.AcceptRejectCollection)
            {
                // Find WA or distribution group
                object selDistObj = null;
                var bypass = false;
                foreach (WorkAreaViewModelBase wa in acceptRejectVM.WorkAreas)
                {
                    if (wa is WorkAreaViewModel)
                    {
                        LgJobWABase lgWa = null;
                        if (flow is LgJobPosFlowConv)
                            lgWa = (flow as LgJobPosFlowConv).Distribution.GetWorkAreaById(wa.Id);
                        else if (flow is LgJobPosFlowIx)
                            lgWa = (flow as LgJobPosFlowIx).Distribution.GetWorkAreaById(wa.Id);
                        if (lgWa != null)
                            selDistObj = lgWa;
                    }
                    else if (wa is LoadBalanceGroupViewModel)
                    {
                        foreach (LoadBalanceGroup lb in distribution.LBGroups)
                            if (lb.Id == wa.Id)
                            {
                                selDistObj = lb;
                                break;
                            }
                    }
                    else if (wa is ATCGroupViewModel)
                    {
                        foreach (ATCGroup atc in distribution.ATCGroups)
                            if (atc.Id == wa.Id)
                            {
                                selDistObj = atc;
                                break;
                            }
                    }
                    else if (wa is ByPassViewModel)
                        bypass = true;

                    // create distributors
                    if (acceptRejectVM.Type == AcceptRejectType.Accept)
                    {
                        var distributor = new Distributor();
                        distributor.Accepted = true;
                        SetDistributor(distributor, bypass, selDistObj);
                        flow.DistributorMap[product].Add(distributor);
                    }
                    else if (acceptRejectVM.Type == AcceptRejectType.Reject)
                    {
                        var distributor = new Distributor();
                        distributor.Accepted = false;
                        SetDistributor(distributor, bypass, selDistObj);
                        flow.DistributorMap[product].Add(distributor);
                    }
                }
            }
            // Keeps the map limited to products that have at least one distributor.
            if (flow.DistributorMap[product].Count == 0)
                flow.DistributorMap.Remove(product);
        }

        /// <summary>
        /// Bypass is only ever set and never cleared here. The selected target may be null when
        /// nothing was resolved.
        /// </summary>
        private void SetDistributor(Distributor distributor, bool bypass, object selectedDistributor)
        {
            if (bypass)
                distributor.ByPass = true;

            distributor.SelectedDistributor = selectedDistributor;
        }

        /// <summary>
        /// Detaches the view model and project handlers that were attached in AfterSelect and
        /// BuildControl, then signals removal on the working copy.
        /// </summary>
        public override void DeactivateControl()
        {
            base.DeactivateControl();

            if (_pickPlaceSettingsAdvCtrl.ViewModelData != null)
                _pickPlaceSettingsAdvCtrl.ViewModelData.ViewModelPropertyChanged -= _viewModelData_ViewModelChanged;

            PPProject.Project.ItemCollectionChanged -= PPProject_ItemCollectionChanged;
            PPProject.Project.PatternCollectionChanged -= PPProject_PatternCollectionChanged;

            _jobCopy.FireObjectRemoved();
        }

        #endregion

        /// <summary>
        /// Adds one tree node per project controller. Each controller task reuses the copy's job
        /// task with the same ID, or gets a new job task that is added to the copy, so tasks added
        /// to a controller since the job was saved appear here.
        /// </summary>
        private void AddControllerTreeNodes()
        {
            // JobTasks are equal to a copy of the controllers tasks.
            foreach (LgController lgCtrl in PPProject.Project.Controllers)
            {
                var jobTasks = new LgJobTaskCollection();
                foreach (LgTask lgTask in lgCtrl.Tasks)
                {
                    var lgJobTask = _jobCopy.JobTasks[lgTask.ID];
                    if (lgJobTask == null)
                    {
                        lgJobTask = new LgJobTask(lgTask);
                        _jobCopy.JobTasks.Add(lgJobTask);
                    }
                    jobTasks.Add(lgJobTask);
                }

                var tnCtrl = new TreeNodeJobController(lgCtrl, jobTasks);
                _tvTasks.Nodes.Add(tnCtrl);
            }
            _tvTasks.ExpandAll();
        }

        /// <summary>
        /// Null is ignored. Selecting the new node fires AfterSelect, which writes back the
        /// previous selection and builds the new view model. The type check runs again because the
        /// product set changed.
        /// </summary>
        private void AddNewProductTreeNode(Item item)
        {
            if (item == null)
                return;

            var newTNItem = new TreeNodeItem(item);
            newTNItem.UsedForJob = true;
            newTNItem.DeleteItemMenuClicked += _btnDelete_Click;
            _tnProducts.Nodes.Add(newTNItem);
            _tnProducts.Expand();
            _tvItems.SelectedNode = newTNItem;
            _tvItems.Focus();

            CheckItemTypeMismatch();
        }

        /// <summary>
        /// Same flow as for products, but with no type check, because that check only looks at the
        /// products tree.
        /// </summary>
        private void AddNewPatternTreeNode(ContainerPattern pattern)
        {
            if (pattern == null)
                return;

            //Create (Print) a TreeNodePattern that beelongs to the root node (_tnPatterns)
            var newTNPattern = new TreeNodePattern(pattern);
            newTNPattern.DeleteItemMenuClicked += _btnDelete_Click;
            _tnPatterns.Nodes.Add(newTNPattern);
            _tnPatterns.Expand();
            _tvItems.SelectedNode = newTNPattern;
            _tvItems.Focus();
        }

        /// <summary>
        /// The dialog receives the products already in the tree. The tree changes only when the
        /// dialog returns OK.
        /// </summary>
        private void AddItem()
        {
            var ucItem = new UCAddItem(false, false);
            foreach (TreeNodeItem tnItem in _tnProducts.Nodes)
                ucItem.Items.Add(tnItem.RefItem);
            var frmAddItem = new FrmBase(ucItem, Properties.Resources.Title_AddJob_AddItem, true, false, true);
            ucItem.UpdateDataToControls();
            frmAddItem.StartPosition = FormStartPosition.CenterParent;
            if (frmAddItem.ShowDialog() == DialogResult.OK)
            {
                ucItem.UpdateDataFromControls();
                var item = ucItem.Item;
                AddNewProductTreeNode(item);
                SendApplyEnabled(true);
            }
        }

        /// <summary>
        /// The pattern dialog receives the existing patterns in the same way, and the tree changes
        /// only on OK.
        /// </summary>
        private void AddPattern()
        {
            var ucPattern = new UCAddPattern();
            foreach (TreeNodePattern tnPattern in _tnPatterns.Nodes)
                ucPattern.Patterns.Add(tnPattern.RefPattern);
            var frmAddPattern = new FrmBase(ucPattern, Properties.Resources.Title_AddJob_AddPattern, true, false, true);
            ucPattern.UpdateDataToControls();
            frmAddPattern.StartPosition = FormStartPosition.CenterParent;
            if (frmAddPattern.ShowDialog() == DialogResult.OK)
            {
                ucPattern.UpdateDataFromControls();
                var pattern = ucPattern.Pattern;
                AddNewPatternTreeNode(pattern);
                SendApplyEnabled(true);
            }
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Picks the neighbour to select before removing the node: the next sibling, or else the
        /// previous one. Root nodes are neither products nor patterns, so they cause nothing here.
        /// </summary>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            if (_tvItems.SelectedNode == null)
                return;

            var tnToRemove = _tvItems.SelectedNode;

            TreeNode selectNode = null;
            if (tnToRemove.NextNode != null)
                selectNode = tnToRemove.NextNode;
            else // NextNode == null
                selectNode = tnToRemove.PrevNode;

            if (tnToRemove is TreeNodeItem)
            {
                var product = (tnToRemove as TreeNodeItem).RefItem;
                if (product != null)
                {
                    if (!Helper.ConfirmDeletion(product.Name))
                        return;
                    _jobCopy.RemoveItem(product);
                    // Cleared before the node is removed, so the AfterSelect that follows finds
                    // nothing under edit and does not add the deleted product back into the copy.
                    _tnUnderEdit = null;
                    tnToRemove.Remove();

                    if (selectNode != null)
                        _tvItems.SelectedNode = selectNode;

                    SendApplyEnabled(true);

                    CheckItemTypeMismatch();
                }
            }
            else if (tnToRemove is TreeNodePattern)
            {
                var pattern = (tnToRemove as TreeNodePattern).RefPattern;
                if (pattern != null && !Helper.ConfirmDeletion(pattern.Name))
                    return;

                _jobCopy.RemovePattern(pattern);
                _tnUnderEdit = null;
                tnToRemove.Remove();

                if (selectNode != null)
                    _tvItems.SelectedNode = selectNode;

                SendApplyEnabled(true);
            }
        }

        private void _btnAddItem_Click(object sender, EventArgs e)
        {
            AddItem();
        }

        private void _btnAddContainer_Click(object sender, EventArgs e)
        {
            AddPattern();
        }

        /// <summary>
        /// A warning image means calibration is needed, and the user must confirm with OK. The job
        /// is then saved, simulated and the screen is asked to close once the simulation task
        /// completes.
        /// </summary>
        private async void _btnSimulate_Click(object sender, EventArgs e)
        {
            if (_btnSimulate.Image == null ||
                DialogResult.OK ==
                Helper.ShowPPPMessageBox(Properties.Resources.AddJobManager_CalibrationWarning,
                    MessageBoxButtons.OKCancel))
            {
                UpdateDataFromControls();
                await _job.Simulate();
                SendClosePressed();
            }
        }

        /// <summary>
        /// The previous selection's view model is written back and its change handler detached
        /// before _tnUnderEdit moves to the new node. Reversing these steps would store the old
        /// settings under the new object.
        /// </summary>
        private void _tvItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Kind of verify Control Editing
            if (_pickPlaceSettingsAdvCtrl.ViewModelData != null)
            {
                UpdateDataFromViewModel(_pickPlaceSettingsAdvCtrl.ViewModelData);
                _pickPlaceSettingsAdvCtrl.ViewModelData.ViewModelPropertyChanged -= _viewModelData_ViewModelChanged;
            }

            _tnUnderEdit = _tvItems.SelectedNode as TreeNodeBase;

            var tnItem = _tnUnderEdit as TreeNodeItem;
            if (tnItem != null)
            {
                var item = tnItem.RefItem;
                // The old visual is removed before a new one is fetched, so the 3D view shows the
                // current geometry. Trays are flagged when the view frames the object by its size.
                item.RemoveVisualGc();
                Helper.ShowInGraphicControl(_uc3DView.GraphicCtrl, item.GetVisualGc());
                Helper.ExamineObjectBySize(_uc3DView.GraphicCtrl, item.LocalCenterPoint, item.Size,
                    item.ItemType == eItemType.Container);

                // Create new view model. It builds the VM for all detected objects
                var viewModelData = new PickPlaceSettingsViewModelData(_jobCopy, item);
                // the subscription must be done after createed the view model data in order to avoid the update pnl dialog when start
                viewModelData.ViewModelPropertyChanged += _viewModelData_ViewModelChanged;
                _pickPlaceSettingsAdvCtrl.ViewModelData = viewModelData;

                _btnDelete.Enabled = true;
            }
            else if (_tnUnderEdit is TreeNodePattern)
            {
                var tnPattern = _tnUnderEdit as TreeNodePattern;
                var pattern = tnPattern.RefPattern;
                pattern.RemoveVisualGc();

                Helper.ShowInGraphicControl(_uc3DView.GraphicCtrl, pattern.GetVisualGc());
                Helper.ExamineObjectBySize(_uc3DView.GraphicCtrl, pattern.GetBB(Matrix4.Identity));

                // Create new view model. It builds the VM for all detected objects
                var viewModelData = new PickPlaceSettingsViewModelData(_jobCopy, pattern);
                // the subscription must be done after createed the view model data in order to avoid the update pnl dialog when start
                viewModelData.ViewModelPropertyChanged += _viewModelData_ViewModelChanged;
                _pickPlaceSettingsAdvCtrl.ViewModelData = viewModelData;

                _btnDelete.Enabled = true;
            }
            else if (_tnUnderEdit is TreeNodeItems || _tnUnderEdit is TreeNodePatterns)
            {
                Helper.ShowInGraphicControl(_uc3DView.GraphicCtrl, null);
                _pickPlaceSettingsAdvCtrl.ViewModelData = null;
                _btnDelete.Enabled = false;
            }
        }

        private void _tvItems_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key takes the same path as the delete button, including the confirmation.
            if (e.KeyCode == Keys.Delete)
                _btnDelete_Click(null, null);
        }

        /// <summary>
        /// Any mouse button first selects the node under the cursor, so the node's own mouse-up
        /// handling, such as a context menu, acts on that node.
        /// </summary>
        private void _tvItems_MouseUp(object sender, MouseEventArgs e)
        {
            var currentNode = _tvItems.GetNodeAt(e.Location);
            if (currentNode != null)
                _tvItems.SelectedNode = currentNode;

            if (_tvItems.SelectedNode is TreeNodeBase)
                ((TreeNodeBase)_tvItems.SelectedNode).OnMouseUp(e);
        }

        /// <summary>
        ///     This Handler provides the "Add TreeNodeItem" option, after right
        ///     mouse-click over TreeNodeItem (Object Tree)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tnProducts_AddItemMenuClicked(object sender, EventArgs e)
        {
            AddItem();
        }

        private void _viewModelData_ViewModelChanged(object sender, EventArgs e)
        {
            SendApplyEnabled(true);
        }

        private void PPProject_ItemCollectionChanged(object sender, EventArgs e)
        {
            // Walks backwards because RemoveAt shifts the indices of later nodes.
            for (var i = _tnProducts.Nodes.Count - 1; i >= 0; i--)
            {
                var product = (_tnProducts.Nodes[i] as TreeNodeItem).RefItem;
                if (!PPProject.Project.Items.Contains(product))
                    _tnProducts.Nodes.RemoveAt(i);
            }
        }

        private void PPProject_PatternCollectionChanged(object sender, EventArgs e)
        {
            for (var i = _tnPatterns.Nodes.Count - 1; i >= 0; i--)
            {
                var pattern = (_tnPatterns.Nodes[i] as TreeNodePattern).RefPattern;
                if (!PPProject.Project.Patterns.Contains(pattern))
                    _tnPatterns.Nodes.RemoveAt(i);
            }
        }
        #endregion

        private void _tvTasks_MouseUp(object sender, MouseEventArgs e)
        {
            // The tasks tree reacts only to right-clicks; double-clicks are handled by
            // _tvTasks_DoubleClick.
            if (e.Button != MouseButtons.Right) return;

            var currentNode = _tvTasks.GetNodeAt(e.X, e.Y);
            if (currentNode != null) _tvTasks.SelectedNode = currentNode;

            if (_tvTasks.SelectedNode is TreeNodeBase)
                ((TreeNodeBase)_tvTasks.SelectedNode).OnMouseUp(e);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the image list and tooltip registered with it.
            if (disposing && _components != null)
                _components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls and attaches the tree, key and button handlers
        /// that drive the editing flow.
        /// </summary>
        private void InitializeComponent()
        {
            _components = new Container();
            imageList1 = new ImageList(_components);
            _toolTip = new ToolTip(_components);
            _lbWarning = new Label();
            _btnDelete = new Button();
            _grPosFlowConfig = new GroupBox();
            _panelWPFHost = new Panel();
            _grRobotSettings = new GroupBox();
            _tvTasks = new TreeView();
            _grPicture = new GroupBox();
            _uc3DView = new UC3DView();
            _btnSimulate = new Button();
            _btnAddContainer = new Button();
            _btnAddItem = new Button();
            _tvItems = new TreeView();
            _lbWarning2 = new Label();
            groupBox1 = new GroupBox();
            _grPosFlowConfig.SuspendLayout();
            _grRobotSettings.SuspendLayout();
            _grPicture.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageSize = new Size(16, 16);
            imageList1.TransparentColor = Color.Transparent;
            // 
            // _lbWarning
            // 
            _lbWarning.AutoSize = true;
            _lbWarning.ImageAlign = ContentAlignment.MiddleLeft;
            _lbWarning.Location = new Point(10, 19);
            _lbWarning.Name = "_lbWarning";
            _lbWarning.Size = new Size(67, 13);
            _lbWarning.TabIndex = 12;
            _lbWarning.Text = "Warning text";
            // 
            // _btnDelete
            // 
            _btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnDelete.Image = Properties.Resources.Ctrl_Delete_Object_16;
            _btnDelete.Location = new Point(3, 554);
            _btnDelete.Name = "_btnDelete";
            _btnDelete.Size = new Size(59, 25);
            _btnDelete.TabIndex = 11;
            _btnDelete.UseVisualStyleBackColor = true;
            _btnDelete.Click += _btnDelete_Click;
            // 
            // _grPosFlowConfig
            // 
            _grPosFlowConfig.Anchor =
                ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            _grPosFlowConfig.Controls.Add(_panelWPFHost);
            _grPosFlowConfig.Location = new Point(246, 155);
            _grPosFlowConfig.Name = "_grPosFlowConfig";
            _grPosFlowConfig.Size = new Size(405, 483);
            _grPosFlowConfig.TabIndex = 6;
            _grPosFlowConfig.TabStop = false;
            _grPosFlowConfig.Text = "Position flow configuration";
            // 
            // _panelWPFHost
            // 
            _panelWPFHost.Anchor =
                ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            _panelWPFHost.Location = new Point(12, 19);
            _panelWPFHost.Name = "_panelWPFHost";
            _panelWPFHost.Size = new Size(387, 458);
            _panelWPFHost.TabIndex = 1;
            // 
            // _grRobotSettings
            // 
            _grRobotSettings.Controls.Add(_tvTasks);
            _grRobotSettings.Location = new Point(246, 3);
            _grRobotSettings.Name = "_grRobotSettings";
            _grRobotSettings.Size = new Size(405, 146);
            _grRobotSettings.TabIndex = 5;
            _grRobotSettings.TabStop = false;
            _grRobotSettings.Text = "Robot Settings";
            // 
            // _tvTasks
            // 
            _tvTasks.Anchor =
                ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            _tvTasks.ImageIndex = 0;
            _tvTasks.ImageList = imageList1;
            _tvTasks.Location = new Point(6, 19);
            _tvTasks.Name = "_tvTasks";
            _tvTasks.SelectedImageIndex = 0;
            _tvTasks.Size = new Size(393, 121);
            _tvTasks.TabIndex = 0;
            _tvTasks.MouseUp += _tvTasks_MouseUp;
            // 
            // _grPicture
            // 
            _grPicture.Anchor =
                ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            _grPicture.Controls.Add(_uc3DView);
            _grPicture.Location = new Point(657, 3);
            _grPicture.Name = "_grPicture";
            _grPicture.Size = new Size(308, 635);
            _grPicture.TabIndex = 4;
            _grPicture.TabStop = false;
            _grPicture.Text = "3D View";
            // 
            // _uc3DView
            // 
            _uc3DView.Anchor =
                ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            _uc3DView.ControlHeaderText = null;
            _uc3DView.ControlVisibleFlag = true;
            _uc3DView.GraphicCtrl = null;
            _uc3DView.HelpTopic = null;
            _uc3DView.LastWindowPosition = new Point(0, 0);
            _uc3DView.LastWindowSize = new Size(0, 0);
            _uc3DView.Location = new Point(6, 19);
            _uc3DView.Name = "_uc3DView";
            _uc3DView.ParentObject = null;
            _uc3DView.Size = new Size(296, 610);
            _uc3DView.TabIndex = 5;
            _uc3DView.UcDataChanged = false;
            _uc3DView.UcSizable = true;
            _uc3DView.UndoStepName = null;
            // 
            // _btnSimulate
            // 
            _btnSimulate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            _btnSimulate.Location = new Point(165, 585);
            _btnSimulate.Name = "_btnSimulate";
            _btnSimulate.Size = new Size(75, 53);
            _btnSimulate.TabIndex = 3;
            _btnSimulate.Text = "Simulate";
            _btnSimulate.UseVisualStyleBackColor = true;
            _btnSimulate.Click += _btnSimulate_Click;
            // 
            // _btnAddContainer
            // 
            _btnAddContainer.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            _btnAddContainer.Location = new Point(84, 585);
            _btnAddContainer.Name = "_btnAddContainer";
            _btnAddContainer.Size = new Size(75, 53);
            _btnAddContainer.TabIndex = 2;
            _btnAddContainer.Text = "Add Container Pattern";
            _btnAddContainer.UseVisualStyleBackColor = true;
            _btnAddContainer.Click += _btnAddContainer_Click;
            // 
            // _btnAddItem
            // 
            _btnAddItem.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            _btnAddItem.Location = new Point(3, 585);
            _btnAddItem.Name = "_btnAddItem";
            _btnAddItem.Size = new Size(75, 53);
            _btnAddItem.TabIndex = 1;
            _btnAddItem.Text = "Add Item";
            _btnAddItem.UseVisualStyleBackColor = true;
            _btnAddItem.Click += _btnAddItem_Click;
            // 
            // _tvItems
            // 
            _tvItems.Anchor =
                ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            _tvItems.HideSelection = false;
            _tvItems.ImageIndex = 0;
            _tvItems.ImageList = imageList1;
            _tvItems.Location = new Point(3, 69);
            _tvItems.Name = "_tvItems";
            _tvItems.SelectedImageIndex = 0;
            _tvItems.Size = new Size(237, 479);
            _tvItems.TabIndex = 0;
            _tvItems.AfterSelect += _tvItems_AfterSelect;
            _tvItems.KeyDown += _tvItems_KeyDown;
            _tvItems.MouseUp += _tvItems_MouseUp;
            // 
            // _lbWarning2
            // 
            _lbWarning2.AutoSize = true;
            _lbWarning2.ImageAlign = ContentAlignment.MiddleLeft;
            _lbWarning2.Location = new Point(10, 41);
            _lbWarning2.Name = "_lbWarning2";
            _lbWarning2.Size = new Size(76, 13);
            _lbWarning2.TabIndex = 13;
            _lbWarning2.Text = "Warning text 2";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(_lbWarning2);
            groupBox1.Controls.Add(_lbWarning);
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(237, 60);
            groupBox1.TabIndex = 14;
            groupBox1.TabStop = false;
            groupBox1.Text = "Information";
            // 
            // UCJobManager
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Controls.Add(_btnDelete);
            Controls.Add(_grPosFlowConfig);
            Controls.Add(_grRobotSettings);
            Controls.Add(_grPicture);
            Controls.Add(_btnSimulate);
            Controls.Add(_btnAddContainer);
            Controls.Add(_btnAddItem);
            Controls.Add(_tvItems);
            Name = "UCJobManager";
            Size = new Size(974, 641);
            _grPosFlowConfig.ResumeLayout(false);
            _grRobotSettings.ResumeLayout(false);
            _grPicture.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
