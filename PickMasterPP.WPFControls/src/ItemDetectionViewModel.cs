/*
 * Represents one detection choice. Its name is the text of the data object's Detection value, and
 * Detect starts off. Only Detect raises PropertyChanged.
 */
using System.Collections.ObjectModel;
using PickMasterPP.DataLayer;
using System.ComponentModel;
using System;

namespace PickMasterPP.WPFControls
{

    public class ItemDetectionViewModel : INotifyPropertyChanged
    {
        private string _name;
        private bool _detect;
        private ObservableCollection<WorkAreaViewModel> _workAreas = new ObservableCollection<WorkAreaViewModel>();

        /// <summary>
        /// Not set by the constructor, so it starts false until a caller sets it. Its changes are
        /// not notified.
        /// </summary>
        private bool _detectable;
         
        public ItemDetectionViewModel(ItemDetection itemDetection)
        {
            // Only this text is kept from the data object, so later changes to that object are not
            // reflected.
            _name = itemDetection.Detection.ToString();
            _detect = false;
        }
         


        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Tells if the detection should be used or not. Coupled to checkbox in GUI.
        /// </summary>
        public bool Detect
        {
            get { return _detect; }
            set { _detect = value; NotifyPropertyChanged("Detect"); }
        }

        /// <summary>
        /// Tells if the detection setting is settable
        /// </summary>
        public bool Detectable
        {
            get { return _detectable; }
            set {_detectable = value; }
        }

        public ObservableCollection<WorkAreaViewModel> WorkAreas
        {
            get
            {
                return _workAreas;
            }
            // Swapping the collection raises no notification.
            set
            {
                _workAreas = value;
            }
        }

        /// <summary>
        /// Appends without checking for duplicates.
        /// </summary>
        public void AddWorkArea(WorkAreaViewModel waVM)
        {
            WorkAreas.Add(waVM);
        }

       
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
