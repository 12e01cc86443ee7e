/*
 * Holds the editable settings of one WA as bindable properties, raising PropertyChanged with the
 * property's name after every assignment so a bound view refreshes. Most setters just store the
 * value and notify. The pick and place flags, when set true, also rewrite the header and the two
 * caption properties, and IsIxWA toggles CnvSettingsVisibility. These derived setters raise their
 * own notifications before the flag's own does. No setter compares old and new values, so
 * assigning an unchanged value still raises the event.
 */
using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using System.ComponentModel;

namespace PickMasterPP.WPFControls
{
    class WAPropertiesViewModel : INotifyPropertyChanged
    {
        private string m_waName;
        public string WaName
        {
            get
            {
                return m_waName;
            }
            set 
            {
                m_waName = value;
                NotifyPropertyChanged("WaName");
            }
        }

        private bool m_logActivate;
        public bool LogActivate
        {
            get
            {
                return m_logActivate;
            }
            set 
            {
                m_logActivate = value;
                NotifyPropertyChanged("LogActivate");
            }
        }

        private bool m_isPickWA;
        public bool IsPickWA
        {
            get
            {
                return m_isPickWA;
            }
            set 
            {
                m_isPickWA = value;
                // Only a true value rewrites the captions, and each caption raises its own change
                // event before IsPickWA does. Setting false leaves the earlier text in place, so
                // setting IsPickWA true and then false still shows "Pick settings".
                if (m_isPickWA == true)
                {
                    RobotSettingsHeader = "Pick settings";
                    FollowTimeText = "Pick time";
                    ZOffsetText = "Pick elevation";
                }
                NotifyPropertyChanged("IsPickWA");
            }
        }

        private bool m_isPlaceWA;
        public bool IsPlaceWA
        {
            get
            {
                return m_isPlaceWA;
            }
            set 
            {
                m_isPlaceWA = value;
                // Nothing clears IsPickWA here, and IsPickWA does not clear this flag, so both can
                // be true at once. The captions then follow whichever flag was last set true, e.g.
                // pick true then place true shows "Place settings".
                if (m_isPlaceWA == true)
                {
                    RobotSettingsHeader = "Place settings";
                    FollowTimeText = "Place time";
                    ZOffsetText = "Place elevation";
                }
                NotifyPropertyChanged("IsPlaceWA");
            }
        }

        private bool m_isIxWA;
        public bool IsIxWA
        {
            get
            {
                return m_isIxWA;
            }
            set 
            {
                m_isIxWA = value;
                // Unlike the pick and place flags, both branches assign, so CnvSettingsVisibility
                // always tracks this flag after its first assignment.
                if (m_isIxWA == true)
                {
                    // "Collapsed" and "Visible" are names of WPF Visibility values, which lets a
                    // binding convert the string into that type.
                    CnvSettingsVisibility = "Collapsed";
                }
                else
                {
                    CnvSettingsVisibility = "Visible";
                }
                NotifyPropertyChanged("IsIxWA");
            }
        }

        /// <summary>
        /// Stays null until IsIxWA is first assigned, since nothing else here sets it.
        /// </summary>
        private string m_cnvSettingsVisibility;
        public string CnvSettingsVisibility
        {
            get
            {
                return m_cnvSettingsVisibility;
            }
            set
            {
                m_cnvSettingsVisibility = value;
                NotifyPropertyChanged("CnvSettingsVisibility");
            }
        }

        private WACnvStart m_convStartOption;
        public WACnvStart ConvStartOption
        {
            get
            {
                return m_convStartOption;
            }
            set
            {
                m_convStartOption = value;
                NotifyPropertyChanged("ConvStartOption");
            }
        }

        private int m_enter;
        public int Enter
        {
            get
            {
                return m_enter;
            }
            set
            {
                m_enter = value;
                NotifyPropertyChanged("Enter");
            }
        }

        private int m_exit;
        public int Exit
        {
            get
            {
                return m_exit;
            }
            set
            {
                m_exit = value;
                NotifyPropertyChanged("Exit");
            }
        }

        private int m_convStart;
        public int ConvStart
        {
            get
            {
                return m_convStart;
            }
            set
            {
                m_convStart = value;
                NotifyPropertyChanged("ConvStart");
            }
        }

        private int m_convStop;
        public int ConvStop
        {
            get
            {
                return m_convStop;
            }
            set
            {
                m_convStop = value;
                NotifyPropertyChanged("ConvStop");
            }
        }

        /// <summary>
        /// This and the two caption fields stay null until IsPickWA or IsPlaceWA is set true.
        /// </summary>
        private string m_robotSettingsHeader;
        public string RobotSettingsHeader
        {
            get
            {
                return m_robotSettingsHeader;
            }
            set 
            {
                m_robotSettingsHeader = value;
                NotifyPropertyChanged("RobotSettingsHeader");
            }
        }

        private string m_zOffsetText;
        public string ZOffsetText
        {
            get
            {
                return m_zOffsetText;
            }
            set
            {
                m_zOffsetText = value;
                NotifyPropertyChanged("ZOffsetText");
            }
        }

        private string m_followTimeText;
        public string FollowTimeText
        {
            get
            {
                return m_followTimeText;
            }
            set
            {
                m_followTimeText = value;
                NotifyPropertyChanged("FollowTimeText");
            }
        }

        private float m_followTime;
        public float FollowTime
        {
            get
            {
                return m_followTime;
            }
            set
            {
                m_followTime = value;
                NotifyPropertyChanged("FollowTime");
            }
        }

        private float m_zOffset;
        public float ZOffset
        {
            get
            {
                return m_zOffset;
            }
            set
            {
                m_zOffset = value;
                NotifyPropertyChanged("ZOffset");
            }
        }

        private float m_vacActDelay;
        public float VacActDelay
        {
            get
            {
                return m_vacActDelay;
            }
            set
            {
                m_vacActDelay = value;
                NotifyPropertyChanged("VacActDelay");
            }
        }

        private float m_vacRevDelay;
        public float VacRevDelay
        {
            get
            {
                return m_vacRevDelay;
            }
            set 
            {
                m_vacRevDelay = value;
                NotifyPropertyChanged("VacRevDelay");
            }
        }

        private float m_vacOffDelay;
        public float VacOffDelay
        {
            get
            {
                return m_vacOffDelay;
            }
            set
            {
                m_vacOffDelay = value;
                NotifyPropertyChanged("VacOffDelay");
            }
        }

        /// <summary>
        /// Event to implement for observer pattern
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is function to notify all other subscribed object that property data has been changed
        /// </summary>
        /// <param name="info">Name of property that changed</param>
        private void NotifyPropertyChanged(string info)
        {
            // The event is null while nothing has subscribed, and invoking a null delegate would
            // throw NullReferenceException, so notifications before any binding attaches are
            // dropped.
            if (PropertyChanged != null)
            {
                // Passes this instance as sender. Callers pass names as string literals that must
                // exactly match the property names, or bound views will not refresh that property.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
