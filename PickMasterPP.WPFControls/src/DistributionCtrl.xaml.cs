/*
 * Lets the user assign distributors to accept/reject nodes of a tree by drag and drop. The
 * constructor fills a DistributionCtrlViewModel with the items, the given work areas, the
 * load-balance groups, the ATC groups and one new bypass entry, and publishes it as the
 * "ViewModel" resource before the markup loads. Entries dragged out of the list box travel under
 * the "WorkAreaViewModel" format. Entries dragged out of the tree travel as a DragDropData that
 * also carries their parent AcceptRejectViewModel. A drop on a tree node clears that node and adds
 * the dragged entry, while a drop on the list box only detaches the entry from its former node.
 */
using PickMasterPP.DataLayer;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace PickMasterPP.WPFControls
{
    /// <summary>
    /// Interaction logic for DistributionCtrl.xaml
    /// </summary>
    public partial class DistributionCtrl : UserControl
    {
        /// <summary>
        /// Backs the "ViewModel" resource; it is created in the constructor and not reassigned
        /// afterwards.
        /// </summary>
        private DistributionCtrlViewModel _vm;
        /// <summary>
        /// Position of the last left-button press on either the list box or the tree, relative to
        /// the root element; both move handlers measure the drag threshold from it.
        /// </summary>
        private Point _startPoint;
        /// <summary>
        /// Payload for drags that start in the tree: the dragged work area and the accept/reject
        /// node it currently sits under, so a drop can detach it from that node.
        /// </summary>
        private class DragDropData
        {
            private WorkAreaViewModelBase _waVM;

            public WorkAreaViewModelBase WaVM
            {
                get { return _waVM; }
                set { _waVM = value; }
            }
            private AcceptRejectViewModel _arVM;

            public AcceptRejectViewModel ArVM
            {
                get { return _arVM; }
                set { _arVM = value; }
            }
        }
        public DistributionCtrl(List<ItemViewModel> items, 
            ObservableCollection<WorkAreaViewModelBase> workareas, 
            ObservableCollection<LoadBalanceGroupViewModel> lbGroups,
            ObservableCollection<ATCGroupViewModel> atcGroups,
            PositionFlowViewModel flow
            )
        {
            // ViewModel for the distribution ctrl
            _vm = new DistributionCtrlViewModel();

            // This is the caller's collection itself, so the group and bypass entries added below
            // also appear in the caller's list and in anything else sharing it.
            _vm.WorkAreas = workareas;
            
            foreach (LoadBalanceGroupViewModel lb in lbGroups)
            {
                workareas.Add(lb);
            }
            foreach (ATCGroupViewModel ag in atcGroups)
            {
                workareas.Add(ag);
            }
            ByPassViewModel bypass = new ByPassViewModel();
            workareas.Add(bypass);

            foreach (var item in items)
            {
                _vm.Items.Add(item);
            }

            _vm.Flow = flow;

            // Set ViewModel to the distributor access
            Resources.Add("ViewModel", _vm);

            // Runs after the resource is added, so markup that looks up "ViewModel" can find it
            // while the XAML loads.
            InitializeComponent();
        }

        private void lbAvailableDistr_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(null);
        }
        private void lbAvailableDistr_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // correctly detect a drag event
            Point mousePos = e.GetPosition(null);
            // Distance moved since the press; a drag starts only once either axis exceeds the
            // system minimum drag distance, so slight movement during a click starts nothing.
            Vector diff = _startPoint - mousePos;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Get the dragged ListBoxItem
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    // Find the data behind the ListBoxItem
                    ListBoxItem item = ViewModelHelper.FindAncestor<ListBoxItem>(e.OriginalSource as DependencyObject);
                    // The press may land outside any list item, for example on empty space, and
                    // then nothing is dragged.
                    if (item != null)
                    {
                        WorkAreaViewModelBase VM = item.DataContext as WorkAreaViewModelBase;
                        DataObject dragData = new DataObject("WorkAreaViewModel", VM);
                        DragDrop.DoDragDrop(item, dragData, DragDropEffects.Move);
                    }

                }
            }
        }

        /// <summary>
        /// Acts only on tree payloads: dropping a tree entry back on the list box detaches it from
        /// its accept/reject node, and list box payloads are ignored.
        /// </summary>
        private void lbAvailableDistr_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("DragDropData"))
            {
                DistributionCtrl.DragDropData data = (DistributionCtrl.DragDropData)e.Data.GetData("DragDropData");
                WorkAreaViewModelBase WaVM = data.WaVM;
                data.ArVM.RemoveWorkAreaWithEventHandler(WaVM);
                return;
            }
        }

        private void tvDistribution_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(null);
        }

        private void tvDistribution_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos = e.GetPosition(null);
            Vector diff = _startPoint - mousePos;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Get the dragged TreeViewItem
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    // Find the data behind the TreeViewItem
                    TreeViewItem item = ViewModelHelper.FindAncestor<TreeViewItem>(e.OriginalSource as DependencyObject);
                    if (item != null)
                    {
                        // The search starts at the visual parent so it finds the enclosing node
                        // rather than the item itself; a top-level node has no such node and
                        // cannot be dragged.
                        TreeViewItem parent = ViewModelHelper.FindAncestor<TreeViewItem>(VisualTreeHelper.GetParent(item));
                        if (parent == null)
                            return;
                        AcceptRejectViewModel arVM = parent.DataContext as AcceptRejectViewModel;
                        WorkAreaViewModelBase waVM = item.DataContext as WorkAreaViewModelBase;
  
                        DistributionCtrl.DragDropData ddVM = new DragDropData();
                        ddVM.ArVM = arVM;
                        ddVM.WaVM = waVM;
                        DataObject dragData = new DataObject("DragDropData", ddVM);
                        DragDrop.DoDragDrop(item, dragData, DragDropEffects.Move);
                    }

                }
            }
        }

        /// <summary>
        /// Handles both payload kinds: each existing child of the target node goes through
        /// RemoveWorkAreaWithEventHandler before the dropped entry is added.
        /// </summary>
        private void tvDistribution_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("WorkAreaViewModel"))
            {
                TreeViewItem arTreeViewItem = sender as TreeViewItem;
                AcceptRejectViewModel arVM  = arTreeViewItem.DataContext as AcceptRejectViewModel;

                // Check if there already a distributor VM there, if so, remove it through the event handler
                if(arTreeViewItem.Items.IsEmpty == false)
                {
                    // Traverse all 
                    for (int i = arTreeViewItem.Items.Count - 1; i >= 0; --i)
                    {
                        // Walking from the last index down keeps the remaining indices valid if
                        // each removal shrinks the node's Items.
                        WorkAreaViewModelBase arWaVM = arTreeViewItem.Items[i] as WorkAreaViewModelBase;
                        arVM.RemoveWorkAreaWithEventHandler(arWaVM);
                    }
                }

                WorkAreaViewModelBase WaVM = e.Data.GetData("WorkAreaViewModel") as WorkAreaViewModelBase;
                arVM.AddWorkAreaWithEventHandler(WaVM);
                return;
            }
            else if (e.Data.GetDataPresent("DragDropData"))
            {
                DistributionCtrl.DragDropData data = (DistributionCtrl.DragDropData)e.Data.GetData("DragDropData");
                WorkAreaViewModelBase WaVM = data.WaVM;

                TreeViewItem arTreeViewItem = sender as TreeViewItem;
                AcceptRejectViewModel arVM = arTreeViewItem.DataContext as AcceptRejectViewModel;

                // The entry is detached from its source node before the target is cleared, so a
                // move within the same node still ends with the entry re-added.
                data.ArVM.RemoveWorkAreaWithEventHandler(WaVM);

                // Check if there already a distributor VM there, if so, remove it through the event handler
                if (arTreeViewItem.Items.IsEmpty == false)
                {
                    // Traverse all 
                    for (int i = arTreeViewItem.Items.Count - 1; i >= 0; --i)
                    {
                        WorkAreaViewModelBase arWaVM = arTreeViewItem.Items[i] as WorkAreaViewModelBase;
                        arVM.RemoveWorkAreaWithEventHandler(arWaVM);
                    }
                }

                arVM.AddWorkAreaWithEventHandler(WaVM);
                return;
            }
        }

        /// <summary>
        /// Sets the cursor for drags that start inside this control: a hand wherever a move is
        /// allowed and a no-entry cursor elsewhere; marking the event handled keeps the default
        /// cursors from replacing it.
        /// </summary>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);

            if (e.Effects.HasFlag(DragDropEffects.Move))
                Mouse.SetCursor(Cursors.Hand);
            else
                Mouse.SetCursor(Cursors.No);

            e.Handled = true;
        }
    }
}
