/*
 * Gathers the literal texts the program uses for its XML data in one class: element and attribute
 * names, human-readable comment texts, date and time format patterns, and the names and namespace
 * of an XML data-type attribute. It also holds one numeric constant, an add-in identifier, an
 * attribute key and registry and editor settings. A tag is written and read back correctly only
 * when both sides use the same text, because XML compares names exactly and case-sensitively.
 * Going through one shared member keeps the two sides in step. Many members share the same text
 * (for example "Name", "Size", "Layer", "Configuration" or "Controller"), so changing one member
 * leaves its twins unchanged. Almost every member is a const; the four static string fields at the
 * end are the only values that can change while the program runs.
 */
using System;
using System.Collections.Generic;
using RSG=DRAVEVIO.Robotics.RobotStudio.Stations; 
using rw = DRAVEVIO.Robotics.Math;

namespace PickMasterPP.Common
{
    /// <summary>
    /// Has no instance members: const fields are implicitly static and are read as PPPDef.Member,
    /// so creating an instance gives access to nothing. C# copies a const value into each assembly
    /// that uses it at compile time. A changed value therefore reaches other assemblies only after
    /// they are rebuilt. Data already saved under the old text will also stop matching.
    /// </summary>
    public class PPPDef
    {
        #region node definition for project save/load
        
        //xml node definition
        public const string XML_Node_Root = "Root";
        /// <summary>
        /// Same text as XML_NAME; the two are separate members, so editing one leaves tags written
        /// through the other unchanged.
        /// </summary>
        public const string XML_Node_Name = "Name";
        /// <summary>
        /// Upper-case "ID"; XML names are case-sensitive, so this does not match elements named
        /// with XML_ID or XML_LINE_ID, whose text is "Id".
        /// </summary>
        public const string XML_Node_ID = "ID";
        /// <summary>
        /// Same text as XML_ITEM_IO; XML_PROJECT_IO_VALUE holds the different text
        /// "ProjectIOValue".
        /// </summary>
        public const string XML_Node_IOValue = "IOValue";
        public const string XML_Node_Location = "Location";
        /// <summary>
        /// "Size" is also the text of XML_SIZE and XML_MOD_SIZE, so one tag name can appear under
        /// different parents depending on which member a writer uses.
        /// </summary>
        public const string XML_Node_Size = "Size";
        /// <summary>
        /// Same text as XML_PROJECT, which sits in the constant block further down.
        /// </summary>
        public const string XML_Node_Project = "Project";
        /// <summary>
        /// With XML_Node_LastEditedInfo this gives two sibling tags, one for when the data was
        /// first created and one for its last edit, told apart only by name.
        /// </summary>
        public const string XML_Node_FirstCreatedInfo = "FirstCreatedInfo";
        public const string XML_Node_LastEditedInfo = "LastEditedInfo";
		public const string XML_Node_RecordAsViewer = "RecordSimulationAsViewer";
        public const string XML_Node_TimeStamp = "TimeStamp";
        public const string XML_Node_GlobalMatrix = "GlobalMatrix";
        
        /// <summary>
        /// A .NET custom DateTime format pattern, the kind passed to ToString or ParseExact. Text
        /// written with it has to be parsed back with this same pattern, not with XML_DATE_FORMAT,
        /// whose hour field is HH where this one has hh.
        /// </summary>
        public const string XML_DateTime_ExportFormat = "yyyy-MM-dd hh:mm:ss";

        //sections
        public const string XML_Node_AllOtherItems = "AllOtherItems";
        /// <summary>
        /// Holds the plural section name; XML_Node_Items and XML_Node_Item below share their texts
        /// with XML_TYPE_ITEM_COL and XML_TYPE_ITEM.
        /// </summary>
        public const string XML_Node_AllItemGroups = "AllItemGroups";
        public const string XML_Node_Items = "Items";
        public const string XML_Node_Item = "Item";
        public const string XML_Node_ItemGroupItems = "ItemGroupItems";
        public const string XML_Node_ItemGroupItem = "ItemGroupItem";
        public const string XML_Node_ItemGroupAssembled = "ItemGroupAssembled";
        public const string XML_Node_SCItem = "SCItem";
        /// <summary>
        /// MarginX and MarginY are two separate tags, one per axis, rather than one compound value,
        /// so each must be read on its own.
        /// </summary>
        public const string XML_Node_MarginX = "MarginX";
        public const string XML_Node_MarginY = "MarginY";
        public const string XML_Node_TunedSize = "TunedSize";
        public const string XML_Node_LinkedGC = "LinkedGC";
        public const string XML_Node_IsCustomerizedGC = "IsCustomerizedGC";
        /// <summary>
        /// The three stored texts say "CustormizedModel…" where the member names say
        /// "CustomerizedGc…". Saved XML contains the texts, so search saved data for the value, not
        /// the member name.
        /// </summary>
        public const string XML_Node_CustomerizedGcOffset = "CustormizedModelOffset";
        public const string XML_Node_CustomerizedGcPath = "CustormizedModelPath";
        public const string XML_Node_CustomerizedGcGuid = "CustormizedModelGuid";



        public const string XML_Node_Groups = "Groups";
        public const string XML_Node_Group = "Group";
        /// <summary>
        /// "GroupType" is distinct from XML_TYPE ("Type") and XML_MODEL_TYPE ("Type"), so group
        /// data and model data use different tag names for their kind.
        /// </summary>
        public const string XML_Node_GroupType = "GroupType";
        /// <summary>
        /// The text is just "Orientation", the same as XML_MOD_ORIENT, not "GroupOrientation" as
        /// the member name might suggest.
        /// </summary>
        public const string XML_Node_GroupOrientation = "Orientation";


        //Simulated Product flows
        public const string XML_Node_SimProdFlow_col = "SimulatedProductFlows";
        /// <summary>
        /// The "_col" members in this block hold the plural of their singular partner's text, for
        /// example "SimulatedProductFlows" beside "SimulatedProductFlow".
        /// </summary>
        public const string XML_Node_SimProdFlow = "SimulatedProductFlow";
        public const string XML_Node_SimProduct_col = "SimulatedProducts";
        public const string XML_Node_SimProduct = "SimulatedProduct";
        public const string XML_Node_SimProdFlow_Throughput = "Throughput";
        /// <summary>
        /// "Trigger" is also the text of XML_WA_SIG_TRIGVIS; "TriggerBase" on the next line is a
        /// separate tag.
        /// </summary>
        public const string XML_Node_SimProdFlow_Trigger = "Trigger";
        public const string XML_Node_SimProdFlow_TriggerBase = "TriggerBase";
        public const string XML_Node_SimProdFlow_Recorded = "RecordedFlow";
        public const string XML_Node_SimProdFlow_Product_col = "ProductMaps";
        public const string XML_Node_SimProdFlow_Product = "ProductMap";
        /// <summary>
        /// Stability is split into orientation and position groups below. Each deviation is stored
        /// as a Min and a Max tag per axis: Z for orientation, X and Y for position.
        /// </summary>
        public const string XML_Node_SimProdFlow_Stability = "Stability";
        public const string XML_Node_SimProdFlow_OriStability = "OrientationStability";
        public const string XML_Node_SimProdFlow_ZOriDevMin = "ZOriDevMin";
        public const string XML_Node_SimProdFlow_ZOriDevMax = "ZOriDevMax";
        /// <summary>
        /// The text "RejectionRatio" is unique in this class, unlike most neighbouring names that
        /// repeat elsewhere.
        /// </summary>
        public const string XML_Node_SimProdFlow_RejectionRatio = "RejectionRatio";
        public const string XML_Node_SimProdFlow_PosStability = "PositionStability";
        public const string XML_Node_SimProdFlow_XPosDevMin = "XPosDevMin";
        public const string XML_Node_SimProdFlow_XPosDevMax = "XPosDevMax";
        public const string XML_Node_SimProdFlow_YPosDevMin = "YPosDevMin";
        public const string XML_Node_SimProdFlow_YPosDevMax = "YPosDevMax";

        //Flow Schedule
        public const string XML_Node_FlowSchedule       = "LgFlowSchedule";

        //layout
        public const string XML_Node_Original_Layouts = "OriginalLayouts";
        /// <summary>
        /// The original layouts and the used layouts each have their own collection tag
        /// ("OriginalLayouts", "UsedLayouts") and their own ID tag (XML_Node_Original_LayoutID,
        /// XML_Node_Used_LayoutID).
        /// </summary>
        public const string XML_Node_Layout = "Layout";
        public const string XML_Node_Used_Layouts = "UsedLayouts";
        public const string XML_Node_Used_Layout = "UsedLayout";
        public const string XML_Node_MirrorType = "MirrorType";
        /// <summary>
        /// "ItemID" is also the text of XML_TYPE_ITEM_ID; XML_ITEM_ID, despite its name, holds
        /// "Item".
        /// </summary>
        public const string XML_Node_ItemID = "ItemID";
        public const string XML_Node_ItemAreas = "ItemAreas";
        public const string XML_Node_ItemArea = "ItemArea";
        /// <summary>
        /// ContainerMargin and ItemMargin have the same texts as XML_CP_CONTAINER_MARGIN and
        /// XML_CP_ITEM_MARGIN in the container pattern block.
        /// </summary>
        public const string XML_Node_ContainerMargin = "ContainerMargin";
        public const string XML_Node_ItemMargin = "ItemMargin";
        public const string XML_Node_ContainerItemId = "ContainerItemId";
        public const string XML_Node_ContainerSize = "ContainerSize";
        /// <summary>
        /// "Layers" and "Layer" are also the texts of XML_TYPE_WORKFLOW_COL, XML_TYPE_WORKFLOW and
        /// XML_TYPE_LAYER.
        /// </summary>
        public const string XML_Node_Layers = "Layers";
        public const string XML_Node_Layer = "Layer";
        public const string XML_Node_Original_LayoutID = "OriginalLayoutID";
        public const string XML_Node_Used_LayoutID = "UsedLayoutID";
        /// <summary>
        /// These two members use the upper-case prefix XML_NODE. C# names are case-sensitive, so
        /// XML_NODE_ItemDetection and an XML_Node_ItemDetection would be different members.
        /// </summary>
        public const string XML_NODE_ItemDetection      = "ItemDetection";
        /// <summary>
        /// Same text as XML_PS_TRIG_TYPE.
        /// </summary>
        public const string XML_NODE_TriggerType        = "TriggerType";

        //jobs
        public const string XML_TYPE_JOB = "Job";
        /// <summary>
        /// Named with the XML_TYPE_ prefix but kept beside the Node members; the job schedule tag
        /// shares the "Lg" text prefix with XML_Node_FlowSchedule.
        /// </summary>
        public const string XML_TYPE_JOB_COL = "Jobs";
        public const string XML_TYPE_JOBSCHEDULE = "LgJobSchedule";

        //Part
        public const string XML_Node_Translation        = "Translation";
        /// <summary>
        /// A single tag whose text names the Z-Y-X Euler angle order, kept separate from
        /// "Translation" above.
        /// </summary>
        public const string XML_Node_EulerZYX           = "EulerZYX";
        /// <summary>
        /// Same text as XML_DESCRIPTION; XML_DESCRIPTIONS is the plural "Descriptions".
        /// </summary>
        public const string XML_Node_Description        = "Description";
        public const string XML_Node_PartModel          = "PartModel";
        /// <summary>
        /// "WorkObject" is also the text of XML_TYPE_WOBJ and XML_IDXWA_IDXWOBJ.
        /// </summary>
        public const string XML_Node_WorkObject         = "WorkObject";
        public const string XML_Node_Parameters         = "Parameters";
        public const string XML_Node_Parameter          = "Parameter";
        
        //Bodies
        public const string XML_Node_Bodies             = "Bodies";
        /// <summary>
        /// "Box" is also held by XML_TYPE_BOX and XML_CP_BOX_AREA; "Cylinder" appears only here.
        /// </summary>
        public const string XML_Node_Box                = "Box";
        public const string XML_Node_Cylinder           = "Cylinder";

        //Other model items
        public const string XML_Node_DeviceModel        = "DeviceModel";
        public const string XML_Node_ToolModel          = "ToolModel";



        //Camera
        public const string XML_Node_Value              = "Value";
        /// <summary>
        /// The member name says Window but the text is "VisionWindow".
        /// </summary>
        public const string XML_Node_Window             = "VisionWindow";
        /// <summary>
        /// "Entry" is not the same text as XML_WA_ENTER ("Enter"), while "Exit" on the next line
        /// matches XML_WA_EXIT.
        /// </summary>
        public const string XML_Node_Entry              = "Entry";
        public const string XML_Node_Exit               = "Exit";

        //Camera05B
        public const string XML_Node_CameraWidth        = "CameraWidth";


        //base level tags
        public const string XML_LINE = "Line";

        //**************XML Constant definition*********************

        //xml project file
        public const string XML_PROJECT = "Project";       
        
        //xml document name
        public const string XML_CMT_PROJ = "PickMaster Project Configuration";         
        /// <summary>
        /// The XML_CMT_ texts contain spaces. XML element and attribute names cannot contain
        /// spaces, so these texts can only appear as comment, text or attribute-value content,
        /// never as tag names.
        /// </summary>
        public const string XML_CMT_LINE = "PickMaster Line Configuration";           
      
        //xml tags
        public const string XML_NAME = "Name";
        /// <summary>
        /// DisplayName is a separate tag from Name, so a display label and a name can be stored
        /// side by side.
        /// </summary>
        public const string XML_DISPLAYNAME = "DisplayName";
        public const string XML_USED = "Used";
        /// <summary>
        /// "Id" here, with lower-case d, differs from XML_Node_ID's "ID".
        /// </summary>
        public const string XML_ID = "Id";
        /// <summary>
        /// UniqueId, ParentUniqueId and SLUniqueId are three distinct tags. The Parent and SL forms
        /// are named as references beside the element's own UniqueId.
        /// </summary>
        public const string XML_UNIQUE_ID = "UniqueId";
        public const string XML_PARENT_UNIQUE_ID = "ParentUniqueId";
        public const string XML_SL_UNIQUE_ID = "SLUniqueId";

        public const string XML_DATA = "Data";        
        public const string XML_FILEINFO = "FileInfo";
        /// <summary>
        /// Modified and Created are the two file-info tags, and Date and Time below are separate
        /// tags, so a timestamp can be stored in two parts.
        /// </summary>
        public const string XML_FILE_MODIFIED = "Modified";
        public const string XML_FILE_CREATED = "Created";
        public const string XML_FILE_PATH = "Path";
        public const string XML_DATE = "Date";
        public const string XML_TIME = "Time";
        /// <summary>
        /// HH is the 24-hour hour in .NET custom formats. The pattern gives zero-padded fields in
        /// year-month-day order, so values written with it sort correctly as plain text.
        /// </summary>
        public const string XML_DATE_FORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// The three parts of a version number are stored as separate tags, so each must be read
        /// and compared on its own.
        /// </summary>
        public const string XML_VER_MAJOR = "Major";
        public const string XML_VER_MINOR = "Minor";
        public const string XML_VER_BUILD = "Build";
        public const string XML_OS = "OperatingSystem";
        public const string XML_USER = "User";
        public const string XML_COMPUTER = "Computer";
        /// <summary>
        /// Holds only the tag name "IpAddress"; no address value is stored in this class.
        /// </summary>
        public const string XML_IP = "IpAddress";
        /// <summary>
        /// Motion and Vision are section names; they appear as sibling texts here and do not share
        /// text with any other member.
        /// </summary>
        public const string XML_MOTION_SECTION = "Motion";
        public const string XML_VISION_SECTION = "Vision";
        
        //geometry 
        public const string XML_SIZE = "Size";
        /// <summary>
        /// Position and Size are container tags, and the X, Y and Z lines below are the axis tags
        /// that can go inside either one.
        /// </summary>
        public const string XML_POSITION = "Position";
        public const string XML_X = "X";
        public const string XML_Y = "Y";
        public const string XML_Z = "Z";
        /// <summary>
        /// Four separate tags, Q1 to Q4. A reader needs all four to rebuild the value they hold
        /// together, since none is derived from the others.
        /// </summary>
        public const string XML_Q1 = "Q1";
        public const string XML_Q2 = "Q2";
        public const string XML_Q3 = "Q3";
        public const string XML_Q4 = "Q4";
        /// <summary>
        /// Left, Top, Right and Bottom give the four edges of a rectangle as independent tags,
        /// rather than a corner plus a width and height.
        /// </summary>
        public const string XML_LEFT = "Left";
        public const string XML_TOP = "Top";
        public const string XML_RIGHT = "Right";
        public const string XML_BOTTOM = "Bottom";
        /// <summary>
        /// Per-axis angle tags; RotPosZ two lines below is a separate text and is not one of this
        /// set.
        /// </summary>
        public const string XML_ANGLE_X = "AngleX";
        public const string XML_ANGLE_Y = "AngleY";
        public const string XML_ANGLE_Z = "AngleZ";
        public const string XML_ROT_POS_Z = "RotPosZ";
        /// <summary>
        /// The text "Width" is also held by XML_RBT_WIDTH.
        /// </summary>
        public const string XML_WITDH = "Width";
        /// <summary>
        /// The stored text is exactly "Heigth". Lookups compare text exactly, so data or code using
        /// any other spelling will not match this tag.
        /// </summary>
        public const string XML_HEIGHT = "Heigth";
        public const string XML_LENGTH = "Length";
        public const string XML_WEIGHT = "Weight";

        public const string XML_AUTO_ORDER = "AutoOrder";

        //xml schema
        public const string XML_NS_DT_DEF = "xmlns:dt";
        /// <summary>
        /// XML_NS_DT_DEF declares the prefix dt for this namespace URI. XML_NS_DT is the prefixed
        /// attribute name and XML_NS_DT_BASE64 its value, which marks element content as
        /// base64-encoded binary. The prefix in "dt:dt" must match the one declared in "xmlns:dt",
        /// or the attribute ends up unbound.
        /// </summary>
        public const string XML_NS_DT_VALUE = "urn:schemas-microsoft-com:datatypes";
        public const string XML_NS_DT =  "dt:dt";
        public const string XML_NS_DT_BASE64 = "bin.base64";

        //gui settings
        public const string XML_SETTINGS = "Settings";        
        public const string XML_ENABLE = "Enable";
        /// <summary>
        /// "Tune" and the other tuning-related texts (OffsetTuned, BaseFrameTune, CalibrationTune)
        /// are separate tags with nothing shared between their texts.
        /// </summary>
        public const string XML_TUNE = "Tune";        
        public const string XML_INDEX = "Index";
        public const string XML_DEFAULT_SIG_INDEX = "DefaultSigIndex";
        public const string XML_TYPE = "Type";
        public const string XML_OFFSET = "Offset";
        public const string XML_OFFSET_Tuned = "OffsetTuned";       
        /// <summary>
        /// "Configuration" is also the text of XML_XSENS_CONF, XML_ITEM_CONFIG and
        /// XML_PS_XSENS_GEN, so its meaning depends on the parent element it sits under.
        /// </summary>
        public const string XML_CONFIG = "Configuration";
        /// <summary>
        /// Same text as XML_TOOL_SIG.
        /// </summary>
        public const string XML_SIGNAL = "Signal";
        public const string XML_FORM = "Form";
        public const string XML_DESCRIPTION = "Description";
        public const string XML_DESCRIPTIONS = "Descriptions";
        public const string XML_PRIORITY= "Priority";
        public const string XML_SELECTION_VALUE = "SelectionValue";
        public const string XML_STATUS_SIGNAL = "StatusSignal";
        public const string XML_EVENT = "Event";
        /// <summary>
        /// SearchEvent and its plural SearchEvents form a singular/collection pair; the plain
        /// "Event" tag two lines up is separate.
        /// </summary>
        public const string XML_Search_EVENT = "SearchEvent";
        public const string XML_Search_EVENTS = "SearchEvents";
        public const string XML_ACTION = "Action";
        /// <summary>
        /// Same text as XML_Node_Value in the camera block.
        /// </summary>
        public const string XML_VALUE = "Value";
        public const string XML_AUTO = "Auto";
        public const string XML_ROTATION = "Rotation";
        public const string XML_TOOL_MODIFIED = "ToolModified";
        public const string XML_SAFEPOS_MODIFIED = "SafePosModified";
        public const string XML_WORKOBJECT_MODIFIED = "WorkObjectModified";        
        public const string XML_TITLE = "Title";
        public const string XML_PREFIX = "Prefix";
        public const string XML_PROJECT_IO_VALUE = "ProjectIOValue";
        /// <summary>
        /// These four texts are repeated by the XML_ITEM_ speed and acceleration members, and two
        /// of them by XML_ROB_SPEED_ROT and XML_ROB_ACC_LIN.
        /// </summary>
        public const string XML_SPEED_LIN = "LinearSpeed";
        public const string XML_SPEED_ROT = "RotationSpeed";
        public const string XML_ACC_LIN = "LinearAcc";
        public const string XML_ACC_ROT = "RotationAcc";
        //Map editor settings
        public const string XML_SOURCE_OBJ = "SourceObj";
        /// <summary>
        /// Source and target each have an object, a signal and a property tag. The
        /// SourceObj/SourceSignal and TargetObj/TargetSignal pairs are declared first and the two
        /// property tags after them.
        /// </summary>
        public const string XML_SOURCE_SIGNAL = "SourceSignal";
        public const string XML_TARGET_OBJ = "TargetObj";
        public const string XML_TARGET_SIGNAL = "TargetSignal";
        public const string XML_SOURCE_PROPERTY = "SourceProperty";
        public const string XML_TARGET_PROPERTY = "TargetProperty";
        public const string XML_GUI = "Gui";
        public const string XML_GUI_SHOW_NAME = "ShowName";

        //XML Types
        public const string XML_TYPE_CAMERA_COL = "Cameras";
        /// <summary>
        /// In the XML_TYPE_ block most "_COL" members hold the plural of the text next to them, for
        /// example "Cameras" beside "Camera".
        /// </summary>
        public const string XML_TYPE_CAMERA = "Camera";

        public const string XML_TYPE_IOSENSOR_COL = "IOSensors";
        public const string XML_TYPE_IOSENSOR = "IOSensor";

        public const string XML_TYPE_CNV_COL = "Conveyors";
        public const string XML_TYPE_CNV = "Conveyor";

        public const string XML_TYPE_WA_COL = "WorkAreas";
        public const string XML_TYPE_WA = "WorkArea";

        /// <summary>
        /// Here the singular member comes before its collection member, the reverse of most pairs
        /// in this block.
        /// </summary>
        public const string XML_TYPE_CNVWA = "ConveyorWorkArea";
        public const string XML_TYPE_CNVWA_COL = "ConveyorWorkAreas";

        public const string XML_TYPE_IDXWA = "IndexedWorkArea";
        public const string XML_TYPE_IDXWA_COL = "IndexedWorkAreas";

        /// <summary>
        /// The two workobject kinds have separate texts, and neither matches the plain "WorkObject"
        /// of XML_TYPE_WOBJ.
        /// </summary>
        public const string XML_TYPE_CNVWOBJ = "ConveyorWorkobject";
        public const string XML_TYPE_IDXWOBJ = "IndexedWorkobject";

        public const string XML_TYPE_WOBJ = "WorkObject";

        public const string XML_TYPE_CTRL_COL = "Controllers";
        /// <summary>
        /// "Irc5" is a different text from XML_TYPE_CONTROLLER's "IRC5Controller", both in case and
        /// in length.
        /// </summary>
        public const string XML_TYPE_IRC5 = "Irc5";

        public const string XML_TYPE_RBT_COL = "Robots";
        public const string XML_TYPE_RBT = "Robot";

        public const string XML_TYPE_EXTSENSOR_COL = "ExternalSensors";
        public const string XML_TYPE_EXTSENSOR = "ExternalSensor";

        /// <summary>
        /// The stored texts are spelled "Intermid…", and files contain that exact spelling.
        /// </summary>
        public const string XML_TYPE_IPOS_COL = "IntermidPositions";
        public const string XML_TYPE_IPOS = "IntermidPosition";
        public const string XML_TYPE_IPOS_CONNECTOR = "IntermidPositionConnector";

        public const string XML_TYPE_PICKING_CTRL_COL = "PickingControllers";
        public const string XML_TYPE_PICKING_CTRL = "PickingController";

        public const string XML_TYPE_CNVBOARD = "ConveyorBoard";

        public const string XML_TYPE_POSFLOW_CONV_COL = "ConveyorPositionFlows";
        public const string XML_TYPE_POSFLOW_CONV = "ConveyorPositionFlow";
        public const string XML_TYPE_POSFLOW_IX_COL = "IndexedPositionFlows";
        public const string XML_TYPE_POSFLOW_IX = "IndexedPositionFlow";
        public const string XML_TYPE_POSFLOW_PROPERTIES = "PositionFlowProperties";
        /// <summary>
        /// Same text as XML_WA_SOURCE_TYPE.
        /// </summary>
        public const string XML_TYPE_WASOURCETYPE = "SourceType";

        /// <summary>
        /// Same texts as XML_Node_Items and XML_Node_Item.
        /// </summary>
        public const string XML_TYPE_ITEM_COL = "Items";
        public const string XML_TYPE_ITEM = "Item";
        public const string XML_TYPE_CONTAINER_COL = "Containers";
        public const string XML_TYPE_CONTAINER = "Container";
        public const string XML_TYPE_CONTAINER_PATTERN = "ContainerPattern";
        public const string XML_TYPE_PATTERN_BASE = "PatternBase";
        public const string XML_TYPE_POSSRC_COL = "PositionSources";
        public const string XML_TYPE_POSSRC = "PositionSource";
        public const string XML_TYPE_PATTERN_COL = "Patterns";
        public const string XML_TYPE_PATTERN = "Pattern";
        public const string XML_TYPE_MODEL_COL = "VisionModels";
        public const string XML_TYPE_MODEL = "VisionModel";
        public const string XML_TYPE_EXTPOSGEN_COL = "ExternalPosGenerators";
        public const string XML_TYPE_EXTPOSGEN = "ExternalPosGenerator";
        /// <summary>
        /// The member says OBJPOS but the text is "PatternPos"; XML_TYPE_OBJLINK below likewise
        /// holds "ItemConnection".
        /// </summary>
        public const string XML_TYPE_OBJPOS = "PatternPos";
        public const string XML_TYPE_LAYER = "Layer";
        public const string XML_TYPE_OBJLINK = "ItemConnection";
        public const string XML_TYPE_BOX_COL = "Boxes";
        public const string XML_TYPE_BOX = "Box";
        public const string XML_TYPE_SHAPE_COL = "Shapes";
        public const string XML_TYPE_SHAPE = "Shape";
        public const string XML_TYPE_SHAPE_ID = "ShapeId";
        public const string XML_TYPE_ITEM_ID = "ItemID";
        /// <summary>
        /// The member says CONTPATT but the text is "PalletPatterns"/"PalletPattern", unlike
        /// XML_TYPE_CONTAINER_PATTERN's "ContainerPattern".
        /// </summary>
        public const string XML_TYPE_CONTPATT_COL = "PalletPatterns";
        public const string XML_TYPE_CONTPATT = "PalletPattern";
        /// <summary>
        /// "PosSources" and "PositionSources" (XML_TYPE_POSSRC_COL) are different tags, so the two
        /// position-source collections stay distinct.
        /// </summary>
        public const string XML_TYPE_BASESRC_COL = "PosSources";
        public const string XML_TYPE_BASESRC = "PosSource";
        /// <summary>
        /// Shares "Layers"/"Layer" with XML_Node_Layers, XML_Node_Layer and XML_TYPE_LAYER. The
        /// modified layers get their own "ModifiedLayers"/"ModifiedLayer" texts on the next lines.
        /// </summary>
        public const string XML_TYPE_WORKFLOW_COL = "Layers";
        public const string XML_TYPE_WORKFLOW = "Layer";
        public const string XML_TYPE_LAYERWORKFLOW_COL = "ModifiedLayers";
        public const string XML_TYPE_LAYERWORKFLOW = "ModifiedLayer";
        /// <summary>
        /// The job flows, conveyor, work areas and robots below repeat the non-job texts above with
        /// a "Job" prefix, which keeps job-level and line-level elements apart.
        /// </summary>
        public const string XML_TYPE_JOBPOSFLOW_IX_COL = "IndexedJobPositionFlows";
        public const string XML_TYPE_JOBPOSFLOW_IX = "IndexedJobPositionFlow";
        public const string XML_TYPE_JOBPOSFLOW_CONV_COL = "ConveyorJobPositionFlows";
        public const string XML_TYPE_JOBPOSFLOW_CONV = "ConveyorJobPositionFlow";
        public const string XML_TYPE_JOBCNV = "JobConveyor";
        public const string XML_TYPE_JOBCNVWA = "JobConveyorWorkArea";
        public const string XML_TYPE_JOBIDXWA = "JobIndexedWorkArea";
        public const string XML_TYPE_JOBRBT_COL = "JobRobots";
        public const string XML_TYPE_JOBRBT = "JobRobot";

        public const string XML_TYPE_CONTROLLER = "IRC5Controller";

        //conveyor
        public const string XML_CNV_DIRECTION = "Direction";
        /// <summary>
        /// The member says ARROR but the text is "ShowArrow".
        /// </summary>
        public const string XML_CNV_SHOW_ARROR = "ShowArrow";
        public const string XML_CNV_WA = "WorkArea";
        public const string XML_CNV_SPEED = "Speed";
        public const string XML_CNV_ACC = "Acc";
        public const string XML_CNV_DEC = "Dec";
        public const string XML_CNV_PROPERTIES = "ConveyorProperties";
        /// <summary>
        /// This text contains a space, so it cannot be an XML element or attribute name; it can
        /// only be used as content or as an attribute value.
        /// </summary>
        public const string XML_CNV_SPEEDSIGNAL = "Conveyor Speed";

        //robot
        public const string XML_RBT_CTRLID = "Controller";
        public const string XML_RBT_WIDTH = "Width";
        public const string XML_RBT_COLOR = "Color";
        public const string XML_RBT_SHOW_ICON = "ShowIcon";
        public const string XML_RBT_IPOS_CONNECTOR = "PositionConnector";       

        //robot robtarget config
        public const string XML_CF1 = "cf1";
        public const string XML_CF4 = "cf4";
        public const string XML_CF6 = "cf6";
        public const string XML_CFX = "cfx";

        //external axis
        public const string XML_EAX_A = "eax_a";
        public const string XML_EAX_B = "eax_b";
        public const string XML_EAX_C = "eax_c";
        public const string XML_EAX_D = "eax_d";
        public const string XML_EAX_E = "eax_e";
        public const string XML_EAX_F = "eax_f";

        //tool
        public const string XML_TOOL = "Tool";
        /// <summary>
        /// Tool data is split into separate tags: default load, TCP, RobHold, mass, center of
        /// gravity and moment of inertia are each stored on their own.
        /// </summary>
        public const string XML_TOOL_DEFAULT_LOAD = "DefaultLoad";
        public const string XML_TOOL_ID_GCTool = "IDGCTool";
        public const string XML_TOOL_DATA_RAPID = "ToolDataRapid";
        public const string XML_TOOL_LIBRARY_FILE = "ToolLibraryFile";
        public const string XML_TOOL_TCP = "TCP";
        public const string XML_TOOL_ROBHOLD = "RobHold";
        public const string XML_TOOL_MASS = "Mass";
        public const string XML_TOOL_COG = "CenterOfGravity";
        public const string XML_TOOL_MOI = "MomentOfInertia";
        public const string XML_TOOL_ACTIVATOR = "ToolActivator";
        public const string XML_TOOL_ACTIVATOR_COL = "ToolActivators";        
        /// <summary>
        /// An activator is described by a start bit and a signal size, plus three values for the
        /// active, deactivated and idle states.
        /// </summary>
        public const string XML_TOOL_STARTBIT = "ActivatorStartBit";
        public const string XML_TOOL_SIGNALSIZE = "ActivatorSignalSize";
        public const string XML_TOOL_ACTIVE = "ActivatorActivatorValue";
        public const string XML_TOOL_DEACTIVE = "ActivatorDeactivatorValue";
        public const string XML_TOOL_IDLE = "ActivatorIdleValue";

        /// <summary>
        /// Pulse settings hold a set value and time and a reset value and time as four separate
        /// tags.
        /// </summary>
        public const string XML_TOOL_PULSE = "Pulse";
        public const string XML_TOOL_SET_VALUE = "SetValue";
        public const string XML_TOOL_SET_TIME = "SetTime";
        public const string XML_TOOL_RESET_VALUE = "ResetValue";
        public const string XML_TOOL_RESET_TIME = "ResetTime";


        public const string XML_TOOL_SIG = "Signal";
        /// <summary>
        /// GripIn and ReleaseIn are the two tool signal tags, sitting beside the generic "Signal"
        /// of XML_TOOL_SIG.
        /// </summary>
        public const string XML_TOOL_SIG_GRIP = "GripIn";
        public const string XML_TOOL_SIG_RELEASE = "ReleaseIn";

        //Irc5
        public const string XML_IRC5_SYSID = "SystemId";
        public const string XML_IRC5_USER = "User";
        public const string XML_IRC5_PSWD = "Password";
        /// <summary>
        /// Tasks/Task form a collection pair; MechUnit is a single tag.
        /// </summary>
        public const string XML_IRC5RBT_TASK_COL = "Tasks";
        public const string XML_IRC5RBT_TASK = "Task";
        public const string XML_IRC5RBT_MECH = "MechUnit";

        //workarea
        public const string XML_WA_CTRLID = "Controller";
        public const string XML_WA_ROBOTID = "Robot";
        public const string XML_WA_BASEFRAME_TUNE = "BaseFrameTune";
        public const string XML_WA_SOURCE_TYPE = "SourceType";
        /// <summary>
        /// "UseDefault" differs from XML_TYPE_USEDEFAULTSIG's "UseDefaultSignals".
        /// </summary>
        public const string XML_WA_DEFSIG = "UseDefault";
        public const string XML_WA_WOBJ_TYPE = "WObjType";
        //robot runtime signals
        public const string XML_WA_SIG_ROBEXE = "RobExe";
        public const string XML_WA_SIG_QUEUEIDLE = "QueueIdle";
        public const string XML_WA_SIG_POSAVAIL = "PosAvail";
        public const string XML_WA_SIG_POSGEN = "PosGen";
        public const string XML_WA_SIG_TRIGVIS = "Trigger";
        public const string XML_WA_SIG_STROBE = "Strobe";
        public const string XML_WA_SIG_CNVCTRL = "CnvStartStop";
        
        public const string XML_CNVWA_CNVID = "Conveyor";
        public const string XML_CNVWA_START_STOP = "ConveyorStartStop";
        /// <summary>
        /// "Bounds" appears only here, while "CnvName" differs from the "Conveyor" text two lines
        /// up.
        /// </summary>
        public const string XML_CNVWA_BOUNDS = "Bounds";
        public const string XML_CNVWA_CNVNAME = "CnvName";

        public const string XML_IDXWA_IDXWOBJ = "WorkObject";
        public const string XML_IDXWA_FLOWDELAY = "Delay";

        //camera
        public const string XML_CAM_CALIBRATIONS = "Calibrations";
        public const string XML_CAM_CALIBRATION = "Calibration";
        public const string XML_CAM_DIRECTION = "Direction";
        public const string XML_CAM_CALIBTUNE = "CalibrationTune";
        public const string XML_CAM_BOARD = "Board";
        public const string XML_CAM_PORT = "Port";
        public const string XML_CAM_EXPOSURE = "Exposure";
        public const string XML_CAM_BRIGHTESS = "Brightness";
        public const string XML_CAM_CONTRAST = "Contrast"; 
        public const string XML_CAM_VIDEOFORMAT = "VideoFormat";
        public const string XML_CAM_STROBE_TIME = "StrobeTime";
        public const string XML_CAM_ROI = "Roi";
        public const string XML_CAM_USEROI = "Active";
        public const string XML_CAM_ALIGNMENT = "Alignment";
        public const string XML_CAM_CALIB_TYPE = "CalibrationType";
        public const string XML_CAM_CALIB_GDOTS = "GridOfDots";
        public const string XML_CAM_CALIB_CHECK = "CheckerBoard";
        public const string XML_CAM_CALIBRATED = "Calibrated";
        public const string XML_CAM_RESIDUAL_MAX = "MaxResidual";
        public const string XML_CAM_RESIDUAL_AVG = "AvgResidual";
        public const string XML_CAM_GRIDPITCH_X = "GridPitchX";
        public const string XML_CAM_GRIDPITCH_Y = "GridPitchY";
        public const string XML_CAM_CALIB_ORDER = "Order";
        public const string XML_CAM_CLIENTFROMIMG = "ClientFromImage";
        public const string XML_CAM_CALIBMAP = "CalibrationMap";
        public const string XML_CAM_CALIBWARP = "CalibrationWarp";
        /// <summary>
        /// Tx and Ty sit beside E00, E01, E10 and E11, which are indexed like the row and column
        /// entries of a 2×2 matrix. Each of the six is its own tag.
        /// </summary>
        public const string XML_CAM_TX = "Tx";
        public const string XML_CAM_TY = "Ty";
        public const string XML_CAM_E00 = "E00";
        public const string XML_CAM_E01 = "E01";
        public const string XML_CAM_E10 = "E10";
        public const string XML_CAM_E11 = "E11";

        //external sensor
        public const string XML_XSENS_COCLASS = "CoClass";
        public const string XML_XSENS_CONF = "Configuration";

        //line attributes
        public const string XML_LINE_PATH = "Path";
        public const string XML_LINE_ID = "Id";
        public const string XML_WINDOW_PLACMENT = "WindowPlacement";
        public const string XML_FLAGS = "Flags";
        public const string XML_SHOW_CMD = "ShowCmd";
        public const string XML_MIN_POS = "MinPos";
        public const string XML_MAX_POS = "MaxPos";
        public const string XML_NORMAL_POS = "NormalPos";

        //item
        public const string XML_ITEM_CONFIG = "Configuration";
        public const string XML_ITEM_ACCEPTED = "Accepted";
        public const string XML_ITEM_REJECTED = "Rejected";
        public const string XML_ITEM_ACCEPTED_TYPE = "AcceptedType";
        public const string XML_ITEM_REJECTED_TYPE = "RejectedType";
        /// <summary>
        /// IgnoreOrientation and Facing are separate item tags; "Facing" appears nowhere else in
        /// the class.
        /// </summary>
        public const string XML_ITEM_IGNORE_ORIENTATION = "IgnoreOrientation";
        public const string XML_ITEM_FACING = "Facing";
        public const string XML_ITEM_MAXLOAD = "MaxLoad";
        /// <summary>
        /// Each motion quantity has one general tag and four per-phase tags: pick approach, pick
        /// depart, place approach and place depart. The linear-speed tags repeat XML_SPEED_LIN's
        /// text.
        /// </summary>
        public const string XML_ITEM_SPEED_LIN = "LinearSpeed";
        public const string XML_ITEM_SPEED_LIN_PICK_APPR = "LinearPickApproachSpeed";
        public const string XML_ITEM_SPEED_LIN_PICK_DEP = "LinearPickDepartSpeed";
        public const string XML_ITEM_SPEED_LIN_PLACE_APPR = "LinearPlaceApproachSpeed";
        public const string XML_ITEM_SPEED_LIN_PLACE_DEP = "LinearPlaceDepartSpeed";
        public const string XML_ITEM_ADV_MOTION = "AdvancedMotionSettings";
        /// <summary>
        /// The rotation-speed phase texts put the phase first ("PickApproachRotationSpeed"), while
        /// the linear texts put "Linear" first, so do not build these names by pattern.
        /// </summary>
        public const string XML_ITEM_SPEED_ROT = "RotationSpeed";
        public const string XML_ITEM_SPEED_ROT_PICK_APPR = "PickApproachRotationSpeed";
        public const string XML_ITEM_SPEED_ROT_PICK_DEP = "PickDepartRotationSpeed";
        public const string XML_ITEM_SPEED_ROT_PLACE_APPR = "PlaceApproachRotationSpeed";
        public const string XML_ITEM_SPEED_ROT_PLACE_DEP = "PlaceDepartRotationSpeed";
        public const string XML_ITEM_ACC_LIN = "LinearAcc";
        public const string XML_ITEM_ACC_LIN_PICK_APPR = "LinearPickApproachAcc";
        public const string XML_ITEM_ACC_LIN_PICK_DEP = "LinearPickDepartAcc";
        public const string XML_ITEM_ACC_LIN_PLACE_APPR = "LinearPlaceApproachAcc";
        public const string XML_ITEM_ACC_LIN_PLACE_DEP = "LinearPlaceDepartAcc";
        /// <summary>
        /// Rotation acceleration has only the single general tag, with no per-phase variants.
        /// </summary>
        public const string XML_ITEM_ACC_ROT = "RotationAcc";
        /// <summary>
        /// PickTime/PlaceTime and PickActivation/PlaceActivation are pick/place pairs.
        /// </summary>
        public const string XML_ITEM_PICKTIME = "PickTime";
        public const string XML_ITEM_PLACETIME = "PlaceTime";
        public const string XML_ITEM_PICKACTIVATE = "PickActivation";
        public const string XML_ITEM_PLACEACTIVATE = "PlaceActivation";
        /// <summary>
        /// GripLocation and GripOrientation are separate tags from CustomizedGrip, which follows
        /// them.
        /// </summary>
        public const string XML_ITEM_GRIPLOCATION = "GripLocation";
        public const string XML_ITEM_GRIPORIENTATION = "GripOrientation";
        public const string XML_ITEM_CUSTOMIZEDGRIP = "CustomizedGrip";
        public const string XML_ITEM_DropHeight = "DropHeight";
        public const string XML_ITEM_IO = "IOValue";

        //layer
        public const string XML_LAYER_PATTERN_ID = "Pattern";
        public const string XML_LAYER_SORT_METHOD = "SortMethod";
        /// <summary>
        /// The empty-tool and loaded-tool offsets are separate tags; DropOffset and LayerOffset are
        /// separate again.
        /// </summary>
        public const string XML_LAYER_TOOL_EMPTY_OFFSET = "ToolEmptyOffset";
        public const string XML_LAYER_TOOL_LOADED_OFFSET = "ToolLoadedOffset";
        public const string XML_LAYER_DROP_OFFSET = "DropOffset";
        public const string XML_LAYER_OFFSET = "LayerOffset";

        //container pattern
        public const string XML_CP_CONTAINER_MARGIN = "ContainerMargin";
        public const string XML_CP_ITEM_MARGIN = "ItemMargin";
        /// <summary>
        /// The text "Alignment" is also held by XML_CAM_ALIGNMENT, and "Box" is also held by
        /// XML_TYPE_BOX and XML_Node_Box.
        /// </summary>
        public const string XML_CP_BOX_ALIGNMENT = "Alignment";
        public const string XML_CP_BOX_AREA = "Box";
        public const string XML_CP_MAX_LOAD = "MaxLoad";
        public const string XML_CP_MAX_HEIGHT = "MaxHeight";
        public const string XML_CP_INC_CONTAINER = "IncludeContainer";
        public const string XML_CP_CONTENT = "Content";
        /// <summary>
        /// Sits among the XML_CP_ members but carries the prefix XML_LAYOUT_.
        /// </summary>
        public const string XML_LAYOUT_TYPE = "LayoutType";
        public const string XML_CP_SELECTED_ITEMS = "SelectedItems";
        public const string XML_CP_SELECTED_ITEM = "SelectedItem";

        //position source
        public const string XML_PS_PREDEF = "Predefined";
        public const string XML_PS_PREDEF_ID = "Object";
        public const string XML_PS_PREDEF_POS = "Position";

        /// <summary>
        /// The distance-related tags: AutoTriggerDist, ManualTriggerDist, PosFilterDist and
        /// OverlapFilterDist are each stored separately.
        /// </summary>
        public const string XML_PS_AUTO_DIST = "AutoTriggerDist";
        public const string XML_PS_SIMULATED = "Simulated";
        public const string XML_PS_MANUAL_DIST = "ManualTriggerDist";
        public const string XML_PS_MIN_HIT_DIST = "PosFilterDist";
        public const string XML_PS_OVERLAP_DIST = "OverlapFilterDist";
        public const string XML_PS_SYNC_TUNE = "ExternalSyncTune";
        public const string XML_PS_DIST_SAME = "PosFilterSameLevel";
        public const string XML_PS_EXT_SENS_ID = "ExternalSensor";
        /// <summary>
        /// Same text as XML_NODE_TriggerType.
        /// </summary>
        public const string XML_PS_TRIG_TYPE = "TriggerType";
        public const string XML_PS_EXT_GEN_LIST = "ExternalPosGenerators";
        public const string XML_PS_EXT_GEN = "ExternalPosGenerator";
        /// <summary>
        /// HookData, HookAssembly and HookType describe a hook. The last two texts, PosAdjusterHook
        /// and PosGeneratorHook, name two hook kinds.
        /// </summary>
        public const string XML_PS_HOOK_DATA = "HookData";
        public const string XML_PS_HOOK_ASSEM = "HookAssembly";
        public const string XML_PS_HOOK_TYPE = "HookType";
        public const string XML_PS_HOOK_POSADJ = "PosAdjusterHook";
        public const string XML_PS_HOOK_POSGEN = "PosGeneratorHook";

        public const string XML_PS_OBJ_ID = "Object";
        public const string XML_PS_GEN_TYPE = "GeneratorType";
        /// <summary>
        /// "Configuration" once more, shared with XML_CONFIG, XML_XSENS_CONF and XML_ITEM_CONFIG.
        /// </summary>
        public const string XML_PS_XSENS_GEN = "Configuration";

        //distribution
        public const string XML_PS_WA_ORDER = "WorkAreaOrder";
        public const string XML_PS_DISTRI = "Distribution";
        public const string XML_PS_LOAD_BAL = "LoadBalancing";
        /// <summary>
        /// The member says PROG_FILL but the text is "ATC".
        /// </summary>
        public const string XML_PS_PROG_FILL = "ATC";
        public const string XML_DISTRI_MAP = "DistributionElement";
        public const string XML_LEVEL = "Level";
        /// <summary>
        /// Despite the name, the text is "Item", the same as XML_Node_Item and XML_TYPE_ITEM. The
        /// text "ItemID" is held by XML_Node_ItemID and XML_TYPE_ITEM_ID.
        /// </summary>
        public const string XML_ITEM_ID = "Item";
        public const string XML_DIST_ID = "Distributor";
        public const string XML_LB_POLICY = "LBPolicy";

        //robot gun
        public const string XML_ROB_PROJ_COL = "RobotSettings";
        public const string XML_ROB_PROJ = "RobotSetting";
        public const string XML_ROB_CTRLID = "Controller";
        public const string XML_ROB_RBTID = "Robot";
        /// <summary>
        /// "Speed" is also held by XML_CNV_SPEED.
        /// </summary>
        public const string XML_ROB_SPEED		= "Speed";
		public const string XML_ROB_SPEED_ROT = "RotationSpeed";
        public const string XML_ROB_ACC_LIN = "LinearAcc";
        public const string XML_ROB_SPEED_SEARCH = "SearchSpeed";
        public const string XML_ROB_LOADRAPID = "LoadRapid";
        public const string XML_ROB_RAPIDMODULE_COL = "RapidModules";
        public const string XML_ROB_RAPIDMODULE = "RapidModule";
        public const string XML_ROB_ORG_RAPID = "OriginalRapidFile";

        //LB List
        public const string XML_RAPID = "Rapid";
        public const string XML_LB_LIST = "LBList";
        public const string XML_LB_GROUP = "LBGroup";
        // PF List        
        public const string XML_PF_LIST = "AtcList";
        public const string XML_PF_GROUP = "AtcGroup";

        //vision model
        public const string XML_CAMERA_ID = "Camera";
        public const string XML_MODEL_MAP = "Models";
        public const string XML_MODEL = "Model";
        public const string XML_SIM_MODEL_MAP = "SimModels";
        /// <summary>
        /// The model kinds each get one tag: PatMax, Blob, Inspection, External, Caliper and
        /// Histogram.
        /// </summary>
        public const string XML_MOD_PATMAX = "PatMaxModel";
        public const string XML_MOD_BLOB = "BlobModel";
        public const string XML_MOD_INSPECTION = "InspectionModel";
        public const string XML_MOD_EXTERNAL = "ExternalModel";
        public const string XML_MOD_CALIPER = "CaliperModel";
        public const string XML_MOD_HISTOGRAM = "HistogramModel";
        public const string XML_OBJ_ID = "Object";
        public const string XML_MODEL_TYPE = "Type";

        public const string XML_MOD_SIZE = "Size";
        public const string XML_MOD_SIZE_ROI = "ROISize";
        public const string XML_MOD_USE_ROI = "UseROI";
        public const string XML_MOD_FILT = "ModelFilter";
        /// <summary>
        /// The member says CLUTER but the text is "Clutter".
        /// </summary>
        public const string XML_MOD_CLUTER = "Clutter";
        public const string XML_MOD_COVERAGE = "Coverage";
        public const string XML_MOD_FIT_ERROR = "FitError";
        public const string XML_MOD_USE_INSP = "UseInspection";
        public const string XML_MOD_INSP1_LEV = "InspectionLevels";
        public const string XML_MOD_I2_SUBHITS = "SubInspectionHits";
        
        /// <summary>
        /// Max/Min pairs for the count to find and for the X, Y and angle differences.
        /// </summary>
        public const string XML_MOD_SET_MAX_NO = "MaxNoToFind";
        public const string XML_MOD_SET_MIN_NO = "MinNoToFind";
        public const string XML_MOD_SET_MAX_DIFFX = "MaxDiffX";
        public const string XML_MOD_SET_MIN_DIFFX = "MinDiffX";
        public const string XML_MOD_SET_MAX_DIFFY = "MaxDiffY";
        public const string XML_MOD_SET_MIN_DIFFY = "MinDiffY";
        public const string XML_MOD_SET_MAX_DIFFANG = "MaxDiffAngle";
        public const string XML_MOD_SET_MIN_DIFFANG = "MinDiffAngle";

        public const string XML_MOD_SUB_HITS = "SubHits";
        public const string XML_MOD_SUB_HIT = "SubHit";
        /// <summary>
        /// The stored texts are spelled "Dealta…", and saved data carries that exact spelling.
        /// </summary>
        public const string XML_MOD_SUB_HIT_DELTA_A = "DealtaAngle";
        public const string XML_MOD_SUB_HIT_DELTA_X = "DealtaX";
        public const string XML_MOD_SUB_HIT_DELTA_Y = "DealtaY";
        public const string XML_MOD_USE_ITEM_REGION = "ItemRegion";
        public const string XML_MOD_SCORE_AS_SORT = "ScoreAsSortValue";
        public const string XML_MOD_SORT_VALUE = "SortValue";

        public const string XML_MOD_VERTEX = "Vertex";
        
        public const string XML_MOD_RUN_PAR = "RuntimeParameters";
        public const string XML_MOD_NUM_TO_FIND = "NumbersToFind";
        public const string XML_MOD_SCORE = "Score";
        public const string XML_MOD_CONTRAST = "Contrast";
        public const string XML_MOD_SCORE_USE_CLUT = "ScoreUsingClutter";
        /// <summary>
        /// The angle range and uniform-scale range each take an enable flag plus a Min and a Max
        /// tag.
        /// </summary>
        public const string XML_MOD_USE_ANG = "EnableAngleVariation";
        public const string XML_MOD_ANG_MIN = "MinAngle";
        public const string XML_MOD_ANG_MAX = "MaxAngle";
        public const string XML_MOD_USE_UNIF_SCALE = "UseUniformScale";
        public const string XML_MOD_UNIF_MIN = "MinUniformScale";
        public const string XML_MOD_UNIF_MAX = "MaxUniformScale";
        public const string XML_MOD_AREA_OVLP = "AreaOverlap";
        public const string XML_MOD_PATTERN = "ModelPattern";
        public const string XML_MOD_ROI = "RegionOfInterest";
        public const string XML_MOD_POS_LIMIT = "LimitPositionRegion";

        /// <summary>
        /// Blob filters come as Max/Min pairs for area, perimeter, circularity and elongation.
        /// </summary>
        public const string XML_MOD_AREA_MAX = "AreaMax";
        public const string XML_MOD_AREA_MIN = "AreaMin";
        public const string XML_MOD_PERIM_MAX = "PerimeterMax";
        public const string XML_MOD_PERIM_MIN = "PerimeterMin";
        public const string XML_MOD_CIRCU_MAX = "CircularityMax";
        public const string XML_MOD_CIRCU_MIN = "CircularityMin";
        public const string XML_MOD_ELONG_MAX = "ElongationMax";
        public const string XML_MOD_ELONG_MIN = "ElongationMin";
        public const string XML_MOD_ANG_MODE = "AngleMode";
        public const string XML_MOD_BLOB_ONEDGE = "NoBlobOnEdge";
        public const string XML_MOD_BLOB_BOUNDBOX = "UseBoundingBox";
        public const string XML_MOD_SEGMENTATION = "Segmentation";
        public const string XML_MOD_MORP_OP = "MorphologicalOperations";
        public const string XML_MOD_OP = "Operation";
        public const string XML_MOD_CONNECTIVITY = "Connectivity";
        public const string XML_MOD_CLEAN_UP = "CleanUp";
        /// <summary>
        /// The member says BLOB_TYPE but the text is "BlackType".
        /// </summary>
        public const string XML_MOD_BLOB_TYPE = "BlackType";
        public const string XML_MOD_LEFT_TAIL = "LeftTail";
        public const string XML_MOD_RIGHT_TAIL = "RightTail";
        /// <summary>
        /// The stored texts are spelled "…Treshold", and lookups must use that exact text.
        /// </summary>
        public const string XML_MOD_HIGH_TRESHOLD = "HighTreshold";
        public const string XML_MOD_LOW_TRESHOLD = "LowTreshold";
        public const string XML_MOD_LINE_START = "LineSegmentStart";
        public const string XML_MOD_LINE_END = "LineSegmentEnd";
        public const string XML_MOD_DELTA_LENGTH = "DeltaLength";
        public const string XML_MOD_DELTA_WIDTH = "DeltaWidth";

        public const string XML_MAX_NUM_RESULT = "MaxNumResults";
        /// <summary>
        /// The member names say EDDGE but the texts say "Edge1", "Edge2", "Edge1Pos" and
        /// "Edge2Pos".
        /// </summary>
        public const string XML_MOD_EDDGE1 = "Edge1";
        public const string XML_MOD_EDDGE2 = "Edge2";
        public const string XML_MOD_EDDGE1_POS = "Edge1Pos";
        public const string XML_MOD_EDDGE2_POS = "Edge2Pos";        
        public const string XML_MOD_FILTER_SIZE = "FilterSize";
        /// <summary>
        /// The member names say DISTANSE but the texts are "MinDistance" and "MaxDistance".
        /// </summary>
        public const string XML_MOD_MIN_DISTANSE = "MinDistance";
        public const string XML_MOD_MAX_DISTANSE = "MaxDistance";
        /// <summary>
        /// The text is "WindowsCenter" with an s, unlike "WindowRotation" and "WindowSkew" that
        /// follow.
        /// </summary>
        public const string XML_MOD_WIN_CENTER = "WindowsCenter";
        public const string XML_MOD_WIN_ROTATION = "WindowRotation";
        public const string XML_MOD_WIN_SKEW = "WindowSkew";
        public const string XML_MOD_MEAN_MAX = "MaxMean";
        public const string XML_MOD_MEAN_MIN = "MinMean";
        public const string XML_MOD_STD_DEV_MAX = "MaxStdDeviation";
        public const string XML_MOD_STD_DEV_MIN = "MinStdDeviation";
        
        /// <summary>
        /// Same text as XML_MOD_EXTERNAL.
        /// </summary>
        public const string XML_MOD_EXT_MOD_ID = "ExternalModel";
        public const string XML_MOD_BASE_MOD = "BaseModel";
        public const string XML_MOD_INSP_AREAS = "InspectionAreas";
        public const string XML_MOD_INSP_AREA = "InspectionArea";
        public const string XML_MOD_AREA = "Area";
        public const string XML_MOD_CENTER = "Center";
        /// <summary>
        /// The member says RADII but the text is the singular "Radius".
        /// </summary>
        public const string XML_MOD_RADII = "Radius";
        public const string XML_MOD_ORIENT = "Orientation";
        public const string XML_MOD_ANGLE = "Angle";
        public const string XML_MOD_ROUND = "Roundness";

        //workobject calibration
        public const string XML_WOBJ_SETTINGS = "WobjSettings";


        //workarea
        public const string XML_WA_SETTINGS = "WorkAreaSettings";
        public const string XML_WA_CNV_SETTINGS = "ConveyorSettings";
        public const string XML_WA_ENTER = "Enter";
        public const string XML_WA_EXIT = "Exit";
        public const string XML_WA_START = "Start";
        public const string XML_WA_STOP = "Stop";
        public const string XML_WA_START_ON_START = "StartOnProductionStart";
        public const string XML_WA_START_STOP = "UseStartStop";
        public const string XML_WA_RBT_SETTINGS = "RobotSettings";
        
        /// <summary>
        /// FollowTime and the three vacuum delays (activate, reverse, off) are separate timing
        /// tags.
        /// </summary>
        public const string XML_WA_FOLLOW_TIME = "FollowTime";
        public const string XML_WA_VAC_ACT = "VacActDelay";
        public const string XML_WA_VAC_REV = "VacRevDelay";
        public const string XML_WA_VAC_OFF = "VacOffDelay";
        public const string XML_WA_PICK_LOG = "ActivatePickWareLog";

        //recorded scenes
        public const string XML_WA_RECORD_SCENES = "RecordScenes";
        /// <summary>
        /// RecordScenes and RecordTime are separate tags under the work-area prefix.
        /// </summary>
        public const string XML_WA_RECORD_TIME = "RecordTime";

        //recorded modelfile
        public const string XML_VISION_MODEL_FILE = "VisionModelFile";
        public const string XML_CMT_VISION_MODEL = "PickMaster Vision Model";
        public const string XML_PATTERN_FILE = "PatternFile";
        public const string XML_CMT_PATTERN_FILE = "PickMaster Pattern";

        public const string XML_CMT_RECORDED_SCENES = "Recorded scenes";

        /// <summary>
        /// Scenes/Scene form a collection pair, with "Number" for each scene.
        /// </summary>
        public const string XML_SCENE_COL = "Scenes";
        public const string XML_SCENE = "Scene";
        public const string XML_SCENE_NUMBER = "Number";


        /// <summary>
        /// "TriggerDistance" is distinct from AutoTriggerDist and ManualTriggerDist in the
        /// position-source block.
        /// </summary>
        public const string XML_TRIGGER_DISTANCE = "TriggerDistance";


        //Signal map
        public const string XML_TYPE_WASIGNALMAP_COL    = "WASignalMaps";
        public const string XML_TYPE_WASIGNALMAP        = "WASignalMap";
        public const string XML_TYPE_TOOLSIGNALMAP_COL  = "ToolSignalMaps";
        public const string XML_TYPE_TOOLSIGNALMAP      = "ToolSignalMap";
        public const string XML_TYPE_CNVSIGNALMAP_COL   = "CnvSignalMaps";
        public const string XML_TYPE_CNVSIGNALMAP       = "CnvSignalMap";

        public const string XML_TYPE_POSFLOWSIGNALMAP_COL = "PosFlowSignalMaps";
        public const string XML_TYPE_POSFLOWSIGNALMAP = "PosFlowSignalMap";

        /// <summary>
        /// SignalName, SignalType and VcSignal are per-signal tags; "UseDefaultSignals" differs
        /// from XML_WA_DEFSIG's "UseDefault".
        /// </summary>
        public const string XML_TYPE_SIGNALNAME         = "SignalName";
        public const string XML_TYPE_SIGNALTYPE         = "SignalType";
        public const string XML_TYPE_VCSIGNAL           = "VcSignal";
        public const string XML_TYPE_USEDEFAULTSIG      = "UseDefaultSignals";

        public const string XML_TYPE_DISTRIBUTIONMAP    = "DistributionMap";
        /// <summary>
        /// "Distribution" is also held by XML_PS_DISTRI.
        /// </summary>
        public const string XML_TYPE_DISTRIBUTION       = "Distribution";
        public const string XML_TYPE_DISTRIBUTORMAP     = "DistributorMap";
        public const string XML_TYPE_DISTRIBUTOR_COL    = "Distributors";
        public const string XML_TYPE_DETECTED_OBJECT_COL= "DetectedObjects";
        public const string XML_TYPE_DETECTED_OBJECT    = "DetectedObject";
        /// <summary>
        /// ATC and LB groups each have a singular and a collection text. "LBGroup" also equals
        /// XML_LB_GROUP.
        /// </summary>
        public const string XML_TYPE_ATCGROUP           = "ATCGroup";
        public const string XML_TYPE_ATCGROUP_COL       = "ATCGroups";
        public const string XML_TYPE_LBGROUP            = "LBGroup";
        public const string XML_TYPE_LBGROUP_COL        = "LBGroups";
        public const string XML_TYPE_BYPASS             = "ByPass";
        public const string XML_TYPE_ACC_DISTRIBUTOR    = "AcceptedDistributor";
        public const string XML_TYPE_REJ_DISTRIBUTOR    = "RejectedDistributor";


        /// <summary>
        /// The only numeric constant here; as a double const its value 0.001 is copied into each
        /// caller at compile time.
        /// </summary>
        public const double ITEM_ERROR_MARGIN = 0.001;

        /// <summary>
        /// PickMasterPP.User add-in id
        /// </summary>
        public const string PmUserModule = "ppaUser";

        /// <summary>
        /// sub type - base frame hot spot
        /// </summary>
        public const string XML_BaseFrame_HotSpot = "BaseFrameHotSpot";

        //HotSpot for cad
        public const string XML_CAD_HotSpot = "HotSpot";
        /// <summary>
        /// Plural partner of XML_CAD_HotSpot. Neither text equals "BaseFrameHotSpot", the text of
        /// XML_BaseFrame_HotSpot.
        /// </summary>
        public const string XML_CAD_HotSpots = "HotSpots";


        //gripper configuration
        public static string AttributeKey_ObjectContent = "PickingObjectContent";
                
        //registery key for rapid editor configuration
        public static string REG_APP_KEY = @"Software\DRAVEVIO\PickMaster";
        /// <summary>
        /// Like REG_APP_KEY, AttributeKey_ObjectContent and DEFAULT_RAPID_EDITOR, this is a static
        /// field, not a const. It is read at run time, and any assignment anywhere changes it for
        /// every later reader in the process.
        /// </summary>
        public static string REG_RAPID_EDITOR = "Rapid Editor";
        /// <summary>
        /// Holds the unexpanded %SystemRoot% reference; Environment.ExpandEnvironmentVariables
        /// turns such a string into a full path.
        /// </summary>
        public static string DEFAULT_RAPID_EDITOR = @"%SystemRoot%\system32\notepad.exe";

        #endregion

        
    }
}
