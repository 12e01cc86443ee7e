/*
 * Serves the distribution control as both its data source and a value converter. It exposes the
 * work areas, items and flow for binding, forwards Policy to the flow, and turns a tree-node
 * TextBlock into tooltip text. Plain work areas and bypass nodes get a collapsed tooltip, ATC
 * groups list their member names, and load-balance groups list each member's share of the group as
 * a percentage. RebalanceStrategyConverter maps the policy to and from the checked state of one
 * option per policy, and the converter parameter chooses which option.
 */
using PickMasterPP.DataLayer;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PickMasterPP.WPFControls
{
    public class DistributionCtrlViewModel : IValueConverter
    {
        #region binding params
        /// <summary>
        /// The distribution control constructor replaces this with the caller's collection.
        /// </summary>
        private ObservableCollection<WorkAreaViewModelBase> _workareas = new ObservableCollection<WorkAreaViewModelBase>();

        public ObservableCollection<WorkAreaViewModelBase> WorkAreas
        {
            get { return _workareas; }
            set { _workareas = value; }
        }
        private ObservableCollection<ItemViewModel> _items = new ObservableCollection<ItemViewModel>();
        public ObservableCollection<ItemViewModel> Items
        {
            get { return _items; }
        }
        public PositionFlowViewModel Flow { get; set; }
        /// <summary>
        /// Flow must be set before Policy is read or written, because both accessors go straight
        /// through to it.
        /// </summary>
        public LoadBalancePolicy Policy 
        {
            get
            {
                return this.Flow.Policy;
            }
            set
            {
                this.Flow.Policy = value;
            }
        }
        #endregion
  
        /// <summary>
        /// Expects the bound value to be a TextBlock inside a tree node, with a ToolTip object as
        /// its tooltip. Returns null for a null value, and an empty string when no enclosing node
        /// is found or when the node's data is of none of the listed types.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            string tooltip = string.Empty;
            // Find the tree view item and add the tool tip
            TreeViewItem treeViewItem = ViewModelHelper.FindAncestor<TreeViewItem>(value as DependencyObject);
            if(treeViewItem != null)
            {
                TextBlock txtBlock = value as TextBlock;
                ToolTip t = txtBlock.ToolTip as ToolTip;
                // Made visible first and collapsed again only for plain work areas and bypass, so
                // every other node type keeps its tooltip visible.
                t.Visibility = Visibility.Visible;
                
                if(treeViewItem.DataContext is WorkAreaViewModel || treeViewItem.DataContext is ByPassViewModel)
                {
                    t.Visibility = Visibility.Collapsed;
                }
                else if(treeViewItem.DataContext is ATCGroupViewModel)
                {
                    ATCGroupViewModel atcGroup = treeViewItem.DataContext as ATCGroupViewModel;
                    string WorkAreasStr = string.Empty;
                    foreach(WorkAreaViewModel wa in atcGroup.WorkAreas)
                    {
                        // Each name goes on its own line, so members A and B give
                        // "Workareas:\nA\nB".
                        WorkAreasStr = string.Format("{0}\n{1}", WorkAreasStr, wa.Name);
                    }
                    tooltip = "Workareas:" + WorkAreasStr;
                }
                else if(treeViewItem.DataContext is LoadBalanceGroupViewModel)
                {
                    tooltip = CreateLoadBalanceGroupToolTip(treeViewItem.DataContext as LoadBalanceGroupViewModel);
                }
            }
            return tooltip;
        }

        /// <summary>
        /// Groups the members by Id and writes one line per group with its share of all members:
        /// work areas first, then one line for all bypass entries, then ATC groups. With members A,
        /// A, B and one bypass the lines read A: 50%, B: 25% and bypass: 25%. An empty group yields
        /// just "Load balance:".
        /// </summary>
        private string CreateLoadBalanceGroupToolTip(LoadBalanceGroupViewModel lbGroupVM)
        {
            Dictionary<string, List<WorkAreaViewModel>> dict = new Dictionary<string, List<WorkAreaViewModel>>();
            List<ByPassViewModel> bypassList = new List<ByPassViewModel>();
            Dictionary<string, List<ATCGroupViewModel>> atcDict = new Dictionary<string, List<ATCGroupViewModel>>();
            string tooltip = string.Empty;

            // The denominator counts every member, including any that match none of the three
            // types below.
            int nWorkAreaCount = lbGroupVM.WorkAreas.Count;
            string lbGroupWaStr = string.Empty;

            foreach (WorkAreaViewModelBase waBase in lbGroupVM.WorkAreas)
            {
                if (waBase is WorkAreaViewModel)
                {
                    if (dict.ContainsKey(waBase.Id) == true)
                    {
                        dict[waBase.Id].Add(waBase as WorkAreaViewModel);
                    }
                    else
                    {
                        List<WorkAreaViewModel> list = new List<WorkAreaViewModel>();
                        list.Add(waBase as WorkAreaViewModel);
                        dict.Add(waBase.Id, list);
                    }
                }
                else if(waBase is ByPassViewModel)
                {
                    bypassList.Add(waBase as ByPassViewModel);
                }
                else if (waBase is ATCGroupViewModel)
                {
                    if (atcDict.ContainsKey(waBase.Id) == true)
                    {
                        atcDict[waBase.Id].Add(waBase as ATCGroupViewModel);
                    }
                    else
                    {
                        List<ATCGroupViewModel> list = new List<ATCGroupViewModel>();
                        list.Add(waBase as ATCGroupViewModel);
                        atcDict.Add(waBase.Id, list);
                    }
                }
            }

            foreach (string key in dict.Keys)
            {
                string name = dict[key][0].Name;
                lbGroupWaStr = string.Format("{0}\n{1}: {2:P0}", lbGroupWaStr, name, (float)dict[key].Count / (float)nWorkAreaCount);
            }
            int bypassCount = bypassList.Count;
            if( bypassCount > 0)
            {
                // All bypass entries share one line, labelled with the first entry's name.
                ByPassViewModel bypass = bypassList[0] as ByPassViewModel;
                lbGroupWaStr = string.Format("{0}\n{1}: {2:P0}", lbGroupWaStr, bypass.Name,  (float)bypassCount / (float)nWorkAreaCount);
            }

            foreach(string key in atcDict.Keys)
            {
                string name = atcDict[key][0].Name;
                lbGroupWaStr = string.Format("{0}\n{1}: {2:P0}", lbGroupWaStr, name, (float)atcDict[key].Count / (float)nWorkAreaCount);
            }

            tooltip = "Load balance:" + lbGroupWaStr;
            return tooltip;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class RebalanceStrategyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns false for a null value or parameter, and for any parameter other than the
            // three policy names.
            if (value == null || parameter == null)
                return false;
            if (parameter.ToString() == "AllWa" && (LoadBalancePolicy)value == LoadBalancePolicy.AllWa)
                return true;
            if (parameter.ToString() == "RunningAndPausedWa" && (LoadBalancePolicy)value == LoadBalancePolicy.RunningAndPausedWa)
                return true;
            if (parameter.ToString() == "RunningWa" && (LoadBalancePolicy)value == LoadBalancePolicy.RunningWa)
                return true;
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
                return null;

            // Only a checked option yields a policy; an unchecked one returns null.
            if (parameter.ToString() == "AllWa" && (bool)value)
                return LoadBalancePolicy.AllWa;
            if (parameter.ToString() == "RunningAndPausedWa" && (bool)value)
                return LoadBalancePolicy.RunningAndPausedWa;
            if (parameter.ToString() == "RunningWa" && (bool)value)
                return LoadBalancePolicy.RunningWa;
            return null;
        }
    }
}
