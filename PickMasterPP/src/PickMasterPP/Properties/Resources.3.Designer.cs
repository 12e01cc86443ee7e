#pragma warning disable 1591

namespace PickMasterPP.Properties {
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Value:.
        /// </summary>
        internal static string EditItem_IOValue {
            get {
                return ResourceManager.GetString("EditItem_IOValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input signal bit value to be propagated to all items. This can be changed later by connecting to robot.
        /// </summary>
        internal static string EditItem_IOValueHelp {
            get {
                return ResourceManager.GetString("EditItem_IOValueHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item group size:.
        /// </summary>
        internal static string EditItem_ItemGroupSize {
            get {
                return ResourceManager.GetString("EditItem_ItemGroupSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pick Master Library:.
        /// </summary>
        internal static string EditItem_ItemLibrary {
            get {
                return ResourceManager.GetString("EditItem_ItemLibrary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use pre-defined simple item, or the one saved previously in the customized library..
        /// </summary>
        internal static string EditItem_ItemLibraryHelp {
            get {
                return ResourceManager.GetString("EditItem_ItemLibraryHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        internal static string EditItem_ItemName {
            get {
                return ResourceManager.GetString("EditItem_ItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size:.
        /// </summary>
        internal static string EditItem_ItemSize {
            get {
                return ResourceManager.GetString("EditItem_ItemSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type:.
        /// </summary>
        internal static string EditItem_ItemType {
            get {
                return ResourceManager.GetString("EditItem_ItemType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight:.
        /// </summary>
        internal static string EditItem_ItemWeight {
            get {
                return ResourceManager.GetString("EditItem_ItemWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label Picture:.
        /// </summary>
        internal static string EditItem_LabelPicture {
            get {
                return ResourceManager.GetString("EditItem_LabelPicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The bmp file path to be used as the texture for the item. The bmp file must exist under the &quot;&lt;Station directory&gt;/PickMasterPP&quot; directory. Otherwise, the texture cannot be correctly rendered in RobotStudio. The texture is not exported to controller..
        /// </summary>
        internal static string EditItem_LabelPictureHelp {
            get {
                return ResourceManager.GetString("EditItem_LabelPictureHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Margin:.
        /// </summary>
        internal static string EditItem_Margin {
            get {
                return ResourceManager.GetString("EditItem_Margin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orientation:.
        /// </summary>
        internal static string EditItem_Orientation {
            get {
                return ResourceManager.GetString("EditItem_Orientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting:.
        /// </summary>
        internal static string EditItem_PickPlace {
            get {
                return ResourceManager.GetString("EditItem_PickPlace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Item:.
        /// </summary>
        internal static string EditItem_SaveAsLibrary {
            get {
                return ResourceManager.GetString("EditItem_SaveAsLibrary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If checked, the item will be saved to the customized library when the item manager is closed..
        /// </summary>
        internal static string EditItem_SaveAsLibraryHelp {
            get {
                return ResourceManager.GetString("EditItem_SaveAsLibraryHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting.
        /// </summary>
        internal static string EditItem_Setting {
            get {
                return ResourceManager.GetString("EditItem_Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origin:.
        /// </summary>
        internal static string EditItem_ShowOrigin {
            get {
                return ResourceManager.GetString("EditItem_ShowOrigin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check this box to see the origin of the item..
        /// </summary>
        internal static string EditItem_ShowOriginHelp {
            get {
                return ResourceManager.GetString("EditItem_ShowOriginHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outline:.
        /// </summary>
        internal static string EditItem_ShowOutline {
            get {
                return ResourceManager.GetString("EditItem_ShowOutline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check this box to see the outline of the item. An item with outline will render faster..
        /// </summary>
        internal static string EditItem_ShowOutlineHelp {
            get {
                return ResourceManager.GetString("EditItem_ShowOutlineHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item:.
        /// </summary>
        internal static string EditItem_UsedItem {
            get {
                return ResourceManager.GetString("EditItem_UsedItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Texture:.
        /// </summary>
        internal static string EditItem_UseTexture {
            get {
                return ResourceManager.GetString("EditItem_UseTexture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check this box to display the texture defined by the label picture. The &quot;OutLine&quot; of the item must be checked as well..
        /// </summary>
        internal static string EditItem_UseTextureHelp {
            get {
                return ResourceManager.GetString("EditItem_UseTextureHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D View.
        /// </summary>
        internal static string EditItemManager_3DView {
            get {
                return ResourceManager.GetString("EditItemManager_3DView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Simple Box.
        /// </summary>
        internal static string EditItemManager_AddBox {
            get {
                return ResourceManager.GetString("EditItemManager_AddBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Simple Cylinder.
        /// </summary>
        internal static string EditItemManager_AddCyl {
            get {
                return ResourceManager.GetString("EditItemManager_AddCyl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string EditItemManager_AddItem {
            get {
                return ResourceManager.GetString("EditItemManager_AddItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced.
        /// </summary>
        internal static string EditItemManager_Advanced {
            get {
                return ResourceManager.GetString("EditItemManager_Advanced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete item..
        /// </summary>
        internal static string EditItemManager_DeleteHelp {
            get {
                return ResourceManager.GetString("EditItemManager_DeleteHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Parameters.
        /// </summary>
        internal static string EditItemManager_EditProperties {
            get {
                return ResourceManager.GetString("EditItemManager_EditProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export items to xml file for later use..
        /// </summary>
        internal static string EditItemManager_ExportHelp {
            get {
                return ResourceManager.GetString("EditItemManager_ExportHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import items from xml file..
        /// </summary>
        internal static string EditItemManager_ImportHelp {
            get {
                return ResourceManager.GetString("EditItemManager_ImportHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used in Layouts:.
        /// </summary>
        internal static string EditItemManager_LibraryCustomized {
            get {
                return ResourceManager.GetString("EditItemManager_LibraryCustomized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pick Master  Library.
        /// </summary>
        internal static string EditItemManager_Title {
            get {
                return ResourceManager.GetString("EditItemManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input &quot;Number of items&quot; to add..
        /// </summary>
        internal static string EditLayout_EditItem_AddHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_AddHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align.
        /// </summary>
        internal static string EditLayout_EditItem_Align {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_Align", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align to bottom.
        /// </summary>
        internal static string EditLayout_EditItem_AlignBottomHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_AlignBottomHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align to left.
        /// </summary>
        internal static string EditLayout_EditItem_AlignLeftHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_AlignLeftHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align to middle in X direction.
        /// </summary>
        internal static string EditLayout_EditItem_AlignMiddleXHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_AlignMiddleXHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align to middle in Y direction.
        /// </summary>
        internal static string EditLayout_EditItem_AlignMiddleYHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_AlignMiddleYHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align to right.
        /// </summary>
        internal static string EditLayout_EditItem_AlignRightHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_AlignRightHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align to top.
        /// </summary>
        internal static string EditLayout_EditItem_AlignTopHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_AlignTopHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distribute evenly.
        /// </summary>
        internal static string EditLayout_EditItem_Distribute {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_Distribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distribute evenly in X direction.
        /// </summary>
        internal static string EditLayout_EditItem_DistributeXHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_DistributeXHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distribute evenly in Y direction.
        /// </summary>
        internal static string EditLayout_EditItem_DistributeYHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_DistributeYHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flip the layout horizontally.
        /// </summary>
        internal static string EditLayout_EditItem_FlipLayoutHorinzontalHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_FlipLayoutHorinzontalHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flip the layout vertically.
        /// </summary>
        internal static string EditLayout_EditItem_FlipLayoutVerticalHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_FlipLayoutVerticalHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        internal static string EditLayout_EditItem_Layout {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_Layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected items.
        /// </summary>
        internal static string EditLayout_EditItem_RemoveHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_RemoveHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotate Counter-Clockwise or Clockwise..
        /// </summary>
        internal static string EditLayout_EditItem_RotateHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_RotateHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotate the layout 90 degrees Counter-Clockwise or Clockwise..
        /// </summary>
        internal static string EditLayout_EditItem_RotateLayoutHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_RotateLayoutHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all the items in the layout.
        /// </summary>
        internal static string EditLayout_EditItem_SelectAllHelp {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_SelectAllHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape.
        /// </summary>
        internal static string EditLayout_EditItem_Shape {
            get {
                return ResourceManager.GetString("EditLayout_EditItem_Shape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Area Coverage=.
        /// </summary>
        internal static string EditLayout_Info_Coverage {
            get {
                return ResourceManager.GetString("EditLayout_Info_Coverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Count =.
        /// </summary>
        internal static string EditLayout_Info_ItemCount {
            get {
                return ResourceManager.GetString("EditLayout_Info_ItemCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Margin= .
        /// </summary>
        internal static string EditLayout_Info_Margin {
            get {
                return ResourceManager.GetString("EditLayout_Info_Margin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Layout.
        /// </summary>
        internal static string EditLayout_LayoutEditor {
            get {
                return ResourceManager.GetString("EditLayout_LayoutEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X:.
        /// </summary>
        internal static string EditLayout_MarginX {
            get {
                return ResourceManager.GetString("EditLayout_MarginX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y:.
        /// </summary>
        internal static string EditLayout_MarginY {
            get {
                return ResourceManager.GetString("EditLayout_MarginY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Items.
        /// </summary>
        internal static string EditLayout_SelectedItems {
            get {
                return ResourceManager.GetString("EditLayout_SelectedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string EditLayout_SelectedItems_Position {
            get {
                return ResourceManager.GetString("EditLayout_SelectedItems_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The watch window shows offset from current selected item to reference item. Changes made to the watch window will move the whole layout..
        /// </summary>
        internal static string EditLayout_SelectedItems_PositionHelp {
            get {
                return ResourceManager.GetString("EditLayout_SelectedItems_PositionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show overlapped items.
        /// </summary>
        internal static string EditLayout_ShowOverlap {
            get {
                return ResourceManager.GetString("EditLayout_ShowOverlap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check this box to show items that overlapped with other items..
        /// </summary>
        internal static string EditLayout_ShowOverlapHelp {
            get {
                return ResourceManager.GetString("EditLayout_ShowOverlapHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item:.
        /// </summary>
        internal static string EditLayout_UsedItem {
            get {
                return ResourceManager.GetString("EditLayout_UsedItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation.
        /// </summary>
        internal static string EditLayout_ValidateLayout {
            get {
                return ResourceManager.GetString("EditLayout_ValidateLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show pattern out of boarder.
        /// </summary>
        internal static string EditLayout_ValidateLayout_OutOfBoarder {
            get {
                return ResourceManager.GetString("EditLayout_ValidateLayout_OutOfBoarder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show items overlapped..
        /// </summary>
        internal static string EditLayout_ValidateLayout_Overlap {
            get {
                return ResourceManager.GetString("EditLayout_ValidateLayout_Overlap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Pick Master Library.
        /// </summary>
        internal static string EditLibrary_Title {
            get {
                return ResourceManager.GetString("EditLibrary_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hotspot Name:.
        /// </summary>
        internal static string EditLocation_Name {
            get {
                return ResourceManager.GetString("EditLocation_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orientation (Global Euler):.
        /// </summary>
        internal static string EditLocation_Orientation {
            get {
                return ResourceManager.GetString("EditLocation_Orientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position (X, Y, Z)  [mm]:.
        /// </summary>
        internal static string EditLocation_Position {
            get {
                return ResourceManager.GetString("EditLocation_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Reference Target:.
        /// </summary>
        internal static string EditLocation_Reference {
            get {
                return ResourceManager.GetString("EditLocation_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tool IO Signals.
        /// </summary>
        internal static string EditToolIOSignals_ToolIOSignals {
            get {
                return ResourceManager.GetString("EditToolIOSignals_ToolIOSignals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Examine the Parameters of the Selected Conveyor Hotspot.
        /// </summary>
        internal static string HotspotList_EditHelp {
            get {
                return ResourceManager.GetString("HotspotList_EditHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The IO signal used by this application: .
        /// </summary>
        internal static string IoControl_Signal {
            get {
                return ResourceManager.GetString("IoControl_Signal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strobe Conveyor Encoder: .
        /// </summary>
        internal static string IoControl_SignalStrobeConv {
            get {
                return ResourceManager.GetString("IoControl_SignalStrobeConv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Default.
        /// </summary>
        internal static string IoControl_UseDefaultSig {
            get {
                return ResourceManager.GetString("IoControl_UseDefaultSig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IO value string has been modified. It is NOT valid.
        /// </summary>
        internal static string IOValue_IOValueNotValid {
            get {
                return ResourceManager.GetString("IOValue_IOValueNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IO value text has been changed. It is NOT valid. Please select signal bit from controller..
        /// </summary>
        internal static string IOValue_IOValueOccupied {
            get {
                return ResourceManager.GetString("IOValue_IOValueOccupied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The IO is: .
        /// </summary>
        internal static string IOValue_IOValueUsedBy {
            get {
                return ResourceManager.GetString("IOValue_IOValueUsedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The IO existed and NOT used by other activator..
        /// </summary>
        internal static string IOValue_IOValueValid {
            get {
                return ResourceManager.GetString("IOValue_IOValueValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Work Area Hotspots.
        /// </summary>
        internal static string IxWaManager_Title {
            get {
                return ResourceManager.GetString("IxWaManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Job.
        /// </summary>
        internal static string Job_ContextMenu_Copy {
            get {
                return ResourceManager.GetString("Job_ContextMenu_Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING: No check has been implemented for branches and IF/ELSE statements! You need to generate correct paths manually..
        /// </summary>
        internal static string Job_ContextMenu_StartWarning {
            get {
                return ResourceManager.GetString("Job_ContextMenu_StartWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove the Job: {0} and all {1} line(s)?.
        /// </summary>
        internal static string Job_DeleteConfirmation {
            get {
                return ResourceManager.GetString("Job_DeleteConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Job.
        /// </summary>
        internal static string Job_SelectJob {
            get {
                return ResourceManager.GetString("Job_SelectJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Caution: Robot will return to HOME (jump), and will NOT follow normal procedure!.
        /// </summary>
        internal static string Line_ContextMenu_JumpHomeWarning {
            get {
                return ResourceManager.GetString("Line_ContextMenu_JumpHomeWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotate CCW.
        /// </summary>
        internal static string Location_RotateCcw {
            get {
                return ResourceManager.GetString("Location_RotateCcw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotate CW.
        /// </summary>
        internal static string Location_RotateCw {
            get {
                return ResourceManager.GetString("Location_RotateCw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Settings.
        /// </summary>
        internal static string Menu_ControllerSettings {
            get {
                return ResourceManager.GetString("Menu_ControllerSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        internal static string Menu_Edit {
            get {
                return ResourceManager.GetString("Menu_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Conveyor Hotspots.
        /// </summary>
        internal static string Menu_EditConveyorHotspots {
            get {
                return ResourceManager.GetString("Menu_EditConveyorHotspots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Start Hotspots.
        /// </summary>
        internal static string Menu_EditWAHotspots {
            get {
                return ResourceManager.GetString("Menu_EditWAHotspots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        internal static string Menu_Export {
            get {
                return ResourceManager.GetString("Menu_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Pattern Configurations.
        /// </summary>
        internal static string Menu_ImportModel {
            get {
                return ResourceManager.GetString("Menu_ImportModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Box Product.
        /// </summary>
        internal static string Menu_Items_AddBox {
            get {
                return ResourceManager.GetString("Menu_Items_AddBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Container Product.
        /// </summary>
        internal static string Menu_Items_AddCont {
            get {
                return ResourceManager.GetString("Menu_Items_AddCont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Cylindrical Product.
        /// </summary>
        internal static string Menu_Items_AddCyl {
            get {
                return ResourceManager.GetString("Menu_Items_AddCyl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Item Library.
        /// </summary>
        internal static string Menu_Items_AddItem {
            get {
                return ResourceManager.GetString("Menu_Items_AddItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Item Group.
        /// </summary>
        internal static string Menu_Items_AddItemGroup {
            get {
                return ResourceManager.GetString("Menu_Items_AddItemGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jumps to jobs start and stops glue-simulation.
        /// </summary>
        internal static string Menu_Job_SimulateJob {
            get {
                return ResourceManager.GetString("Menu_Job_SimulateJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Packaging Layout.
        /// </summary>
        internal static string Menu_Layouts_AddLayout {
            get {
                return ResourceManager.GetString("Menu_Layouts_AddLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure Stacking Pattern.
        /// </summary>
        internal static string Menu_Patterns_AddPattern {
            get {
                return ResourceManager.GetString("Menu_Patterns_AddPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attach/Detach Tools.
        /// </summary>
        internal static string Menu_Robot_AttachTool {
            get {
                return ResourceManager.GetString("Menu_Robot_AttachTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Settings.
        /// </summary>
        internal static string Menu_Robot_Settings {
            get {
                return ResourceManager.GetString("Menu_Robot_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Hotspot Location.
        /// </summary>
        internal static string Menu_SetPosition {
            get {
                return ResourceManager.GetString("Menu_SetPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attach to.
        /// </summary>
        internal static string Menu_Tool_AttachTo {
            get {
                return ResourceManager.GetString("Menu_Tool_AttachTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detach from.
        /// </summary>
        internal static string Menu_Tool_DetachFrom {
            get {
                return ResourceManager.GetString("Menu_Tool_DetachFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Tool IO Signals.
        /// </summary>
        internal static string Menu_Tool_EditToolIO {
            get {
                return ResourceManager.GetString("Menu_Tool_EditToolIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected bit has been used by robot or conveyor, or is not allowed to be used..
        /// </summary>
        internal static string Msg_BitUsedByActivator {
            get {
                return ResourceManager.GetString("Msg_BitUsedByActivator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot add encoder since has been already added..
        /// </summary>
        internal static string Msg_CannotAddSignalSinceAlreadyAdded {
            get {
                return ResourceManager.GetString("Msg_CannotAddSignalSinceAlreadyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No item available, please import item from library first..
        /// </summary>
        internal static string Msg_EditLayout_NoItemExist {
            get {
                return ResourceManager.GetString("Msg_EditLayout_NoItemExist", resourceCulture);
            }
        }
        
        internal static string Msg_ImportPattern_InvalidFile {
            get {
                return ResourceManager.GetString("Msg_ImportPattern_InvalidFile", resourceCulture);
            }
        }
        
        internal static string Msg_InvalidName {
            get {
                return ResourceManager.GetString("Msg_InvalidName", resourceCulture);
            }
        }
        
        internal static string Msg_NotValidLibrary {
            get {
                return ResourceManager.GetString("Msg_NotValidLibrary", resourceCulture);
            }
        }
        
        internal static string Msg_SaveSucceeded {
            get {
                return ResourceManager.GetString("Msg_SaveSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object cannot be deleted, since it is being used..
        /// </summary>
        internal static string Object_CanNotDeleteUsedObject {
            get {
                return ResourceManager.GetString("Object_CanNotDeleteUsedObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add a schedule (job) for the selected flow..
        /// </summary>
        internal static string OperatorInterface_AddJobHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_AddJobHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller and Flow(s).
        /// </summary>
        internal static string OperatorInterface_ControllerAndFlows {
            get {
                return ResourceManager.GetString("OperatorInterface_ControllerAndFlows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The pattern controller and all flows controlled by the pattern controller.
        /// </summary>
        internal static string OperatorInterface_ControllerAndFlowsHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_ControllerAndFlowsHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deletes all jobs for the selected flow..
        /// </summary>
        internal static string OperatorInterface_DeleteJobHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_DeleteJobHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flow:.
        /// </summary>
        internal static string OperatorInterface_Flow {
            get {
                return ResourceManager.GetString("OperatorInterface_Flow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flow Control.
        /// </summary>
        internal static string OperatorInterface_FlowControl {
            get {
                return ResourceManager.GetString("OperatorInterface_FlowControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Message:.
        /// </summary>
        internal static string OperatorInterface_LogMessage {
            get {
                return ResourceManager.GetString("OperatorInterface_LogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moves the job one location down..
        /// </summary>
        internal static string OperatorInterface_MoveDownJobHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_MoveDownJobHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moves the job one location up..
        /// </summary>
        internal static string OperatorInterface_MoveUpJobHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_MoveUpJobHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project:.
        /// </summary>
        internal static string OperatorInterface_ProjectName {
            get {
                return ResourceManager.GetString("OperatorInterface_ProjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable recovery - Pattern will be recovered from motion error in Station Simulation..
        /// </summary>
        internal static string OperatorInterface_RecoverOptionHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_RecoverOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot:.
        /// </summary>
        internal static string OperatorInterface_Robot {
            get {
                return ResourceManager.GetString("OperatorInterface_Robot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Continuous.
        /// </summary>
        internal static string OperatorInterface_RunContinuous {
            get {
                return ResourceManager.GetString("OperatorInterface_RunContinuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enables looping through the job schedule specified by the Jobs. Auto start job completed flow in RobotStudio Simulation..
        /// </summary>
        internal static string OperatorInterface_RunContinuousHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_RunContinuousHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scheduled Jobs for:.
        /// </summary>
        internal static string OperatorInterface_ScheduledJobsFor {
            get {
                return ResourceManager.GetString("OperatorInterface_ScheduledJobsFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enables scheduling of programs (Jobs). You schedule the program Start Location, the number of Items to dispense, and the production flow speed..
        /// </summary>
        internal static string OperatorInterface_ScheduledJobsHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_ScheduledJobsHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simulation time:.
        /// </summary>
        internal static string OperatorInterface_SimulationTime {
            get {
                return ResourceManager.GetString("OperatorInterface_SimulationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate all flows on all controllers.
        /// </summary>
        internal static string OperatorInterface_StartAllFlowsHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_StartAllFlowsHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generates the selected flow (StoryBoard) on the selected pattern controller..
        /// </summary>
        internal static string OperatorInterface_StartFlowHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_StartFlowHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start All Flows.
        /// </summary>
        internal static string OperatorInterface_StartFlows {
            get {
                return ResourceManager.GetString("OperatorInterface_StartFlows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Statistics.
        /// </summary>
        internal static string OperatorInterface_Statistics {
            get {
                return ResourceManager.GetString("OperatorInterface_Statistics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item.
        /// </summary>
        internal static string OperatorInterface_Statistics_Item {
            get {
                return ResourceManager.GetString("OperatorInterface_Statistics_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item In.
        /// </summary>
        internal static string OperatorInterface_Statistics_ItemIn {
            get {
                return ResourceManager.GetString("OperatorInterface_Statistics_ItemIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Out.
        /// </summary>
        internal static string OperatorInterface_Statistics_ItemOut {
            get {
                return ResourceManager.GetString("OperatorInterface_Statistics_ItemOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category.
        /// </summary>
        internal static string OperatorInterface_Statistics_MessageCategory {
            get {
                return ResourceManager.GetString("OperatorInterface_Statistics_MessageCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        internal static string OperatorInterface_Statistics_MessageContent {
            get {
                return ResourceManager.GetString("OperatorInterface_Statistics_MessageContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        internal static string OperatorInterface_Statistics_MessageTime {
            get {
                return ResourceManager.GetString("OperatorInterface_Statistics_MessageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Throughput (/sec).
        /// </summary>
        internal static string OperatorInterface_Statistics_Throughput {
            get {
                return ResourceManager.GetString("OperatorInterface_Statistics_Throughput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Error.
        /// </summary>
        internal static string OperatorInterface_Status_ProjectError {
            get {
                return ResourceManager.GetString("OperatorInterface_Status_ProjectError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Loaded.
        /// </summary>
        internal static string OperatorInterface_Status_ProjectLoaded {
            get {
                return ResourceManager.GetString("OperatorInterface_Status_ProjectLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Started.
        /// </summary>
        internal static string OperatorInterface_Status_ProjectStarted {
            get {
                return ResourceManager.GetString("OperatorInterface_Status_ProjectStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Stopped.
        /// </summary>
        internal static string OperatorInterface_Status_ProjectStopped {
            get {
                return ResourceManager.GetString("OperatorInterface_Status_ProjectStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StopAll Flows.
        /// </summary>
        internal static string OperatorInterface_StopAllFlowsHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_StopAllFlowsHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stops the somulation on the selected pattern controller..
        /// </summary>
        internal static string OperatorInterface_StopFlowHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_StopFlowHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop All Flows.
        /// </summary>
        internal static string OperatorInterface_StopFlows {
            get {
                return ResourceManager.GetString("OperatorInterface_StopFlows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync on Motion Cmd:.
        /// </summary>
        internal static string OperatorInterface_StopOption {
            get {
                return ResourceManager.GetString("OperatorInterface_StopOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize program on InPos motion commands - allows program to be stopped at a well defined position..
        /// </summary>
        internal static string OperatorInterface_StopOptionHelp {
            get {
                return ResourceManager.GetString("OperatorInterface_StopOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operator Interface.
        /// </summary>
        internal static string OperatorInterface_Title {
            get {
                return ResourceManager.GetString("OperatorInterface_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operator Panel.
        /// </summary>
        internal static string OperatorsPanel_Title {
            get {
                return ResourceManager.GetString("OperatorsPanel_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern.
        /// </summary>
        internal static string PatternManager_AddPattern {
            get {
                return ResourceManager.GetString("PatternManager_AddPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new pattern.
        /// </summary>
        internal static string PatternManager_AddPatternHelp {
            get {
                return ResourceManager.GetString("PatternManager_AddPatternHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete pattern.
        /// </summary>
        internal static string PatternManager_DeletePatternHelp {
            get {
                return ResourceManager.GetString("PatternManager_DeletePatternHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export pattern to xml file for later use..
        /// </summary>
        internal static string PatternManager_ExportPatternHelp {
            get {
                return ResourceManager.GetString("PatternManager_ExportPatternHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern has non-existing Item, item created automatically.
        /// </summary>
        internal static string PatternManager_ImportAutoCreateItem {
            get {
                return ResourceManager.GetString("PatternManager_ImportAutoCreateItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import pattern from xml file..
        /// </summary>
        internal static string PatternManager_ImportPatternHelp {
            get {
                return ResourceManager.GetString("PatternManager_ImportPatternHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern has non-existing Item, used existing Item instead.
        /// </summary>
        internal static string PatternManager_ImportUseExistingItem {
            get {
                return ResourceManager.GetString("PatternManager_ImportUseExistingItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Stacking Pattern.
        /// </summary>
        internal static string PatternManager_Title {
            get {
                return ResourceManager.GetString("PatternManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PickMasterPP Properties.
        /// </summary>
        internal static string PickMaster_BrowserTW_Properties {
            get {
                return ResourceManager.GetString("PickMaster_BrowserTW_Properties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Library will not be available after exporting!.
        /// </summary>
        internal static string PickMaster_ExportSettingWarning {
            get {
                return ResourceManager.GetString("PickMaster_ExportSettingWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PickMasterPP Class.
        /// </summary>
        internal static string PickMaster_RightTW_Properties {
            get {
                return ResourceManager.GetString("PickMaster_RightTW_Properties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PickMasterPP.
        /// </summary>
        internal static string PickMaster_Tab_Name {
            get {
                return ResourceManager.GetString("PickMaster_Tab_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_atcgroup16 {
            get {
                object obj = ResourceManager.GetObject("PM_atcgroup16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_atcgroup32 {
            get {
                object obj = ResourceManager.GetObject("PM_atcgroup32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_boxproduct16 {
            get {
                object obj = ResourceManager.GetObject("PM_boxproduct16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_boxproduct32 {
            get {
                object obj = ResourceManager.GetObject("PM_boxproduct32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_bypassflow16 {
            get {
                object obj = ResourceManager.GetObject("PM_bypassflow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_bypassflow32 {
            get {
                object obj = ResourceManager.GetObject("PM_bypassflow32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_calibration32 {
            get {
                object obj = ResourceManager.GetObject("PM_calibration32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_camera16 {
            get {
                object obj = ResourceManager.GetObject("PM_camera16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_camera32 {
            get {
                object obj = ResourceManager.GetObject("PM_camera32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_camerawarning16 {
            get {
                object obj = ResourceManager.GetObject("PM_camerawarning16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_camerawarning32 {
            get {
                object obj = ResourceManager.GetObject("PM_camerawarning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_container16 {
            get {
                object obj = ResourceManager.GetObject("PM_container16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_container32 {
            get {
                object obj = ResourceManager.GetObject("PM_container32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_containercollection16 {
            get {
                object obj = ResourceManager.GetObject("PM_containercollection16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_containerpattern16 {
            get {
                object obj = ResourceManager.GetObject("PM_containerpattern16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_containerpattern32 {
            get {
                object obj = ResourceManager.GetObject("PM_containerpattern32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_controllercollectionfolder16 {
            get {
                object obj = ResourceManager.GetObject("PM_controllercollectionfolder16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_controllercollectionfolderbold16 {
            get {
                object obj = ResourceManager.GetObject("PM_controllercollectionfolderbold16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PM_conveyor16 {
            get {
                object obj = ResourceManager.GetObject("PM_conveyor16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
