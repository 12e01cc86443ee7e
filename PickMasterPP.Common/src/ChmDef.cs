namespace PickMasterPP.Common
{
    /// <summary>
    /// Help topic page names. Several topics share one page, for example four job topics all open
    /// doc18.html and doc26.html serves the hotspot and virtual settings topics, so changing one
    /// page name can move more than one topic.
    /// </summary>
    public class ChmDef
    {
        #region CHM Topic Definitions

	    public const string Topic_ControllerProperties       = "doc10.html";  // Controller properties
        public const string Topic_ToolProperties             = "doc11.html";  // Tool properties
	    public const string Topic_ConveyorProperties         = "doc12.html";  // Conveyor properties
	    public const string Topic_ConveyorHotspots           = "doc26.html";  // Conveyor hotspot description
	    public const string Topic_ConveyorWorkAreaProperties = "doc13.html";  // Conveyor work area properties
	    public const string Topic_IndexedWorkAreaProperties  = "doc13.html";  // Indexed work area properties
	    public const string Topic_IndexedWorkAreaHotspots    = "doc26.html";  // Indexed work area hotspot description
        public const string Topic_CameraProperties           = "doc14.html";  // Camera properties
        public const string Topic_IOSensorProperties         = "doc14.html";  // I/O sensor properties
        public const string Topic_ConveyorFlowHandlerProperties  = "doc15.html";  // Conveyor flow handler properties
        public const string Topic_IndexedFlowHandlerProperties   = "doc15.html";  // Indexed flow handler properties

        public const string Topic_ItemManager  = "doc16.html";    // Item manager dialog
        public const string Topic_PatternManager  = "doc17.html"; // Pattern manager dialog
        public const string Topic_EditLayout = "doc17.html"; // Layout properties dialog

        public const string Topic_EditJob     = "doc18.html";    // Job properties
        /// <summary>
        /// One declaration defines four constants that all point at the same job properties page.
        /// </summary>
        public const string Topic_JobRobotSettings = "doc18.html"     // jub robot settings
                          , Topic_JobConveyorWorkAreaProperties = "doc18.html"      // jub conveyor work area properties
                          , Topic_JobIndexedWorkAreaProperties = "doc18.html"       // jub indexed work area properties
                          , Topic_JobFlowHandlerDistributionSettings = "doc18.html"; // jub flow handler distribution settings


        public const string Topic_Calibration = "doc19.html"; // Calibration of the station

        public const string Topic_OperatorsInterface = "doc20.html"; // Summary for operator
        public const string Topic_FlowSettings = "doc21.html"; // Summary for Line Management

        public const string Topic_LibraryManager = "doc24.html"; //Summary for Library Manager

        public const string Topic_VirtualPickMasterSettings = "doc26.html"; //Summary for VirtualPickMaster Settings

        public const string Topic_HID_RAPID_PROGRAM = "doc31.html"; //Summary for PickMaster HID

        #endregion
    }
}
