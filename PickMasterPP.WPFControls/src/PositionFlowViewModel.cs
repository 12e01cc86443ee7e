/*
 * Abstract base for a position flow. It carries the flow's name and id, its distributor text, the
 * distribution name, the load balance policy and the flow's item detections. The constructor sets
 * nothing, so subclasses fill these from their data objects through the public setters.
 */
using System.Collections.ObjectModel;
using PickMasterPP.DataLayer;
using System.ComponentModel;
using System;

namespace PickMasterPP.WPFControls
{
    public abstract class PositionFlowViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts empty, and the setter replaces it and notifies.
        /// </summary>
        private ObservableCollection<ItemDetectionViewModel> _itemDetections = new ObservableCollection<ItemDetectionViewModel>();
        private string _distributorType;
        private string _distributionName;
        private string _flowName;
        private string _id;
        private LoadBalancePolicy _policy;


        protected PositionFlowViewModel()
        {
           
        }

        public string DistributorType
        {
            get
            {
                return _distributorType;
            }
            set
            {
                // The stored text always gets the prefix, so assigning "X" reads back as
                // "Distributor: X".
                _distributorType = "Distributor: " + value;
                NotifyPropertyChanged("DistributorType");
            }
        }

        public string DistributionName
        {
            get
            {
                return _distributionName;
            }
            set
            {
                _distributionName = value;
                NotifyPropertyChanged("DistributionName");
            }
        }

        public string FlowName
        {
            get
            {
                return _flowName;
            }
            set
            {
                _flowName = value;
            }
        }

        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public ObservableCollection<ItemDetectionViewModel> ItemDetections
        {
            get
            {
                return _itemDetections;
            }
            set
            {
                _itemDetections = value;
                NotifyPropertyChanged("ItemDetections");
            }
        }

        public LoadBalancePolicy Policy
        {
            get { return _policy; }
            set { _policy = value; }
        }

        public bool DistrContextMenu
        {
            get;
            set;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Private, so subclasses cannot raise PropertyChanged. Only DistributorType,
        /// DistributionName and ItemDetections notify, while FlowName, Id, Policy and
        /// DistrContextMenu change silently.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

    }
}
