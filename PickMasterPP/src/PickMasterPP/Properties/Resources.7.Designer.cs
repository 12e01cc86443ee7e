namespace PickMasterPP.Properties {
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Returns the bitmap for TN_Project_ShortCut_Error_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Project_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Project_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Project_ShortCut_Error_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Project_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Project_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Rbt_140.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Rbt_140 {
            get {
                object obj = ResourceManager.GetObject("TN_Rbt_140", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Sheet_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Sheet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Sheet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Sheet_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Sheet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Sheet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_SheetGroup_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_SheetGroup_16 {
            get {
                object obj = ResourceManager.GetObject("TN_SheetGroup_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_SheetGroup_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_SheetGroup_32 {
            get {
                object obj = ResourceManager.GetObject("TN_SheetGroup_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Sheets_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Sheets_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Sheets_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Sheets_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Sheets_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Sheets_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_SheetStack_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_SheetStack_16 {
            get {
                object obj = ResourceManager.GetObject("TN_SheetStack_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_SheetStack_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_SheetStack_32 {
            get {
                object obj = ResourceManager.GetObject("TN_SheetStack_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Feeder_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Feeder_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Feeder_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Feeder_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Feeder_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Feeder_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Feeder_Error_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Feeder_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Feeder_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Feeders_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Feeders_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Feeders_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Feeders_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Feeders_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Feeders_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Flow_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Flow_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Flow_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Flow_Error_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Flow_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Flow_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Flows_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Flows_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Flows_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_PickSetting_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_PickSetting_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_PickSetting_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_PickSetting_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_PickSetting_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_PickSetting_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_PickSetting_Error_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_PickSetting_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_PickSetting_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_PickSetting_Error_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_PickSetting_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_PickSetting_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_PickSetting_ShortCut_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_PickSetting_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_PickSetting_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_PickSetting_ShortCut_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_PickSetting_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_PickSetting_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_PickSetting_ShortCut_Error_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_PickSetting_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_PickSetting_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_PickSetting_ShortCut_Error_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_PickSetting_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_PickSetting_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Tool_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Tool_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Tool_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Tool_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Tool_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Tool_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Tool_Error_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Tool_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Tool_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Task_Tool_ShortCut_Error_16.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Task_Tool_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Task_Tool_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap for TN_Virtual_PickMaster_32.
        /// </summary>
        internal static System.Drawing.Bitmap TN_Virtual_PickMaster_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Virtual_PickMaster_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tool Settings.
        /// </summary>
        internal static string Tool_Settings_Title {
            get {
                return ResourceManager.GetString("Tool_Settings_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} not defined in system parameters.
        /// </summary>
        internal static string ToolActivator_InvalidSigConfig {
            get {
                return ResourceManager.GetString("ToolActivator_InvalidSigConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to + Add New Tcp.
        /// </summary>
        internal static string ToolDataInfo_AddHelp {
            get {
                return ResourceManager.GetString("ToolDataInfo_AddHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Delete Tcp.
        /// </summary>
        internal static string ToolDataInfo_DelHelp {
            get {
                return ResourceManager.GetString("ToolDataInfo_DelHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Tcp&gt;.
        /// </summary>
        internal static string ToolDataInfo_Tcp {
            get {
                return ResourceManager.GetString("ToolDataInfo_Tcp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tcp Location.
        /// </summary>
        internal static string ToolDataInfo_TcpLocation {
            get {
                return ResourceManager.GetString("ToolDataInfo_TcpLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orientation.
        /// </summary>
        internal static string ToolDataInfo_TcpLocation_Orientation {
            get {
                return ResourceManager.GetString("ToolDataInfo_TcpLocation_Orientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string ToolDataInfo_TcpLocation_Position {
            get {
                return ResourceManager.GetString("ToolDataInfo_TcpLocation_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Tcp.
        /// </summary>
        internal static string ToolDataInfo_TcpName {
            get {
                return ResourceManager.GetString("ToolDataInfo_TcpName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tooldata Name already used.
        /// </summary>
        internal static string ToolDataInfo_TooldataNameAlreadyUsed {
            get {
                return ResourceManager.GetString("ToolDataInfo_TooldataNameAlreadyUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Container Patterns.
        /// </summary>
        internal static string TreeNode_ContainerPatterns {
            get {
                return ResourceManager.GetString("TreeNode_ContainerPatterns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller(s).
        /// </summary>
        internal static string TreeNode_Controllers {
            get {
                return ResourceManager.GetString("TreeNode_Controllers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Container(s).
        /// </summary>
        internal static string TreeNode_Conts {
            get {
                return ResourceManager.GetString("TreeNode_Conts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conveyor(s).
        /// </summary>
        internal static string TreeNode_Conveyors {
            get {
                return ResourceManager.GetString("TreeNode_Conveyors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Conveyor Name is already used..
        /// </summary>
        internal static string TreeNode_ConvNameUsed {
            get {
                return ResourceManager.GetString("TreeNode_ConvNameUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Conveyor Work Area Name is already used..
        /// </summary>
        internal static string TreeNode_ConvWANameUsed {
            get {
                return ResourceManager.GetString("TreeNode_ConvWANameUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conveyor Work Area(s).
        /// </summary>
        internal static string TreeNode_ConvWAs {
            get {
                return ResourceManager.GetString("TreeNode_ConvWAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller with the same name is already Selected.
        /// </summary>
        internal static string TreeNode_CtrlNameUsed {
            get {
                return ResourceManager.GetString("TreeNode_CtrlNameUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Indexing Conveyor Work Area Name is already used..
        /// </summary>
        internal static string TreeNode_IdxWANameUsed {
            get {
                return ResourceManager.GetString("TreeNode_IdxWANameUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indexing Conveyor Work Area(s).
        /// </summary>
        internal static string TreeNode_IdxWAs {
            get {
                return ResourceManager.GetString("TreeNode_IdxWAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item(s).
        /// </summary>
        internal static string TreeNode_Items {
            get {
                return ResourceManager.GetString("TreeNode_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Job &apos;{0}&apos;..
        /// </summary>
        internal static string TreeNode_JobEditJob {
            get {
                return ResourceManager.GetString("TreeNode_JobEditJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job(s).
        /// </summary>
        internal static string TreeNode_JobName {
            get {
                return ResourceManager.GetString("TreeNode_JobName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Job Name is already used..
        /// </summary>
        internal static string TreeNode_JobNameUsed {
            get {
                return ResourceManager.GetString("TreeNode_JobNameUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JOB(s).
        /// </summary>
        internal static string TreeNode_Jobs {
            get {
                return ResourceManager.GetString("TreeNode_Jobs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout(s).
        /// </summary>
        internal static string TreeNode_Layouts {
            get {
                return ResourceManager.GetString("TreeNode_Layouts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        internal static string TreeNode_LineName {
            get {
                return ResourceManager.GetString("TreeNode_LineName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pick Master(s).
        /// </summary>
        internal static string TreeNode_PickMasters {
            get {
                return ResourceManager.GetString("TreeNode_PickMasters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position Flow(s).
        /// </summary>
        internal static string TreeNode_PositionFlows {
            get {
                return ResourceManager.GetString("TreeNode_PositionFlows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product Flow(s).
        /// </summary>
        internal static string TreeNode_ProductFlows {
            get {
                return ResourceManager.GetString("TreeNode_ProductFlows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Warnings.
        /// </summary>
        internal static string TreeNode_ShowWarningReason {
            get {
                return ResourceManager.GetString("TreeNode_ShowWarningReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Virtual Pick Master.
        /// </summary>
        internal static string TreeNode_VirtualPickMaster {
            get {
                return ResourceManager.GetString("TreeNode_VirtualPickMaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Virtual Pick Master.
        /// </summary>
        internal static string TreeNode_VirtualPickMaster_Help {
            get {
                return ResourceManager.GetString("TreeNode_VirtualPickMaster_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm saving changes..
        /// </summary>
        internal static string UI_ConfirmSavingChanges {
            get {
                return ResourceManager.GetString("UI_ConfirmSavingChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm {0} values saving.
        /// </summary>
        internal static string UI_ConfirmSavingChangesFor {
            get {
                return ResourceManager.GetString("UI_ConfirmSavingChangesFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position Generator.
        /// </summary>
        internal static string WASignal_PositionGenerator {
            get {
                return ResourceManager.GetString("WASignal_PositionGenerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Idle.
        /// </summary>
        internal static string WASignal_QueueIdle {
            get {
                return ResourceManager.GetString("WASignal_QueueIdle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strobe.
        /// </summary>
        internal static string WASignal_Strobe {
            get {
                return ResourceManager.GetString("WASignal_Strobe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trig.
        /// </summary>
        internal static string WASignal_Trig {
            get {
                return ResourceManager.GetString("WASignal_Trig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        internal static string Wizard_BTN_Back {
            get {
                return ResourceManager.GetString("Wizard_BTN_Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string Wizard_BTN_Cancel {
            get {
                return ResourceManager.GetString("Wizard_BTN_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish.
        /// </summary>
        internal static string Wizard_BTN_Finish {
            get {
                return ResourceManager.GetString("Wizard_BTN_Finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        internal static string Wizard_BTN_Next {
            get {
                return ResourceManager.GetString("Wizard_BTN_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in page.
        /// </summary>
        internal static string Wizard_ErrorInPage {
            get {
                return ResourceManager.GetString("Wizard_ErrorInPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception.
        /// </summary>
        internal static string Wizard_Exception {
            get {
                return ResourceManager.GetString("Wizard_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WorkArea Hotspots.
        /// </summary>
        internal static string WorkAreaHotspots_Title {
            get {
                return ResourceManager.GetString("WorkAreaHotspots_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Work Area : .
        /// </summary>
        internal static string WorkAreaHotspots_WAName {
            get {
                return ResourceManager.GetString("WorkAreaHotspots_WAName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the byte array for Zoom.
        /// </summary>
        internal static byte[] Zoom {
            get {
                object obj = ResourceManager.GetObject("Zoom", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
