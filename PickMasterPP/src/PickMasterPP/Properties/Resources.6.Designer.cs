namespace PickMasterPP.Properties {
    internal partial class Resources {

        internal static System.Drawing.Bitmap TN_Job_Copy {
            get {
                object obj = ResourceManager.GetObject("TN_Job_Copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Jobs_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Jobs_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Layout_Conv_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Layout_Conv_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Layout_Part_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Layout_Part_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Layout_ScTool_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Layout_ScTool_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Layout_Station_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Layout_Station_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Line_Line_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Line_Line_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Message_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Message_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_OpenBox {
            get {
                object obj = ResourceManager.GetObject("TN_OpenBox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pallet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pallet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pallet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pallet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_PalletGroup_16 {
            get {
                object obj = ResourceManager.GetObject("TN_PalletGroup_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pallets_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pallets_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pallets_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pallets_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_PalletStack_16 {
            get {
                object obj = ResourceManager.GetObject("TN_PalletStack_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_PalletStack_32 {
            get {
                object obj = ResourceManager.GetObject("TN_PalletStack_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pattern_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pattern_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pattern_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pattern_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Patterns_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Patterns_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Patterns_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Patterns_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_Group_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Group_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_Group_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Group_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_Group_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Group_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_Group_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Group_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_Group_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Group_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_Group_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Group_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_Group_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Group_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_Group_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Group_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupPallet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupPallet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupPallet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupPallet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupPallet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupPallet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupPallet_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupPallet_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupPallet_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupPallet_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupPallet_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupPallet_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupPallet_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupPallet_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupPallet_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupPallet_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_GroupSheet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupSheet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupSheet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupSheet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupSheet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupSheet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupSheet_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupSheet_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupSheet_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupSheet_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupSheet_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupSheet_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupSheet_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupSheet_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_GroupSheet_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_GroupSheet_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_Pattern_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Pattern_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_Pattern_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Pattern_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_Pattern_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Pattern_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_Pattern_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Pattern_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_Pattern_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Pattern_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_Pattern_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Pattern_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_Pattern_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Pattern_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_Pattern_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_Pattern_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_StackPallet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackPallet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackPallet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackPallet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackPallet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackPallet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackPallet_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackPallet_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackPallet_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackPallet_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackPallet_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackPallet_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackPallet_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackPallet_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackPallet_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackPallet_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Pick_StackSheet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackSheet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackSheet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackSheet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackSheet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackSheet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackSheet_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackSheet_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackSheet_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackSheet_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackSheet_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackSheet_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackSheet_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackSheet_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Pick_StackSheet_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Pick_StackSheet_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_Group_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Group_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Group_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Group_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Group_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Group_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Group_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Group_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_Group_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Group_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_Group_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Group_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Group_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Group_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Group_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Group_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupPallet__ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupPallet__ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_GroupPallet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupPallet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupPallet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupPallet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupPallet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupPallet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupPallet_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupPallet_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupPallet_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupPallet_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_GroupPallet_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupPallet_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupPallet_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupPallet_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
                
        internal static System.Drawing.Bitmap TN_Place_GroupSheet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupSheet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupSheet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupSheet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupSheet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupSheet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupSheet_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupSheet_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupSheet_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupSheet_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupSheet_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupSheet_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupSheet_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupSheet_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_GroupSheet_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_GroupSheet_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_Pattern_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Pattern_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Pattern_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Pattern_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Pattern_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Pattern_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Pattern_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Pattern_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Pattern_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Pattern_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Pattern_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Pattern_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Pattern_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Pattern_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_Pattern_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_Pattern_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_StackPallet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackPallet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_StackPallet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackPallet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_StackPallet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackPallet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_StackPallet_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackPallet_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_StackPallet_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackPallet_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_StackPallet_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackPallet_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_StackPallet_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackPallet_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Place_StackPallet_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackPallet_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_StackSheet_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackSheet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_StackSheet_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackSheet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_StackSheet_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackSheet_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_StackSheet_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackSheet_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_StackSheet_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackSheet_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_StackSheet_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackSheet_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_StackSheet_ShortCut_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackSheet_ShortCut_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Place_StackSheet_ShortCut_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Place_StackSheet_ShortCut_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Product_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Product_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Product_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Product_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Products_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Products_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Products_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Products_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Project_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Project_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Project_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Project_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Project_Error_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Project_Error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TN_Project_Error_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Project_Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
                
        internal static System.Drawing.Bitmap TN_Project_ShortCut_16 {
            get {
                object obj = ResourceManager.GetObject("TN_Project_ShortCut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TN_Project_ShortCut_32 {
            get {
                object obj = ResourceManager.GetObject("TN_Project_ShortCut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
