namespace PickMasterPP.Properties
{
    internal partial class Resources
    {
        internal static global::System.Drawing.Bitmap Ctrl_Align_Centers_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Align_Centers_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Align_Lefts_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Align_Lefts_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Align_Middles_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Align_Middles_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Align_Rights_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Align_Rights_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Align_Tops_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Align_Tops_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Arrow_Down_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Arrow_Down_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Arrow_Left_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Arrow_Left_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Arrow_Right_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Arrow_Right_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Arrow_Up_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Arrow_Up_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Cam_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Cam_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Check_Reachablity_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Check_Reachablity_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Checked_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Checked_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Choose_Default_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Choose_Default_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Copy_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Copy_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Cross_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Cross_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_DeleAllLayers_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_DeleAllLayers_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Delete_Object_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Delete_Object_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Distribute_Horizontal_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Distribute_Horizontal_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Distribute_Vertical_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Distribute_Vertical_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Icon Ctrl_DlgIcon32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_DlgIcon32", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Ctrl_DlgIcon321
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_DlgIcon321", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Ctrl_DlgIcon322
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_DlgIcon322", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flip_Center_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flip_Center_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flip_Horizontal_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flip_Horizontal_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flip_Rotate_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flip_Rotate_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flip_Vertical_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flip_Vertical_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flow_Start_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flow_Start_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flow_Start_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flow_Start_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flow_StartAll_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flow_StartAll_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flow_StartAll_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flow_StartAll_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flow_Stop_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flow_Stop_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flow_Stop_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flow_Stop_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flow_StopAll_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flow_StopAll_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Flow_StopAll_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Flow_StopAll_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Help_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Help_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Import_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Import_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Info_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Info_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Info_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Info_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_JumpTo_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_JumpTo_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Lamp_Gray_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Lamp_Gray_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Lamp_Gray_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Lamp_Gray_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Lamp_Green_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Lamp_Green_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Lamp_Green_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Lamp_Green_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Lamp_Red_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Lamp_Red_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Lamp_Red_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Lamp_Red_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Lamp_Yellow_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Lamp_Yellow_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Lamp_Yellow_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Lamp_Yellow_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Layout_Flip_Horizontal_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Layout_Flip_Horizontal_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Layout_Flip_Vertical_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Layout_Flip_Vertical_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Layout_Left0_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Layout_Left0_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Layout_Left0_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Layout_Left0_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Layout_Left180_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Layout_Left180_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Layout_Left180_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Layout_Left180_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Layout_Left90_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Layout_Left90_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Layout_Left90_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Layout_Left90_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Properties_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Properties_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Remove_Object_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Remove_Object_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Rotate_Anti_Clockwise_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Rotate_Anti_Clockwise_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Rotate_Anti_Clockwise_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Rotate_Anti_Clockwise_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Rotate_Clockwise_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Rotate_Clockwise_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Rotate_Clockwise_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Rotate_Clockwise_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Shape_Rotate_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Shape_Rotate_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Shape_SelectAll_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Shape_SelectAll_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Sim_NextStep_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Sim_NextStep_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Sim_Pause_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Sim_Pause_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Sim_Play_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Sim_Play_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Sim_PrevStep_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Sim_PrevStep_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Sim_Stop_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Sim_Stop_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Status_OK_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Status_OK_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Status_Run_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Status_Run_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Status_Stop_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Status_Stop_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Status_Undefined_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Status_Undefined_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Target_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Target_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Clamp_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Clamp_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Clamp_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Clamp_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Claw_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Claw_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Claw_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Claw_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Customized_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Customized_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Search_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Search_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Search_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Search_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Sensor_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Sensor_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Sensor_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Sensor_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_UnitMover_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_UnitMover_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_UnitMover_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_UnitMover_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Vacuum_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Vacuum_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_ToolFunction_Vacuum_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_ToolFunction_Vacuum_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Warning_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Warning_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ctrl_Warning_301
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Warning_301", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Icon Ctrl_Warning_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Warning_32", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Ctrl_Warning_321
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Warning_321", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Ctrl_Warning_322
        {
            get
            {
                object obj = ResourceManager.GetObject("Ctrl_Warning_322", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static byte[] Dragcopy
        {
            get
            {
                object obj = ResourceManager.GetObject("Dragcopy", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static string EditConveyorIOSignals_ConveyorIOSignals
        {
            get
            {
                return ResourceManager.GetString("EditConveyorIOSignals_ConveyorIOSignals", resourceCulture);
            }
        }
        internal static string EditFlow_AddContainerPattern
        {
            get
            {
                return ResourceManager.GetString("EditFlow_AddContainerPattern", resourceCulture);
            }
        }
        internal static string EditFlow_AddItem
        {
            get
            {
                return ResourceManager.GetString("EditFlow_AddItem", resourceCulture);
            }
        }
        internal static string EditFlow_AddItemAndContainerPatterns
        {
            get
            {
                return ResourceManager.GetString("EditFlow_AddItemAndContainerPatterns", resourceCulture);
            }
        }
        internal static string EditFlow_BadExpression
        {
            get
            {
                return ResourceManager.GetString("EditFlow_BadExpression", resourceCulture);
            }
        }
        internal static string EditFlow_ConfiguredItemOrContainer
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ConfiguredItemOrContainer", resourceCulture);
            }
        }
        internal static string EditFlow_ConveyorSpeed
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ConveyorSpeed", resourceCulture);
            }
        }
        internal static string EditFlow_EditFlow
        {
            get
            {
                return ResourceManager.GetString("EditFlow_EditFlow", resourceCulture);
            }
        }
        internal static string EditFlow_EditLayout
        {
            get
            {
                return ResourceManager.GetString("EditFlow_EditLayout", resourceCulture);
            }
        }
        internal static string EditFlow_FlowIsLoaded
        {
            get
            {
                return ResourceManager.GetString("EditFlow_FlowIsLoaded", resourceCulture);
            }
        }
        internal static string EditFlow_FlowName
        {
            get
            {
                return ResourceManager.GetString("EditFlow_FlowName", resourceCulture);
            }
        }
        internal static string EditFlow_FlowNameBase
        {
            get
            {
                return ResourceManager.GetString("EditFlow_FlowNameBase", resourceCulture);
            }
        }
        internal static string EditFlow_FlowProperties
        {
            get
            {
                return ResourceManager.GetString("EditFlow_FlowProperties", resourceCulture);
            }
        }
        internal static string EditFlow_FlowType
        {
            get
            {
                return ResourceManager.GetString("EditFlow_FlowType", resourceCulture);
            }
        }
        internal static string EditFlow_ImportedItemOrContainer
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ImportedItemOrContainer", resourceCulture);
            }
        }
        internal static string EditFlow_ImportFlow
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ImportFlow", resourceCulture);
            }
        }
        internal static string EditFlow_ImportMapping
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ImportMapping", resourceCulture);
            }
        }
        internal static string EditFlow_ImportPath
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ImportPath", resourceCulture);
            }
        }
        internal static string EditFlow_ItemsContainerPatterns
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ItemsContainerPatterns", resourceCulture);
            }
        }
        internal static string EditFlow_ItemsPerMinute
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ItemsPerMinute", resourceCulture);
            }
        }
        internal static string EditFlow_LayoutSize
        {
            get
            {
                return ResourceManager.GetString("EditFlow_LayoutSize", resourceCulture);
            }
        }
        internal static string EditFlow_OrientationMinMax
        {
            get
            {
                return ResourceManager.GetString("EditFlow_OrientationMinMax", resourceCulture);
            }
        }
        internal static string EditFlow_OrientationStability
        {
            get
            {
                return ResourceManager.GetString("EditFlow_OrientationStability", resourceCulture);
            }
        }
        internal static string EditFlow_PositionMinMax
        {
            get
            {
                return ResourceManager.GetString("EditFlow_PositionMinMax", resourceCulture);
            }
        }
        internal static string EditFlow_PositionStability
        {
            get
            {
                return ResourceManager.GetString("EditFlow_PositionStability", resourceCulture);
            }
        }
        internal static string EditFlow_ProductsPerSecond
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ProductsPerSecond", resourceCulture);
            }
        }
        internal static string EditFlow_RecordedFlow
        {
            get
            {
                return ResourceManager.GetString("EditFlow_RecordedFlow", resourceCulture);
            }
        }
        internal static string EditFlow_RecordedType
        {
            get
            {
                return ResourceManager.GetString("EditFlow_RecordedType", resourceCulture);
            }
        }
        internal static string EditFlow_Refresh
        {
            get
            {
                return ResourceManager.GetString("EditFlow_Refresh", resourceCulture);
            }
        }
        internal static string EditFlow_Stability
        {
            get
            {
                return ResourceManager.GetString("EditFlow_Stability", resourceCulture);
            }
        }
        internal static string EditFlow_Throughput
        {
            get
            {
                return ResourceManager.GetString("EditFlow_Throughput", resourceCulture);
            }
        }
        internal static string EditFlow_TriggerLayout
        {
            get
            {
                return ResourceManager.GetString("EditFlow_TriggerLayout", resourceCulture);
            }
        }
        internal static string EditFlow_TriggerRate
        {
            get
            {
                return ResourceManager.GetString("EditFlow_TriggerRate", resourceCulture);
            }
        }
        internal static string EditFlow_UserDefined
        {
            get
            {
                return ResourceManager.GetString("EditFlow_UserDefined", resourceCulture);
            }
        }
        internal static string EditFlow_ValueExceedsMin
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ValueExceedsMin", resourceCulture);
            }
        }
        internal static string EditFlow_ValuesExceedsMax
        {
            get
            {
                return ResourceManager.GetString("EditFlow_ValuesExceedsMax", resourceCulture);
            }
        }
        internal static string EditIOSignals_Function
        {
            get
            {
                return ResourceManager.GetString("EditIOSignals_Function", resourceCulture);
            }
        }
        internal static string EditItem_AdvancedSetting_Hide
        {
            get
            {
                return ResourceManager.GetString("EditItem_AdvancedSetting_Hide", resourceCulture);
            }
        }
        internal static string EditItem_AdvancedSetting_Show
        {
            get
            {
                return ResourceManager.GetString("EditItem_AdvancedSetting_Show", resourceCulture);
            }
        }
        internal static string EditItem_AdvancedSettingHelp
        {
            get
            {
                return ResourceManager.GetString("EditItem_AdvancedSettingHelp", resourceCulture);
            }
        }
        internal static string EditItem_Color
        {
            get
            {
                return ResourceManager.GetString("EditItem_Color", resourceCulture);
            }
        }
        internal static string EditItem_CustormizedModel
        {
            get
            {
                return ResourceManager.GetString("EditItem_CustormizedModel", resourceCulture);
            }
        }
        internal static string EditItem_CustormizedModel_Euler
        {
            get
            {
                return ResourceManager.GetString("EditItem_CustormizedModel_Euler", resourceCulture);
            }
        }
        internal static string EditItem_CustormizedModel_Offset
        {
            get
            {
                return ResourceManager.GetString("EditItem_CustormizedModel_Offset", resourceCulture);
            }
        }
        internal static string EditItem_CustormizedModelHelp
        {
            get
            {
                return ResourceManager.GetString("EditItem_CustormizedModelHelp", resourceCulture);
            }
        }
        internal static string EditItem_Facing
        {
            get
            {
                return ResourceManager.GetString("EditItem_Facing", resourceCulture);
            }
        }
        internal static string EditItem_FacingBack
        {
            get
            {
                return ResourceManager.GetString("EditItem_FacingBack", resourceCulture);
            }
        }
        internal static string EditItem_FacingFront
        {
            get
            {
                return ResourceManager.GetString("EditItem_FacingFront", resourceCulture);
            }
        }
        internal static string EditItem_FacingLeft
        {
            get
            {
                return ResourceManager.GetString("EditItem_FacingLeft", resourceCulture);
            }
        }
        internal static string EditItem_FacingRight
        {
            get
            {
                return ResourceManager.GetString("EditItem_FacingRight", resourceCulture);
            }
        }
        internal static string EditItem_FacingUp
        {
            get
            {
                return ResourceManager.GetString("EditItem_FacingUp", resourceCulture);
            }
        }
        internal static string EditItem_General
        {
            get
            {
                return ResourceManager.GetString("EditItem_General", resourceCulture);
            }
        }
        internal static string EditItem_GripLocation
        {
            get
            {
                return ResourceManager.GetString("EditItem_GripLocation", resourceCulture);
            }
        }
        internal static string EditItem_GripLocation_AngleX
        {
            get
            {
                return ResourceManager.GetString("EditItem_GripLocation_AngleX", resourceCulture);
            }
        }
        internal static string EditItem_GripLocation_AngleY
        {
            get
            {
                return ResourceManager.GetString("EditItem_GripLocation_AngleY", resourceCulture);
            }
        }
        internal static string EditItem_GripLocation_AngleZ
        {
            get
            {
                return ResourceManager.GetString("EditItem_GripLocation_AngleZ", resourceCulture);
            }
        }
        internal static string EditItem_GripLocation_Customize
        {
            get
            {
                return ResourceManager.GetString("EditItem_GripLocation_Customize", resourceCulture);
            }
        }
    }
}
