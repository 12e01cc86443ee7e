/*
 * Builds a custom ribbon tab for the RobotStudio host and handles every click and enable check on
 * it. InitTab creates the groups, popups, galleries and buttons. The Add* helpers register most
 * buttons in _cmdBarBtnList and attach the shared cmd_UpdateCommandUI and cmd_ExecuteCommand
 * handlers, so each of those handlers works by switching on the control Id. When the update
 * handler disables a button, it stores a reason in the static CmdId2DisableReason map, and
 * UIEnvironment_TrackCommandBarControl reads that reason back for the host's tooltip. The library
 * galleries are rebuilt on each UpdateContent from the .rslib files on disk, and each file button
 * carries its path as both Id and Tag. Callers must run InitTab before reading RibbonTab, and
 * UninitTab undoes the handler wiring and removes the groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Owns one ribbon tab instance. The constructor builds nothing visible, so InitTab has to be
    /// called before the tab can be handed to the host.
    /// </summary>
    public class TabPickMaster
    {
        #region Field
        /// <summary>
        /// Stays null until InitTab assigns it, so RibbonTab returns null for a freshly constructed
        /// object.
        /// </summary>
        RibbonTab _ribbonTab = null;

        /// <summary>
        /// Gallery popups and job buttons that InitTab creates and keeps for later use; the start
        /// and calibration galleries each also get a ClickButton.
        /// </summary>
        private CommandBarGalleryPopup m_startSimulationGalleryPopup;
        private CommandBarGalleryPopup m_calibrationGalleryPopup;
        private CommandBarGalleryPopup m_jobGalleryPopup;
        private CommandBarButton m_addJobButton;
        private CommandBarButton m_editJobButton;

        /// <summary>
        /// Library galleries whose UpdateContent handlers must know which gallery to empty and
        /// refill, which is why they are fields rather than locals.
        /// </summary>
        private CommandBarGalleryPopup m_dravevioGripperGalleryPopup;
        private CommandBarGalleryPopup m_dravevioConveyorGalleryPopup;
        private CommandBarGalleryPopup m_dravevioCameraGalleryPopup;
        private CommandBarGalleryPopup m_IOSensorGalleryPopup;

        /// <summary>
        /// Every button that passed through AddCmdBarBtnIntoGroup, AddCmdBarBtnIntoCmdBarPopup or
        /// AddCmdBarBtnIntoCmdGallery, so UninitTab can detach the two shared handlers from exactly
        /// those buttons. Gallery file buttons and buttons added straight through Controls.Add are
        /// not in it.
        /// </summary>
        private List<CommandBarButton> _cmdBarBtnList = new List<CommandBarButton>();
        /// <summary>
        /// Filled only by AddCmdBarComboBoxIntoGroup.
        /// </summary>
        private List<CommandBarComboBox> _cmdBarCBList = new List<CommandBarComboBox>();
        /// <summary>
        /// Filled only by AddCmdBarGalleryPopupIntoGroup; gallery popups get no update or execute
        /// handlers from that helper.
        /// </summary>
        private List<CommandBarGalleryPopup> _cmdBarGalleryPopupList = new List<CommandBarGalleryPopup>();
        #endregion Field

        #region Constructor
        public TabPickMaster()
        {
            // BuildControl has an empty body, so construction leaves _ribbonTab null.
            BuildControl();
        }
        #endregion Constructor

        #region Method
        /// <summary>
        /// Build UI.
        /// </summary>
        void BuildControl()
        {
        }
        #endregion Method

        #region RibbonTab Property
        /// <summary>
        /// Returns whatever InitTab last built, or null before the first InitTab.
        /// </summary>
        public RibbonTab RibbonTab
        {
            get
            {
                return _ribbonTab;
            }
        }
        #endregion RibbonTab Property

        // Ribbon Tab creation method

        #region Ribbon Tab Initialization
        /// <summary>
        /// Creates the tab.
        /// </summary>
        public void InitTab()
        {
            // Create the Ribbon tab.

            _ribbonTab = new RibbonTab("PickMasterTab_ID", Resources.Application_Name);

            // First group: the line-building commands for controllers, grippers, conveyors, work
            // areas, sensors and flow handlers.
            RibbonGroup ribbonGroup1 = new RibbonGroup("Rbn_LineBuildGroup_ID", Resources.Ribbon_BuildLine);
            _ribbonTab.Groups.Add(ribbonGroup1);

            // Handed to SetControlLayout for each control in the group, listing the layout from
            // the roomiest to the most compact form the group may take.
            RibbonControlLayout[] ribbonControlLayouts1 = new RibbonControlLayout[]
            {
            RibbonControlLayout.Large,
            RibbonControlLayout.Medium,
            RibbonControlLayout.Small
            };

            // Add Pick Controller control to ribbon
            CommandBarButton cmdBarBtn;
            // Routed by its Id in cmd_ExecuteCommand to ShowPickCtrlManager; AddCmdBarBtnIntoGroup
            // also registers it and forces DefaultEnabled to true.
            cmdBarBtn = new CommandBarButton("Rbn_AddPickctrl_ID", Resources.Ribbon_BuildLine_AddPickctrl);
            cmdBarBtn.Image = Resources.Rbn_IRC5_48x57;
            cmdBarBtn.HelpText = Resources.Ribbon_Line_ControllerHelp;
            cmdBarBtn.DefaultEnabled = true;
            AddCmdBarBtnIntoGroup(cmdBarBtn, ribbonGroup1, ribbonControlLayouts1);

            // Add Gripper CmdBarPopup
            CommandBarPopup addGripperCmdBarPopup = new CommandBarPopup("Rbn_AddGripper_ID",
                                            Resources.Ribbon_BuildLine_AddGripper);
            // Drop-down that holds both the gripper library gallery and the browse button.
            addGripperCmdBarPopup.Image = Resources.TN_Task_Tool_32;
            addGripperCmdBarPopup.HelpText = Resources.Ribbon_Line_GripperHelp;
            // Popups are placed in the group without any update or execute handler, so only the
            // controls inside them react to clicks.
            AddCmdBarPopUpBtnIntoGroup(addGripperCmdBarPopup, ribbonGroup1, ribbonControlLayouts1);

            // One column of 150 by 100 items with captions under the preview. The content is not
            // filled here but by m_dravevioGripperGalleryPopup_UpdateContent each time the host asks
            // for it.
            m_dravevioGripperGalleryPopup  = new CommandBarGalleryPopup("LocateDRAVEVIOGripperId",
                                                        Resources.Ribbon_BuildLine_AddTool_Library);                                     
            m_dravevioGripperGalleryPopup.NumberOfColumns = 1;
            m_dravevioGripperGalleryPopup.GalleryItemSize = new Size(150, 100);
            m_dravevioGripperGalleryPopup.GalleryTextPosition = GalleryTextPosition.Bottom;
            m_dravevioGripperGalleryPopup.Image = Resources.TN_Task_Tool_32;
            // Rebuilding on every update means files added to or removed from the gripper folder
            // show up without restarting.
            m_dravevioGripperGalleryPopup.UpdateContent += new EventHandler(m_dravevioGripperGalleryPopup_UpdateContent);
            m_dravevioGripperGalleryPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            addGripperCmdBarPopup.Controls.Add(m_dravevioGripperGalleryPopup);

            // The header has no Tag, so CleanGalleryButtons keeps it at the top while it removes
            // the tagged file buttons around it.
            CommandBarHeader m_dravevioGripperHeader = new CommandBarHeader(Resources.Ribbon_BuildLine_AddTool_Library);
            m_dravevioGripperGalleryPopup.GalleryControls.Add(m_dravevioGripperHeader);

            // From Browse Lib
            cmdBarBtn = new CommandBarButton("Rbn_AddGripper_BrowseLib_ID", Resources.Ribbon_BuildLine_BrowseLib);
            cmdBarBtn.Image = Resources.Rbn_SelectFeeders_32;
            cmdBarBtn.DefaultEnabled = true;
            cmdBarBtn.HelpText = Resources.Ribbon_BuildLine_BrowseGripperLibHelp;
            AddCmdBarBtnIntoCmdBarPopup(cmdBarBtn, addGripperCmdBarPopup);

            // Add Conveyor CmdBarPopup
            CommandBarPopup addConveyorCmdBarPopup = new CommandBarPopup("Rbn_AddConveyor_ID",
                                                        Resources.Ribbon_BuildLine_AddConveyor);
            // Same layout as the gripper popup: a library gallery followed by a browse button.
            addConveyorCmdBarPopup.Image = Resources.PM_conveyor32;
            addConveyorCmdBarPopup.HelpText = Resources.Ribbon_Line_ConveyorHelp;
            AddCmdBarPopUpBtnIntoGroup(addConveyorCmdBarPopup, ribbonGroup1, ribbonControlLayouts1);

            // Two columns of 150 by 100 items; it is refilled by
            // m_dravevioConveyorGalleryPopup_UpdateContent from the feeder folder, subfolders included.
            m_dravevioConveyorGalleryPopup = new CommandBarGalleryPopup("LocateDRAVEVIOConveyorId",
                                                Resources.Ribbon_BuildLine_AddConveyor_Library);
            m_dravevioConveyorGalleryPopup.UpdateContent += new EventHandler(m_dravevioConveyorGalleryPopup_UpdateContent);
            m_dravevioConveyorGalleryPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            m_dravevioConveyorGalleryPopup.GalleryItemSize = new Size(150, 100);
            m_dravevioConveyorGalleryPopup.GalleryTextPosition = GalleryTextPosition.Bottom;
            m_dravevioConveyorGalleryPopup.Image = Resources.PM_conveyor16;
            m_dravevioConveyorGalleryPopup.NumberOfColumns = 2;
            addConveyorCmdBarPopup.Controls.Add(m_dravevioConveyorGalleryPopup);

            // Untagged, so it survives CleanGalleryButtons just like the gripper header.
            CommandBarHeader m_dravevioConveyorHeader = new CommandBarHeader(Resources.Ribbon_BuildLine_AddConveyor_Library);
            m_dravevioConveyorGalleryPopup.GalleryControls.Add(m_dravevioConveyorHeader);

            // From Browse Lib
            cmdBarBtn = new CommandBarButton("Rbn_AddConveyor_BrowseLib_ID", Resources.Ribbon_BuildLine_BrowseLib);
            cmdBarBtn.Image = Resources.Rbn_SelectFeeders_32;
            cmdBarBtn.DefaultEnabled = true;
            cmdBarBtn.HelpText = Resources.Ribbon_BuildLine_BrowseConveyorLibHelp;
            AddCmdBarBtnIntoCmdBarPopup(cmdBarBtn, addConveyorCmdBarPopup);

            // Add WorkArea CmdBarPopup
            CommandBarPopup addCnvWaCmdBarPopup = new CommandBarPopup("Rbn_AddWa_ID",
                                                  Resources.Ribbon_BuildLine_AddWa);
            // Work-area popup with two fixed choices, conveyor and indexed.
            addCnvWaCmdBarPopup.Image = Resources.PM_conveyorworkarea32;
            addCnvWaCmdBarPopup.HelpText = Resources.Ribbon_Line_WorkAreaHelp;
            addCnvWaCmdBarPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            AddCmdBarPopUpBtnIntoGroup(addCnvWaCmdBarPopup, ribbonGroup1, ribbonControlLayouts1);
            // Added with Controls.Add rather than a helper, so this button gets only the execute
            // handler attached just below: it is not in _cmdBarBtnList and has no UpdateCommandUI
            // handler. The same holds for the indexed work-area button.
            cmdBarBtn = new CommandBarButton("Rbn_ConvWa_ID", Resources.Ribbon_BuildLine_CnvWa);
            cmdBarBtn.ExecuteCommand += cmd_ExecuteCommand;
            cmdBarBtn.Image = Resources.PM_conveyorworkarea16;
            cmdBarBtn.DefaultEnabled = true;
            addCnvWaCmdBarPopup.Controls.Add(cmdBarBtn);
            // Routed in cmd_ExecuteCommand to ShowIxWaManager.
            cmdBarBtn = new CommandBarButton("Rbn_IxWa_ID", Resources.Ribbon_BuildLine_IxWa);
            cmdBarBtn.ExecuteCommand += cmd_ExecuteCommand;
            cmdBarBtn.Image = Resources.PM_indexedworkarea16;
            cmdBarBtn.DefaultEnabled = true;
            addCnvWaCmdBarPopup.Controls.Add(cmdBarBtn);

            // Add Sensor CmdBarPopup
            CommandBarPopup addSensorCmdBarPopup = new CommandBarPopup("Rbn_AdSensor_ID",
                                                 Resources.Ribbon_BuildLine_AddCamera);
            // Sensor popup holding two galleries, cameras and IO sensors. Neither gallery gets a
            // header, so CleanGalleryButtons can empty them completely.
            addSensorCmdBarPopup.Image = Resources.PM_camera32;
            addSensorCmdBarPopup.HelpText = Resources.Ribbon_Line_SensorHelp;
            addSensorCmdBarPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            AddCmdBarPopUpBtnIntoGroup(addSensorCmdBarPopup, ribbonGroup1, ribbonControlLayouts1);

            // DRAVEVIO Camera control tab
            m_dravevioCameraGalleryPopup = new CommandBarGalleryPopup("LocateDRAVEVIOCameraId",
                                                   Resources.Ribbon_BuildLine_AddSensor_CameraLibrary);
            m_dravevioCameraGalleryPopup.Image = Resources.PM_camera16;
            m_dravevioCameraGalleryPopup.UpdateContent += m_dravevioCameraGalleryPopup_UpdateContent;
            m_dravevioCameraGalleryPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            m_dravevioCameraGalleryPopup.GalleryItemSize = new Size(150, 100);
            m_dravevioCameraGalleryPopup.GalleryTextPosition = GalleryTextPosition.Bottom;
            m_dravevioCameraGalleryPopup.NumberOfColumns = 2;
            addSensorCmdBarPopup.Controls.Add(m_dravevioCameraGalleryPopup);

            // IO sensor gallery, two columns, rebuilt from the IO sensor folder tree by
            // m_IOSensorGalleryPopup_UpdateContent.
            m_IOSensorGalleryPopup = new CommandBarGalleryPopup("LocateABBIOSensorId",
                                                   Resources.Ribbon_BuildLine_AddIosensor_Iosensors);
            m_IOSensorGalleryPopup.Image = Resources.PM_iosensor16;
            m_IOSensorGalleryPopup.UpdateContent += m_IOSensorGalleryPopup_UpdateContent;
            m_IOSensorGalleryPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            m_IOSensorGalleryPopup.GalleryItemSize = new Size(150, 100);
            m_IOSensorGalleryPopup.GalleryTextPosition = GalleryTextPosition.Bottom;
            m_IOSensorGalleryPopup.NumberOfColumns = 2;
            addSensorCmdBarPopup.Controls.Add(m_IOSensorGalleryPopup);

            // Add FlowHandler CmdBarPopup
            CommandBarPopup addPosflowCmdBarPopup = new CommandBarPopup("Rbn_AddPosflow_ID",
                                                    Resources.Ribbon_BuildLine_AddPosflow);
            // Flow-handler popup with a conveyor variant and an indexed variant. Like the
            // work-area buttons, both are added directly and carry only their execute handler.
            addPosflowCmdBarPopup.Image = Resources.PM_flowhandler32;
            addPosflowCmdBarPopup.HelpText = Resources.Ribbon_Line_FlowHandlerHelp;
            addPosflowCmdBarPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            AddCmdBarPopUpBtnIntoGroup(addPosflowCmdBarPopup, ribbonGroup1, ribbonControlLayouts1);

            // Routed to ShowConvFlowManager; the indexed button below goes to ShowIxFlowManager.
            cmdBarBtn = new CommandBarButton("Rbn_AddConvFlow_ID", Resources.Ribbon_BuildLine_ConvFlow);
            cmdBarBtn.ExecuteCommand += cmd_ExecuteCommand;
            cmdBarBtn.DefaultEnabled = true;
            cmdBarBtn.Image = Resources.PM_flowhandler16;
            addPosflowCmdBarPopup.Controls.Add(cmdBarBtn);
            cmdBarBtn = new CommandBarButton("Rbn_AddIxFlow_ID", Resources.Ribbon_BuildLine_IxFlow);
            cmdBarBtn.ExecuteCommand += cmd_ExecuteCommand;
            cmdBarBtn.DefaultEnabled = true;
            cmdBarBtn.Image = Resources.PM_indexedflowhandler16;
            addPosflowCmdBarPopup.Controls.Add(cmdBarBtn);
            // Add Job section
            RibbonControlLayout[] ribbonControlLayouts2 = new RibbonControlLayout[]
            {
            RibbonControlLayout.Large,
            RibbonControlLayout.Medium,
            RibbonControlLayout.Small
            };
            // Second group: items, container patterns and the job gallery.
            RibbonGroup ribbonGroup2 = new RibbonGroup("Rbn_JobGroup_ID", Resources.Ribbon_Programming);
            _ribbonTab.Groups.Add(ribbonGroup2);
            // Routed to ShowItemManager, which opens at most one item document window. HelpId and
            // HelpText feed the host's help and tooltip.
            CommandBarButton cmdBarBtnItemProductData = new CommandBarButton("Rbn_ProductDataGroup_Items",
                                                            Resources.Ribbon_ItemContainer_Data);
            cmdBarBtnItemProductData.Image = Resources.PM_productcontainer32;
            cmdBarBtnItemProductData.HelpId = "PickMasterPP_ItemsId";
            cmdBarBtnItemProductData.HelpText = Resources.Ribbon_Job_ItemsContainersHelp;
            cmdBarBtnItemProductData.DefaultEnabled = true;
            AddCmdBarBtnIntoGroup(cmdBarBtnItemProductData, ribbonGroup2, ribbonControlLayouts2);

            // Routed to ShowPatternManager, which shows the project's pattern collection in a
            // single document window.
            CommandBarButton cmdBarBtnPallettPatternProductData = 
                                    new CommandBarButton("Rbn_ProductDataGroup_PalletPattern", 
                                    Resources.Ribbon_ContainerPatterns_Data);
            cmdBarBtnPallettPatternProductData.Image = Resources.PM_containerpattern32;
            cmdBarBtnPallettPatternProductData.HelpId = "PickMasterPP_PatternsId";
            cmdBarBtnPallettPatternProductData.HelpText = Resources.Ribbon_Job_ContainerPatternsHelp;
            cmdBarBtnPallettPatternProductData.DefaultEnabled = true;
            AddCmdBarBtnIntoGroup(cmdBarBtnPallettPatternProductData, ribbonGroup2, ribbonControlLayouts2);

            // Job gallery with 300 by 40 rows and the text to the right of the icon. Its two
            // entries are added through AddCmdBarBtnIntoCmdGallery, so they get both shared
            // handlers.
            m_jobGalleryPopup = new CommandBarGalleryPopup("Rbn_Job_Pop_ID", "Job");
            m_jobGalleryPopup.GalleryItemSize = new Size(300, 40);
            m_jobGalleryPopup.GalleryTextPosition = GalleryTextPosition.Right;
            m_jobGalleryPopup.Image = Resources.PM_job32;
            m_jobGalleryPopup.HelpText = Resources.Ribbon_Job_JobHelp;
            m_jobGalleryPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            AddCmdBarGalleryPopupIntoGroup(m_jobGalleryPopup, ribbonGroup2, ribbonControlLayouts2);

            // Add Job is enabled by cmd_UpdateCommandUI only when the project has items, has tasks
            // and at least one task has a tool with a VirtualTool.
            m_addJobButton = new CommandBarButton("Rbn_AddJob_ID", Resources.Ribbon_Programming_AddJob);
            m_addJobButton.Image = Resources.PM_job32;
            m_addJobButton.HelpId = "AddJobHelpId";
            m_addJobButton.HelpText = Resources.Ribbon_Programming_AddJobHelp;
            AddCmdBarBtnIntoCmdGallery(m_addJobButton, m_jobGalleryPopup);

            // Edit Job has no case of its own in cmd_UpdateCommandUI, so only the no-station check
            // can disable it.
            m_editJobButton = new CommandBarButton("Rbn_EditJob_ID", Resources.Ribbon_Programming_EditJob);
            m_editJobButton.Image = Resources.PM_job32;
            m_editJobButton.HelpId = "EditJobHelpId";
            m_editJobButton.HelpText = Resources.Ribbon_Programming_EditJobHelp;
            AddCmdBarBtnIntoCmdGallery(m_editJobButton, m_jobGalleryPopup);

            // Add Simulation section
            RibbonGroup ribbonGroup3 = new RibbonGroup("Rbn_Simulation_ID", Resources.Ribbon_Simulation);
            _ribbonTab.Groups.Add(ribbonGroup3);

            RibbonControlLayout[] ribbonControlLayouts3 = new RibbonControlLayout[]
            {
            RibbonControlLayout.Large,
            RibbonControlLayout.Medium,
            RibbonControlLayout.Small
            };

            // Calibration gallery; its Id also appears in the calibration case of
            // cmd_UpdateCommandUI, alongside the two buttons inside it.
            m_calibrationGalleryPopup = new CommandBarGalleryPopup("Rbn_Simulation_CalibrationPop_ID", Resources.Ribbon_Simulation_Calibrate);
            m_calibrationGalleryPopup.GalleryItemSize = new Size(300, 40);
            m_calibrationGalleryPopup.GalleryTextPosition = GalleryTextPosition.Right;
            m_calibrationGalleryPopup.Image = Resources.PM_calibration32;
            m_calibrationGalleryPopup.HelpText = Resources.Ribbon_Simulation_CalibrateHelp;
            m_calibrationGalleryPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            AddCmdBarGalleryPopupIntoGroup(m_calibrationGalleryPopup, ribbonGroup3, ribbonControlLayouts3);

            // Quick calibration first asks for confirmation in cmd_ExecuteCommand, then calls
            // ShowBaseFrameCalibrationManager(true).
            cmdBarBtn = new CommandBarButton("Rbn_Simulation_QuickBaseFramCal_ID", Resources.Ribbon_Simulation_QuickBaseFrameCal);
            cmdBarBtn.HelpId = "PickMasterPP_QuickCalBaseFramesHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Simulation_CalBaseFramesHelp;
            // ClickButton lets the popup's own face run the quick calibration command without
            // opening the list.
            m_calibrationGalleryPopup.ClickButton = cmdBarBtn;
            AddCmdBarBtnIntoCmdGallery(cmdBarBtn, m_calibrationGalleryPopup);

            // Opens the full calibration dialog through ShowBaseFrameCalibrationManager(false).
            cmdBarBtn = new CommandBarButton("Rbn_Simulation_EditCalibration_ID", Resources.Ribbon_Simulation_EditBaseFrameCal);
            cmdBarBtn.HelpId = "PickMasterPP_EditCalBaseFramesHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Simulation_EditBaseFrameCalHelp;
            AddCmdBarBtnIntoCmdGallery(cmdBarBtn, m_calibrationGalleryPopup);

            // Start gallery: quick start, operator interface and the record-as-viewer toggle.
            m_startSimulationGalleryPopup = new CommandBarGalleryPopup("Rbn_Simulation_StartPop_ID", Resources.Ribbon_Simulation_Start);
            m_startSimulationGalleryPopup.GalleryItemSize = new Size(300, 40);
            m_startSimulationGalleryPopup.GalleryTextPosition = GalleryTextPosition.Right;
            m_startSimulationGalleryPopup.Image = Resources.Rbn_Simulate_Start_32;
            m_startSimulationGalleryPopup.HelpText = Resources.Ribbon_Simulation_StartHelp;
            m_startSimulationGalleryPopup.Enabled = CommandBarPopupEnableMode.NoWorkspace;
            AddCmdBarGalleryPopupIntoGroup(m_startSimulationGalleryPopup, ribbonGroup3, ribbonControlLayouts3);

            cmdBarBtn = new CommandBarButton("Rbn_Simulation_QuickStart_ID", Resources.Ribbon_Simulation_QuickStart);
            cmdBarBtn.Image = Resources.Rbn_Simulate_Start_32;
            cmdBarBtn.HelpId = "PickMasterPP_SimulateStartHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Simulation_QuickStartHelp;
            // Makes a click on the gallery's face run quick start directly.
            m_startSimulationGalleryPopup.ClickButton = cmdBarBtn;
            AddCmdBarBtnIntoCmdGallery(cmdBarBtn, m_startSimulationGalleryPopup);

            // Enabled only when tasks and jobs exist and the operator panel is not already
            // visible; a click docks a new UCOperatorsPanel on the right.
            cmdBarBtn = new CommandBarButton("Rbn_Simulation_OperatorInterface_ID", Resources.Ribbon_Simulation_OperatorInterface);
            cmdBarBtn.Image = Resources.Rbn_Simulate_OperatorInterface_32;
            cmdBarBtn.HelpId = "PickMasterPP_SimulateStartSettingsHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Simulation_StartSettingHelp;
            AddCmdBarBtnIntoCmdGallery(cmdBarBtn, m_startSimulationGalleryPopup);

            cmdBarBtn = new CommandBarButton("Rbn_Simulation_RecordViewer_ID", Resources.Ribbon_Simulation_RecordAsViewer);
            cmdBarBtn.HelpId = "PickMasterPP_SimulateRecordViewerHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Simulation_RecordViewerHelp;
            // The check image mirrors the project's RecordSimulationAsViewer flag at build time,
            // so PPProject.Project must already exist when InitTab runs. Clicking the button flips
            // the flag and swaps the image in cmd_ExecuteCommand.
            if (PPProject.Project.RecordSimulationAsViewer)
                cmdBarBtn.Image = Resources.Ctrl_Checked_16;
            else
                cmdBarBtn.Image = null;

            AddCmdBarBtnIntoCmdGallery(cmdBarBtn, m_startSimulationGalleryPopup);

            // Pause, stop and reset sit directly in the group. Their enabled state comes from the
            // simulation state checks in cmd_UpdateCommandUI.
            cmdBarBtn = new CommandBarButton("Rbn_Simulation_Pause_ID", Resources.Ribbon_Simulation_QuickPause);
            cmdBarBtn.Image = Resources.Rbn_Simulate_Pause_32;
            cmdBarBtn.HelpId = "PickMasterPP_SimulateQuickPauseHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Simulation_PauseHelp;
            AddCmdBarBtnIntoGroup(cmdBarBtn, ribbonGroup3, ribbonControlLayouts3);

            cmdBarBtn = new CommandBarButton("Rbn_Simulation_Stop_ID", Resources.Ribbon_Simulation_QuickStop);
            cmdBarBtn.Image = Resources.Rbn_Simulate_Stop_32;
            cmdBarBtn.HelpId = "PickMasterPP_SimulateQuickStopHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Simulation_StopHelp;
            AddCmdBarBtnIntoGroup(cmdBarBtn, ribbonGroup3, ribbonControlLayouts3);

            cmdBarBtn = new CommandBarButton("Rbn_Simulation_Reset_ID", Resources.Ribbon_Simulation_QuickReset);
            cmdBarBtn.Image = Resources.Rbn_Simulate_Reset_32;
            cmdBarBtn.HelpId = "PickMasterPP_SimulateQuickResetSettingsHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Simulation_ResetHelp;
            AddCmdBarBtnIntoGroup(cmdBarBtn, ribbonGroup3, ribbonControlLayouts3);

            // Opens the simulated product-flow document window; it has no case in
            // cmd_UpdateCommandUI.
            CommandBarButton cmdBarBtnSimProdDefHelper =
                    new CommandBarButton("Rbn_Simulation_SimulatedFlows_ID", Resources.Ribbon_Simulation_QuickFlows);
            cmdBarBtnSimProdDefHelper.DefaultEnabled = true;
            cmdBarBtnSimProdDefHelper.Image = Resources.PM_productflow32;
            cmdBarBtnSimProdDefHelper.HelpId = "PickMasterPP_SimulatedProductFlows";
            cmdBarBtnSimProdDefHelper.HelpText = Resources.Ribbon_Simulation_FlowsHelp;
            AddCmdBarBtnIntoGroup(cmdBarBtnSimProdDefHelper, ribbonGroup3, ribbonControlLayouts3);

            // Add Transfer section
            RibbonGroup ribbonGroupTransfer = new RibbonGroup("Rbn_Transfer_ID", Resources.Ribbon_Transfer);
            _ribbonTab.Groups.Add(ribbonGroupTransfer);
            RibbonControlLayout[] ribbonLayoutsTransfer = new RibbonControlLayout[]
            {
            RibbonControlLayout.Medium,
            RibbonControlLayout.Medium,
            RibbonControlLayout.Small
            };

            // Routed to ShowExport. cmd_UpdateCommandUI always sets it enabled.
            cmdBarBtn = new CommandBarButton("Rbn_Transfer_Export_ID", Resources.Ribbon_Transfer_Export);
            cmdBarBtn.Image = Resources.Rbn_Transfer_Export_16;
            cmdBarBtn.HelpId = "PickMasterPP_Transfer_ExportHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Transfer_ExportHelp;
            AddCmdBarBtnIntoGroup(cmdBarBtn, ribbonGroupTransfer, ribbonLayoutsTransfer);

            // Add 3D tool section
            RibbonGroup ribbonGroup3DTool = new RibbonGroup("Rbn_3DTool_ID", Resources.Ribbon_3DTool_Caption);
            // 3D tool group that reuses the host's own freehand commands, found by their built-in
            // Ids, at Small size in every layout.
            _ribbonTab.Groups.Add(ribbonGroup3DTool);
            RibbonControlLayout[] ribbonControlLayouts3DTool = new RibbonControlLayout[]
            {
            RibbonControlLayout.Small,
            RibbonControlLayout.Small,
            RibbonControlLayout.Small
            };

            // Move
            CommandBarButton cmdBarButtonMove = CommandBarButton.FromID("ViewFreehandModeMove");
            cmdBarButtonMove.DefaultEnabled = true;
            AddCmdBarBtnIntoGroup(cmdBarButtonMove, ribbonGroup3DTool, ribbonControlLayouts3DTool);

            // Rotate
            CommandBarButton cmdBarButtonRotate = CommandBarButton.FromID("ViewFreehandModeRotate");
            cmdBarButtonRotate.DefaultEnabled = true;
            AddCmdBarBtnIntoGroup(cmdBarButtonRotate, ribbonGroup3DTool, ribbonControlLayouts3DTool);

            // Add Advanced Tools part
            RibbonGroup ribbonGroupAdvancedTools = new RibbonGroup("Rbn_AdvancedToolGroup_ID", Resources.Ribbon_Miscellaneous);
            // Miscellaneous group holding only the library command.
            _ribbonTab.Groups.Add(ribbonGroupAdvancedTools);
            RibbonControlLayout[] ribbonLayoutsAdvancedTools = new RibbonControlLayout[]
            {
            RibbonControlLayout.Large,
            RibbonControlLayout.Medium,
            RibbonControlLayout.Small
            };

            // Library
            cmdBarBtn = new CommandBarButton("Rbn_Library_ID", Resources.Ribbon_Library);
            cmdBarBtn.DefaultEnabled = true;
            cmdBarBtn.Image = Resources.Rbn_Library_32;
            cmdBarBtn.HelpId = "PickMasterPP_LibraryHelpId";
            cmdBarBtn.HelpText = Resources.Ribbon_Advanced_LibraryHelp;
            AddCmdBarBtnIntoGroup(cmdBarBtn, ribbonGroupAdvancedTools, ribbonLayoutsAdvancedTools);

            // Add Help part
            RibbonGroup ribbonGroupHelp = new RibbonGroup("Rbn_HelpGroup_ID", Resources.Ribbon_Help);
            // Help group; its first layout is DropDown, so the whole help popup appears as a
            // drop-down entry.
            _ribbonTab.Groups.Add(ribbonGroupHelp);
            RibbonControlLayout[] ribbonLayoutsHelp = new RibbonControlLayout[]
            {
            RibbonControlLayout.DropDown,
            RibbonControlLayout.Small,
            RibbonControlLayout.Small
            };

            // Help
            CommandBarPopup cmdBarPopupHelp = new CommandBarPopup("Rbn_HelpGroup_HelpPop_ID", Resources.Ribbon_Help);
            cmdBarPopupHelp.Image = Resources.Rbn_General_Help_16;
            cmdBarPopupHelp.HelpText = Resources.Ribbon_Help_HelpHelp;
            cmdBarBtn = new CommandBarButton("Rbn_HelpGroup_Help_ID", Resources.Ribbon_Help);
            cmdBarBtn.Image = Resources.Rbn_General_HelpBook_16;
            AddCmdBarBtnIntoCmdBarPopup(cmdBarBtn, cmdBarPopupHelp);
            // About
            cmdBarBtn = new CommandBarButton("Rbn_HelpGroup_About_ID", Resources.Ribbon_Help_About);
            AddCmdBarBtnIntoCmdBarPopup(cmdBarBtn, cmdBarPopupHelp);
            cmdBarBtn.Image = Resources.Rbn_General_About_32;
            AddCmdBarPopUpBtnIntoGroup(cmdBarPopupHelp, ribbonGroupHelp, ribbonLayoutsHelp);
            #region Ribbon Tab functions
            // Specify the order in which groups will be compacted (RobotStudio will ignore settings if 
            // there's enough space to show ordinary (not compacted) buttons.
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroupTransfer);
            // Groups are listed in the order the host compacts them when width runs short,
            // starting with transfer and ending with miscellaneous. The same six-group sequence is
            // appended three times.
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroup1);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroup3);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroup2);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroupHelp);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroupAdvancedTools);

            _ribbonTab.GroupCompactingOrder.Add(ribbonGroupTransfer);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroup1);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroup3);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroup2);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroupHelp);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroupAdvancedTools);

            _ribbonTab.GroupCompactingOrder.Add(ribbonGroupTransfer);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroup1);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroup3);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroup2);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroupHelp);
            _ribbonTab.GroupCompactingOrder.Add(ribbonGroupAdvancedTools);

            // Subscribe to events that are triggered when a user changes Ribbon tab.
            UIEnvironment.ActiveRibbonTabChanged += new EventHandler(this.UIEnvironment_ActiveRibbonTabChanged);
            UIEnvironment.TrackCommandBarControl += UIEnvironment_TrackCommandBarControl;
            #endregion
            // The reason map is static and therefore shared by every instance. Clearing it on each
            // build keeps reasons written by a previous tab, such as one torn down by UninitTab,
            // from surviving into the new one.
            CmdId2DisableReason.Clear();
        }

        /// <summary>
        /// Emptying before refilling matters: without the clean step every refresh would add a
        /// second button for each library file.
        /// </summary>
        void m_dravevioGripperGalleryPopup_UpdateContent(object sender, EventArgs e)
        {
            CleanGalleryButtons(m_dravevioGripperGalleryPopup);
            AddGripperGalleryButtons();
        }

        void m_dravevioConveyorGalleryPopup_UpdateContent(object sender, EventArgs e)
        {
            CleanGalleryButtons(m_dravevioConveyorGalleryPopup);
            AddConveyorGalleryButtons();
        }

        void m_dravevioCameraGalleryPopup_UpdateContent(object sender, EventArgs e)
        {
            CleanGalleryButtons(m_dravevioCameraGalleryPopup);
            AddCameraGalleryButtons();
        }

        void m_IOSensorGalleryPopup_UpdateContent(object sender, EventArgs e)
        {
            CleanGalleryButtons(m_IOSensorGalleryPopup);
            AddIosensorGalleryButtons();
        }

        /// <summary>
        /// Scans only the top level of the gripper folder, unlike the other galleries, which search
        /// subfolders. If GetFiles throws, for example on a missing folder, the error is logged and
        /// the gallery keeps only its header. A file for which DocumentInfo.FromFile returns null
        /// is skipped.
        /// </summary>
        public void AddGripperGalleryButtons()
        {
            string folder = Helper.PPLibFolderGripper;
            string[] files = null;
            try
            {
                files = Directory.GetFiles(folder, "*.rslib", System.IO.SearchOption.TopDirectoryOnly);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }

            if (files != null)
            {
                foreach (string libFile in files)
                {
                    DocumentInfo info = null;
                    info = DocumentInfo.FromFile(libFile);
                    if (info != null)
                    {
                        // The full path serves as the button Id so btnSelectTool_ExecuteCommand
                        // can find it with FromID. The path in Tag is also what marks the button
                        // for removal in CleanGalleryButtons.
                        CommandBarButton dravevioGripperBtn = new CommandBarButton(libFile);
                        dravevioGripperBtn.Tag = libFile;
                        dravevioGripperBtn.DefaultEnabled = true;
                        // Both image slots get the preview, which may be null; the conditional
                        // yields the same value either way.
                        dravevioGripperBtn.Image = info.Preview == null ? null : info.Preview;
                        dravevioGripperBtn.LargeImage = info.Preview == null ? null : info.Preview;
                        // Caption is the file name without folder or extension; for example
                        // Lib\VacuumA.rslib shows as VacuumA.
                        dravevioGripperBtn.Caption = Path.GetFileNameWithoutExtension(libFile);
                        dravevioGripperBtn.ExecuteCommand += btnSelectTool_ExecuteCommand;
                        m_dravevioGripperGalleryPopup.GalleryControls.Add(dravevioGripperBtn);
                    }

                }
            }
        }

        /// <summary>
        /// Walks from the last index down to zero so each removal cannot shift an item that is
        /// still to be visited. Only controls whose Tag is non-null with non-empty text are
        /// removed. For example, with [header, a, b] the loop removes b at 2 and a at 1, and keeps
        /// the untagged header at 0.
        /// </summary>
        public void CleanGalleryButtons(CommandBarGalleryPopup gallery)
        {
            for (int i = gallery.GalleryControls.Count - 1; i >= 0; i--)
            {
                CommandBarControl btn = gallery.GalleryControls[i];
                if (btn.Tag != null && (!String.IsNullOrEmpty(btn.Tag.ToString()))) // Tag is valid and not null
                    gallery.GalleryControls.Remove(btn);
            }
        }

        /// <summary>
        /// Searches the feeder folder and all its subfolders for .rslib files. Errors from the
        /// search are logged and leave the gallery with only its header.
        /// </summary>
        public void AddConveyorGalleryButtons()
        {
            string folder = Helper.PPLibFolderFeeder;
            string[] files = null;
            try
            {
                files = Directory.GetFiles(folder, "*.rslib", System.IO.SearchOption.AllDirectories);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            if (files != null)
            {
                foreach (string libFile in files)
                {
                    DocumentInfo info = null;
                    info = DocumentInfo.FromFile(libFile);
                    if (info != null)
                    {
                        // The path is both Id and Tag, as for the grippers; only LargeImage gets
                        // the preview here.
                        CommandBarButton dravevioConveyorBtn = new CommandBarButton(libFile);
                        dravevioConveyorBtn.Tag = libFile;
                        dravevioConveyorBtn.DefaultEnabled = true;

                        dravevioConveyorBtn.LargeImage = info.Preview == null ? null : info.Preview;

                        dravevioConveyorBtn.Caption = Path.GetFileNameWithoutExtension(libFile);
                        // btnSelectConveyor_ExecuteCommand reads the path back from Tag and hands
                        // it to CheckAddConveyor.
                        dravevioConveyorBtn.ExecuteCommand += btnSelectConveyor_ExecuteCommand;
                        m_dravevioConveyorGalleryPopup.GalleryControls.Add(dravevioConveyorBtn);
                    }
                }
            }
        }

        /// <summary>
        /// Same scan as the conveyor gallery, but over the camera folder tree. Because that gallery
        /// has no header, a failed search leaves it completely empty.
        /// </summary>
        public void AddCameraGalleryButtons()
        {
            string folder = Helper.PPLibFolderCamera;
            string[] files = null;
            try
            {
                files = Directory.GetFiles(folder, "*.rslib", System.IO.SearchOption.AllDirectories);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            if (files != null)
            {
                foreach (string libFile in files)
                {
                    DocumentInfo info = DocumentInfo.FromFile(libFile);
                    if (info != null)
                    {
                        CommandBarButton dravevioCameraBtn = new CommandBarButton(libFile);
                        dravevioCameraBtn.Tag = libFile;
                        dravevioCameraBtn.DefaultEnabled = true;

                        dravevioCameraBtn.LargeImage =
                            info.Preview == null ? null : info.Preview;
                        dravevioCameraBtn.Caption = Path.GetFileNameWithoutExtension(libFile);
                        // btnSelectCamera_ExecuteCommand passes the tagged path to CheckAddCamera.
                        dravevioCameraBtn.ExecuteCommand += btnSelectCamera_ExecuteCommand;
                        m_dravevioCameraGalleryPopup.GalleryControls.Add(dravevioCameraBtn);
                    }
                }
            }
        }

        /// <summary>
        /// Same scan over the IO sensor folder tree; each readable library becomes a path-tagged
        /// button in m_IOSensorGalleryPopup.
        /// </summary>
        public void AddIosensorGalleryButtons()
        {
            string folder = Helper.PPLibFolderIOSensor;
            string[] files = null;
            try
            {
                files = Directory.GetFiles(folder, "*.rslib", System.IO.SearchOption.AllDirectories);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            if (files != null)
            {
                foreach (string libFile in files)
                {
                    DocumentInfo info = DocumentInfo.FromFile(libFile);
                    if (info != null)
                    {
                        CommandBarButton dravevioIOSensorBtn = new CommandBarButton(libFile);
                        dravevioIOSensorBtn.Tag = libFile;
                        dravevioIOSensorBtn.DefaultEnabled = true;

                        dravevioIOSensorBtn.LargeImage = info.Preview == null ? null : info.Preview;

                        dravevioIOSensorBtn.Caption = Path.GetFileNameWithoutExtension(libFile);
                        // Clicks go to btnSelectIOSensor_ExecuteCommand.
                        dravevioIOSensorBtn.ExecuteCommand += btnSelectIOSensor_ExecuteCommand;
                        m_IOSensorGalleryPopup.GalleryControls.Add(dravevioIOSensorBtn);
                    }
                }
            }
        }

        /// <summary>
        /// Add a button to a command bar popup.
        /// </summary>
        /// <param name="cmdBarBtn"></param>
        /// <param name="cmdBarPopup"></param>
        private void AddCmdBarBtnIntoCmdBarPopup(CommandBarButton cmdBarBtn, CommandBarPopup cmdBarPopup)
        {
            // Silently does nothing if either argument is null. DefaultEnabled is always forced to
            // true here, overriding whatever the caller set before.
            if (cmdBarBtn != null && cmdBarPopup != null)
            {
                cmdBarBtn.DefaultEnabled = true;
                cmdBarPopup.Controls.Add(cmdBarBtn);
                // Registering the button lets UninitTab detach the two handlers added below.
                _cmdBarBtnList.Add(cmdBarBtn);

                //Update and Execute handler.
                cmdBarBtn.UpdateCommandUI += cmd_UpdateCommandUI;
                cmdBarBtn.ExecuteCommand += cmd_ExecuteCommand;
            }
        }

        /// <summary>
        /// Add a button to a command bar gallery popup.
        /// </summary>
        /// <param name="cmdBarBtn"></param>
        /// <param name="cmdBarGalleryPopup"></param>
        private void AddCmdBarBtnIntoCmdGallery(CommandBarButton cmdBarBtn, CommandBarGalleryPopup cmdBarGalleryPopup)
        {
            // Same contract as AddCmdBarBtnIntoCmdBarPopup, but it adds the button to
            // GalleryControls, where it has no Tag and so is left alone by CleanGalleryButtons.
            if (cmdBarBtn != null && cmdBarGalleryPopup != null)
            {
                cmdBarBtn.DefaultEnabled = true;
                cmdBarGalleryPopup.GalleryControls.Add(cmdBarBtn);
                _cmdBarBtnList.Add(cmdBarBtn);

                //Update and Execute handler.
                cmdBarBtn.UpdateCommandUI += cmd_UpdateCommandUI;
                cmdBarBtn.ExecuteCommand += cmd_ExecuteCommand;
            }
        }
        /// <summary>
        /// Add a combobox to a rbn group
        /// </summary>
        /// <param name="cmdBarCB"></param>
        /// <param name="rbnGroup"></param>
        /// <param name="ribbonControlLayout"></param>
        private void AddCmdBarComboBoxIntoGroup(CommandBarComboBox cmdBarCB,
                                        RibbonGroup rbnGroup, RibbonControlLayout[] ribbonControlLayout)
        {
            // Adds the combo box and applies the layouts; it attaches no handlers, so any update
            // or execute logic must be wired by the caller.
            if ((cmdBarCB != null) && (rbnGroup != null))
            {
                rbnGroup.Controls.Add(cmdBarCB);
                rbnGroup.SetControlLayout(cmdBarCB, ribbonControlLayout);
                _cmdBarCBList.Add(cmdBarCB);
            }
        }
        /// <summary>
        /// Add a popup button to a rbn group
        /// </summary>
        /// <param name="cmdBarPopup"></param>
        /// <param name="rbnGroup"></param>
        /// <param name="ribbonControlLayout"></param>
        private void AddCmdBarPopUpBtnIntoGroup(CommandBarPopup cmdBarPopup,
                                        RibbonGroup rbnGroup, RibbonControlLayout[] ribbonControlLayout)
        {
            // The popup goes into no list and gets no handler, so UninitTab only removes it along
            // with its group.
            if (cmdBarPopup != null && rbnGroup != null)
            {
                rbnGroup.Controls.Add(cmdBarPopup);
                rbnGroup.SetControlLayout(cmdBarPopup, ribbonControlLayout);
            }
        }
        /// <summary>
        /// Add a button to a rbn group
        /// </summary>
        /// <param name="cmdBarBtn"></param>
        /// <param name="rbnGroup"></param>
        /// <param name="ribbonControlLayout"></param>
        private void AddCmdBarBtnIntoGroup(CommandBarButton cmdBarBtn,
                                        RibbonGroup rbnGroup, RibbonControlLayout[] ribbonControlLayout)
        {
            // The most common path for top-level buttons: group placement, layouts, registration
            // in _cmdBarBtnList and both shared handlers. Unlike the popup helpers, it leaves
            // DefaultEnabled as the caller set it.
            if (cmdBarBtn != null && rbnGroup != null)
            {
                rbnGroup.Controls.Add(cmdBarBtn);
                rbnGroup.SetControlLayout(cmdBarBtn, ribbonControlLayout);
                _cmdBarBtnList.Add(cmdBarBtn);
                //Update and Execute handle
                cmdBarBtn.UpdateCommandUI += cmd_UpdateCommandUI;
                cmdBarBtn.ExecuteCommand += cmd_ExecuteCommand;
            }
        }
        /// <summary>
        /// Add a gallery popup to a rbn group
        /// </summary>
        /// <param name="cmdBarGalleryPopup"></param>
        /// <param name="rbnGroup"></param>
        /// <param name="ribbonControlLayout"></param>
        private void AddCmdBarGalleryPopupIntoGroup(CommandBarGalleryPopup cmdBarGalleryPopup,
                                        RibbonGroup rbnGroup, RibbonControlLayout[] ribbonControlLayout)
        {
            // Registers the gallery in _cmdBarGalleryPopupList only; its enabled state comes from
            // the Enabled mode set by the caller.
            if (cmdBarGalleryPopup != null && rbnGroup != null)
            {
                rbnGroup.Controls.Add(cmdBarGalleryPopup);
                rbnGroup.SetControlLayout(cmdBarGalleryPopup, ribbonControlLayout);
                _cmdBarGalleryPopupList.Add(cmdBarGalleryPopup);
            }
        }

        /// <summary>
        /// Clean Controls when change language.
        /// </summary>
        public void UninitTab()
        {
            // Any exception is logged, and the steps after the failing one are skipped.
            try
            {
                // Detaches the handlers from every registered button. Buttons wired directly with
                // += in InitTab are not in this list.
                foreach (var btn in _cmdBarBtnList)
                {
                    btn.UpdateCommandUI -= cmd_UpdateCommandUI;
                    btn.ExecuteCommand -= cmd_ExecuteCommand;
                }
                // Always removes index 0 until none are left, which empties the collection without
                // iterating over it while it changes.
                while (_ribbonTab.Groups.Count > 0)
                {
                    _ribbonTab.Groups.Remove(_ribbonTab.Groups[0]);
                }
                // Removing through a new delegate works because delegate equality compares the
                // target and the method.
                UIEnvironment.ActiveRibbonTabChanged -= new EventHandler(UIEnvironment_ActiveRibbonTabChanged);
                UIEnvironment.TrackCommandBarControl -= UIEnvironment_TrackCommandBarControl;

            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        /// <summary>
        /// Called when the user accesses a ribbon tool
        /// </summary>
        private async void cmd_ExecuteCommand(object sender, ExecuteCommandEventArgs e)
        {
            // Handles every registered button, keyed on Id. The method is async void, so awaited
            // work runs after the host's call returns, and unmatched Ids do nothing.
            CommandBarButton cmdBarBtn = sender as CommandBarButton;

            if (cmdBarBtn == null)
                return;

            switch (cmdBarBtn.Id)
            {
                case "Rbn_Simulation_RecordViewer_ID":
                    // Flips the persisted flag and updates the check mark so the menu shows the
                    // new state.
                    PPProject.Project.RecordSimulationAsViewer = !PPProject.Project.RecordSimulationAsViewer;
                    if (PPProject.Project.RecordSimulationAsViewer)
                        cmdBarBtn.Image = Resources.Ctrl_Checked_16;
                    else
                        cmdBarBtn.Image = null;

                    break;

                case "Rbn_Simulation_OperatorInterface_ID":
                    ShowOperationInterface();
                    break;

                case "Rbn_Simulation_Pause_ID":
                    {
                        // Forwards to the host's own pause command, and only while the simulation
                        // is paused or running.
                        if (Helper.IsRobotStudioSimulationPaused() || Helper.IsRobotStudioSimulationRunning())
                            Helper.GetCmdBarSimulatePause().Execute();
                        break;
                    }

                case "Rbn_Simulation_Stop_ID":
                    // Awaits the project's job shutdown; PMRIS2Helper.Instance.Stopping is checked
                    // by cmd_UpdateCommandUI to keep pause and stop disabled in the meantime.
                    await PPProject.Project.Jobs.StopPMProjects();
                    break;

                case "Rbn_Simulation_Reset_ID":
                    // Recording is switched off around the clear and the earlier setting is put
                    // back afterward, whether or not the clear actually ran.
                    bool oldRecordingEnabled = Simulator.RecordingEnabled;
                    Simulator.RecordingEnabled = false;

                    // Clears the line's smart components only when the simulation is fully
                    // stopped; otherwise the reset changes nothing.
                    if (Helper.IsRobotStudioSimulationStopped())
                        Helper.ClearLineSmartComponents(PPProject.Project.VirtualLine);

                    Simulator.RecordingEnabled = oldRecordingEnabled;
                    break;

                case "Rbn_Transfer_Export_ID":
                    ShowExport();
                    break;

                case "Rbn_Library_ID":
                    ShowLibrary();
                    break;

                case "Rbn_HelpGroup_Help_ID":
                    ShowHelp();
                    break;

                case "Rbn_HelpGroup_About_ID":
                    ShowAbout();
                    break;
                // The manager commands below each open a dialog or a document window; their
                // results are handled by those forms and helpers.
                case "Rbn_AddPickctrl_ID":
                    ShowPickCtrlManager();
                    break;
                case "Rbn_AddConvFlow_ID":
                    ShowConvFlowManager();
                    break;
                case "Rbn_AddIxFlow_ID":
                    ShowIxFlowManager();
                    break;
                case "Rbn_ConvWa_ID":
                    ShowConvWaManager();
                    break;
                case "Rbn_IxWa_ID":
                    ShowIxWaManager();
                    break;
                case "Rbn_ProductDataGroup_Items":
                    ShowItemManager();
                    break;
                case "Rbn_ProductDataGroup_PalletPattern":
                    ShowPatternManager();
                    break;
                case "Rbn_AddGripper_BrowseLib_ID":
                    OpenBrowseGripperDialog();
                    break;
                case "Rbn_AddConveyor_BrowseLib_ID":
                    OpenBrowseConveyorDialog();
                    break;
                case "Rbn_AddJob_ID":
                    ShowJobManager();
                    break;
                case "Rbn_EditJob_ID":
                    EditJob();
                    break;
                case "Rbn_Simulation_SimulatedFlows_ID":
                    ShowSimulatedProductFlowsManager();
                    break;
                case "Rbn_Simulation_EditCalibration_ID":
                    ShowBaseFrameCalibrationManager(false);
                    break;
                case "Rbn_Simulation_QuickBaseFramCal_ID":
                    // Any answer other than OK, including closing the box, leaves without
                    // calibrating.
                    String message = Properties.Resources.Ribbon_Simulation_QuickStartInfo;
                    DialogResult result = Helper.ShowPPPMessageBox(message, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result != System.Windows.Forms.DialogResult.OK)
                        break;
                    ShowBaseFrameCalibrationManager(true);
                    break;

                case "Rbn_Simulation_QuickStart_ID":
                    {
                        // A start already in progress makes the click a no-op.
                        if (Helper.IsSimulationStarting())
                            break;
                        if (Helper.IsRobotStudioSimulationStopped())
                        {
                            // DefaultEnabled is turned off before the await, so the start cannot
                            // be triggered again from this button while QuickStartSimulation runs.
                            cmdBarBtn.DefaultEnabled = false;
                            await QuickStartSimulation();
                            cmdBarBtn.DefaultEnabled = true;
                        }
                        else if (Helper.IsRobotStudioSimulationPaused())
                            Helper.GetCmdBarSimulatePlay().Execute();
                        break;
                    }
            }
        }

        /// <summary>
        /// Edit a job.
        /// </summary>
        private void EditJob()
        {
            LgJob theJob = null;
            // With exactly one job it is used directly. With none or several, a job picker opens
            // at the mouse; Cancel leaves theJob null and nothing further happens.
            if (PPProject.Project.Jobs.Count == 1)
                theJob = PPProject.Project.Jobs[0];
            else
            {
                UCSelectJob ucSelectJob = new UCSelectJob();
                FrmBase frmSelectJob = new FrmBase(ucSelectJob, Resources.Job_SelectJob, true, false, true);
                // The picker is filled after FrmBase has wrapped it and before the dialog is
                // shown.
                ucSelectJob.UpdateDataToControls();

                //Set the frmSelectJob location to the current mouse pointer location.
                frmSelectJob.StartPosition = FormStartPosition.Manual;
                frmSelectJob.Location = System.Windows.Forms.Control.MousePosition;

                DialogResult result = frmSelectJob.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                    theJob = ucSelectJob.SelectedJob;
            }

            if (theJob != null)
            {
                // Passing an existing job puts the manager in edit mode; compare ShowJobManager,
                // which passes null.
                UCJobManager ucManagerJob = new UCJobManager();
                ucManagerJob.Job = theJob;
                ucManagerJob.UpdateDataToControls();

                // The window title is the resource format string filled with the job name.
                FrmBase frmManagerJob = new FrmBase(ucManagerJob, String.Format(Resources.TreeNode_JobEditJob, theJob.Name),
                    true, true, true);
                frmManagerJob.ShowDialog();
            }
        }
        private void ShowExport()
        {
            var ucBrowse = new UCBrowse();
            // Exports only when the folder dialog returns OK.
            if (DialogResult.OK == UIManager.ShowUCinModalForm(ucBrowse, "Select destination folder", true, false, true))
            {
                var cmdBarPopup = ucBrowse.GetSelectedFolderPath();
                // Makes sure the folder ends with a backslash so Export can append file names
                // directly; for example D:\Out becomes D:\Out\.
                if (cmdBarPopup.EndsWith("\\"))
                    Export(cmdBarPopup);
                else
                    Export(cmdBarPopup + "\\");

            }
        }

        private void Export(String path)
        {
            // Writes the line first, then exports each job of the project into the same folder, in
            // collection order.
            PPProject.Project.ExportToPMLine(path);
            foreach (LgJob job in PPProject.Project.Jobs)
            {
                job.ExportToPMProject(path);
            }
        }
        /// <summary>
        /// Called when command is updated
        /// </summary>
        private void cmd_UpdateCommandUI(object sender, UpdateCommandUIEventArgs e)
        {
            // Asked by the host for each registered button to decide whether it is enabled. Every
            // disabling branch first records a reason, which UIEnvironment_TrackCommandBarControl
            // later shows as a tooltip.
            CommandBarButton cmdBarBtn = sender as CommandBarButton;

            if (cmdBarBtn == null)
                return;

            // Only presets the result: a case below that assigns e.Enabled, such as export, has
            // the final say even when no station is open.
            if (Helper.GetStation() == null)
                e.Enabled = false;

            // Read again on every call, so the result follows changes to the project.
            LgTaskCollection theTasks = PPProject.Project.GetAllTasks();
            LgJobCollection theJobs = PPProject.Project.Jobs;
            LgPosFlowConvCollection thePosFlowConvs = PPProject.Project.PosFlowConvs;

            switch (cmdBarBtn.Id)
            {
                case "Rbn_AddJob_ID":
                    {
                        // The checks run in order and the first failure decides the reason, so
                        // with no items the item reason wins over the tool reason.
                        if (PPProject.Project.Items.Count < 1)
                        {
                            SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoItemForJob);
                            e.Enabled = false;
                            break;
                        }
                        if (theTasks.Count == 0)
                        {
                            SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoRobot);
                            e.Enabled = false;
                            break;
                        }
                        bool hasTool = false;
                        // One task with both a Tool and a VirtualTool is enough. For example, with
                        // tasks [no tool, tool with VirtualTool] the loop stops at the second task
                        // and enables the button.
                        foreach (LgTask task in theTasks)
                        {
                            if (task.Tool != null && task.Tool.VirtualTool != null)
                            {
                                hasTool = true;
                                break;
                            }
                        }
                        if (hasTool)
                            e.Enabled = true;
                        else
                        {
                            SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoRobotWithTool);
                            e.Enabled = false;
                        }
                        break;
                    }
                case "Rbn_Simulation_CalibrationPop_ID":
                case "Rbn_Simulation_QuickBaseFramCal_ID":
                case "Rbn_Simulation_EditCalibration_ID":
                    // Needs at least one conveyor flow handler and a stopped simulation. When both
                    // hold, the break leaves e.Enabled as it was on entry, after the no-station
                    // check.
                    if (thePosFlowConvs.Count == 0)
                    {
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoCnvFlowHandler);
                        e.Enabled = false;
                        break;
                    }

                    if (!Helper.IsRobotStudioSimulationStopped())
                    {
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_SimulationIsRunning);
                        e.Enabled = false;
                        break;
                    }
                    break;

                case "Rbn_Simulation_StartPop_ID":
                case "Rbn_Simulation_QuickStart_ID":
                    // Checked in order: missing tasks or jobs, then running or starting, then a
                    // missing VPM installation. For example, with no jobs while running, the job
                    // reason is the one shown.
                    if (theTasks.Count == 0 || theJobs.Count == 0)
                    {
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoJob);
                        e.Enabled = false;
                        break;
                    }
                    if (Helper.IsRobotStudioSimulationRunning() || Helper.IsSimulationStarting())
                    {
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_SimulationIsRunning);
                        e.Enabled = false;
                        break;
                    }

                    // Start is refused when the project reports no VPM installation.
                    if (!PPProject.Project.VPMInstalled)
                    {
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoVPMInstallationFound);
                        e.Enabled = false;
                        break;
                    }

                    e.Enabled = true;
                    break;
                case "Rbn_Simulation_RecordViewer_ID":
                    // Unlike start, this allows a paused simulation and blocks only one that is
                    // running.
                    if (theTasks.Count == 0 || theJobs.Count == 0)
                    {
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoJob);
                        e.Enabled = false;
                        break;
                    }
                    if (Helper.IsRobotStudioSimulationRunning())
                    {
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_SimulationIsRunning);
                        e.Enabled = false;
                        break;
                    }
                    e.Enabled = true;
                    break;
                case "Rbn_Simulation_OperatorInterface_ID":
                    if (theTasks.Count == 0 || theJobs.Count == 0)
                    {
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoJob);
                        e.Enabled = false;
                        break;
                    }
                    // Blocks opening a second operator panel while one is already visible.
                    if (UIManager.OperatorsPanelVisible())
                    {
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_OperatorsInterfaceAvailable);
                        e.Enabled = false;
                        break;
                    }
                    e.Enabled = true;
                    break;
                case "Rbn_Simulation_Pause_ID":
                case "Rbn_Simulation_Stop_ID":
                    {
                        // While PMRIS2Helper.Instance reports Stopping, both buttons stay disabled
                        // even if the simulation is still running or paused; otherwise they follow
                        // the running or paused state.
                        if (!PMRIS2Helper.Instance.Stopping)
                        {
                            if (Helper.IsRobotStudioSimulationRunning() || Helper.IsRobotStudioSimulationPaused())
                                e.Enabled = true;
                            else
                            {
                                e.Enabled = false;
                                SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoSimulationIsRunning);
                            }
                        }
                        else
                        {
                            e.Enabled = false;
                            SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_NoSimulationIsRunning);
                        }
                        break;
                    }

                case "Rbn_Simulation_Reset_ID":
                    // Reset is offered only when the simulation is neither running nor paused,
                    // which matches the stopped-state check in its execute case.
                    if (Helper.IsRobotStudioSimulationRunning() || Helper.IsRobotStudioSimulationPaused())
                    {
                        e.Enabled = false;
                        SetDisableReason(cmdBarBtn.Id, Resources.Ribbon_DisableReason_SimulationIsRunning);
                    }
                    else
                        e.Enabled = true;
                    break;

                case "Rbn_Transfer_Export_ID":
                    e.Enabled = true;
                    break;

                // Buttons without a case, such as items, patterns, library, help, edit job and the
                // 3D tools, keep whatever e.Enabled holds on entry, after the station check.
                default:
                    break;
            }
        }

        /// <summary>
        /// KEEP disabled reason for one command.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="reason"></param>
        static private void SetDisableReason(string id, string reason)
        {
            // Inserts or overwrites the reason. Entries are never removed when a button becomes
            // enabled again; only InitTab clears the whole map.
            if (!CmdId2DisableReason.ContainsKey(id))
                CmdId2DisableReason.Add(id, reason);
            else
                CmdId2DisableReason[id] = reason;
        }

        /// <summary>
        /// GET disabled reason for one command.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        static private string GetDisableReason(string id)
        {
            // Returns null for an Id with no recorded reason, so the host gets no text to show for
            // it.
            if (!CmdId2DisableReason.ContainsKey(id))
                return null;
            return CmdId2DisableReason[id];
        }

        /// <summary>
        /// SET the disabled reason of the AddIn commands.
        /// The AddIn commands must follow the naming rule:
        /// 1. The commands generated from this AddIn must use the prefix "Rbn_"
        /// 2. The disabled reason must be registered in the dictory "CmdId2DisableReason"
        /// </summary>
        static private void UIEnvironment_TrackCommandBarControl(object sender, TrackCommandBarControlEventArgs e)
        {
            // Fills DisabledReason only for disabled controls whose Id contains Rbn_ anywhere, not
            // necessarily as a prefix. Enabled controls and Ids without that text are left
            // untouched, and any exception is logged at debug level.
            try
            {
                if (e == null)
                    return;
                if (e.Enabled)
                    return;
                if (e.Id == null)
                    return;
                if (!(e.Id.Contains("Rbn_")))
                    return;
                e.DisabledReason = GetDisableReason(e.Id);
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }
        }

        /// <summary>
        /// Called when ribbon tab is changed
        /// </summary>
        private void UIEnvironment_ActiveRibbonTabChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Show Item manager.
        /// </summary>
        public void ShowItemManager()
        {
            // Keeps one item manager. If Instance is null a new one is filled and shown in a
            // document window; otherwise the existing window is made visible and activated. If
            // ParentObject is not a DocumentWindow, nothing happens.
            if (UCItemManager.Instance == null)
            {
                var ucItemManager = new UCItemManager();
                ucItemManager.UpdateDataToControls();
                UIManager.ShowUCIntoDocumentWindow(ucItemManager, Resources.Ribbon_ItemContainer_Data);
            }
            else
            {
                var dw = UCItemManager.Instance.ParentObject as DocumentWindow;
                if (dw != null)
                {
                    dw.Visible = true;
                    Window.ActiveWindow = dw;
                }
            }
        }

        public void ShowPatternManager()
        {
            // Same single-window pattern as ShowItemManager; a new manager is given the project's
            // Patterns before its controls are filled.
            if (UCPatternManager.Instance == null)
            {
                var ucPatternManager = new UCPatternManager();
                ucPatternManager.ContainerPatterns = PPProject.Project.Patterns;
                ucPatternManager.UpdateDataToControls();
                UIManager.ShowUCIntoDocumentWindow(ucPatternManager, Resources.Ribbon_ContainerPatterns_Data);
            }
            else
            {
                DocumentWindow dw = UCPatternManager.Instance.ParentObject as DocumentWindow;
                if (dw != null)
                {
                    dw.Visible = true;
                    Window.ActiveWindow = dw;
                }
            }
        }
        private void btnSelectTool_ExecuteCommand(object sender, ExecuteCommandEventArgs e)
        {
            Project project = Project.ActiveProject;
            // The button's Id is the library path it was created with, so FromID returns the
            // clicked gallery button, and its Tag gives the path back.
            CommandBarButton btnSelectedTool = CommandBarButton.FromID(e.Id);
            string libFile = btnSelectedTool.Tag.ToString();
            CheckAttachTool(libFile);
        }

        /// <summary>
        /// Opens the tool-attach dialog for the chosen library at the mouse pointer, modally, so
        /// the click handler returns only after it closes.
        /// </summary>
        private static void CheckAttachTool(string libFile)
        {
            FrmCheckAddTool frm = new FrmCheckAddTool();
            frm.LibraryFile = libFile;
            frm.UpdateToUI();

            //Set the frm location to the current mouse pointer location.
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = System.Windows.Forms.Control.MousePosition;

            frm.ShowDialog();
        }

        private void btnSelectConveyor_ExecuteCommand(object sender, ExecuteCommandEventArgs e)
        {
            Project project = Project.ActiveProject;
            CommandBarButton btnSelectedConveyor = CommandBarButton.FromID(e.Id);
            string libFile = btnSelectedConveyor.Tag.ToString();
            CheckAddConveyor(libFile);
        }

        private void btnSelectCamera_ExecuteCommand(object sender, ExecuteCommandEventArgs e)
        {
            Project project = Project.ActiveProject;
            CommandBarButton btnSelectedCamera = CommandBarButton.FromID(e.Id);
            string libFile = btnSelectedCamera.Tag.ToString();
            CheckAddCamera(libFile);
        }

        private void btnSelectIOSensor_ExecuteCommand(object sender, ExecuteCommandEventArgs e)
        {
            Project project = Project.ActiveProject;
            CommandBarButton btnSelectedIOSensor = CommandBarButton.FromID(e.Id);
            string libFile = btnSelectedIOSensor.Tag.ToString();
            CheckAddIOSensor(libFile);
        }

        /// <summary>
        /// Called when a user requests a file to import.
        /// </summary>
        public static void OpenBrowseGripperDialog()
        {
            // A null or empty result, as when the dialog is dismissed, does nothing. An .xml file
            // is imported into a new LgTool, while an .rslib file is opened as a library.
            string libFile = FileOperation.SelectFileDialog(Resources.Ribbon_BuildLine_BrowseLib,
                                    "Library Files (*.rslib;*.xml)|*.rslib;*.xml",
                                    FileOperation.FileDialogImportMode.ImportLibrary);
            if (!string.IsNullOrEmpty(libFile))
            {
                LgTool selectedTool = null;
                if (libFile.EndsWith(".xml"))
                {
                    // The XML path opens the dialog in AddNew mode, with the imported tool and a
                    // target library path next to the XML; for example Lib\VacuumA.xml gives
                    // Lib\VacuumA.rslib.
                    selectedTool = new LgTool();
                    selectedTool.ImportTool(libFile);

                    FrmCheckAddTool frm = new FrmCheckAddTool(selectedTool);
                    frm.AddNew = true;
                    frm.LibraryFile = Path.GetDirectoryName(libFile) + "\\" +
                                            Path.GetFileNameWithoutExtension(libFile)
                                            + ".rslib";
                    frm.UpdateToUI();

                    //Set the frm location to the current mouse pointer location.
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = System.Windows.Forms.Control.MousePosition;

                    frm.ShowDialog();
                }
                else if (libFile.EndsWith(".rslib"))
                {
                    selectedTool = new LgTool();
                    // The dialog opens only if Helper.LoadLibraryFile returns a component;
                    // otherwise the choice is dropped without a message.
                    GraphicComponent component = Helper.LoadLibraryFile(libFile, false);
                    if (component != null)
                    {
                        FrmCheckAddTool frm = new FrmCheckAddTool();
                        frm.LibraryFile = libFile;
                        frm.UpdateToUI();

                        //Set the frm location to the current mouse pointer location.
                        frm.StartPosition = FormStartPosition.Manual;
                        frm.Location = System.Windows.Forms.Control.MousePosition;

                        frm.ShowDialog();
                    }
                }
            }
        }

        public static void OpenBrowseConveyorDialog()
        {
            // Points the import dialog at the feeder folder, then accepts only a component that
            // implements IAttachableParent. Its library file path is taken from the owning
            // Project's FileInfo.
            FileOperation.DefaultImportDirectory = Helper.PPLibFolderFeeder;
            GraphicComponent comp = FileOperation.ImportLibraryModel(false);

            if (comp != null && (comp is IAttachableParent))
            {
                CheckAddConveyor((comp.Library as Project).FileInfo.FullName);
                return;
            }

            // Any other result, including a null component, ends with the not-supported warning.
            Helper.ShowPPPMessageBox(Resources.AddConveyor_TypeNotSupported, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        
        /// <summary>
        /// Opens the conveyor check dialog for the library at the mouse pointer; it is used both by
        /// gallery clicks and by the browse path.
        /// </summary>
        public static void CheckAddConveyor(string libFile)
        {
            FrmCheckAddConveyor frm = new FrmCheckAddConveyor();
            frm.ConveyorLibraryFile = libFile;
            frm.UpdateToUI();

            //Set the frm location to the current mouse pointer location.
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = System.Windows.Forms.Control.MousePosition;

            frm.ShowDialog();
        }
        /// <summary>
        /// Unlike the other check dialogs, this one opens at the form's default position rather
        /// than at the mouse.
        /// </summary>
        public static void CheckAddCamera(string libFile)
        {
            FrmCheckAddCamera frm = new FrmCheckAddCamera(false);
            frm.LibraryFile = libFile;
            frm.UpdateToUI();
            frm.ShowDialog();
        }
        /// <summary>
        /// Opens the IO sensor dialog modally.
        /// </summary>
        public static void CheckAddIOSensor(string libFile)
        {
            FrmCheckAddIOSensor frm = new FrmCheckAddIOSensor();
            frm.LibraryFile = libFile;
            frm.ShowDialog();
        }

        /// <summary>
        /// A null Job puts the manager in create mode; the dialog title is the Add Job caption.
        /// </summary>
        private void ShowJobManager()
        {
            UCJobManager ucManagerJob = new UCJobManager();
            ucManagerJob.Job = null;
            ucManagerJob.UpdateDataToControls();

            FrmBase frmManagerJob = new FrmBase(ucManagerJob, Resources.Ribbon_Programming_AddJob, true, true, true);
            frmManagerJob.ShowDialog();
        }

        private void ShowSimulatedProductFlowsManager()
        {
            // Single-window pattern again: a new manager is given the project's SimProductFlows,
            // while an existing one is revealed and activated.
            if (UCManagerSimProductFlow.Instance == null)
            {
                var ucManagerSimProductFlow = new UCManagerSimProductFlow();
                ucManagerSimProductFlow.SimProductFlows = PPProject.Project.SimProductFlows;
                ucManagerSimProductFlow.UpdateDataToControls();
                UIManager.ShowUCIntoDocumentWindow(ucManagerSimProductFlow, Resources.Ribbon_Simulation_Flows);
            }
            else
            {
                var dw = UCManagerSimProductFlow.Instance.ParentObject as DocumentWindow;
                if (dw != null)
                {
                    dw.Visible = true;
                    Window.ActiveWindow = dw;
                }
            }
        }

        /// <summary>
        /// async void, so callers continue before the awaited calibration finishes. The non-quick
        /// path only shows the calibration manager dialog.
        /// </summary>
        private async void ShowBaseFrameCalibrationManager(bool quickCal)
        {
            if (!quickCal)
            {
                FrmManagerCalibration frm = new FrmManagerCalibration();
                frm.UpdateToUI();

                //Set the frm location to the current mouse pointer location.
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = System.Windows.Forms.Control.MousePosition;
                frm.ShowDialog();
            }
            else
            {
                // Quick calibration needs every controller started. Otherwise it logs a warning to
                // the host, shows the same text in a message box and returns without changing
                // anything.
                if (!PPProject.Project.VerifyAllControllersStarted())
                {
                    DRAVEVIO.Robotics.RobotStudio.LogMessage testMsg =
                        new LogMessage(
                            "Cannot calibrate at this moment. All controllers have not been started.",
                            LogMessageSeverity.Warning);
                    DRAVEVIO.Robotics.RobotStudio.Logger.AddMessage(testMsg);
                    System.Windows.Forms.MessageBox.Show(
                        "Cannot calibrate at this moment. All controllers have not been started.");
                    return;
                }
                // Controllers are handled one after another, each awaited before the next, and the
                // conveyor work-area order is set only after all of them are done.
                foreach (LgController ctrl in PPProject.Project.Controllers)
                {
                    await ctrl.SetBaseFrames(true);
                }

                foreach (LgConveyor cv in PPProject.Project.Conveyors)
                {
                    cv.UpdateConvWAOrder();
                }
            }
        }

        private void ShowOperationInterface()
        {
            try
            {
                // Docks a new operator panel in the right tool window; failures are logged at
                // debug level instead of reaching the async caller.
                UCOperatorsPanel ucOpPanel = new UCOperatorsPanel();
                UIManager.ShowUCIntoRightTW(ucOpPanel);
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }
        }

        /// <summary>
        /// Returns a Task so cmd_ExecuteCommand can await it. Exceptions are logged here, which
        /// keeps them from escaping into the async void handler.
        /// </summary>
        private async Task QuickStartSimulation()
        {
            try
            {
                LgJobCollection theJobs = PPProject.Project.Jobs;
                // A single job is simulated right away. With any other count the job picker opens
                // at the mouse, and Cancel means no simulation starts.
                if (theJobs.Count == 1)
                {
                    await theJobs[0].Simulate();
                }
                else
                {
                    UCSelectJob ucSelectJob = new UCSelectJob();
                    FrmBase frmSelectJob = new FrmBase(ucSelectJob, Resources.Job_SelectJob, true, false, true);
                    ucSelectJob.UpdateDataToControls();

                    //Set the frmSelectJob location to the current mouse pointer location.
                    frmSelectJob.StartPosition = FormStartPosition.Manual;
                    frmSelectJob.Location = System.Windows.Forms.Control.MousePosition;

                    DialogResult result = frmSelectJob.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        LgJob theJob = ucSelectJob.SelectedJob;
                        await theJob.Simulate();
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }
        }

        private void ShowLibrary()
        {
            // Single-window pattern for the library editor, the same as for the item and pattern
            // managers.
            if (UCLibraryEdit.Instance == null)
            {
                var ucLibraryEdit = new UCLibraryEdit();
                ucLibraryEdit.UpdateDataToControls();
                UIManager.ShowUCIntoDocumentWindow(ucLibraryEdit, Resources.Ribbon_Library);
            }
            else
            {
                DocumentWindow dw = UCLibraryEdit.Instance.ParentObject as DocumentWindow;
                if (dw != null)
                {
                    dw.Visible = true;
                    Window.ActiveWindow = dw;
                }
            }
        }

        private void ShowPickCtrlManager()
        {
            // The pick-controller manager opens at the mouse. Only on OK are the chosen
            // controller, tasks and conveyor names turned into a project controller.
            FrmManagerPickCtrl frm = new FrmManagerPickCtrl();
            frm.UpdateToUI();

            //Set the frm location to the current mouse pointer location.
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = System.Windows.Forms.Control.MousePosition;

            DialogResult result = frm.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                RsIrc5Controller theControl = frm.RSController;
                List<object> rsTasks = frm.RSTaskCollection;
                List<String> cnvNames = frm.CnvNameCollection;
                // The fourth argument is passed as null. When creation returns null, neither the
                // auto-correction nor the tree refresh runs.
                LgController ctrl = PPProject.Project.CreateController(theControl, rsTasks, cnvNames, null);
                if (ctrl != null)
                {
                    // AutoCorrect runs before the browser tree is rebuilt, so the tree shows the
                    // corrected controller.
                    ctrl.AutoCorrect();
                    UIManager.Browser.RefreshLineTreeNodes();
                }
            }
        }
        private void ShowConvFlowManager()
        {
            // The four manager dialogs below share one pattern: fill the form, place it at the
            // mouse, show it modally. Any changes are made inside the forms themselves.
            FrmManagerConvFlow frm = new FrmManagerConvFlow();
            frm.UpdateToUI();

            //Set the frm location to the current mouse pointer location.
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = System.Windows.Forms.Control.MousePosition;
            frm.ShowDialog();
        }
        private void ShowIxFlowManager()
        {
            FrmManagerIxFlow frm = new FrmManagerIxFlow();
            frm.UpdateToUI();

            //Set the frm location to the current mouse pointer location.
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = System.Windows.Forms.Control.MousePosition;
            frm.ShowDialog();
        }
        private void ShowConvWaManager()
        {
            FrmManagerConvWa frm = new FrmManagerConvWa();
            frm.UpdateToUI();

            //Set the frm location to the current mouse pointer location.
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = System.Windows.Forms.Control.MousePosition;
            frm.ShowDialog();
        }
        private void ShowIxWaManager()
        {
            FrmManagerIxWa frm = new FrmManagerIxWa();
            frm.UpdateToUI();

            //Set the frm location to the current mouse pointer location.
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = System.Windows.Forms.Control.MousePosition;
            frm.ShowDialog();
        }

        private void ShowHelp()
        {
            // Opens the manual only if a path is configured and the file exists, handing it to the
            // shell's associated viewer; otherwise the click does nothing.
            if (!(String.IsNullOrEmpty(Helper.PPManualPdf))
                && File.Exists(Helper.PPManualPdf))
                System.Diagnostics.Process.Start(Helper.PPManualPdf);
        }
        private void ShowAbout()
        {
            // The about control gets the application name and the license expiration date. Its OK
            // event closes the surrounding form.
            AboutPickMaster ctrlAbout = new AboutPickMaster(Helper.ApplicationFullName, MainClass.LicenseExpirationDate);
            ctrlAbout.OKPressed += aboutMsg_OKPressed;

            FrmBase frmAbout = new FrmBase(ctrlAbout, Resources.Title_About_AboutPMPP, false, false, false);
            // Shown modally and owned by the host's main window.
            frmAbout.ShowDialog(UIEnvironment.MainWindow);
        }

        private void aboutMsg_OKPressed(object sender, EventArgs e)
        {
            // Closes the FrmBase that hosts the about control, and only if that control has a
            // parent form.
            AboutPickMaster ctrl = sender as AboutPickMaster;
            if (ctrl.ParentForm != null)
                ctrl.ParentForm.Close();
        }

        #endregion Help Method

        /// <summary>
        /// CMD ID - TOOLTIP
        /// </summary>
        static Dictionary<string, string> CmdId2DisableReason = new Dictionary<string, string>();
    }
}
