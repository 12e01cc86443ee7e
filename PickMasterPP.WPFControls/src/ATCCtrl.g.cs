namespace PickMasterPP.WPFControls {
    
    
    public partial class ATCCtrl : System.Windows.Controls.UserControl {
        
        public System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase> WorkAreas
        {
            get
            {
                return this._workareas;
            }

            set
            {
                this._workareas = value;
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase> LBDistributors
        {
            get
            {
                return _lbDistributors;
            }

            set
            {
                _lbDistributors = value;
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase> _workareas = new System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase>();

        private System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase> _lbDistributors = new System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase>();

        public ATCCtrl(System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase> workareaCopies, System.Collections.ObjectModel.ObservableCollection<ATCGroupViewModel> atcGroups)
        {
            _vm = new ATCCtrlViewModel();
            _vm.ATCGroups = atcGroups;
            _vm.WorkAreaCopies = workareaCopies;
            ATCGroupViewModel atcNew = new ATCGroupViewModel();
            atcNew.Name = "<New AtcGroup>";
            workareaCopies.Insert(0, atcNew);
            this.Resources.Add("ViewModel", _vm);
            InitializeComponent();
        }

        private void lbAvailableWAs_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(null);
            System.Windows.Controls.ListBoxItem item = ViewModelHelper.FindAncestor<System.Windows.Controls.ListBoxItem>(e.OriginalSource as System.Windows.DependencyObject);
            if (item != null)
            {
                if (item.DataContext is ATCGroupViewModel)
                {
                    tvATCGroups.AllowDrop = true;
                }
                else
                {
                    tvATCGroups.AllowDrop = false;
                    foreach (ATCGroupViewModel atcGroup in tvATCGroups.Items)
                    {
                        (tvATCGroups.ItemContainerGenerator.ContainerFromItem(atcGroup) as System.Windows.Controls.TreeViewItem).AllowDrop = true;
                    }
                }
            }
        }

        private void lbAvailableWAs_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var currentPos = e.GetPosition(null);
            var diff = _startPoint - currentPos;
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                if (System.Math.Abs(diff.X) > System.Windows.SystemParameters.MinimumHorizontalDragDistance || System.Math.Abs(diff.Y) > System.Windows.SystemParameters.MinimumVerticalDragDistance)
                {
                    System.Windows.Controls.ListBoxItem item = ViewModelHelper.FindAncestor<System.Windows.Controls.ListBoxItem>(e.OriginalSource as System.Windows.DependencyObject);
                    if (item != null)
                    {
                        if (item.DataContext is ATCGroupViewModel)
                        {
                            ATCGroupViewModel atcVM = (item.DataContext as ATCGroupViewModel);
                            System.Windows.DataObject dragData = new System.Windows.DataObject("ATCGroupViewModel", atcVM);
                            System.Windows.DragDrop.DoDragDrop(item, dragData, System.Windows.DragDropEffects.Move);
                        }
                        else
                        {
                            WorkAreaViewModel waVM = (item.DataContext as WorkAreaViewModel);
                            System.Windows.DataObject dragData = new System.Windows.DataObject("WorkAreaViewModel", waVM);
                            System.Windows.DragDrop.DoDragDrop(item, dragData, System.Windows.DragDropEffects.Move);
                        }
                    }
                }
            }
        }

        private void lbAvailableWAs_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent("ATCGroupViewModel_remove"))
            {
                ATCGroupViewModel atcVM = (e.Data.GetData("ATCGroupViewModel_remove") as ATCGroupViewModel);
                _vm.ATCGroups.Remove(atcVM);
                _workareas.Remove(atcVM);
                _lbDistributors.Remove(atcVM);
                atcVM.FireObjectRemoved(atcVM);
            }
            else if (e.Data.GetDataPresent("DragDropData"))
            {
                DragDropData ddd = (e.Data.GetData("DragDropData") as DragDropData);
                WorkAreaViewModel waVM = ddd.WaVM;
                ddd.AtcVM.WorkAreas.Remove(waVM);
            }
        }
        ATCCtrlViewModel _vm;
        System.Windows.Point _startPoint;

        private void tvATCGroupsTV_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent("ATCGroupViewModel"))
            {
                ATCGroupViewModel atcVM = new ATCGroupViewModel();
                EditNameWindow enw = new EditNameWindow();
                enw.WindowTitle = "Enter ATC group name";
                enw.Input = "AtcGroup";
                enw.ShowDialog();
                if (enw.DialogResult != false)
                {
                    atcVM.Name = enw.Input;
                    _vm.ATCGroups.Add(atcVM);
                    _workareas.Add(atcVM);
                    _lbDistributors.Add(atcVM);
                }
            }
        }

        private void tvATCGroupsWA_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(null);
            System.Windows.Controls.TreeViewItem item = ViewModelHelper.FindAncestor<System.Windows.Controls.TreeViewItem>(e.OriginalSource as System.Windows.DependencyObject);
            if (item != null && item.DataContext is WorkAreaViewModel)
            {
                tvATCGroups.AllowDrop = false;
                foreach (ATCGroupViewModel atcGroup in tvATCGroups.Items)
                {
                    (tvATCGroups.ItemContainerGenerator.ContainerFromItem(atcGroup) as System.Windows.Controls.TreeViewItem).AllowDrop = false;
                }
            }
        }

        private void tvATCGroupsWA_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var currentPos = e.GetPosition(null);
            var diff = _startPoint - currentPos;
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                if (System.Math.Abs(diff.X) > System.Windows.SystemParameters.MinimumHorizontalDragDistance || System.Math.Abs(diff.Y) > System.Windows.SystemParameters.MinimumVerticalDragDistance)
                {
                    System.Windows.Controls.TreeViewItem item = ViewModelHelper.FindAncestor<System.Windows.Controls.TreeViewItem>(e.OriginalSource as System.Windows.DependencyObject);
                    if (item != null)
                    {
                        ATCGroupViewModel atcVM = (ViewModelHelper.FindAncestor<System.Windows.Controls.TreeViewItem>(System.Windows.Media.VisualTreeHelper.GetParent(item)).DataContext as ATCGroupViewModel); 
                        WorkAreaViewModel waVM = (item.DataContext as WorkAreaViewModel);
                        DragDropData ddd = new DragDropData();
                        ddd.WaVM = waVM;
                        ddd.AtcVM = atcVM;
                        System.Windows.DataObject dragData = new System.Windows.DataObject("DragDropData", ddd);
                        System.Windows.DragDrop.DoDragDrop(item, dragData, System.Windows.DragDropEffects.Move);
                    }
                }
            }
        }

        private void tvATCGroups_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(null);
            System.Windows.Controls.TreeViewItem item = ViewModelHelper.FindAncestor<System.Windows.Controls.TreeViewItem>(e.OriginalSource as System.Windows.DependencyObject);
            if (item != null && item.DataContext is ATCGroupViewModel)
            {
                tvATCGroups.AllowDrop = false;
            }
        }

        private void tvATCGroups_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var currentPos = e.GetPosition(null);
            var diff = _startPoint - currentPos;
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                if (System.Math.Abs(diff.X) > System.Windows.SystemParameters.MinimumHorizontalDragDistance || System.Math.Abs(diff.Y) > System.Windows.SystemParameters.MinimumVerticalDragDistance)
                {
                    System.Windows.Controls.TreeViewItem item = ViewModelHelper.FindAncestor<System.Windows.Controls.TreeViewItem>(e.OriginalSource as System.Windows.DependencyObject);
                    if (item != null && item.DataContext is ATCGroupViewModel)
                    {
                        ATCGroupViewModel atcVM = (item.DataContext as ATCGroupViewModel);
                        System.Windows.DataObject dragData = new System.Windows.DataObject("ATCGroupViewModel_remove", atcVM);
                        System.Windows.DragDrop.DoDragDrop(item, dragData, System.Windows.DragDropEffects.Move);
                    }
                }
            }
        }

        private void tvATCGroups_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent("WorkAreaViewModel"))
            {
                ATCGroupViewModel atcVM = (sender as System.Windows.Controls.TreeViewItem).DataContext as ATCGroupViewModel;
                WorkAreaViewModel waVM = (e.Data.GetData("WorkAreaViewModel") as WorkAreaViewModel);
                bool bFound = false;
                foreach (WorkAreaViewModel workarea in atcVM.WorkAreas)
                {
                    if (workarea.Id == waVM.Id)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    atcVM.WorkAreas.Add(waVM);
                }
            }
        }

        private void Rename_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ATCGroupViewModel atcVM = (sender as System.Windows.FrameworkElement).Tag as ATCGroupViewModel;
            EditNameWindow enw = new EditNameWindow();
            enw.WindowTitle = "Edit ATC group name";
            enw.Input = atcVM.Name;
            enw.ShowDialog();
            if (enw.DialogResult != false)
                atcVM.Name = enw.Input;
        }

        protected override void OnGiveFeedback(System.Windows.GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);
            if (e.Effects.HasFlag(System.Windows.DragDropEffects.Move))
            {
                System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Hand);
            }
            else
            {
                System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.No);
            }
            e.Handled = true;
        }

        private class DragDropData
        {
            private WorkAreaViewModel _waVM;

            private ATCGroupViewModel _atcVM;

            public WorkAreaViewModel WaVM
            {
                get
                {
                    return _waVM;
                }

                set
                {
                    _waVM = value;
                }
            }

            public ATCGroupViewModel AtcVM
            {
                get
                {
                    return _atcVM;
                }

                set
                {
                    _atcVM = value;
                }
            }
        }
    }

    public class ATCCtrlViewModel
    {
        private System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase> _workareaCopies = new System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase>();

        private System.Collections.ObjectModel.ObservableCollection<ATCGroupViewModel> _atcGroups = new System.Collections.ObjectModel.ObservableCollection<ATCGroupViewModel>();

        public System.Collections.ObjectModel.ObservableCollection<WorkAreaViewModelBase> WorkAreaCopies
        {
            get
            {
                return _workareaCopies;
            }

            set
            {
                _workareaCopies = value;
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<ATCGroupViewModel> ATCGroups
        {
            get
            {
                return _atcGroups;
            }

            set
            {
                _atcGroups = value;
            }
        }
    }
}
