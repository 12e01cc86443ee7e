/*
 * Gathers the string keys that tree nodes and status lamps use to pick images, fills an ImageList
 * with the matching resource images under those keys, and returns localized captions for dialog
 * buttons. Tree nodes set their TreeNodeImageKey to one of these constants. A constant and its
 * image must therefore be registered together in InitImageListCtrl, or the node finds no image
 * under its key. Everything is static and the class keeps no state.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
       public class UIDef
    {
           /// <summary>
           /// Keys for the product, container, layout and pattern nodes; the layout and pattern
           /// node classes use the Layout, Patterns and Pattern keys.
           /// </summary>
           public const string TN_ImageKey_Products = "TN_ImageKey_Products";
           public const string TN_ImageKey_Box = "TN_ImageKey_Box";
           /// <summary>
           /// Box and Cyl keys pick the icon by product shape.
           /// </summary>
           public const string TN_ImageKey_Cyl = "TN_ImageKey_Cyl";
           public const string TN_ImageKey_Conts = "TN_ImageKey_Conts";
           public const string TN_ImageKey_Cont = "TN_ImageKey_Cont";
           public const string TN_ImageKey_Layouts = "TN_ImageKey_Layouts";
           public const string TN_ImageKey_Layout = "TN_ImageKey_Layout";
           public const string TN_ImageKey_Patterns = "TN_ImageKey_Patterns";
           public const string TN_ImageKey_Pattern = "TN_ImageKey_Pattern";

           /// <summary>
           /// The key string differs from the constant's name. Lookups use the string, so always
           /// refer to the constant rather than spelling the key.
           /// </summary>
           public const string TN_ImageKey_Line_Virtual_PickMaster = "TN_ImageKey_Line_PickMaster";  
           public const string TN_ImageKey_Line_Controllers = "TN_ImageKey_Line_Controllers";
           public const string TN_ImageKey_Line_Controller = "TN_ImageKey_Line_Controller";
           /// <summary>
           /// Most line object kinds have a normal key and an _Error key, so a node can swap to the
           /// error icon without changing its kind.
           /// </summary>
           public const string TN_ImageKey_Line_Controller_Error = "TN_ImageKey_Line_Controller_Error";
           
           public const string TN_ImageKey_Line_Task = "TN_ImageKey_Line_Task";
           public const string TN_ImageKey_Line_Task_Error = "TN_ImageKey_Line_Task_Error";
           public const string TN_ImageKey_Line_Tool = "TN_ImageKey_Line_Tool";
           public const string TN_ImageKey_Line_Tool_Error = "TN_ImageKey_Line_Tool_Error";
           
           public const string TN_ImageKey_Line_Conveyors = "TN_ImageKey_Line_Conveyors";
           public const string TN_ImageKey_Line_Conveyor = "TN_ImageKey_Line_Conveyor";
           public const string TN_ImageKey_Line_Conveyor_Error = "TN_ImageKey_Line_Conveyor_Error";
           
           /// <summary>
           /// Conveyor work area keys, paired as normal and error like the others.
           /// </summary>
           public const string TN_ImageKey_Line_Cnv_Wa = "TN_ImageKey_Line_Cnv_Wa";
           public const string TN_ImageKey_Line_Cnv_Wa_Error = "TN_ImageKey_Line_Cnv_Wa_Error";
           
           public const string TN_ImageKey_Line_Sensors = "TN_ImageKey_Line_Sensors";
           public const string TN_ImageKey_Line_Camera = "TN_ImageKey_Line_Camera";
           public const string TN_ImageKey_Line_Camera_Error = "TN_ImageKey_Line_Camera_Error";
           
           public const string TN_ImageKey_Line_IOSensor = "TN_ImageKey_Line_IOSensor";
           public const string TN_ImageKey_Line_IOSensor_Error = "TN_ImageKey_Line_IOSensor_Error";
           
           public const string TN_ImageKey_Line_Ext_Sensor = "TN_ImageKey_Line_Ext_Sensor";
           public const string TN_ImageKey_Line_Ext_Sensor_Error = "TN_ImageKey_Line_Ext_Sensor_Error";
           
           public const string TN_ImageKey_Line_Ind_Wa = "TN_ImageKey_Line_Ind_Wa";
           public const string TN_ImageKey_Line_Ind_Wa_Error = "TN_ImageKey_Line_Ind_Wa_Error";
           
           /// <summary>
           /// Position flows come in conveyor and indexed kinds, each with its own normal and error
           /// keys.
           /// </summary>
           public const string TN_ImageKey_Line_Position_Flows = "TN_ImageKey_Line_Position_Flows";
           public const string TN_ImageKey_Line_Cnv_Pos_Flow = "TN_ImageKey_Line_Cnv_Pos_Flow";
           public const string TN_ImageKey_Line_Cnv_Pos_Flow_Error = "TN_ImageKey_Line_Cnv_Pos_Flow_Error";
           public const string TN_ImageKey_Line_Ind_Pos_Flow = "TN_ImageKey_Line_Ind_Pos_Flow";
           public const string TN_ImageKey_Line_Ind_Pos_Flow_Error = "TN_ImageKey_Line_Ind_Pos_Flow_Error";
           
           /// <summary>
           /// Keys for jobs and product flows; only Job has an error variant.
           /// </summary>
           public const string TN_ImageKey_Jobs = "TN_ImageKey_Jobs";
           public const string TN_ImageKey_Job = "TN_ImageKey_Job";
           public const string TN_ImageKey_Job_Error = "TN_ImageKey_Job_Error";
           public const string TN_ImageKey_ProductFlows = "TN_ImageKey_ProductFlows";


           /// <summary>
           /// Status lamp keys, whose values also differ from their constant names.
           /// </summary>
           public const string ImageKey_Status_Gray = "ImageKey_StatusLight_Gray";
           public const string ImageKey_Status_Green = "ImageKey_StatusLight_Green";
           public const string ImageKey_Status_Yellow = "ImageKey_StatusLight_Yellow";
           public const string ImageKey_Status_Red = "ImageKey_StatusLight_Red";


        /// <summary>
        /// Clears the list first, so calling this again on the same ImageList rebuilds it instead
        /// of adding a second image under each key. Images are added in a fixed order, so each key
        /// also has a stable index. An ImageList stores every image at its ImageSize, so resources
        /// of other sizes are scaled to it.
        /// </summary>
        public static void InitImageListCtrl(ImageList imgList)
        {
            imgList.Images.Clear();

            // The key is passed with each image, so lookups by key work no matter where the image
            // sits in the list.
            imgList.Images.Add(TN_ImageKey_Products, Properties.Resources.PM_productcollection16);
            imgList.Images.Add(TN_ImageKey_Cyl, Properties.Resources.PM_cylinderproduct16);
            imgList.Images.Add(TN_ImageKey_Box, Properties.Resources.PM_boxproduct16);
            imgList.Images.Add(TN_ImageKey_Conts, Properties.Resources.PM_containercollection16);
            imgList.Images.Add(TN_ImageKey_Cont, Properties.Resources.PM_container16);

            imgList.Images.Add(TN_ImageKey_Layouts, Properties.Resources.PM_layoutcollection16);
            imgList.Images.Add(TN_ImageKey_Layout, Properties.Resources.PM_layout16);
            // The patterns folder reuses the container collection image, so it looks the same as
            // the containers folder.
            imgList.Images.Add(TN_ImageKey_Patterns, Properties.Resources.PM_containercollection16);
            imgList.Images.Add(TN_ImageKey_Pattern, Properties.Resources.PM_containerpattern16);  
            
            imgList.Images.Add(TN_ImageKey_Line_Virtual_PickMaster, Properties.Resources.TN_Virtual_PickMaster_32);
            imgList.Images.Add(TN_ImageKey_Line_Controllers, Properties.Resources.PM_controllercollectionfolder16);
            imgList.Images.Add(TN_ImageKey_Line_Controller, Properties.Resources.TN_Controller_16);
            imgList.Images.Add(TN_ImageKey_Line_Controller_Error, Properties.Resources.TN_Controller_Error_16);
            imgList.Images.Add(TN_ImageKey_Line_Task, Properties.Resources.PM_deltarobot16);
            // The task error icon reuses the controller error image.
            imgList.Images.Add(TN_ImageKey_Line_Task_Error, Properties.Resources.TN_Controller_Error_16);
            imgList.Images.Add(TN_ImageKey_Line_Tool, Properties.Resources.TN_Task_Tool_16);
            imgList.Images.Add(TN_ImageKey_Line_Tool_Error, Properties.Resources.TN_Task_Tool_Error_16);
            imgList.Images.Add(TN_ImageKey_Line_Conveyors, Properties.Resources.PM_conveyorcollectionfolder16);
            // Conveyor, work area, IO sensor and flow error variants use the warning images.
            imgList.Images.Add(TN_ImageKey_Line_Conveyor, Properties.Resources.PM_conveyor16);
            imgList.Images.Add(TN_ImageKey_Line_Conveyor_Error, Properties.Resources.PM_conveyorwarning16);
            imgList.Images.Add(TN_ImageKey_Line_Cnv_Wa, Properties.Resources.PM_conveyorworkarea16);
            imgList.Images.Add(TN_ImageKey_Line_Cnv_Wa_Error, Properties.Resources.PM_conveyorworkareawarning16);
            imgList.Images.Add(TN_ImageKey_Line_Sensors, Properties.Resources.PM_sensorcollection16);
            imgList.Images.Add(TN_ImageKey_Line_Camera, Properties.Resources.PM_camera16);
            imgList.Images.Add(TN_ImageKey_Line_Camera_Error, Properties.Resources.PM_camerawarning16);
            imgList.Images.Add(TN_ImageKey_Line_IOSensor, Properties.Resources.PM_iosensor16);
            imgList.Images.Add(TN_ImageKey_Line_IOSensor_Error, Properties.Resources.PM_iosensorwarning16);
            imgList.Images.Add(TN_ImageKey_Line_Ind_Wa, Properties.Resources.PM_indexedworkarea16);
            imgList.Images.Add(TN_ImageKey_Line_Ind_Wa_Error, Properties.Resources.PM_indexedworkareawarning16);
            imgList.Images.Add(TN_ImageKey_Line_Position_Flows, Properties.Resources.PM_flowhandlercollection16);
            imgList.Images.Add(TN_ImageKey_Line_Cnv_Pos_Flow, Properties.Resources.PM_flowhandler16);
            imgList.Images.Add(TN_ImageKey_Line_Cnv_Pos_Flow_Error, Properties.Resources.PM_flowhandlerwarning16);
            imgList.Images.Add(TN_ImageKey_Line_Ind_Pos_Flow, Properties.Resources.PM_indexedflowhandler16);
            imgList.Images.Add(TN_ImageKey_Line_Ind_Pos_Flow_Error, Properties.Resources.PM_indexedflowhandlerwarning16);

            // The Jobs folder entry uses a different resource from the single Job entry.
            imgList.Images.Add(TN_ImageKey_Jobs, Properties.Resources.PM_job32);
            imgList.Images.Add(TN_ImageKey_Job, Properties.Resources.PM_job16);
            imgList.Images.Add(TN_ImageKey_Job_Error, Properties.Resources.PM_jobwarning16);
            imgList.Images.Add(TN_ImageKey_ProductFlows, Properties.Resources.PM_productflow16);

            // Lamps are added gray, red, green, yellow, which differs from the declaration order.
            // Index-based lookups follow this order; key lookups are unaffected.
            imgList.Images.Add(ImageKey_Status_Gray, Properties.Resources.Ctrl_Lamp_Gray_16);
            imgList.Images.Add(ImageKey_Status_Red, Properties.Resources.Ctrl_Lamp_Red_16);
            imgList.Images.Add(ImageKey_Status_Green, Properties.Resources.Ctrl_Lamp_Green_16);
            imgList.Images.Add(ImageKey_Status_Yellow, Properties.Resources.Ctrl_Lamp_Yellow_16);
        }
        
        #region UI Text

        /// <summary>
        /// Each caption is read from the resources at call time, so it follows the resource culture
        /// in effect when the dialog is built.
        /// </summary>
        public static string StringOK()
        {
            return Resources.Btn_OK;
        }

        public static string StringApply()
        {
            return Resources.Btn_Apply;
        }

        public static string StringCancel()
        {
            return Resources.Btn_Cancel;
        }

        public static string StringClose()
        {
            return Resources.Btn_Close;
        }

        public static string StringCreate()
        {
            return Resources.Btn_Create;
        }

        public static string StringEdit()
        {
            return Resources.Btn_Edit;
        }

        /// <summary>
        /// Browse, Import and Export return their captions the same way; none of these methods
        /// caches the text.
        /// </summary>
        public static string StringBrowse()
        {
            return Resources.Btn_Browse;
        }

        public static string StringImport()
        {
            return Resources.Btn_Import;
        }

        public static string StringExport()
        {
            return Resources.Btn_Export;
        }

        #endregion

    }
}
