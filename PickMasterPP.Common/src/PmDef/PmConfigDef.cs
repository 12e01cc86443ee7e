/*
 * Collects, as compile-time constants in one class, the names the configuration code works with:
 * required version numbers, environment variable names, configuration file and folder names, XML
 * element names and short underscore prefixes. Many tag constants are built from another by
 * appending "s", "es" or "_default", so renaming a base tag also renames its plural and default
 * forms. Because every member is const, C# copies each value into every assembly that reads it at
 * build time, so an edit here reaches code in other assemblies only after they are rebuilt.
 */
using System;

namespace PmDef
{
    /// <summary>
    /// Has only const members and no instance state, so callers read each value through the class
    /// name; the class itself is not static and can still be instantiated.
    /// </summary>
    public class PmConfigDef
    {
        // Version
        public const int PM_BUILD_VERISON_REQUIRED = 81;
        /// <summary>
        /// Int16 twin of the public build requirement with the same value; the two are separate
        /// literals, so editing one leaves the other unchanged and they then disagree.
        /// </summary>
        private const Int16 pmconfig_build_version_req = 81;

        /// <summary>
        /// Each part of the required version is its own constant; with the build value they give
        /// major 5, minor 0, build 81.
        /// </summary>
        public const int PM_MINOR_VERISON_REQUIRED = 0;
        /// <summary>
        /// Int16 twin of the minor requirement, kept equal to it only by hand.
        /// </summary>
        private const Int16 pmconfig_minor_version_req = 0;

        public const int PM_MAJOR_VERISON_REQUIRED = 5;
        /// <summary>
        /// Int16 twin of the major requirement, kept equal to it only by hand.
        /// </summary>
        private const Int16 pmconfig_major_version_req = 5;

        /// <summary>
        /// A second, separate triple for the TUNE set, giving major 5, minor 1, build 20; unlike
        /// the triple above it has no Int16 twins.
        /// </summary>
        public const int PM_TUNE_BUILD_VERISON_REQUIRED = 20;
        public const int PM_TUNE_MINOR_VERISON_REQUIRED = 1;
        public const int PM_TUNE_MAJOR_VERISON_REQUIRED = 5;

        /// <summary>
        /// These strings are the names of environment variables to look up, not directories; the
        /// directory comes from the variable's value at run time.
        /// </summary>
        public const string ENVVAR_HOME = "HOME";
        public const string ENVVAR_INTERNAL = "INTERNAL";
        public const string PMCONFIG_ROOT_DIR_ENV_VAR = "PM_ROOT";
        public const string PMCONFIG_RCMODE_DIR_ENV_VAR = "PM_RCMODE";
        public const string PMCONFIG_PCMODE_DIR_ENV_VAR = "PM_PCMODE";
        public const string PMCONFIG_PCMODE_PROJECT_NAME = "";

        /// <summary>
        /// File names carry no directory part, so they must be combined with a directory before
        /// they can be opened.
        /// </summary>
        public const string PMCONFIG_PROJECT_FILE_NAME = "Setup.xml";
        /// <summary>
        /// Differs from the project file name above only in its base name; both use the .xml
        /// extension.
        /// </summary>
        public const string PMCONFIG_TUNE_FILE_NAME = "Tune.xml";

        /// <summary>
        /// A third setup-style file name, distinct from Setup.xml; the two must not be confused
        /// when building a path.
        /// </summary>
        public const string PMCONFIG_PROJECT_SETUP_FILE_NAME = "FpSetup.xml";

        public const string PMCONFIG_EVENT_FILE_NAME = "Event.xml";

        /// <summary>
        /// The project manager file sits beside a folder whose name follows on the next line.
        /// </summary>
        public const string PMCONFIG_PROJECT_MGR_FILE_NAME = "ProjectMgr.xml";
        /// <summary>
        /// A folder name, not a file name, so it has no extension.
        /// </summary>
        public const string PMCONFIG_PROJECT_MAPPING_FOLDER_NAME = "ProjectMapping";


        /// <summary>
        /// XML element names are case-sensitive, so each value here must match the element text
        /// exactly, "Configuration" and "configuration" being different elements.
        /// </summary>
        public const string PMCONFIG_XML_ROOT_TAG = "Configuration";
        public const string PMCONFIG_XML_PROJECTFILE_TAG = "ProjectFile";
        public const string PMCONFIG_XML_LINE_TAG = "Line";
        public const string PMCONFIG_XML_LINEFILE_TAG = "LineFile";
        public const string PMCONFIG_XML_GUID_TAG = "Guid";
        public const string PMCONFIG_XML_PATH_TAG = "Path";

        public const string PMCONFIG_XML_PROJECTS_TAG = "Projects";
        /// <summary>
        /// The _S variants are assigned from the base constants, so they always equal them: this
        /// one is "Projects" and the one below is "Project".
        /// </summary>
        public const string PMCONFIG_XML_PROJECTS_TAG_S = PMCONFIG_XML_PROJECTS_TAG;
        public const string PMCONFIG_XML_PROJECT_TAG = "Project";
        public const string PMCONFIG_XML_PROJECT_TAG_S = PMCONFIG_XML_PROJECT_TAG;

        // XMLTAGS PROJECT HEADER
        public const string PMCONFIG_XML_INFORMATION_TAG = "Information";
        /// <summary>
        /// Created and Date are separate element names; nothing here says how they nest.
        /// </summary>
        public const string PMCONFIG_XML_CREATED_TAG = "Created";
        public const string PMCONFIG_XML_DATE_TAG = "Date";

        public const string PMCONFIG_XML_MAJOR_TAG = "Major";
        public const string PMCONFIG_XML_MINOR_TAG = "Minor";
        public const string PMCONFIG_XML_BUILD_TAG = "Build";
        /// <summary>
        /// The constant name mixes cases, but the value is plain "Revision".
        /// </summary>
        public const string PMCONFIG_XML_Revision_TAG = "Revision";
        public const string PMCONFIG_XML_OS_TAG = "OS";
        public const string PMCONFIG_XML_USER_TAG = "User";
        public const string PMCONFIG_XML_COMPUTER_TAG = "Computer";
        public const string PMCONFIG_XML_IPADDRESS_TAG = "IpAddress";
        public const string PMCONFIG_XML_NAME_TAG = "Name";


        // SETTINGS
        public const string PMCONFIG_XML_TRUE_TAG = "True";
        /// <summary>
        /// Boolean text is written with a capital first letter, which matches what bool.ToString()
        /// returns in .NET ("True" and "False").
        /// </summary>
        public const string PMCONFIG_XML_FALSE_TAG = "False";
        /// <summary>
        /// Element names for the two layout display settings; each holds one of the True or False
        /// strings above.
        /// </summary>
        public const string PMCONFIG_XML_SHOW_ITEM_NAMES_IN_LAYOUTS_TAG = "ShowItemNamesInLayouts";
        public const string PMCONFIG_XML_SHOW_ITEM_ORDERS_IN_LAYOUTS_TAG = "ShowItemOrdersInLayouts";

        // XML DATA TAGS
        public const string PMCONFIG_XML_BASE_SECTION_TAG = "BaseDataSection";
        /// <summary>
        /// Section element names all end in "Section" and are distinct from the singular tags
        /// further down, for example "EventSection" versus "Event".
        /// </summary>
        public const string PMCONFIG_XML_EVENT_SECTION_TAG = "EventSection";
        public const string PMCONFIG_XML_ACTION_SECTION_TAG = "ActionSection";
        public const string PMCONFIG_XML_PRODUCT_SECTION_TAG = "ProductSection";
        public const string PMCONFIG_XML_TARGET_SECTION_TAG = "TargetSection";
        public const string PMCONFIG_XML_OPERATION_SECTION_TAG = "OperationSection";
        public const string PMCONFIG_XML_LAYER_SECTION_TAG = "LayerSection";

        /// <summary>
        /// NodeName, Id and Value are generic names shared by more than one section.
        /// </summary>
        public const string PMCONFIG_XML_NODENAME_TAG = "NodeName";
        public const string PMCONFIG_XML_ID_TAG = "Id";
        public const string PMCONFIG_XML_VALUE_TAG = "Value";
        /// <summary>
        /// Two distinct IO value element names, ProdIOValue and FormIOValue.
        /// </summary>
        public const string PMCONFIG_XML_PROD_IOVALUE_TAG = "ProdIOValue";
        public const string PMCONFIG_XML_FORM_IOVALUE_TAG = "FormIOValue";

        // ROBTARGET SECTION
        public const string PMCONFIG_XML_ROBTGT_TAG = "robtgt";
        /// <summary>
        /// Lowercase names for a robot target and its parts; unlike most tags here they start with
        /// a small letter.
        /// </summary>
        public const string PMCONFIG_XML_TRANS_TAG = "trans";
        /// <summary>
        /// Built as trans plus "_default", giving "trans_default"; the same pattern gives
        /// rot_default, Size_default, Speed_default, Acceleration_default, Dwell_default and
        /// Activate_default.
        /// </summary>
        public const string PMCONFIG_XML_TRANS_DEFAULT_TAG = PMCONFIG_XML_TRANS_TAG + "_default";
        public const string PMCONFIG_XML_ROT_TAG = "rot";
        public const string PMCONFIG_XML_ROT_DEFAULT_TAG = PMCONFIG_XML_ROT_TAG + "_default";
        public const string PMCONFIG_XML_ROBCONF_TAG = "robconf";
        public const string PMCONFIG_XML_EXTAX_TAG = "extax";
        /// <summary>
        /// x, y and z belong with trans; q1 to q4 are the four rot components.
        /// </summary>
        public const string PMCONFIG_XML_X_TAG = "x";
        public const string PMCONFIG_XML_Y_TAG = "y";
        public const string PMCONFIG_XML_Z_TAG = "z";
        public const string PMCONFIG_XML_Q1_TAG = "q1";
        public const string PMCONFIG_XML_Q2_TAG = "q2";
        public const string PMCONFIG_XML_Q3_TAG = "q3";
        public const string PMCONFIG_XML_Q4_TAG = "q4";
        /// <summary>
        /// The robconf part uses four names, cf1, cf4, cf6 and cfx, not a numbered run.
        /// </summary>
        public const string PMCONFIG_XML_CF1_TAG = "cf1";
        public const string PMCONFIG_XML_CF4_TAG = "cf4";
        public const string PMCONFIG_XML_CF6_TAG = "cf6";
        public const string PMCONFIG_XML_CFX_TAG = "cfx";
        /// <summary>
        /// The extax part has six names, eax_a through eax_f.
        /// </summary>
        public const string PMCONFIG_XML_EAX_A_TAG = "eax_a";
        public const string PMCONFIG_XML_EAX_B_TAG = "eax_b";
        public const string PMCONFIG_XML_EAX_C_TAG = "eax_c";
        public const string PMCONFIG_XML_EAX_D_TAG = "eax_d";
        public const string PMCONFIG_XML_EAX_E_TAG = "eax_e";
        public const string PMCONFIG_XML_EAX_F_TAG = "eax_f";
        public const string PMCONFIG_XML_OFFSET_TAG = "Offset";
        public const string PMCONFIG_XML_INDEX_TAG = "Index";
        /// <summary>
        /// Index plus "es" gives "Indexes", not "Indices".
        /// </summary>
        public const string PMCONFIG_XML_INDEXES_TAG = PMCONFIG_XML_INDEX_TAG + "es";
        public const string PMCONFIG_XML_TYPE_TAG = "Type";
        /// <summary>
        /// The value is "Priority" in full although the constant name is shortened to PRIO.
        /// </summary>
        public const string PMCONFIG_XML_PRIO_TAG = "Priority";
        public const string PMCONFIG_XML_SIZE_TAG = "Size";
        public const string PMCONFIG_XML_SIZE_DEFAULT_TAG = PMCONFIG_XML_SIZE_TAG + "_default";

        // SETTING SECTION
        public const string PMCONFIG_XML_ROBOT_TAG = "Robot";
        /// <summary>
        /// Robot plus "s" gives "Robots".
        /// </summary>
        public const string PMCONFIG_XML_ROBOTS_TAG = PMCONFIG_XML_ROBOT_TAG + "s";
        public const string PMCONFIG_XML_TASK_TAG = "Task";

        // FLOW SECTION
        public const string PMCONFIG_XML_LOAD_RAPID_TAG = "LoadRapid";

        // FLOWS
        public const string PMCONFIG_XML_FLOWS_TAG = "Flows";
        public const string PMCONFIG_XML_FLOW_TAG = "Flow";

        /// <summary>
        /// "Workareas" differs in case from "WorkAreas" defined further down; since XML names are
        /// case-sensitive these are two different elements.
        /// </summary>
        public const string PMCONFIG_XML_WORK_AREAS_TAG = "Workareas";
        public const string PMCONFIG_XML_FILE_TAG = "File";
        public const string PMCONFIG_XML_LOG_TAG = "Log";
        public const string PMCONFIG_XML_LOAD_TAG = "Load";
        public const string PMCONFIG_XML_LOADS_TAG = "Loads";



        public const string PMCONFIG_XML_SEARCH_SPEED_TAG = "SearchSpeed";
        public const string PMCONFIG_XML_SPEED_TAG = "Speed";
        /// <summary>
        /// Speed yields "Speed_default" and "Speeds"; Zone and Acceleration below follow the same
        /// suffix scheme.
        /// </summary>
        public const string PMCONFIG_XML_SPEED_DEFAULT_TAG = PMCONFIG_XML_SPEED_TAG + "_default";
        public const string PMCONFIG_XML_SPEEDS_TAG = PMCONFIG_XML_SPEED_TAG + "s";
        public const string PMCONFIG_XML_ZONE_TAG = "Zone";
        public const string PMCONFIG_XML_ZONES_TAG = PMCONFIG_XML_ZONE_TAG + "s";
        public const string PMCONFIG_XML_ACC_TAG = "Acceleration";
        public const string PMCONFIG_XML_ACC_DEFAULT_TAG = PMCONFIG_XML_ACC_TAG + "_default";
        /// <summary>
        /// Acceleration plus "s" gives "Accelerations".
        /// </summary>
        public const string PMCONFIG_XML_ACCS_TAG = PMCONFIG_XML_ACC_TAG + "s";


        public const string PMCONFIG_XML_SEARCH_TAG = "Search";
        /// <summary>
        /// Search plus "es" gives "Searches".
        /// </summary>
        public const string PMCONFIG_XML_SEARCHES_TAG = PMCONFIG_XML_SEARCH_TAG + "es";
        public const string PMCONFIG_XML_SIGNAL_TAG = "Signal";
        public const string PMCONFIG_XML_SIGNALS_TAG = PMCONFIG_XML_SIGNAL_TAG + "s";
        public const string PMCONFIG_XML_EVENT_TAG = "Event";
        public const string PMCONFIG_XML_EVENTS_TAG = PMCONFIG_XML_EVENT_TAG + "s";
        public const string PMCONFIG_XML_EVENTLIST_TAG = "EventList";
        /// <summary>
        /// EventList plus "s" gives "EventLists", separate from the "Events" list above.
        /// </summary>
        public const string PMCONFIG_XML_EVENTLISTS_TAG = PMCONFIG_XML_EVENTLIST_TAG + "s";

        public const string PMCONFIG_XML_APPRPROD_LIST_TAG = "ApproachProductList";
        public const string PMCONFIG_XML_DEPTPROD_LIST_TAG = "DepartProductList";

        /// <summary>
        /// The constant is named SET but its value is "Batch", and the plural is "Batches"; XML
        /// holds the value, so search by value when matching files.
        /// </summary>
        public const string PMCONFIG_XML_SET_TAG = "Batch";
        public const string PMCONFIG_XML_SETS_TAG = PMCONFIG_XML_SET_TAG + "es";

        // LAYERSECTION
        public const string PMCONFIG_XML_TOOL_TAG = "Tool";
        public const string PMCONFIG_XML_TOOLS_TAG = PMCONFIG_XML_TOOL_TAG + "s";
        
        /// <summary>
        /// Layer, Operation, Target and Action each get a plural by appending "s".
        /// </summary>
        public const string PMCONFIG_XML_LAYER_TAG = "Layer";
        public const string PMCONFIG_XML_LAYERS_TAG = PMCONFIG_XML_LAYER_TAG + "s";
        
        public const string PMCONFIG_XML_OPERATION_TAG = "Operation";
        public const string PMCONFIG_XML_OPERATIONS_TAG = PMCONFIG_XML_OPERATION_TAG + "s";
        public const string PMCONFIG_XML_TARGET_TAG = "Target";
        public const string PMCONFIG_XML_TARGETS_TAG = PMCONFIG_XML_TARGET_TAG + "s";
        public const string PMCONFIG_XML_TARGET_LIST_TAG = "TargetList";
        public const string PMCONFIG_XML_TARGET_LISTS_TAG = PMCONFIG_XML_TARGET_LIST_TAG + "s";
        public const string PMCONFIG_XML_ACTION_TAG = "Action";
        public const string PMCONFIG_XML_ACTIONS_TAG = PMCONFIG_XML_ACTION_TAG + "s";

        /// <summary>
        /// The List tags pair with their own plurals, for example "OperationList" and
        /// "OperationLists", kept apart from "Operations".
        /// </summary>
        public const string PMCONFIG_XML_OPERATION_LIST_TAG = "OperationList";
        public const string PMCONFIG_XML_OPERATION_LISTS_TAG = PMCONFIG_XML_OPERATION_LIST_TAG + "s";
        public const string PMCONFIG_XML_ACTION_LIST_TAG = "ActionList";
        public const string PMCONFIG_XML_ACTION_LISTS_TAG = PMCONFIG_XML_ACTION_LIST_TAG + "s";
        public const string PMCONFIG_XML_LAYER_LIST_TAG = "LayerList";
        public const string PMCONFIG_XML_LAYER_LISTS_TAG = PMCONFIG_XML_LAYER_LIST_TAG + "s";

        /// <summary>
        /// Named QUEUE but valued "WorkArea"; the _S aliases below copy these values unchanged.
        /// </summary>
        public const string PMCONFIG_XML_QUEUE_TAG = "WorkArea";
        public const string PMCONFIG_XML_QUEUE_TAG_S = PMCONFIG_XML_QUEUE_TAG;
        /// <summary>
        /// "WorkAreas" with a capital A, unlike the "Workareas" tag under FLOWS.
        /// </summary>
        public const string PMCONFIG_XML_QUEUES_TAG = "WorkAreas";
        public const string PMCONFIG_XML_QUEUES_TAG_S = PMCONFIG_XML_QUEUES_TAG;

        /// <summary>
        /// Plural built by appending "s", giving "IntermediateTargets".
        /// </summary>
        public const string PMCONFIG_XML_INTERMEDIATE_TGT_TAG = "IntermediateTarget";
        public const string PMCONFIG_XML_INTERMEDIATE_TGTS_TAG = PMCONFIG_XML_INTERMEDIATE_TGT_TAG + "s";

        /// <summary>
        /// Named POSITIONPUMP but the element is just "Pump", plural "Pumps".
        /// </summary>
        public const string PMCONFIG_XML_POSITIONPUMP_TAG = "Pump";
        public const string PMCONFIG_XML_POSITIONPUMPS_TAG = PMCONFIG_XML_POSITIONPUMP_TAG + "s";

        public const string PMCONFIG_XML_DWELL_TAG = "Dwell";
        /// <summary>
        /// Dwell has both a default form and a plural, like Speed and Acceleration.
        /// </summary>
        public const string PMCONFIG_XML_DWELL_DEFAULT_TAG = PMCONFIG_XML_DWELL_TAG + "_default";
        public const string PMCONFIG_XML_DWELLS_TAG = PMCONFIG_XML_DWELL_TAG + "s";

        public const string PMCONFIG_XML_ACTIVATE_TAG = "Activate";
        /// <summary>
        /// Activate gets a default form but no plural.
        /// </summary>
        public const string PMCONFIG_XML_ACTIVATE_DEFAULT_TAG = PMCONFIG_XML_ACTIVATE_TAG + "_default";

        public const string PMCONFIG_XML_TCPOFFSET_TAG = "TcpOffset";
        /// <summary>
        /// TcpOffset plus "s" gives "TcpOffsets".
        /// </summary>
        public const string PMCONFIG_XML_TCPOFFSETS_TAG = PMCONFIG_XML_TCPOFFSET_TAG + "s";

        
        /// <summary>
        /// Two-character prefixes starting with an underscore; several pairs differ only in case
        /// (_B batch and _b tool, _D dwell and _d acceleration, _L/_l, _O/_o, _T/_t, _A/_a, _P/_p,
        /// _E/_e), so any comparison of them must be case-sensitive.
        /// </summary>
        public const string PMCONFIG_PREFIX_SPEED = "_s";
        public const string PMCONFIG_PREFIX_ZONE = "_z";
        public const string PMCONFIG_PREFIX_TOOL = "_b";
        public const string PMCONFIG_PREFIX_TOOL_OFFSET = "_c";
        public const string PMCONFIG_PREFIX_ACC = "_d";
        /// <summary>
        /// Uppercase D here against lowercase d for acceleration above; the two must not be folded
        /// together.
        /// </summary>
        public const string PMCONFIG_PREFIX_DWELL = "_D";
        public const string PMCONFIG_PREFIX_LOAD = "_m";
        /// <summary>
        /// Uppercase B for batch, against lowercase b used for tool.
        /// </summary>
        public const string PMCONFIG_PREFIX_BATCH = "_B";
        public const string PMCONFIG_PREFIX_LAYER = "_L";
        public const string PMCONFIG_PREFIX_LAYER_LISTS = "_l";
        public const string PMCONFIG_PREFIX_OPERATION = "_O";
        public const string PMCONFIG_PREFIX_OPERATION_LIST = "_o";
        public const string PMCONFIG_PREFIX_TARGET = "_T";
        public const string PMCONFIG_PREFIX_TARGET_LIST = "_t";
        public const string PMCONFIG_PREFIX_ACTION = "_A";
        public const string PMCONFIG_PREFIX_ACTION_LIST = "_a";
        public const string PMCONFIG_PREFIX_PRODUCT = "_P";
        public const string PMCONFIG_PREFIX_PRODUCT_LIST = "_p";
        public const string PMCONFIG_PREFIX_EVENT = "_E";
        public const string PMCONFIG_PREFIX_EVENT_LIST = "_e";

        /// <summary>
        /// Lowercase element names under the loads; each must be matched exactly as written.
        /// </summary>
        public const string PMCONFIG_XML_MASS_TAG = "mass";
        public const string PMCONFIG_XML_IX_TAG = "ix";
        public const string PMCONFIG_XML_IY_TAG = "iy";
        public const string PMCONFIG_XML_IZ_TAG = "iz";
        public const string PMCONFIG_XML_COG_TAG = "cog";
        public const string PMCONFIG_XML_AOM_TAG = "aom";
        /// <summary>
        /// Also lowercase, with an underscore after the leading v, so v_tcp and v_ori differ only
        /// after the underscore.
        /// </summary>
        public const string PMCONFIG_XML_VTCP_TAG = "v_tcp";
        public const string PMCONFIG_XML_VORI_TAG = "v_ori";
        public const string PMCONFIG_XML_VLEAX_TAG = "v_leax";
        public const string PMCONFIG_XML_VREAX_TAG = "v_reax";
        public const string PMCONFIG_XML_VTYPE_TAG = "v_type";


        // ACCELERATIONSECTION
        public const string PMCONFIG_XML_ACCMAX_TAG = "accmax";
        /// <summary>
        /// Lowercase names; ramp and acc are shorter than their constant names suggest.
        /// </summary>
        public const string PMCONFIG_XML_ACCLIM_TAG = "acclim";
        public const string PMCONFIG_XML_DECELMAX_TAG = "decelmax";
        public const string PMCONFIG_XML_DECELLIM_TAG = "decellim";
        public const string PMCONFIG_XML_RAMPRATIO_TAG = "ramp";
        public const string PMCONFIG_XML_ACCRATIO_TAG = "acc";
        public const string PMCONFIG_XML_ACCTYPE_TAG = "acctype";


        // SEARCH
        public const string PMCONFIG_XML_SEARCHSTOPTYPE_TAG = "SearchStopType";
        /// <summary>
        /// Three search element names, each with the Search prefix in the value itself.
        /// </summary>
        public const string PMCONFIG_XML_SEARCHSIGNAL_TAG = "SearchSignal";
        public const string PMCONFIG_XML_SEARCHTYPE_TAG = "SearchType";

        // SIGNAL SECTION
        public const string PMCONFIG_XML_SEARCH_IOTRIGGERTYPE_TAG = "IOTriggType";


        // ZONESECTION
        public const string PMCONFIG_XML_ROBHOLD_TAG = "robhold";
        /// <summary>
        /// Zone field names mix lowercase (robhold, tframe) with camel case (pzoneTCP, zoneOri), so
        /// each is copied exactly.
        /// </summary>
        public const string PMCONFIG_XML_TFRAME_TAG = "tframe";
        public const string PMCONFIG_XML_TLOAD_TAG = "tload";
        /// <summary>
        /// FinePoint starts with a capital, unlike its lowercase neighbours.
        /// </summary>
        public const string PMCONFIG_XML_FINEPT_TAG = "FinePoint";
        public const string PMCONFIG_XML_PZTCP_TAG = "pzoneTCP";
        public const string PMCONFIG_XML_PZORI_TAG = "pzoneOri";
        public const string PMCONFIG_XML_PZEAX_TAG = "pzoneEax";
        public const string PMCONFIG_XML_ZORI_TAG = "zoneOri";
        public const string PMCONFIG_XML_ZLEAX_TAG = "zoneLeax";
        public const string PMCONFIG_XML_ZREAX_TAG = "zoneReax";


        /// <summary>
        /// time and dist are plain lowercase words.
        /// </summary>
        public const string PMCONFIG_XML_TIME_TAG = "time";
        public const string PMCONFIG_XML_DIST_TAG = "dist";


        /// <summary>
        /// signalIndex and usage are camel case and lowercase respectively.
        /// </summary>
        public const string PMCONFIG_XML_SIGNALIDX_TAG = "signalIndex";
        public const string PMCONFIG_XML_USAGE_TAG = "usage";

        // EVENT
        public const string PMCONFIG_XML_ACTIONDATA_TAG = "ActionData";

        // ACTIONLISTSECTION ACTIONSECTION
        public const string PMCONFIG_XML_MOVETYPE_TAG = "move_type";
        /// <summary>
        /// Names use underscores (arm_conf_mon, sing_area_type) except Concurrency, which is
        /// capitalised.
        /// </summary>
        public const string PMCONFIG_XML_ARMCONFMON_TAG = "arm_conf_mon";
        public const string PMCONFIG_XML_CONC_TAG = "Concurrency";
        public const string PMCONFIG_XML_SINGAREATYPE_TAG = "sing_area_type";


        // PRODUCT SECTION
        public const string PMCONFIG_XML_ACCIDX_TAG = "accIndex";
        /// <summary>
        /// Index tags in this group are camel case ending in "Index", for example "searchIndex".
        /// </summary>
        public const string PMCONFIG_XML_SEARCHIDX_TAG = "searchIndex";
        public const string PMCONFIG_XML_SPEEDIDX_TAG = "speedIndex";
        public const string PMCONFIG_XML_ZONEIDX_TAG = "zoneIndex";
        public const string PMCONFIG_XML_EVENTLISTIDX_TAG = "eventlistIndex";
        /// <summary>
        /// Frame is capitalised, unlike the index tags before it.
        /// </summary>
        public const string PMCONFIG_XML_FRAME_TAG = "Frame";


        // TARGETSECTION
        public const string PMCONFIG_XML_TOOL_INDEX_TAG = "toolIndex";
        /// <summary>
        /// Index tags here mix styles (toolIndex, DwellIndex, TcpOffsetIndex, action_listIndex), so
        /// each must be taken as written rather than derived from a pattern.
        /// </summary>
        public const string PMCONFIG_XML_DWELL_INDEX_TAG = "DwellIndex";
        public const string PMCONFIG_XML_TCPOFFSET_INDEX_TAG = "TcpOffsetIndex";
        public const string PMCONFIG_XML_ACTION_LIST_INDEX_TAG = "action_listIndex";
        /// <summary>
        /// The constant name spells APPORACH, but the value is spelled
        /// "approach_product_listIndex".
        /// </summary>
        public const string PMCONFIG_XML_APPORACH_PRODUCT_LIST_INDEX_TAG = "approach_product_listIndex";
        public const string PMCONFIG_XML_DEPART_PRODUCT_LIST_INDEX_TAG = "depart_product_listIndex";


        // OPERATIONSECTION
        public const string PMCONFIG_XML_LAYER_TOOL_EMPTY_OFFSET_TAG = "ToolEmptyOffset";
        /// <summary>
        /// Paired with the empty-tool offset above: one name for an empty tool, one for a loaded
        /// tool.
        /// </summary>
        public const string PMCONFIG_XML_LAYER_TOOL_LOADED_OFFSET_TAG = "ToolLoadedOffset";
        public const string PMCONFIG_XML_LAYER_SEARCH_OFFSET_TAG = "SearchOffset";

        // PRODUCTSECTION
        public const string PMCONFIG_XML_FORMAT_ID_TAG = "FormatId";
        /// <summary>
        /// Unlike the targetsection index tags, these start with a capital letter.
        /// </summary>
        public const string PMCONFIG_XML_TARGET_LIST_INDEX_TAG = "TargetListIndex";
        public const string PMCONFIG_XML_OPERATION_LIST_INDEX_TAG = "OperationListIndex";
        /// <summary>
        /// Named PRODUCT_LIST_LOADINDEX but valued plain "LoadIndex".
        /// </summary>
        public const string PMCONFIG_XML_PRODUCT_LIST_LOADINDEX_TAG = "LoadIndex";
        public const string PMCONFIG_XML_PRODUCT_ID_TAG = "ProductId";
        public const string PMCONFIG_XML_PICKTIME_TAG = "PickTime";
        public const string PMCONFIG_XML_PLACETIME_TAG = "PlaceTime";
        public const string PMCONFIG_XML_PICKACTIVATE_TAG = "PickActivation";
        public const string PMCONFIG_XML_PLACEACTIVATE_TAG = "PlaceActivation";
        /// <summary>
        /// The only tag in this group with lowercase words joined by an underscore.
        /// </summary>
        public const string PMCONFIG_XML_DISPLACEMENT_FRAME_TAG = "displacement_frame";

        // LAYERSECTION
        public const string PMCONFIG_XML_LAYERLIST_INDEX_TAG = "LayerListIndex";
        /// <summary>
        /// WorkObject follows the capitalised style of LayerListIndex.
        /// </summary>
        public const string PMCONFIG_XML_WORKOBJECT_TAG = "WorkObject";

        // ITEMLIST
        public const string PMCONFIG_XML_TRIGGERTYPE_TAG = "TriggerType";
        /// <summary>
        /// Signal tag names; the PosReq and TgtGen groups each have a strobe plus selection tags.
        /// </summary>
        public const string PMCONFIG_XML_POS_REQUEST_TAG = "PosReqStrobe";
        public const string PMCONFIG_XML_POS_REQUEST_PROD_SEL_TAG = "PosReqProdSelection";
        public const string PMCONFIG_XML_POS_REQUEST_FORM_SEL_TAG = "PosReqFormSelection";
        public const string PMCONFIG_XML_POS_REQUEST_MASTER_STATION_TAG = "PosReqMasterStation";
        public const string PMCONFIG_XML_TARGET_GEN_TAG = "TgtGenStrobe";
        public const string PMCONFIG_XML_TARGET_GEN_PROD_SEL_TAG = "TgtGenProdSelection";
        public const string PMCONFIG_XML_TARGET_GEN_FORM_SEL_TAG = "TgtGenFormSelection";
        public const string PMCONFIG_XML_TARGET_GEN_START_LAYER_SEL_TAG = "TgtGenStartLayerSel";
        /// <summary>
        /// Ends in "Sel" rather than "Selection", unlike the strobe selection tags above it.
        /// </summary>
        public const string PMCONFIG_XML_TARGET_GEN_START_PROD_SEL_TAG ="TgtGenStartProdSel";
        /// <summary>
        /// Named QUEUEEMPTY but valued "QueueIdle".
        /// </summary>
        public const string PMCONFIG_XML_QUEUEEMPTY_TAG = "QueueIdle";
        public const string PMCONFIG_XML_ROBEXE_TAG = "RobExe";
        public const string PMCONFIG_XML_POSAVAIL_TAG = "PosAvail";
        public const string PMCONFIG_XML_POSGEN_TAG = "PosGen";
        public const string PMCONFIG_XML_BATCHCOMPLETE_TAG = "BatchComplete";
        public const string PMCONFIG_XML_CNVCONTROL_TAG = "CnvControl";
        public const string PMCONFIG_XML_BATCHREINIT_TAG = "BatchReinit";
        public const string PMCONFIG_XML_STOPJOB_TAG = "StopJob";
        public const string PMCONFIG_XML_EXECSTATE_TAG = "ExecState";
        public const string PMCONFIG_XML_HEIGHT_STATE_SIG_TAG = "HeightStateSig";
        public const string PMCONFIG_XML_LAYER_COUNT_SIG_TAG = "LayerCountSig";
        public const string PMCONFIG_XML_PRODUCT_COUNT_SIG_TAG = "ProductCountSig";
        /// <summary>
        /// PulseLength and NoPulse are separate elements.
        /// </summary>
        public const string PMCONFIG_XML_SIG_PULSE_LENGTH_TAG = "PulseLength";
        public const string PMCONFIG_XML_NO_PULSE_TAG = "NoPulse";
        public const string PMCONFIG_XML_ORDER_TAG = "Order";
        /// <summary>
        /// Height tags: one default type, and three height values for default, empty and full.
        /// </summary>
        public const string PMCONFIG_XML_DEFAULT_HEIGHT_TYPE_TAG = "DefaultHeightType";
        public const string PMCONFIG_XML_DEFAULT_HEIGHT_TAG = "DefaultHeight";
        public const string PMCONFIG_XML_EMPTY_DEFAULT_HEIGHT_TAG = "EmptyDefaultHeight";
        public const string PMCONFIG_XML_FULL_DEFAULT_HEIGHT_TAG = "FullDefaultHeight";
        public const string PMCONFIG_XML_SAFETY_HEIGHT_OFFSET_TAG = "SafetyHeightOffset";
        /// <summary>
        /// Timeout tag for stop job, distinct from the StopJob signal tag above.
        /// </summary>
        public const string PMCONFIG_XML_STOP_JOB_TIMEOUT_TAG = "StopJobTimeout";

        // CONTEXT
        public const string PMCONFIG_XML_CONVEYORLIMITS_TAG = "CnvLimits";
        /// <summary>
        /// Enter, Exit, Start and Stop are short generic names that other sections may also use.
        /// </summary>
        public const string PMCONFIG_XML_ENTER_TAG = "Enter";
        public const string PMCONFIG_XML_EXIT_TAG = "Exit";
        public const string PMCONFIG_XML_START_TAG = "Start";
        public const string PMCONFIG_XML_STOP_TAG = "Stop";
        public const string PMCONFIG_XML_STARTONPRODUCTIONSTART_TAG = "StartOnProductionStart";
        public const string PMCONFIG_XML_USESTARTSTOP_TAG = "UseStartStop";
        /// <summary>
        /// CnvName and CnvLimits share the Cnv short form.
        /// </summary>
        public const string PMCONFIG_XML_CNVNAME_TAG = "CnvName";



        // HID RAPID PROGRAM SPECIFIC DATA
        public const string PMCONFIG_XML_ACTIVATEPICKWARELOG_TAG = "ActivatePickWareLog";



        // APPLICATION DATA
        public const string PMCONFIG_XML_CONTEXT_TAG = "Context";
        /// <summary>
        /// Context plus "s" gives "Contexts".
        /// </summary>
        public const string PMCONFIG_XML_CONTEXTS_TAG = PMCONFIG_XML_CONTEXT_TAG + "s";
        public const string PMCONFIG_XML_MASTER_TAG = "Master";
        public const string PMCONFIG_XML_SLAVE_TAG = "Slave";
        /// <summary>
        /// Slave plus "s" gives "Slaves"; Master has no plural.
        /// </summary>
        public const string PMCONFIG_XML_SLAVES_TAG = PMCONFIG_XML_SLAVE_TAG + "s";
        public const string PMCONFIG_XML_FORMAT_TAG = "Format";
        /// <summary>
        /// Format plus "s" gives "Formats".
        /// </summary>
        public const string PMCONFIG_XML_FORMATS_TAG = PMCONFIG_XML_FORMAT_TAG + "s";
        public const string PMCONFIG_XML_AUTOSTART_TAG = "AutoStart";
        public const string PMCONFIG_XML_SAFEREQUEST_TAG = "SafeRequest";
        public const string PMCONFIG_XML_STATUSSIG_TAG = "StatusSignal";
        public const string PMCONFIG_XML_CONTROLLER_TAG = "Controller";
        /// <summary>
        /// Error tags: signals, trigger, sources and messages, with Source, Category and Message as
        /// their inner names.
        /// </summary>
        public const string PMCONFIG_XML_ERR_EVT_SIG_TAG = "ErrorEventSignals";
        public const string PMCONFIG_XML_ERR_TRIG_TAG = "ErrorEventTrigger";
        public const string PMCONFIG_XML_ERR_SRC_TAG = "ErrorSources";
        public const string PMCONFIG_XML_SOURCE_TAG = "Source";
        public const string PMCONFIG_XML_ERR_MSG_TAG = "ErrorMessages";
        public const string PMCONFIG_XML_CATEGORY_TAG = "Category";
        public const string PMCONFIG_XML_MESSAGE_TAG = "Message";

        /// <summary>
        /// Description and Description1 are two distinct elements; the numbered form is not derived
        /// from the base constant.
        /// </summary>
        public const string PMCONFIG_XML_DESCRIPTION = "Description";
        public const string PMCONFIG_XML_DESCRIPTION1 = "Description1";

        /// <summary>
        /// Title1 stands beside Title in the same way.
        /// </summary>
        public const string PMCONFIG_XML_TITLE = "Title";
        public const string PMCONFIG_XML_TITLE1 = "Title1";

        /// <summary>
        /// Rapid and Module are separate elements; SelectionValue follows them.
        /// </summary>
        public const string PMCONFIG_XML_RAPID_TAG = "Rapid";
        public const string PMCONFIG_XML_MODULE_TAG = "Module";
        public const string PMCONFIG_XML_SELECTION_VALUE_TAG = "SelectionValue";

        /// <summary>
        /// The value is spelled "SekvenceType" and must be matched with that spelling.
        /// </summary>
        public const string PMCONFIG_XML_SEKVENCETYPE_TAG = "SekvenceType";
        /// <summary>
        /// TriggDistance and Distance are two distinct elements.
        /// </summary>
        public const string PMCONFIG_XML_TRIGGDISTANCE_TAG = "TriggDistance";
        public const string PMCONFIG_XML_DISTANCE_TAG = "Distance";

        /// <summary>
        /// Robot settings element, separate from the Robot and Robots tags.
        /// </summary>
        public const string PMCONFIG_XML_ROBOTSETTINGS_TAG = "RobotSettings";

        public const string PMCONFIG_XML_FOLLOWTIME_TAG = "FollowTime";
        /// <summary>
        /// Three delay names share the Vac prefix and differ in the middle word: Act, Rev, Off.
        /// </summary>
        public const string PMCONFIG_XML_VACACTDELAY_TAG = "VacActDelay";
        public const string PMCONFIG_XML_VACREVDELAY_TAG = "VacRevDelay";
        public const string PMCONFIG_XML_VACOFFDELAY_TAG = "VacOffDelay";

        /// <summary>
        /// Conveyor settings element, parallel to RobotSettings.
        /// </summary>
        public const string PMCONFIG_XML_CONVEYORSETTINGS_TAG = "ConveyorSettings";

        /// <summary>
        /// Generic names for queue index, position, state, container and group.
        /// </summary>
        public const string PMCONFIG_XML_QUEUEINDEX_TAG = "QueueIndex";
        public const string PMCONFIG_XML_POSITION_TAG = "Position";
        public const string PMCONFIG_XML_STATE_TAG = "State";
        public const string PMCONFIG_XML_CONTAINER_TAG = "Container";
        public const string PMCONFIG_XML_GROUP_TAG = "Group";
    }
}
