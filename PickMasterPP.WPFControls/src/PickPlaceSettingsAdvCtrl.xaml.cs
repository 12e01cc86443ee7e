/*
 * Edits pick-and-place flow settings in a WPF grid. It registers two flow collections as
 * resources, and the markup binds to them. Button clicks on flow rows open modal property windows;
 * when the result is not false, the values are copied back into the row's view model and
 * ViewModelData.vm_PropertyChanged is called. Work-area check boxes add or remove a work area from
 * an item's accepted distribution. A second ticked work area turns a single accepted entry into a
 * load balance group, and unticking back to one member dissolves the group again. _blockEventFlag
 * mutes those check box handlers while the distribution window is open and its results are
 * applied.
 */
using PickMasterPP.DataLayer;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace PickMasterPP.WPFControls
{
    public partial class PickPlaceSettingsAdvCtrl : Grid
    {
        #region viewmodel

        /// <summary>
        /// Replacing the data detaches the two resource collections first and then points them at the
        /// new model's flow lists, so bindings that use the "ConvFlows" and "IxFlows" resources
        /// show the new flows.
        /// </summary>
        public PickPlaceSettingsViewModelData ViewModelData
        {
            get
            {
                return _viewModelData;
            }

            set
            {
                _viewModelData = value;

                if (_convFlows != null)
                {
                    // The lists belong to the model set before this one, so they are only
                    // detached here and keep their contents.
                    _convFlows.ConvFlows = null;
                }

                if (_ixFlows != null)
                {
                    _ixFlows.PositionFlows = null;
                }

                // With null data both collections stay detached and show no flows.
                if (_viewModelData != null)
                {
                    _convFlows.ConvFlows = _viewModelData.ConvFlowCollection.ConvFlows;
                    _ixFlows.PositionFlows = _viewModelData.IxFlowCollection.PositionFlows;
                }
            }
        }

        PickPlaceSettingsViewModelData _viewModelData;
        /// <summary>
        /// Created once in the constructor and registered under "ConvFlows". The setter only swaps
        /// its inner list, so the resource object itself never changes.
        /// </summary>
        PickPlaceSettingsConvFlowViewModelCollection _convFlows;
        PickPlaceSettingsIxFlowViewModelCollection _ixFlows;
        /// <summary>
        /// True from just before the distribution window opens until its results have been written,
        /// including the UsedInJob updates. This makes the check box handlers ignore changes those
        /// writes push through the binding.
        /// </summary>
        protected bool _blockEventFlag = false;

        #endregion

        public PickPlaceSettingsAdvCtrl()
        {
            // The collections are added to Resources before InitializeComponent, so lookups made
            // while the markup loads can find the "ConvFlows" and "IxFlows" keys.
            _convFlows = new PickPlaceSettingsConvFlowViewModelCollection();
            this.Resources.Add("ConvFlows", _convFlows);
            _ixFlows = new PickPlaceSettingsIxFlowViewModelCollection();
            this.Resources.Add("IxFlows", _ixFlows);
            InitializeComponent();
        }

        #region validation

        /// <summary>
        /// Returns true when wa's Id appears among any item's accepted or rejected work areas,
        /// either directly, inside an ATC group, or inside a load balance group (including an ATC
        /// group nested in one). As a side effect it sets wa.ItemConfig: true at the start, and
        /// false if any item has rejected work areas or if the scan meets an ATC or load balance
        /// group before the match. Example: accepted [WA 3, LBG {WA 5, ATC {WA 7}}] with wa.Id 7:
        /// WA 3 misses, the LBG clears ItemConfig, and 7 is found inside the ATC group.
        /// </summary>
        private bool IsWorkAreaUsedInJob(WorkAreaViewModel wa, System.Collections.ObjectModel.ObservableCollection<ATCGroupViewModel> atcGroups,
            System.Collections.ObjectModel.ObservableCollection<LoadBalanceGroupViewModel> lbGroups, List<ItemViewModel> items)
        {
            wa.ItemConfig = true;
            System.Collections.ObjectModel.Collection<WorkAreaViewModelBase> workAreaVMs = new System.Collections.ObjectModel.Collection<WorkAreaViewModelBase>();
            // All items' accepted and rejected entries are flattened into one list first, so the
            // match loop below sees them in item order, accepted before rejected.
            foreach (ItemViewModel itemVM in items)
            {
                foreach (var workAreaVM in itemVM.AcceptedWorkArea.WorkAreas)
                {
                    workAreaVMs.Add(workAreaVM);
                }

                if (itemVM.RejectedWorkArea.WorkAreas.Count > 0)
                {
                    wa.ItemConfig = false;
                    foreach (var workAreaVM in itemVM.RejectedWorkArea.WorkAreas)
                    {
                        workAreaVMs.Add(workAreaVM);
                    }
                }
            }
            foreach (WorkAreaViewModelBase jobWA in workAreaVMs)
            {
                if (jobWA.Id == wa.Id)
                {
                    return true;
                }

                if (jobWA is ATCGroupViewModel)
                {
                    wa.ItemConfig = false;
                    foreach (WorkAreaViewModel atcWA in (jobWA as ATCGroupViewModel).WorkAreas)
                    {
                        if (atcWA.Id == wa.Id)
                        {
                            return true;
                        }
                    }
                }
                else if (jobWA is LoadBalanceGroupViewModel)
                {
                    wa.ItemConfig = false;
                    // The group's members are searched once per entry in lbGroups. With an empty
                    // lbGroups, the members of a load balance group are not examined at all.
                    foreach (LoadBalanceGroupViewModel lbGroup in lbGroups)
                    {
                        foreach (WorkAreaViewModelBase lbWA in (jobWA as LoadBalanceGroupViewModel).WorkAreas)
                        {
                            if (lbWA is WorkAreaViewModel)
                            {
                                if (lbWA.Id == wa.Id)
                                {
                                    return true;
                                }
                            }
                            else if (lbWA is ATCGroupViewModel)
                            {
                                foreach (WorkAreaViewModel atcWA in (lbWA as ATCGroupViewModel).WorkAreas)
                                {
                                    if (atcWA.Id == wa.Id)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Opens the item distribution window for the clicked position flow. If the result is not
        /// false, it writes back the edited item, refreshes UsedInJob for the flow's work areas,
        /// and copies the distributor type and distribution name onto the flow.
        /// </summary>
        private void Distribution_Click(object sender, RoutedEventArgs e)
        {
            PositionFlowViewModel posFlow = (sender as FrameworkElement).DataContext as PositionFlowViewModel;
            System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase> wAVMs = new System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase>();
            // Collects every work area of every item detection on the flow. These are the ones
            // whose UsedInJob is recomputed after the window closes.
            foreach (ItemDetectionViewModel iDVM in posFlow.ItemDetections)
            {
                foreach (WorkAreaViewModel wAVM in iDVM.WorkAreas)
                {
                    wAVMs.Add(wAVM);
                }
            }

            ItemDistributionWindow win = new ItemDistributionWindow();
            // ItemVMs is keyed by flow, and its value is either a single item or a pattern. In
            // both cases the window receives a list of items: a one-element list for an item, the
            // pattern's items for a pattern.
            ItemViewModelBase itemVM = ViewModelData.ItemVMs[posFlow];
            win.LBGroups = itemVM.LBGroups;
            win.ATCGroups = itemVM.ATCGroups;
            win.Flow = posFlow;
            if (itemVM is ItemViewModel)
            {
                List<ItemViewModel> itemsVMs = new List<ItemViewModel>();
                itemsVMs.Add(itemVM as ItemViewModel);
                win.UpdateDataToControls(itemsVMs, wAVMs);
            }
            else if (itemVM is PatternViewModel)
            {
                win.UpdateDataToControls((itemVM as PatternViewModel).Items, wAVMs);
            }

            _blockEventFlag = true;
            win.ShowDialog();
            // DialogResult is a nullable bool, so this test passes for both true and null.
            if (win.DialogResult != false)
            {
                itemVM = ViewModelData.ItemVMs[posFlow];

                // For a single item, the window's first item replaces the dictionary entry. For a
                // pattern, the entry is left as it is.
                if (itemVM is ItemViewModel)
               {
                    ViewModelData.ItemVMs[posFlow] = win.ItemVMs[0];
                }
                
                // UsedInJob is recomputed against the window's groups and items while
                // _blockEventFlag is still set, so check boxes bound to it do not edit the
                // distribution again.
                foreach (WorkAreaViewModelBase baseWAVM in wAVMs)
                {
                    if (baseWAVM is WorkAreaViewModel)
                    {
                        (baseWAVM as WorkAreaViewModel).UsedInJob = IsWorkAreaUsedInJob(baseWAVM as WorkAreaViewModel, win.ATCGroups, win.LBGroups, win.ItemVMs);
                    }
                }

                posFlow.DistributorType = win.GetDistributorTypeName();
                posFlow.DistributionName = win.GetDistributionName();
                ViewModelData.vm_PropertyChanged(this, null);
            }
            _blockEventFlag = false;
        }

        private void ConveyorProperties_Click(object sender, RoutedEventArgs e)
        {
            ConveyorViewModel convVM = (sender as FrameworkElement).DataContext as ConveyorViewModel;
            ConveyorPropertiesWindow win = new ConveyorPropertiesWindow();
            win.UpdateDataToControls(convVM);
            win.ShowDialog();
            if (win.DialogResult != false)
            {
                win.UpdateDataFromControls(convVM);
                ViewModelData.vm_PropertyChanged(this, null);
            }
        }

        /// <summary>
        /// One window serves both indexed work areas and conveyors, and the sender's DataContext
        /// type picks the overload. For any other DataContext the window is created but never
        /// shown.
        /// </summary>
        private void SimProdFlow_Click(object sender, RoutedEventArgs e)
        {
            SimProdFlowWindow win = new SimProdFlowWindow();
            if ((sender as FrameworkElement).DataContext is WorkAreaViewModelIx)
            {
                WorkAreaViewModelIx waVM = (sender as FrameworkElement).DataContext as WorkAreaViewModelIx;
                win.UpdateDataToControls(waVM);
                win.ShowDialog();
                if (win.DialogResult != false)
                {
                    win.UpdateDataFromControls(waVM);
                    ViewModelData.vm_PropertyChanged(this, null);
                }
            }
            else if ((sender as FrameworkElement).DataContext is ConveyorViewModel)
            {
                ConveyorViewModel convVM = (sender as FrameworkElement).DataContext as ConveyorViewModel;
                win.UpdateDataToControls(convVM);
                win.ShowDialog();
                if (win.DialogResult != false)
                {
                    win.UpdateDataFromControls(convVM);
                    ViewModelData.vm_PropertyChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Only conveyor position flows have a properties window. For any other flow type the click
        /// does nothing.
        /// </summary>
        private void FlowProperties_Click(object sender, RoutedEventArgs e)
        {
            PositionFlowViewModel posFlowVM = (sender as FrameworkElement).DataContext as PositionFlowViewModel;

            if (posFlowVM is PositionFlowViewModelConv)
            {
                ConvFlowPropertiesWindow win = new ConvFlowPropertiesWindow();
                win.UpdateDataToControls(posFlowVM as PositionFlowViewModelConv);
                win.ShowDialog();
                if (win.DialogResult != false)
                {
                    win.UpdateDataFromControls(posFlowVM as PositionFlowViewModelConv);
                    ViewModelData.vm_PropertyChanged(this, null);
                }
            }
        }

        /// <summary>
        /// The same window class handles conveyor and indexed work areas. The cast picks the
        /// overloads, which decide which fields are loaded and saved.
        /// </summary>
        private void WAProperties_Click(object sender, RoutedEventArgs e)
        {
            WorkAreaViewModel waVM = (sender as FrameworkElement).DataContext as WorkAreaViewModel;

            if (waVM is WorkAreaViewModelConv)
            {
                WAPropertiesWindow win = new WAPropertiesWindow();
                win.UpdateDataToControls(waVM as WorkAreaViewModelConv);
                win.ShowDialog();
                if (win.DialogResult != false)
                {
                    win.UpdateDataFromControls(waVM as WorkAreaViewModelConv);
                    ViewModelData.vm_PropertyChanged(this, null);
                }
            }
            else if (waVM is WorkAreaViewModelIx)
            {
                WAPropertiesWindow win = new WAPropertiesWindow();
                win.UpdateDataToControls(waVM as WorkAreaViewModelIx);
                win.ShowDialog();
                if (win.DialogResult != false)
                {
                    win.UpdateDataFromControls(waVM as WorkAreaViewModelIx);
                    ViewModelData.vm_PropertyChanged(this, null);
                }
            }
        }

        private void WACheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The view binds IsChecked to UsedInJob, so a check box also raises this while it
            // loads; only a loaded check box's tick changes the distribution.
            if (_blockEventFlag || !(sender as CheckBox).IsLoaded)
            {
                return;
            }
            WorkAreaViewModel waVM = (sender as CheckBox).DataContext as WorkAreaViewModel;
            // waVM.Flow is the key that finds the owning item in ItemVMs.
            AddToDefaultDistribution(ViewModelData.ItemVMs[waVM.Flow] as ItemViewModel, waVM);
        }

        /// <summary>
        /// Only the first accepted entry is examined. If it is empty, the work area becomes the
        /// sole entry. If it is a single work area, that work area and waVM move into a new load
        /// balance group with an unused name, which becomes the accepted entry. If it is a group,
        /// waVM joins it. Example: accepted [WA 2], tick WA 4, result accepted [LBG {WA 2, WA 4}].
        /// A first entry that is neither a work area nor a load balance group leaves everything
        /// unchanged.
        /// </summary>
        private void AddToDefaultDistribution(ItemViewModel itemVM, WorkAreaViewModel waVM)
        {
            if (itemVM.AcceptedWorkArea.WorkAreas.Count == 0)
            {
                itemVM.AcceptedWorkArea.AddWorkAreaWithEventHandler(waVM);
                return;
            }

            WorkAreaViewModelBase baseWAVM = itemVM.AcceptedWorkArea.WorkAreas[0];
            if (baseWAVM is WorkAreaViewModel)
            {
                //change to LBG
                itemVM.AcceptedWorkArea.RemoveWorkAreaWithEventHandler(baseWAVM);
                // The single work area is removed from the accepted list first, so afterwards it
                // is reached only through the group.
                LoadBalanceGroupViewModel lbg = new LoadBalanceGroupViewModel();
                lbg.Name = itemVM.GetUnusedLBGroupName();
                itemVM.LBGroups.Add(lbg);
                lbg.AddWorkAreaWithEventHandler(baseWAVM);
                lbg.AddWorkAreaWithEventHandler(waVM);
                itemVM.AcceptedWorkArea.AddWorkAreaWithEventHandler(lbg);
            }
            else if (baseWAVM is LoadBalanceGroupViewModel)
            {
                (baseWAVM as LoadBalanceGroupViewModel).AddWorkAreaWithEventHandler(waVM);
            }
        }

        private void WACheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // The view binds IsChecked to UsedInJob, so a check box also raises this while it
            // loads; only a loaded check box's tick changes the distribution.
            if (_blockEventFlag || !(sender as CheckBox).IsLoaded)
            {
                return;
            }
            WorkAreaViewModel waVM = (sender as CheckBox).DataContext as WorkAreaViewModel;
            RemoveFromDefaultDistribution(ViewModelData.ItemVMs[waVM.Flow] as ItemViewModel, waVM);
        }

        /// <summary>
        /// Undoes AddToDefaultDistribution. A direct entry is removed by waVM's Id. A group with
        /// more than two members just loses waVM. A group of two is dissolved: its remaining member
        /// replaces it in the accepted list, and it is dropped from LBGroups. Example: accepted
        /// [LBG {WA 2, WA 4}], untick WA 4, result accepted [WA 2].
        /// </summary>
        private void RemoveFromDefaultDistribution(ItemViewModel itemVM, WorkAreaViewModel waVM)
        {
            if (itemVM.AcceptedWorkArea.WorkAreas.Count == 0)
            {
                return;
            }

            WorkAreaViewModelBase baseWAVM = itemVM.AcceptedWorkArea.WorkAreas[0];
            if (baseWAVM is WorkAreaViewModel)
            {
                itemVM.AcceptedWorkArea.RemoveWorkAreaWithEventHandler(waVM.Id);
            }
            else
            {
                LoadBalanceGroupViewModel lbg = baseWAVM as LoadBalanceGroupViewModel;
                if (lbg.WorkAreas.Count > 2)
                {
                    lbg.RemoveWorkAreaWithEventHandler(waVM);
                    return;
                }

                lbg.RemoveWorkAreaWithEventHandler(waVM);
                // Read after the removal, so index 0 is the one member left in the group.
                waVM = lbg.WorkAreas[0] as WorkAreaViewModel;
                itemVM.AcceptedWorkArea.RemoveWorkAreaWithEventHandler(lbg.Id);
                itemVM.LBGroups.Remove(lbg);
                itemVM.AcceptedWorkArea.AddWorkAreaWithEventHandler(waVM);
            }
        }

        #endregion
    }
}
