/*
 * Lets the user edit load balance groups by dragging between a list of available work areas and a
 * tree of groups. The constructor fills the list's collection with the given work areas and ATC
 * groups, a "<New LbGroup>" template at the top and a bypass entry at the end. It publishes both
 * collections through a view model resource. Each drag uses a pair of handlers: a preview
 * mouse-down stores the press point in the shared _startPoint and sets AllowDrop on the tree or
 * its group items, then a preview mouse-move starts DoDragDrop once the pointer passes the system
 * drag distance. The DataObject format string decides what a drop does: a template creates a named
 * group, a list work area joins a group, and a group, or a work area dragged out of one, dropped
 * on the list is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Input;
using PickMasterPP.DataLayer;
using System.ComponentModel;

namespace PickMasterPP.WPFControls
{
    #region ViewModel
    /// <summary>
    /// Holds the two collections the control's markup binds to, reached through the "ViewModel"
    /// resource that the constructor adds.
    /// </summary>
    public class LoadBalanceCtrlViewModel
    {
        /// <summary>
        /// Set in the constructor to the caller's distributors collection, so it is the same
        /// instance that gains the template, ATC groups and bypass entry, not a separate copy.
        /// </summary>
        private ObservableCollection<WorkAreaViewModelBase> _workareaCopies = new ObservableCollection<WorkAreaViewModelBase>();
        public ObservableCollection<WorkAreaViewModelBase> WorkAreaCopies
        {
            get { return _workareaCopies; }
            set { _workareaCopies = value; }
        }

        /// <summary>
        /// Set in the constructor to the caller's group collection, so adding or removing groups
        /// here changes the caller's collection too.
        /// </summary>
        private ObservableCollection<LoadBalanceGroupViewModel> _lbGroups = new ObservableCollection<LoadBalanceGroupViewModel>();
        public ObservableCollection<LoadBalanceGroupViewModel> LBGroups
        {
            get { return _lbGroups; }
            set { _lbGroups = value; }
        }
    }

    #endregion

    /// <summary>
    /// Interaction logic for loadbalancectrl.xaml
    /// </summary>
    public partial class LoadBalanceCtrl: UserControl
    {
        #region members
        /// <summary>
        /// Built in the constructor and shared with the markup as a resource; drop handlers add and
        /// remove groups through it.
        /// </summary>
        private LoadBalanceCtrlViewModel _vm;
        /// <summary>
        /// Shared by all three press handlers and read by all three move handlers, so a drag is
        /// measured from the most recent left-button press in any of the three sources.
        /// </summary>
        private Point _startPoint;
        #endregion
        #region properties

        /// <summary>
        /// A collection separate from _vm.WorkAreaCopies: new groups are added to it and deleted
        /// groups removed from it, while the list's own collection is left as it is.
        /// </summary>
        private ObservableCollection<WorkAreaViewModelBase> _workareas = new ObservableCollection<WorkAreaViewModelBase>();
        public ObservableCollection<WorkAreaViewModelBase> WorkAreas
        {
            get { return _workareas; }
            set { _workareas = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Mutates the passed distributors collection; after construction it holds the template at
        /// index 0, the original entries, then every ATC group, then the bypass entry.
        /// </summary>
        public LoadBalanceCtrl(ObservableCollection<WorkAreaViewModelBase> distributors, 
            ObservableCollection<LoadBalanceGroupViewModel> lbGroups,
            ObservableCollection<ATCGroupViewModel> atcGroups)
        {
            _vm = new LoadBalanceCtrlViewModel();
            _vm.LBGroups = lbGroups;
            _vm.WorkAreaCopies = distributors;

            // ATC groups go into the same list, so they can be dragged into a load balance group
            // like work areas.
            foreach(var atcGroup in atcGroups)
                distributors.Add(atcGroup);
            // This placeholder is never added to LBGroups itself; dragging it onto the tree only
            // serves as the signal to create a fresh group in tvLBGroupsTV_Drop.
            LoadBalanceGroupViewModel lbNew = new LoadBalanceGroupViewModel();
            lbNew.Name = "<New LbGroup>";

            // Inserted after the ATC groups were appended, so the template ends up first in the
            // list.
            distributors.Insert(0, lbNew); 
            ByPassViewModel bypass = new ByPassViewModel();
            
            distributors.Add(bypass);

            // Registered before InitializeComponent so the markup loaded there can find the
            // "ViewModel" resource.
            this.Resources.Add("ViewModel", _vm);
            InitializeComponent();
        }
        #endregion
        
        #region overloads
        
        /// <summary>
        /// Shows a hand cursor while the current target accepts a move and a "no" cursor otherwise
        /// (Effects is None where AllowDrop is off), then marks the event handled.
        /// </summary>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);
            if(e.Effects.HasFlag(DragDropEffects.Move))
            {
                Mouse.SetCursor(Cursors.Hand);
            }
            else
            {
                Mouse.SetCursor(Cursors.No);
            }
            e.Handled = true;
        }



        #endregion

        #region eventhandlers

        /// <summary>
        /// Prepares drop targets for a list drag. A template press makes the tree itself the
        /// target, which leads to tvLBGroupsTV_Drop. A work area press turns the tree off and turns
        /// on each generated group item instead, which leads to tvLBGroups_Drop.
        /// </summary>
        private void lbAvailableDistributors_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(null);

            //try to parse ListBoxItem from elements directly under cursor
            ListBoxItem draggedItem = ViewModelHelper.FindAncestor<ListBoxItem>(e.OriginalSource as DependencyObject);
            if(draggedItem != null)
            {
                if(draggedItem.DataContext is LoadBalanceGroupViewModel)
                {
                    tvLBGroups.AllowDrop = true;
                }
                else
                {
                    // The loop casts every tree item to LoadBalanceGroupViewModel, so the tree's
                    // top-level items must be groups.
                    tvLBGroups.AllowDrop = false;
                    foreach(LoadBalanceGroupViewModel lbgVM in tvLBGroups.Items)
                    {
                        TreeViewItem tvi = tvLBGroups.ItemContainerGenerator.ContainerFromItem(lbgVM) as TreeViewItem;
                        tvi.AllowDrop = true;
                    }
                }
            }
        }

        /// <summary>
        /// Starts a drag only while the left button is down and the pointer has moved past the
        /// system minimum. For example, if the minimum is 4, moving from (100,50) to (103,58) gives
        /// a diff of (-3,-8), and a drag starts because 8 &gt; 4.
        /// </summary>
        private void lbAvailableDistributors_PreviewMouseMove(object sender, MouseEventArgs e)
        {

            
            Point position = e.GetPosition(null);
            Vector diff = _startPoint - position;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if(Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance 
                    || Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    ListBoxItem draggedItem = ViewModelHelper.FindAncestor<ListBoxItem>(e.OriginalSource as DependencyObject);
                    if (draggedItem != null)
                    {
                        // The format name tells the drop handlers apart:
                        // "LoadBalanceGroupViewModel" means create a group, and
                        // "WorkAreaViewModel" means add this entry to a group.
                        if (draggedItem.DataContext is LoadBalanceGroupViewModel)
                        {
                            LoadBalanceGroupViewModel lbVM = draggedItem.DataContext as LoadBalanceGroupViewModel;
                            DataObject dataObject = new DataObject("LoadBalanceGroupViewModel", lbVM);
                            // DoDragDrop blocks until the drop finishes or is cancelled.
                            DragDrop.DoDragDrop(draggedItem, dataObject, DragDropEffects.Move);
                        }
                        else
                        {
                            WorkAreaViewModelBase waVM = draggedItem.DataContext as WorkAreaViewModelBase;
                            DataObject dataObject = new DataObject("WorkAreaViewModel", waVM);
                            DragDrop.DoDragDrop(draggedItem, dataObject, DragDropEffects.Move);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Receives drags that start in the tree and end on the list, and takes each out of the
        /// load balance setup.
        /// </summary>
        private void lbAvailableDistributors_Drop(object sender, DragEventArgs e)
        {
            //treeview's treeviewitem drop event, remove started with treeview item, it needs to remove WA from load balance group
            if (e.Data.GetDataPresent("DragDropData"))
            {
                // The payload carries both the work area and the group it came from, so the work
                // area can be removed from exactly that group.
                DragDropData dragDropData = e.Data.GetData("DragDropData") as DragDropData;
                WorkAreaViewModelBase dragWA = dragDropData.WaVM;
                dragDropData.LbVM.RemoveWorkAreaWithEventHandler(dragWA);

            }
            //remove LB group started from treeview
            else if (e.Data.GetDataPresent("LoadBalanceGroupViewModel_remove"))
            {
                // The group is taken out of both LBGroups and WorkAreas before its removal event
                // is raised.
                LoadBalanceGroupViewModel dragLbgVM = e.Data.GetData("LoadBalanceGroupViewModel_remove") as LoadBalanceGroupViewModel;
                _vm.LBGroups.Remove(dragLbgVM);
                _workareas.Remove(dragLbgVM as WorkAreaViewModelBase);
                dragLbgVM.FireObjectRemoved(dragLbgVM);
            }


        }

        /// <summary>
        /// Handles the template dropped on the tree. The template instance itself is discarded and
        /// a new group is created and named through a dialog.
        /// </summary>
        private void tvLBGroupsTV_Drop(object sender, DragEventArgs e)
        {
            if(e.Data.GetDataPresent("LoadBalanceGroupViewModel"))
            {
                LoadBalanceGroupViewModel droppedLbgVM = new LoadBalanceGroupViewModel();
                EditNameWindow enW = new EditNameWindow();
                enW.WindowTitle = "Enter Load balance group name";
                // "LbGroup" is only the default text offered in the dialog.
                enW.Input = "LbGroup";
                enW.ShowDialog(); 
                
                // The group is added to both collections unless the dialog result is false; a
                // cancelled dialog leaves both unchanged.
                if(enW.DialogResult != false)
                {
                    droppedLbgVM.Name = enW.Input;
                    _vm.LBGroups.Add(droppedLbgVM);
                    _workareas.Add(droppedLbgVM);
                }
            }


        }

        /// <summary>
        /// For a work area row inside a group, turns off dropping on the tree and on every group
        /// item. Dragging the row out can then only remove it, never move it to a group. Pressing a
        /// group row returns without changes.
        /// </summary>
        private void tvLBGroupsWA_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(null);

            //try to parse TreeViewItem from elements directly under cursor
           
            TreeViewItem draggedItem = ViewModelHelper.FindAncestor<TreeViewItem>(e.OriginalSource as DependencyObject);
            if (draggedItem != null)
            {
                if(draggedItem.DataContext is LoadBalanceGroupViewModel)
                {
                    return;
                }
                else
                {
                    tvLBGroups.AllowDrop = false;
                    foreach (LoadBalanceGroupViewModel lbgVM in tvLBGroups.Items)
                    {
                        TreeViewItem tvi = tvLBGroups.ItemContainerGenerator.ContainerFromItem(lbgVM) as TreeViewItem;
                        tvi.AllowDrop = false;
                    }
                }

            }

        }


        /// <summary>
        /// Builds the drag payload for a work area row that is being dragged out of its group.
        /// </summary>
        private void tvLBGroupsWA_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(null);
            Vector diff = _startPoint - position;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance
                    || Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    TreeViewItem draggedItem = ViewModelHelper.FindAncestor<TreeViewItem>(e.OriginalSource as DependencyObject);
                    if (draggedItem != null)
                    {

                        // The search starts at the row's visual parent so that it skips the row
                        // itself and finds the enclosing group item.
                        LoadBalanceGroupViewModel lbVM = ViewModelHelper.FindAncestor<TreeViewItem>(VisualTreeHelper.GetParent(draggedItem)).DataContext as LoadBalanceGroupViewModel;
                        WorkAreaViewModelBase waVM = draggedItem.DataContext as WorkAreaViewModelBase;

                        DragDropData dragDropData = new DragDropData();
                        dragDropData.WaVM = waVM;
                        dragDropData.LbVM = lbVM;

                        // The "DragDropData" format is the one lbAvailableDistributors_Drop reads
                        // to remove the work area from its group.
                        DataObject dataObject = new DataObject("DragDropData", dragDropData);
                        DragDrop.DoDragDrop(draggedItem, dataObject, DragDropEffects.Move);

                    }
                }
            }
        }
        /// <summary>
        /// Drag payload that pairs a work area with the group holding it.
        /// </summary>
        class DragDropData
        {
            WorkAreaViewModelBase _waVM;
            public WorkAreaViewModelBase WaVM
            {
                get { return _waVM; }
                set { _waVM = value; }
            }
            LoadBalanceGroupViewModel _lbVM;
            public LoadBalanceGroupViewModel LbVM
            {
                get { return _lbVM; }
                set { _lbVM = value; }
            }

        }

        /// <summary>
        /// When a group row is pressed, turns off dropping on the tree, so dragging that group
        /// shows the "no" cursor over the tree.
        /// </summary>
        private void tvLBGroups_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(null);

            TreeViewItem draggedItem = ViewModelHelper.FindAncestor<TreeViewItem>(e.OriginalSource as DependencyObject);
            if (draggedItem != null)
            {
                if (draggedItem.DataContext is LoadBalanceGroupViewModel)
                {

                    tvLBGroups.AllowDrop = false;
                }
            }
        }

        /// <summary>
        /// Starts a drag for group rows only; work area rows inside a group are started by
        /// tvLBGroupsWA_PreviewMouseMove.
        /// </summary>
        private void tvLBGroups_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(null);
            Vector diff = _startPoint - position;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance
                    || Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    TreeViewItem draggedItem = ViewModelHelper.FindAncestor<TreeViewItem>(e.OriginalSource as DependencyObject);
                    if (draggedItem != null)
                    {
                        if (draggedItem.DataContext is LoadBalanceGroupViewModel)
                        {
                            LoadBalanceGroupViewModel lbVM = draggedItem.DataContext as LoadBalanceGroupViewModel;
                            // The "_remove" suffix keeps this drag apart from the template's
                            // "LoadBalanceGroupViewModel" format, so dropping it on the list
                            // deletes the group instead of creating one.
                            DataObject dataObject = new DataObject("LoadBalanceGroupViewModel_remove", lbVM);
                            DragDrop.DoDragDrop(draggedItem, dataObject, DragDropEffects.Move);
                        }
                    }
                }
            }
        }

        private void tvLBGroups_Drop(object sender, DragEventArgs e)
        {
            
            // Only list work areas are accepted here. The handler sits on the group items, so the
            // group is the sender, also for a drop on one of its work-area rows.
            if (e.Data.GetDataPresent("WorkAreaViewModel"))
            {
                TreeViewItem parentTvItem = sender as TreeViewItem;

                LoadBalanceGroupViewModel lbVM = parentTvItem.DataContext as LoadBalanceGroupViewModel;
                WorkAreaViewModelBase waVM = e.Data.GetData("WorkAreaViewModel") as WorkAreaViewModelBase;
                // The work area is added through the group's event-raising method, the counterpart
                // of RemoveWorkAreaWithEventHandler used when a row is dragged back to the list.
                lbVM.AddWorkAreaWithEventHandler(waVM);

            }
        }

        /// <summary>
        /// Renames the group stored in the clicked element's Tag, with the dialog filled in with
        /// the current name.
        /// </summary>
        private void Rename_Click(object sender, RoutedEventArgs e)
        {

            LoadBalanceGroupViewModel lbVM = (sender as FrameworkElement).Tag as LoadBalanceGroupViewModel;
            EditNameWindow enW = new EditNameWindow();
            enW.WindowTitle = "Edit Load balance group name";
            enW.Input = lbVM.Name;
            enW.ShowDialog();

            // The name is changed unless the dialog result is false.
            if (enW.DialogResult != false)
            {
                lbVM.Name = enW.Input;
            }
        }
        
        #endregion
    }

}
