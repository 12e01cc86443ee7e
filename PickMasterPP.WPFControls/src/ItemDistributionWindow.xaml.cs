/*
 * Hosts the item distribution editor in three tabs and works on copies, so the caller's groups
 * stay untouched until OK. UpdateDataToControls copies the ATC and load-balance groups, copies the
 * items against those group copies, and makes two separate copy lists of the plain work areas. It
 * then builds the Distribution, Load balance and ATC tabs in that order. OK publishes the group
 * copies through LBGroups and ATCGroups, and Cancel leaves those properties as they were. The two
 * name getters read the first distributor accepted by the first copied item.
 */
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PickMasterPP.WPFControls
{
    /// <summary>
    /// Interaction logic for ItemDistributionWindow.xaml
    /// </summary>
    public partial class ItemDistributionWindow : Window
    {
        public PositionFlowViewModel Flow
        {
            get;
            set;
        }

        /// <summary>
        /// Filled only with the copies made in UpdateDataToControls.
        /// </summary>
        private List<ItemViewModel> _itemVMs = new List<ItemViewModel>();

        public List<ItemViewModel> ItemVMs
        {
            get { return _itemVMs; }
        }

        private ObservableCollection<LoadBalanceGroupViewModel> _lbGroups = new ObservableCollection<LoadBalanceGroupViewModel>();

        public ObservableCollection<LoadBalanceGroupViewModel> LBGroups
        {
            get { return _lbGroups; }
            set { _lbGroups = value; }
        }

        private ObservableCollection<ATCGroupViewModel> _atcGroups = new ObservableCollection<ATCGroupViewModel>();

        public ObservableCollection<ATCGroupViewModel> ATCGroups
        {
            get { return _atcGroups; }
            set { _atcGroups = value; }
        }

        /// <summary>
        /// Working copies edited through all three tabs; OK swaps them into the public properties.
        /// </summary>
        private ObservableCollection<LoadBalanceGroupViewModel> _lbGroupsCopy = new ObservableCollection<LoadBalanceGroupViewModel>();
        private ObservableCollection<ATCGroupViewModel> _atcGroupsCopy = new ObservableCollection<ATCGroupViewModel>();

        public ItemDistributionWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Flow, LBGroups and ATCGroups are read here, so they must be set before the call; each
        /// call appends more copies and more tabs.
        /// </summary>
        public void UpdateDataToControls(List<ItemViewModel> itemVMs, ObservableCollection<WorkAreaViewModelBase> workareas)
        {
            foreach (ATCGroupViewModel vmOrg in ATCGroups)
            {
                ATCGroupViewModel vm = vmOrg.Copy();
                _atcGroupsCopy.Add(vm);
            }
            foreach (LoadBalanceGroupViewModel vmOrg in LBGroups)
            {
                LoadBalanceGroupViewModel vm = vmOrg.Copy();
                _lbGroupsCopy.Add(vm);
            }

            foreach(ItemViewModel vmOrg in itemVMs)
            {
                // Items are copied against the copied groups, so they are built after both group
                // lists.
                ItemViewModel vm = vmOrg.Copy(_atcGroupsCopy, _lbGroupsCopy);
                _itemVMs.Add(vm);
            }

            ObservableCollection<WorkAreaViewModelBase> workareasLB = new ObservableCollection<WorkAreaViewModelBase>();
            
            // Only plain work areas are copied, and groups and bypass entries are skipped. Both
            // copy lists are built before the DistributionCtrl constructor appends to workareas.
            foreach(WorkAreaViewModelBase waVMOrg in workareas)
            {
                if(waVMOrg is WorkAreaViewModel)
                {
                    WorkAreaViewModel waVM = (waVMOrg as WorkAreaViewModel).Copy();
                    workareasLB.Add(waVM);
                }
            }

            ObservableCollection<WorkAreaViewModelBase> workareasATC = new ObservableCollection<WorkAreaViewModelBase>();
            foreach (WorkAreaViewModelBase waVMOrg in workareas)
            {
                if (waVMOrg is WorkAreaViewModel)
                {
                    WorkAreaViewModel waVM = (waVMOrg as WorkAreaViewModel).Copy();
                    workareasATC.Add(waVM);
                }
            }


            // First create the distribution, then the load balance and then the ATC. Need to in this sequence

            // Create DistributionCtrl
            DistributionCtrl itemDistrCtrl = new DistributionCtrl(_itemVMs, workareas, _lbGroupsCopy, _atcGroupsCopy, this.Flow);
            TabItem TISocket1 = new TabItem();
            TISocket1.Content = itemDistrCtrl;
            TISocket1.Header = "Distribution";
            ctrlTabs.Items.Add(TISocket1);

            // Create LoadBlancing Control
            LoadBalanceCtrl lbCtrl = new LoadBalanceCtrl(workareasLB, this._lbGroupsCopy, this._atcGroupsCopy);
            // By now workareas also holds the group copies and the bypass entry that the
            // DistributionCtrl constructor appended, so the Distribution tab must be created first
            // for this tab to see them.
            lbCtrl.WorkAreas = workareas;
            TabItem TISocket2 = new TabItem();
            TISocket2.Content = lbCtrl;
            TISocket2.Header = "Load balance";
            ctrlTabs.Items.Add(TISocket2);

            ATCCtrl atcCtrl = new ATCCtrl(workareasATC, this._atcGroupsCopy);
            atcCtrl.WorkAreas = workareas;
            // The ATC tab also receives the load-balance tab's work area copies.
            atcCtrl.LBDistributors = workareasLB;
            TabItem TISocket3 = new TabItem();
            TISocket3.Content = atcCtrl;
            TISocket3.Header = "ATC";
            ctrlTabs.Items.Add(TISocket3);
        }

        public string GetDistributorTypeName()
        {
            // First() throws InvalidOperationException when there are no items. An item with no
            // accepted distributor yields "None", and any entry that fails the type checks below
            // falls through to "WA".
            WorkAreaViewModelBase waVM = _itemVMs.First().AcceptedWorkArea.WorkAreas.FirstOrDefault();
            if (waVM == null)
            {
                return "None";
            }
            if (waVM is LoadBalanceGroupViewModel)
            {
                return "LB";
            }
            if (waVM is ATCGroupViewModel)
            {
                return "ATC";
            }
            if (waVM is ByPassViewModel)
            {
                return "ByPass";
            }

            return "WA";
        }

        public string GetDistributionName()
        {
            // Returns null when the first item has no accepted distributor.
            WorkAreaViewModelBase waVM = _itemVMs.First().AcceptedWorkArea.WorkAreas.FirstOrDefault();
            if (waVM != null)
            {
                return waVM.Name;
            }

            return null;
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // The caller sees the edited copies only after OK.
            ATCGroups = _atcGroupsCopy;
            LBGroups = _lbGroupsCopy;
            DialogResult = true;
            return;
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            return;
        }

        private void helpBtn_Click(object sender, RoutedEventArgs e)
        {
            Helper.ShowSpecifiedHelpPage("doc18.html");
        }
    }
}
