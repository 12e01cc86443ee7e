namespace PickMasterPP.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyor32 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyor32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyorcollection16 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyorcollection16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyorcollection32 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyorcollection32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyorcollectionfolder16 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyorcollectionfolder16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyorwarning16 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyorwarning16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyorwarning32 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyorwarning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyorworkarea16 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyorworkarea16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyorworkarea32 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyorworkarea32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyorworkareawarning16 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyorworkareawarning16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyorworkareawarning32 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyorworkareawarning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_cylinderproduct16 {
            get {
                object obj = ResourceManager.GetObject("PM_cylinderproduct16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_cylinderproduct32 {
            get {
                object obj = ResourceManager.GetObject("PM_cylinderproduct32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_deltarobot16 {
            get {
                object obj = ResourceManager.GetObject("PM_deltarobot16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_deltarobot32 {
            get {
                object obj = ResourceManager.GetObject("PM_deltarobot32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_deltarobotwarning16 {
            get {
                object obj = ResourceManager.GetObject("PM_deltarobotwarning16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_deltarobotwarning32 {
            get {
                object obj = ResourceManager.GetObject("PM_deltarobotwarning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_flowhandler16 {
            get {
                object obj = ResourceManager.GetObject("PM_flowhandler16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_flowhandler32 {
            get {
                object obj = ResourceManager.GetObject("PM_flowhandler32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_flowhandlercollection16 {
            get {
                object obj = ResourceManager.GetObject("PM_flowhandlercollection16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_flowhandlerwarning16 {
            get {
                object obj = ResourceManager.GetObject("PM_flowhandlerwarning16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_flowhandlerwarning32 {
            get {
                object obj = ResourceManager.GetObject("PM_flowhandlerwarning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_indexedflowhandler16 {
            get {
                object obj = ResourceManager.GetObject("PM_indexedflowhandler16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_indexedflowhandler32 {
            get {
                object obj = ResourceManager.GetObject("PM_indexedflowhandler32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_indexedflowhandlerwarning16 {
            get {
                object obj = ResourceManager.GetObject("PM_indexedflowhandlerwarning16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_indexedflowhandlerwarning32 {
            get {
                object obj = ResourceManager.GetObject("PM_indexedflowhandlerwarning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_indexedworkarea16 {
            get {
                object obj = ResourceManager.GetObject("PM_indexedworkarea16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_indexedworkarea32 {
            get {
                object obj = ResourceManager.GetObject("PM_indexedworkarea32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_indexedworkareawarning16 {
            get {
                object obj = ResourceManager.GetObject("PM_indexedworkareawarning16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_indexedworkareawarning32 {
            get {
                object obj = ResourceManager.GetObject("PM_indexedworkareawarning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_iosensor16 {
            get {
                object obj = ResourceManager.GetObject("PM_iosensor16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_iosensor32 {
            get {
                object obj = ResourceManager.GetObject("PM_iosensor32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_iosensorwarning16 {
            get {
                object obj = ResourceManager.GetObject("PM_iosensorwarning16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_iosensorwarning32 {
            get {
                object obj = ResourceManager.GetObject("PM_iosensorwarning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_job16 {
            get {
                object obj = ResourceManager.GetObject("PM_job16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_job32 {
            get {
                object obj = ResourceManager.GetObject("PM_job32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_jobwarning16 {
            get {
                object obj = ResourceManager.GetObject("PM_jobwarning16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_jobwarning32 {
            get {
                object obj = ResourceManager.GetObject("PM_jobwarning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_layout16 {
            get {
                object obj = ResourceManager.GetObject("PM_layout16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_layout32 {
            get {
                object obj = ResourceManager.GetObject("PM_layout32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_layoutcollection16 {
            get {
                object obj = ResourceManager.GetObject("PM_layoutcollection16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_loadbalancegroup16 {
            get {
                object obj = ResourceManager.GetObject("PM_loadbalancegroup16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_loadbalancegroup32 {
            get {
                object obj = ResourceManager.GetObject("PM_loadbalancegroup32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_pickingcontrollercollection16 {
            get {
                object obj = ResourceManager.GetObject("PM_pickingcontrollercollection16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_pickingcontrollercollection32 {
            get {
                object obj = ResourceManager.GetObject("PM_pickingcontrollercollection32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_productcollection16 {
            get {
                object obj = ResourceManager.GetObject("PM_productcollection16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_productcontainer16 {
            get {
                object obj = ResourceManager.GetObject("PM_productcontainer16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_productcontainer32 {
            get {
                object obj = ResourceManager.GetObject("PM_productcontainer32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_productflow16 {
            get {
                object obj = ResourceManager.GetObject("PM_productflow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_productflow32 {
            get {
                object obj = ResourceManager.GetObject("PM_productflow32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_robot16 {
            get {
                object obj = ResourceManager.GetObject("PM_robot16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_sensorcollection16 {
            get {
                object obj = ResourceManager.GetObject("PM_sensorcollection16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ProgrammingBrowser_Caption {
            get {
                return ResourceManager.GetString("ProgrammingBrowser_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ProjectSetting_VersionHistory {
            get {
                return ResourceManager.GetString("ProjectSetting_VersionHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_AddCamera {
            get {
                object obj = ResourceManager.GetObject("Rbn_AddCamera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_AddPosflow {
            get {
                object obj = ResourceManager.GetObject("Rbn_AddPosflow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_AddWa {
            get {
                object obj = ResourceManager.GetObject("Rbn_AddWa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Build_CellLayout_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Build_CellLayout_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Build_ImportLayout_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Build_ImportLayout_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Build_ImportPM5_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Build_ImportPM5_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Build_Job_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Build_Job_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Build_Job_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Build_Job_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Build_Job_Disabled_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Build_Job_Disabled_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_camera_r_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_camera_r_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CheckReach_Green_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CheckReach_Green_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CheckReach_Green_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CheckReach_Green_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CheckReach_Red_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CheckReach_Red_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CheckReach_Red_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CheckReach_Red_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CheckReach_Unkown_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CheckReach_Unkown_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CheckReach_Unkown_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CheckReach_Unkown_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CheckReachability_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CheckReachability_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CheckReachability_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CheckReachability_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CheckReachability_Settings_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CheckReachability_Settings_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Conveyor_32_new {
            get {
                object obj = ResourceManager.GetObject("Rbn_Conveyor_32_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CustomerizedFeeder_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CustomerizedFeeder_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CustomerizedFeeder_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CustomerizedFeeder_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CustomerizedGripper_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CustomerizedGripper_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CustomerizedGripper_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CustomerizedGripper_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CustomerizedModels_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CustomerizedModels_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_CustomerizedModels_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_CustomerizedModels_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Edit_Job_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Edit_Job_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_ext_sens_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_ext_sens_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Format_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Format_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Format_32_Error {
            get {
                object obj = ResourceManager.GetObject("Rbn_Format_32_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_General_About_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_General_About_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_General_Help_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_General_Help_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_General_Help_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_General_Help_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_General_HelpBook_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_General_HelpBook_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_General_HelpBook_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_General_HelpBook_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_General_Settings_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_General_Settings_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_IRC5_48x57 {
            get {
                object obj = ResourceManager.GetObject("Rbn_IRC5_48x57", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Layout_ArrangeFeeders_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Layout_ArrangeFeeders_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Layout_ArrangeFeeders_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Layout_ArrangeFeeders_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Library_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Library_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Library_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Library_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Modify_Item_Group_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Modify_Item_Group_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Modify_Item_Group_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Modify_Item_Group_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Modify_Pattern_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Modify_Pattern_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Modify_Pattern_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Modify_Pattern_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Modify_ProjectOverview_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Modify_ProjectOverview_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Modify_ProjectOverview_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Modify_ProjectOverview_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_PickMaster_Preview_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_PickMaster_Preview_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_PickMaster_Preview_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_PickMaster_Preview_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Report_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Report_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Report_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Report_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_SelectFeeders_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_SelectFeeders_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_SelectFeeders_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_SelectFeeders_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_SelectGripper_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_SelectGripper_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_SelectGripper_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_SelectGripper_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Settings_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Settings_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Settings_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Settings_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Simulate_OperatorInterface_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Simulate_OperatorInterface_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Simulate_OperatorInterface_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Simulate_OperatorInterface_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Simulate_Pause_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Simulate_Pause_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Simulate_Reset_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Simulate_Reset_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Simulate_Start_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Simulate_Start_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Simulate_Start_Disabled_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Simulate_Start_Disabled_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Simulate_Stop_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Simulate_Stop_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Transfer_Download_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Transfer_Download_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Transfer_Download_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Transfer_Download_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Transfer_Export_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Transfer_Export_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Transfer_Link_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Transfer_Link_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Transfer_Upload_16 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Transfer_Upload_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rbn_Transfer_Upload_32 {
            get {
                object obj = ResourceManager.GetObject("Rbn_Transfer_Upload_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RecordedFlow_FlowLoaded {
            get {
                return ResourceManager.GetString("RecordedFlow_FlowLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RecordedFlow_FlowUnconfigured {
            get {
                return ResourceManager.GetString("RecordedFlow_FlowUnconfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RecordedFlow_IncompleteMapping {
            get {
                return ResourceManager.GetString("RecordedFlow_IncompleteMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RecordedFlow_NoFlowLoaded {
            get {
                return ResourceManager.GetString("RecordedFlow_NoFlowLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RefCoordSys_Local {
            get {
                return ResourceManager.GetString("RefCoordSys_Local", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_3DTool_Caption {
            get {
                return ResourceManager.GetString("Ribbon_3DTool_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_Advanced_LibraryHelp {
            get {
                return ResourceManager.GetString("Ribbon_Advanced_LibraryHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_BuildLine {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_BuildLine_AddCamera {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_BuildLine_AddController_VCControllers {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddController_VCControllers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_BuildLine_AddConveyor {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddConveyor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_BuildLine_AddConveyor_Library {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddConveyor_Library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_BuildLine_AddConvWa_ConvWas {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddConvWa_ConvWas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_BuildLine_AddGripper {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddGripper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Ribbon_BuildLine_AddIndexedWa_IndexedWas {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddIndexedWa_IndexedWas", resourceCulture);
            }
        }
    }
}
