namespace PickMasterPP.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string Ribbon_BuildLine_AddIosensor_Iosensors {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddIosensor_Iosensors", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_AddPickctrl {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddPickctrl", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_AddPosflow {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddPosflow", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_AddSensor_CameraLibrary {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddSensor_CameraLibrary", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_AddTool_Library {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddTool_Library", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_AddWa {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_AddWa", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_BrowseConveyorLibHelp {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_BrowseConveyorLibHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_BrowseGripperLibHelp {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_BrowseGripperLibHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_BrowseLib {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_BrowseLib", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_BrowseToolLibHelp {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_BrowseToolLibHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_CamPosDet {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_CamPosDet", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_CnvWa {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_CnvWa", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_ConvFlow {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_ConvFlow", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_IoPosDet {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_IoPosDet", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_IxFlow {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_IxFlow", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_IxWa {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_IxWa", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_NoPosDet {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_NoPosDet", resourceCulture);
            }
        }
        
        internal static string Ribbon_BuildLine_PickctrlTempl {
            get {
                return ResourceManager.GetString("Ribbon_BuildLine_PickctrlTempl", resourceCulture);
            }
        }
        
        internal static string Ribbon_ContainerPatterns_Data {
            get {
                return ResourceManager.GetString("Ribbon_ContainerPatterns_Data", resourceCulture);
            }
        }
        
        internal static string Ribbon_DisableReason_NoCnvFlowHandler {
            get {
                return ResourceManager.GetString("Ribbon_DisableReason_NoCnvFlowHandler", resourceCulture);
            }
        }
        
        internal static string Ribbon_DisableReason_NoItemForJob {
            get {
                return ResourceManager.GetString("Ribbon_DisableReason_NoItemForJob", resourceCulture);
            }
        }
        
        internal static string Ribbon_DisableReason_NoJob {
            get {
                return ResourceManager.GetString("Ribbon_DisableReason_NoJob", resourceCulture);
            }
        }
        
        internal static string Ribbon_DisableReason_NoRobot {
            get {
                return ResourceManager.GetString("Ribbon_DisableReason_NoRobot", resourceCulture);
            }
        }
        
        internal static string Ribbon_DisableReason_NoRobotWithTool {
            get {
                return ResourceManager.GetString("Ribbon_DisableReason_NoRobotWithTool", resourceCulture);
            }
        }
        
        internal static string Ribbon_DisableReason_NoSimulationIsRunning {
            get {
                return ResourceManager.GetString("Ribbon_DisableReason_NoSimulationIsRunning", resourceCulture);
            }
        }
        
        internal static string Ribbon_DisableReason_NoVPMInstallationFound {
            get {
                return ResourceManager.GetString("Ribbon_DisableReason_NoVPMInstallationFound", resourceCulture);
            }
        }
        
        internal static string Ribbon_DisableReason_OperatorsInterfaceAvailable {
            get {
                return ResourceManager.GetString("Ribbon_DisableReason_OperatorsInterfaceAvailable", resourceCulture);
            }
        }
        
        internal static string Ribbon_DisableReason_SimulationIsRunning {
            get {
                return ResourceManager.GetString("Ribbon_DisableReason_SimulationIsRunning", resourceCulture);
            }
        }
        
        internal static string Ribbon_ExportHelp {
            get {
                return ResourceManager.GetString("Ribbon_ExportHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Help {
            get {
                return ResourceManager.GetString("Ribbon_Help", resourceCulture);
            }
        }
        
        internal static string Ribbon_Help_About {
            get {
                return ResourceManager.GetString("Ribbon_Help_About", resourceCulture);
            }
        }
        
        internal static string Ribbon_Help_HelpHelp {
            get {
                return ResourceManager.GetString("Ribbon_Help_HelpHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_ItemContainer_Data {
            get {
                return ResourceManager.GetString("Ribbon_ItemContainer_Data", resourceCulture);
            }
        }
        
        internal static string Ribbon_ItemData {
            get {
                return ResourceManager.GetString("Ribbon_ItemData", resourceCulture);
            }
        }
        
        internal static string Ribbon_Job_ContainerPatternsHelp {
            get {
                return ResourceManager.GetString("Ribbon_Job_ContainerPatternsHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Job_ItemsContainersHelp {
            get {
                return ResourceManager.GetString("Ribbon_Job_ItemsContainersHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Job_JobHelp {
            get {
                return ResourceManager.GetString("Ribbon_Job_JobHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Library {
            get {
                return ResourceManager.GetString("Ribbon_Library", resourceCulture);
            }
        }
        
        internal static string Ribbon_Line_ControllerHelp {
            get {
                return ResourceManager.GetString("Ribbon_Line_ControllerHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Line_ConveyorHelp {
            get {
                return ResourceManager.GetString("Ribbon_Line_ConveyorHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Line_FlowHandlerHelp {
            get {
                return ResourceManager.GetString("Ribbon_Line_FlowHandlerHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Line_GripperHelp {
            get {
                return ResourceManager.GetString("Ribbon_Line_GripperHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Line_SensorHelp {
            get {
                return ResourceManager.GetString("Ribbon_Line_SensorHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Line_WorkAreaHelp {
            get {
                return ResourceManager.GetString("Ribbon_Line_WorkAreaHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Miscellaneous {
            get {
                return ResourceManager.GetString("Ribbon_Miscellaneous", resourceCulture);
            }
        }
        
        internal static string Ribbon_Position_Flow {
            get {
                return ResourceManager.GetString("Ribbon_Position_Flow", resourceCulture);
            }
        }
        
        internal static string Ribbon_Programming {
            get {
                return ResourceManager.GetString("Ribbon_Programming", resourceCulture);
            }
        }
        
        internal static string Ribbon_Programming_AddJob {
            get {
                return ResourceManager.GetString("Ribbon_Programming_AddJob", resourceCulture);
            }
        }
        
        internal static string Ribbon_Programming_AddJobHelp {
            get {
                return ResourceManager.GetString("Ribbon_Programming_AddJobHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Programming_EditJob {
            get {
                return ResourceManager.GetString("Ribbon_Programming_EditJob", resourceCulture);
            }
        }
        
        internal static string Ribbon_Programming_EditJobHelp {
            get {
                return ResourceManager.GetString("Ribbon_Programming_EditJobHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation {
            get {
                return ResourceManager.GetString("Ribbon_Simulation", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_CalBaseFramesHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_CalBaseFramesHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_Calibrate {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_Calibrate", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_CalibrateHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_CalibrateHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_CreateSimFlow {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_CreateSimFlow", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_EditBaseFrameCal {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_EditBaseFrameCal", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_EditBaseFrameCalHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_EditBaseFrameCalHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_EditSimFlow {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_EditSimFlow", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_Flows {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_Flows", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_FlowsHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_FlowsHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_OperatorInterface {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_OperatorInterface", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_PauseHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_PauseHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_QuickBaseFrameCal {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_QuickBaseFrameCal", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_QuickFlows {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_QuickFlows", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_QuickPause {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_QuickPause", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_QuickReset {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_QuickReset", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_QuickStart {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_QuickStart", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_QuickStartHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_QuickStartHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_QuickStartInfo {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_QuickStartInfo", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_QuickStop {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_QuickStop", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_RecordAsViewer {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_RecordAsViewer", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_RecordViewerHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_RecordViewerHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_ResetHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_ResetHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_Speed_Custormized {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_Speed_Custormized", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_Speed_Full {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_Speed_Full", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_Speed_Low {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_Speed_Low", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_Speed_Mode {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_Speed_Mode", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_SpeedCustomHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_SpeedCustomHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_SpeedFullHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_SpeedFullHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_SpeedLowHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_SpeedLowHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_Start {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_Start", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_StartHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_StartHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_StartSettingHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_StartSettingHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Simulation_StopHelp {
            get {
                return ResourceManager.GetString("Ribbon_Simulation_StopHelp", resourceCulture);
            }
        }
        
        internal static string Ribbon_Transfer {
            get {
                return ResourceManager.GetString("Ribbon_Transfer", resourceCulture);
            }
        }
        
        internal static string Ribbon_Transfer_Export {
            get {
                return ResourceManager.GetString("Ribbon_Transfer_Export", resourceCulture);
            }
        }
        
        internal static string Ribbon_Transfer_ExportHelp {
            get {
                return ResourceManager.GetString("Ribbon_Transfer_ExportHelp", resourceCulture);
            }
        }
        
        internal static string RobotSetting_AddRAPID {
            get {
                return ResourceManager.GetString("RobotSetting_AddRAPID", resourceCulture);
            }
        }
        
        internal static string RobotSetting_AddRAPIDHelp {
            get {
                return ResourceManager.GetString("RobotSetting_AddRAPIDHelp", resourceCulture);
            }
        }
        
        internal static string RobotSetting_Controller {
            get {
                return ResourceManager.GetString("RobotSetting_Controller", resourceCulture);
            }
        }
        
        internal static string RobotSetting_EditRAPID {
            get {
                return ResourceManager.GetString("RobotSetting_EditRAPID", resourceCulture);
            }
        }
        
        internal static string RobotSetting_EditRAPIDHelp {
            get {
                return ResourceManager.GetString("RobotSetting_EditRAPIDHelp", resourceCulture);
            }
        }
        
        internal static string RobotSetting_ExportRAPID {
            get {
                return ResourceManager.GetString("RobotSetting_ExportRAPID", resourceCulture);
            }
        }
        
        internal static string RobotSetting_ExportRAPIDHelp {
            get {
                return ResourceManager.GetString("RobotSetting_ExportRAPIDHelp", resourceCulture);
            }
        }
        
        internal static string RobotSetting_FullSpeed {
            get {
                return ResourceManager.GetString("RobotSetting_FullSpeed", resourceCulture);
            }
        }
        
        internal static string RobotSetting_FullSpeedHelp {
            get {
                return ResourceManager.GetString("RobotSetting_FullSpeedHelp", resourceCulture);
            }
        }
        
        internal static string RobotSetting_LowSpeed {
            get {
                return ResourceManager.GetString("RobotSetting_LowSpeed", resourceCulture);
            }
        }
        
        internal static string RobotSetting_RAPID {
            get {
                return ResourceManager.GetString("RobotSetting_RAPID", resourceCulture);
            }
        }
        
        internal static string RobotSetting_RAPIDEditor {
            get {
                return ResourceManager.GetString("RobotSetting_RAPIDEditor", resourceCulture);
            }
        }
        
        internal static string RobotSetting_RAPIDEditorHelp {
            get {
                return ResourceManager.GetString("RobotSetting_RAPIDEditorHelp", resourceCulture);
            }
        }
        
        internal static string RobotSetting_Robot {
            get {
                return ResourceManager.GetString("RobotSetting_Robot", resourceCulture);
            }
        }
        
        internal static string RobotSetting_Speed {
            get {
                return ResourceManager.GetString("RobotSetting_Speed", resourceCulture);
            }
        }
        
        internal static string RobotSetting_SpeedHelp {
            get {
                return ResourceManager.GetString("RobotSetting_SpeedHelp", resourceCulture);
            }
        }
        
        internal static string RobotSetting_TabMotion {
            get {
                return ResourceManager.GetString("RobotSetting_TabMotion", resourceCulture);
            }
        }
        
        internal static string RobotSetting_UseRAPID {
            get {
                return ResourceManager.GetString("RobotSetting_UseRAPID", resourceCulture);
            }
        }
        
        internal static byte[] Rotation {
            get {
                object obj = ResourceManager.GetObject("Rotation", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string SelectJob_Job {
            get {
                return ResourceManager.GetString("SelectJob_Job", resourceCulture);
            }
        }
        
        internal static string Signals_MsgSignalsAreInvalid {
            get {
                return ResourceManager.GetString("Signals_MsgSignalsAreInvalid", resourceCulture);
            }
        }
        
        internal static string Signals_MsgSignalsAreValid {
            get {
                return ResourceManager.GetString("Signals_MsgSignalsAreValid", resourceCulture);
            }
        }
        
        internal static string Simulation_CreateFlow {
            get {
                return ResourceManager.GetString("Simulation_CreateFlow", resourceCulture);
            }
        }
        
        internal static string Simulation_Ctrl_NotReady {
            get {
                return ResourceManager.GetString("Simulation_Ctrl_NotReady", resourceCulture);
            }
        }
        
        internal static string Tab_Jobs {
            get {
                return ResourceManager.GetString("Tab_Jobs", resourceCulture);
            }
        }
        
        internal static string Tab_Line {
            get {
                return ResourceManager.GetString("Tab_Line", resourceCulture);
            }
        }
        
        internal static string Tab_Online {
            get {
                return ResourceManager.GetString("Tab_Online", resourceCulture);
            }
        }
        
        internal static string Title_About_AboutPMPP {
            get {
                return ResourceManager.GetString("Title_About_AboutPMPP", resourceCulture);
            }
        }
        
        internal static string Title_AddJob_AddItem {
            get {
                return ResourceManager.GetString("Title_AddJob_AddItem", resourceCulture);
            }
        }
        
        internal static string Title_AddJob_AddPattern {
            get {
                return ResourceManager.GetString("Title_AddJob_AddPattern", resourceCulture);
            }
        }
        
        internal static string Title_AddSimProdFlow_AddContainer {
            get {
                return ResourceManager.GetString("Title_AddSimProdFlow_AddContainer", resourceCulture);
            }
        }
        
        internal static string Title_AddSimProdFlow_AddItem {
            get {
                return ResourceManager.GetString("Title_AddSimProdFlow_AddItem", resourceCulture);
            }
        }
        
        internal static string Title_Calibrate_Baseframe {
            get {
                return ResourceManager.GetString("Title_Calibrate_Baseframe", resourceCulture);
            }
        }
        
        internal static string Title_Cnv_EditIOSignals {
            get {
                return ResourceManager.GetString("Title_Cnv_EditIOSignals", resourceCulture);
            }
        }
        
        internal static string Title_ConvFlow_Manager {
            get {
                return ResourceManager.GetString("Title_ConvFlow_Manager", resourceCulture);
            }
        }
        
        internal static string Title_ConvWA_EditIOSignals {
            get {
                return ResourceManager.GetString("Title_ConvWA_EditIOSignals", resourceCulture);
            }
        }
        
        internal static string Title_ConvWA_Manager {
            get {
                return ResourceManager.GetString("Title_ConvWA_Manager", resourceCulture);
            }
        }
        
        internal static string Title_IdxWA_EditIOSignals {
            get {
                return ResourceManager.GetString("Title_IdxWA_EditIOSignals", resourceCulture);
            }
        }
        
        internal static string Title_IdxWA_Manager {
            get {
                return ResourceManager.GetString("Title_IdxWA_Manager", resourceCulture);
            }
        }
        
        internal static string Title_IOSignal_CreateNewIO {
            get {
                return ResourceManager.GetString("Title_IOSignal_CreateNewIO", resourceCulture);
            }
        }
        
        internal static string Title_IxFlow_Manager {
            get {
                return ResourceManager.GetString("Title_IxFlow_Manager", resourceCulture);
            }
        }
        
        internal static string Title_OperatorInterface_SelectJob {
            get {
                return ResourceManager.GetString("Title_OperatorInterface_SelectJob", resourceCulture);
            }
        }
        
        internal static string Title_Pattern_EditLayout {
            get {
                return ResourceManager.GetString("Title_Pattern_EditLayout", resourceCulture);
            }
        }
        
        internal static string Title_Pattern_SelectItems {
            get {
                return ResourceManager.GetString("Title_Pattern_SelectItems", resourceCulture);
            }
        }
        
        internal static string Title_PosFlow_EditIOSignals {
            get {
                return ResourceManager.GetString("Title_PosFlow_EditIOSignals", resourceCulture);
            }
        }
        
        internal static string Title_ProjectSetting_Settings {
            get {
                return ResourceManager.GetString("Title_ProjectSetting_Settings", resourceCulture);
            }
        }
        
        internal static string Title_Recorded_flow {
            get {
                return ResourceManager.GetString("Title_Recorded_flow", resourceCulture);
            }
        }
        
        internal static string Title_RobotSettings {
            get {
                return ResourceManager.GetString("Title_RobotSettings", resourceCulture);
            }
        }
        
        internal static string Title_SimProdFlow_EditLayout {
            get {
                return ResourceManager.GetString("Title_SimProdFlow_EditLayout", resourceCulture);
            }
        }
        
        internal static string Title_Tool_EditIOSignals {
            get {
                return ResourceManager.GetString("Title_Tool_EditIOSignals", resourceCulture);
            }
        }
        
        internal static string Title_VirtualPickMaster_Settings {
            get {
                return ResourceManager.GetString("Title_VirtualPickMaster_Settings", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap TN_AddPosflow_16 {
            get {
                object obj = ResourceManager.GetObject("TN_AddPosflow_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Box_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Box_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Box_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Box_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_BoxGroup_16 {
            get {
                object obj = ResourceManager.GetObject("TN_BoxGroup_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_BoxGroup_32 {
            get {
                object obj = ResourceManager.GetObject("TN_BoxGroup_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_BoxStack_16 {
            get {
                object obj = ResourceManager.GetObject("TN_BoxStack_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_BoxStack_32 {
            get {
                object obj = ResourceManager.GetObject("TN_BoxStack_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_camera_r_16 {
            get {
                object obj = ResourceManager.GetObject("TN_camera_r_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Controller_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Controller_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Controller_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Controller_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Conveyor_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Conveyor_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Cyl_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Cyl_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Cyl_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Cyl_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_CylGroup_16 {
            get {
                object obj = ResourceManager.GetObject("TN_CylGroup_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_CylGroup_32 {
            get {
                object obj = ResourceManager.GetObject("TN_CylGroup_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Default_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Default_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_ext_sens_16 {
            get {
                object obj = ResourceManager.GetObject("TN_ext_sens_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederDefault_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederDefault_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederDefault_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederDefault_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederIn_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederIn_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederIn_32 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederIn_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederIn_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederIn_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederOut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederOut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederOut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederOut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederOut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederOut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederPallet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederPallet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederPallet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederPallet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederPallet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederPallet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederSheet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederSheet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederSheet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederSheet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_FeederSheet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_FeederSheet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Format_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Format_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Format_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Format_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_IOConnection_16 {
            get {
                object obj = ResourceManager.GetObject("TN_IOConnection_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_ItemGroup_16 {
            get {
                object obj = ResourceManager.GetObject("TN_ItemGroup_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
