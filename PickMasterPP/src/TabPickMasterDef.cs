/*
 * Holds the string identifiers that tie the add-in's ribbon tab, groups and buttons together,
 * sorted by comment into line building, product data, jobs, simulation, transfer, tools and help.
 * They are const, so their values are compiled into every assembly that uses them. The code that
 * creates a control and the code that handles it must therefore refer to the same constant.
 */
using System.Windows;
using DRAVEVIO.Robotics.RobotStudio.Environment;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Wrapper class for the Tab name definitions
    /// </summary>
    public class TabPickMasterDef
    {
        // Tabl ID
        public const string Rbn_ID = "PickMasterTab_ID";

        // Group ID for PickMaster Builder Tab
        // Line Group
        public const string Rbn_LineBuildGroup_ID = "Rbn_LineBuildGroup_ID";
        /// <summary>
        /// Grouping here exists only in the comments. The type has no nesting, so which group a
        /// button belongs to is decided where the ribbon is built.
        /// </summary>
        public const string Rbn_AddPickctrl_ID = "Rbn_AddPickctrl_ID";
        // Gripper
        public const string Rbn_AddGripper_ID = "Rbn_AddGripper_ID";
        /// <summary>
        /// Browse-library entries have identifiers separate from their add buttons, so each control
        /// keeps a distinct ID.
        /// </summary>
        public const string Rbn_AddGripper_BrowseLib_ID = "Rbn_AddGripper_BrowseLib_ID";
        // Conveyor
        public const string Rbn_AddConveyor_ID = "Rbn_AddConveyor_ID";
        public const string Rbn_AddConveyor_BrowseLib_ID = "Rbn_AddConveyor_BrowseLib_ID";
        // WorkArea
        public const string Rbn_AddWa_ID = "Rbn_AddWa_ID";
        /// <summary>
        /// Conveyor and indexed work areas each get their own identifier alongside the general
        /// add-work-area one.
        /// </summary>
        public const string Rbn_ConvWa_ID = "Rbn_ConvWa_ID";
        public const string Rbn_IxWa_ID = "Rbn_IxWa_ID";
        // Gripper Sensor
        public const string Rbn_AdSensor_ID = "Rbn_AdSensor_ID";
        
        // Pos Flow
        public const string Rbn_AddPosflow_ID = "Rbn_AddPosflow_ID";
        // Conv Flow
        public const string Rbn_AddConvFlow_ID = "Rbn_AddConvFlow_ID";
        // Ix Flow
        public const string Rbn_AddIxFlow_ID = "Rbn_AddIxFlow_ID";

        // Product Data Group
        public const string Rbn_ProductDataGroup_Items_ID = "Rbn_ProductDataGroup_Items";
        /// <summary>
        /// The string value differs from the field name. The value identifies the control, so
        /// renaming the field is harmless, but changing the string changes the control's identity.
        /// </summary>
        public const string Rbn_ProductDataGroup_ContainerPattern_ID = "Rbn_ProductDataGroup_PalletPattern";

       

        // Job Group
        public const string Rbn_JobGroup_ID = "Rbn_JobGroup_ID";
        public const string Rbn_AddJob_ID = "Rbn_AddJob_ID";
        public const string Rbn_EditJob_ID = "Rbn_EditJob_ID";
      
        /// <summary>
        /// The value is shorter than the field name; any lookup by string must use
        /// "Rbn_Job_Pop_ID".
        /// </summary>
        public const string Rbn_JobGroup_PopUp_ID = "Rbn_Job_Pop_ID";

        // Simulation
        public const string Rbn_SimulationGroup_ID = "Rbn_Simulation_ID";
        public const string Rbn_SimulationGroup_SimFlows_ID = "Rbn_Simulation_SimulatedFlows_ID";
        public const string Rbn_SimulationGroup_StartPopUp_ID = "Rbn_Simulation_StartPop_ID";
        public const string Rbn_SimulationGroup_QuickStart_ID = "Rbn_Simulation_QuickStart_ID";
        public const string Rbn_SimulationGroup_RecordViewer_ID = "Rbn_Simulation_RecordViewer_ID";
        public const string Rbn_SimulationGroup_OperatorInterface_ID = "Rbn_Simulation_OperatorInterface_ID";
        /// <summary>
        /// In this group the values drop "Group" and sometimes "Quick". For example,
        /// Rbn_SimulationGroup_QuickPause_ID holds "Rbn_Simulation_Pause_ID".
        /// </summary>
        public const string Rbn_SimulationGroup_QuickPause_ID = "Rbn_Simulation_Pause_ID";
        public const string Rbn_SimulationGroup_QuickStop_ID = "Rbn_Simulation_Stop_ID";
        public const string Rbn_SimulationGroup_QuickReset_ID = "Rbn_Simulation_Reset_ID";
        public const string Rbn_SimulationGroup_CalibrationPopUp_ID = "Rbn_Simulation_CalibrationPop_ID";
        public const string Rbn_SimulationGroup_QuickBaseFrameCal_ID = "Rbn_Simulation_QuickBaseFramCal_ID";
        public const string Rbn_SimulationGroup_EditCalibration_ID = "Rbn_Simulation_EditCalibration_ID";

        // Transfer
        public const string Rbn_TransferGroup_ID = "Rbn_Transfer_ID";
        /// <summary>
        /// Export is the only identifier in the transfer group besides the group itself.
        /// </summary>
        public const string Rbn_TransferGroup_Export_ID = "Rbn_Transfer_Export_ID";

        // Tools
        // Pick Master 3D Tool
        public const string Rbn_3DTool_ID = "Rbn_3DTool_ID";
        // Advanced Tool
        public const string Rbn_AdvancedToolGroup_ID = "Rbn_AdvancedToolGroup_ID";
        public const string Rbn_Library_ID = "Rbn_Library_ID";
      

        // Help Group
        public const string Rbn_HelpGroup_ID = "Rbn_HelpGroup_ID";
        /// <summary>
        /// Help and About are the two buttons in the help group.
        /// </summary>
        public const string Rbn_HelpGroup_Help_ID = "Rbn_HelpGroup_Help_ID";
        public const string Rbn_HelpGroup_About_ID = "Rbn_HelpGroup_About_ID";
    }
}
