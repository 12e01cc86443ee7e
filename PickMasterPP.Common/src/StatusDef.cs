/*
 * Holds the program's numeric status codes as uint constants, grouped by base value: system codes
 * above 0x1000, motion above 0x2000, vision above 0x3000, and fieldbus, TCP, serial and DIO codes
 * above 0x4000. Inside a group each code is the base plus an offset, and offsets cluster in
 * sub-blocks spaced about 100 apart. Numbering has gaps, so codes can't be walked by incrementing.
 * A group marks an area, not a severity: the system group also holds codes named as info, upgrades
 * or production started and stopped.
 */
namespace PickMasterPP.Common
{
	/// <summary>
	/// Every member is a const, so the compiler copies each value into the assemblies that
	/// reference it. After any value changes here, each consumer must be rebuilt, or it keeps
	/// comparing against the old number.
	/// </summary>
	public class StatusDef
	{
		/// <summary>
		/// Zero lies below every group base, so a plain nonzero test separates success from every
		/// code listed here.
		/// </summary>
		public const uint STATUS_OK = 0;

		/// <summary>
		/// 4096 is 0x1000. System codes run from 4097 to 4897, all below STATUS_MOTION_BASE at
		/// 8192.
		/// </summary>
		public const uint STATUS_SYS_BASE = 4096u;

		/// <summary>
		/// The first system sub-block uses offsets 1 to 5 from the base: 4097 is base + 1 and 4101
		/// is base + 5.
		/// </summary>
		public const uint STATUS_SYS_UNDEF_ERR = 4097u;

		public const uint STATUS_SYS_INFO_ONLY = 4098u;

		public const uint STATUS_CMD_ARGUMENTS = 4099u;

		public const uint STATUS_SYS_UNEXPECTED_EXCEPTION = 4100u;

		public const uint STATUS_XML_ERROR = 4101u;

		/// <summary>
		/// A second sub-block starts here: 4197 is 4096 + 101. Its codes continue through 4218.
		/// </summary>
		public const uint STATUS_SYS_PROJ_UPGRADED = 4197u;

		public const uint STATUS_SYS_LINE_UPGRADED = 4198u;

		public const uint STATUS_SYS_PROJ_BAD_FILE = 4199u;

		public const uint STATUS_SYS_REG_ACCESS_ERR = 4200u;

		public const uint STATUS_SYS_PROJ_WRONG_LINE = 4202u;

		public const uint STATUS_SYS_PROJ_BAD_LINE = 4203u;

		public const uint STATUS_SYS_LOAD_LINE_ERR = 4204u;

		public const uint STATUS_SYS_RECALIB_IMPORTED_LINE = 4205u;

		public const uint STATUS_SYS_RIS_PLUGIN_INVALID = 4206u;

		public const uint STATUS_SYS_RIS_SEL_PLUGIN_NOT_FOUND = 4207u;

		public const uint STATUS_SYS_LINE_OVERWRITTEN = 4208u;

		public const uint STATUS_SYS_LINE_INVALID = 4209u;

		public const uint STATUS_SYS_LANG_LOAD_RES_ERR = 4210u;

		public const uint STATUS_SYS_RBT_PICK_AT_STOP = 4211u;

		public const uint STATUS_SYS_DELETE_LINE = 4212u;

		public const uint STATUS_SYS_LANG_HELP_FILE_ERR = 4213u;

		public const uint STATUS_SYS_STARTED_WITHOUT_VISION = 4214u;

		public const uint STATUS_SYS_INVALID_FILE = 4216u;

		public const uint STATUS_SYS_NO_SYNCTIME = 4217u;

		public const uint STATUS_SYS_OLD_VERSION_ON_FILE = 4218u;

		/// <summary>
		/// This sub-block begins at 4297, which is 4096 + 201, and runs to 4326.
		/// </summary>
		public const uint STATUS_SYS_PROJ_ALREADY_STARTED = 4297u;

		public const uint STATUS_SYS_PROJ_NOT_STARTED = 4298u;

		public const uint STATUS_SYS_CAM_IN_USE = 4300u;

		public const uint STATUS_SYS_START_PROJ_FAILED = 4301u;

		public const uint STATUS_SYS_POSSRC_NO_CAM = 4302u;

		public const uint STATUS_SYS_POSSRC_NO_WA = 4303u;

		public const uint STATUS_SYS_POSSRC_NO_MODEL = 4304u;

		public const uint STATUS_SYS_POSSRC_UNDEF_PREDEFOBJ = 4305u;

		public const uint STATUS_SYS_MODEL_DIFFERENT_CAM = 4306u;

		public const uint STATUS_SYS_MODEL_NOCALIB_CAM = 4307u;

		public const uint STATUS_SYS_MODEL_UNDEF_OBJECT = 4308u;

		public const uint STATUS_SYS_CONTAINER_ERROR = 4309u;

		public const uint STATUS_SYS_PRODUCTION_STARTED = 4310u;

		public const uint STATUS_SYS_PRODUCTION_STOPPED = 4311u;

		public const uint STATUS_SYS_DEMO_STATUS = 4312u;

		public const uint STATUS_SYS_DEMO_TIME_EXCEEDED = 4313u;

		public const uint STATUS_SYS_SCENEINFO_FROM_UNKNOWN_WA = 4314u;

		public const uint STATUS_SYS_TRIGGER_WA_CHANGED = 4315u;

		public const uint STATUS_SYS_OLD_SCENE_DISCARDED = 4316u;

		public const uint STATUS_SYS_OLD_SCENEINFO_DISCARDED = 4317u;

		public const uint STATUS_SYS_OLD_ITEMPOS_DISCARDED = 4318u;

		public const uint STATUS_SYS_RBTACK_FROM_UNKNOWN_WA = 4319u;

		public const uint STATUS_SYS_WA_ORDER_CREATED = 4320u;

		public const uint STATUS_SYS_ACK_ITEM_NOT_FOUND = 4321u;

		public const uint STATUS_SYS_PROD_STOP_ERROR = 4322u;

		public const uint STATUS_SYS_TRANSFER_ERROR = 4323u;

		public const uint STATUS_SYS_GENERATE_PMRCDATA_ERROR = 4324u;

		public const uint STATUS_SYS_SHAPECHANGE_UPDATE_REQ = 4325u;

		public const uint STATUS_SYS_SHAPE_NO_CONNECTED_ITEMS = 4326u;

		/// <summary>
		/// This sub-block begins at 4396, which is 4096 + 300.
		/// </summary>
		public const uint STATUS_SYS_COM_ERROR = 4396u;

		public const uint STATUS_SYS_EXTSENS_CALL_ERROR = 4397u;

		public const uint STATUS_SYS_EXTSENS_NOT_IN_LINE = 4398u;

		public const uint STATUS_SYS_EXTSENS_START_ERR = 4399u;

		public const uint STATUS_SYS_WASCHANGE_UPDATE_REQ = 4400u;

		/// <summary>
		/// The same value, 4401, is declared again as STATUS_SYS_WOBCHANGE_UPDATE_REQ on the next
		/// line. A received 4401 therefore can't be told apart by value, and the two names can't
		/// both be case labels in one switch, because C# rejects duplicate case values.
		/// </summary>
		public const uint STATUS_SYS_TOOLCHANGE_UPDATE_REQ = 4401u;

		public const uint STATUS_SYS_WOBCHANGE_UPDATE_REQ = 4401u;

		/// <summary>
		/// The stock codes 4496 to 4507 are base + 400 to base + 411.
		/// </summary>
		public const uint STATUS_SYS_STOCK_FAILED_WRITE = 4496u;

		public const uint STATUS_SYS_STOCK_FAILED_READ = 4497u;

		public const uint STATUS_SYS_STOCK_FAILED_GET = 4498u;

		public const uint STATUS_SYS_STOCK_FAILED_REMOVE = 4499u;

		public const uint STATUS_SYS_STOCKPANE_FAILED_INITTREE = 4500u;

		public const uint STATUS_SYS_STOCKPANE_FAILED_RESETTREE = 4501u;

		public const uint STATUS_SYS_STOCKPANE_FAILED_REDRAWTREE = 4502u;

		public const uint STATUS_SYS_STOCK_FAILED_EDIT = 4503u;

		public const uint STATUS_SYS_STOCK_FAILED_RENAME = 4504u;

		public const uint STATUS_SYS_STOCK_FAILED_DELETE = 4505u;

		public const uint STATUS_SYS_STOCK_FAILED_EDITNAME = 4506u;

		public const uint STATUS_SYS_STOCK_FAILED_COPY = 4507u;

		/// <summary>
		/// These three single codes sit 10 apart: 4546, 4556 and 4566.
		/// </summary>
		public const uint STATUS_SYS_LAYOUTEDIT_FAILED_MOVE = 4546u;

		public const uint STATUS_SYS_MPIMPORT_FAILED_OVERLAP = 4556u;

		public const uint STATUS_SYS_OUTLINETAB_FAILED_EDIT = 4566u;

		/// <summary>
		/// 4596 is base + 500. The tool codes that follow start at 4696, which is base + 600.
		/// </summary>
		public const uint STATUS_SYS_UHOOK_ERROR = 4596u;

		public const uint STATUS_SYS_TOOL_ERROR_GET_SIG_STATE = 4696u;

		public const uint STATUS_SYS_TOOL_ERROR_EXPORT_TO_STOCK = 4697u;

		public const uint STATUS_SYS_IMPORT_TUNE = 4706u;

		public const uint STATUS_LINE_TOOL_ACTIVATOR_SIG_ERR = 4746u;

		/// <summary>
		/// The licence codes run from 4797 to 4811, which is base + 701 to base + 715. The values
		/// 4801 to 4803 are not declared.
		/// </summary>
		public const uint STATUS_SYS_LIC_RUNTIME_ERR = 4797u;

		public const uint STATUS_SYS_LIC_CAM_ERR = 4798u;

		public const uint STATUS_SYS_LIC_RBT_ERR = 4799u;

		public const uint STATUS_SYS_LIC_INSP_ERR = 4800u;

		public const uint STATUS_SYS_LIC_CAMERA_DISTRIBUTION_ERR = 4804u;

		public const uint STATUS_SYS_LIC_ATC_ERR = 4805u;

		public const uint STATUS_SYS_LIC_EXPIRES_SOON = 4806u;

		public const uint STATUS_SYS_LIC_EXTERNAL_SENSOR = 4807u;

		public const uint STATUS_SYS_LIC_NO_CNV_ERR = 4808u;

		public const uint STATUS_SYS_LIC_OLD_VERSION = 4809u;

		public const uint STATUS_SYS_LIC_SYTEM_ERROR = 4810u;

		public const uint STATUS_SYS_LIC_HAS_EXPIRED = 4811u;

		/// <summary>
		/// 4897 is base + 801, the highest system code, and still well under the motion base.
		/// </summary>
		public const uint STATUS_SYS_POS_UNREACH = 4897u;

		/// <summary>
		/// 8192 is 0x2000, twice the system base. Motion codes run from 8193 to 8419.
		/// </summary>
		public const uint STATUS_MOTION_BASE = 8192u;

		/// <summary>
		/// The first motion sub-block uses small offsets: 8193 is base + 1, and the block ends at
		/// 8213, which is base + 21.
		/// </summary>
		public const uint STATUS_MOTION_RBT_RUNNING = 8193u;

		public const uint STATUS_MOTION_RBT_STOPPED = 8194u;

		public const uint STATUS_MOTION_RBT_PAUSED = 8195u;

		public const uint STATUS_MOTION_RBT_SET_AUTO = 8196u;

		public const uint STATUS_MOTION_RBT_CONF_AUTO = 8197u;

		public const uint STATUS_MOTION_RBT_ERROR = 8199u;

		public const uint STATUS_MOTION_RBT_WARNING = 8200u;

		public const uint STATUS_MOTION_RBT_MOTORS_OFF = 8202u;

		public const uint STATUS_MOTION_RBT_EMERGENCY_STOPPED = 8203u;

		public const uint STATUS_MOTION_RBT_RAPID_STOPPED = 8204u;

		public const uint STATUS_MOTION_RBT_STARTING = 8206u;

		public const uint STATUS_MOTION_RBT_STOPING = 8207u;

		public const uint STATUS_MOTION_RBT_PAUSING = 8208u;

		public const uint STATUS_MOTION_RBT_SYSFAIL = 8209u;

		public const uint STATUS_MOTION_RBT_LOST_CONECTION = 8211u;

		public const uint STATUS_MOTION_RBT_LOCKED = 8212u;

		public const uint STATUS_MOTION_RBT_NOT_USED = 8213u;

		/// <summary>
		/// A second motion sub-block begins at 8293, which is 8192 + 101, and continues to 8344.
		/// </summary>
		public const uint STATUS_MOTION_ERR_MOTORS_ON = 8293u;

		public const uint STATUS_MOTION_ERR_START_PROGRAM = 8294u;

		public const uint STATUS_MOTION_ERR_CONTROLLER_STATES = 8298u;

		public const uint STATUS_MOTION_ERR_PROCESS_STOP = 8300u;

		public const uint STATUS_MOTION_ERR_APPLY_WORKAREA_SETTINGS = 8305u;

		public const uint STATUS_MOTION_ERR_CONNECT = 8307u;

		public const uint STATUS_MOTION_ERR_APPLY_SPEED = 8315u;

		public const uint STATUS_MOTION_ERR_APPLY_WORKAREA_TUNE = 8317u;

		public const uint STATUS_MOTION_ERR_LOAD_PROGRAM = 8318u;

		public const uint STATUS_MOTION_ERR_STOP_PROGRAM = 8320u;

		public const uint STATUS_MOTION_ERR_DELETE_PROGRAM = 8321u;

		public const uint STATUS_MOTION_ERR_RESET_EMERGENCY_STOP = 8322u;

		public const uint STATUS_MOTION_ERR_RESTART_RAPID_PROGRAM = 8323u;

		public const uint STATUS_MOTION_ERR_NO_RAPID_PRG = 8327u;

		public const uint STATUS_MOTION_ERR_APPLY_TUNE_RAPID_NOT_RUNNING = 8328u;

		public const uint STATUS_MOTION_ERR_RESTART_CTRL = 8329u;

		public const uint STATUS_MOTION_ERR_ROUTINENAME_SERVICE_ROUTINE = 8333u;

		public const uint STATUS_MOTION_ERR_SET_SERVICE_VARIABLE = 8334u;

		public const uint STATUS_MOTION_ERR_SET_REMOTE_NODE_VERSION = 8335u;

		public const uint STATUS_MOTION_ERR_INIT_QUEUE_DATA = 8336u;

		public const uint STATUS_MOTION_ERR_FLUSH_QUEUE = 8337u;

		public const uint STATUS_MOTION_ERR_CTRL_NOT_CONNECTED = 8338u;

		public const uint STATUS_MOTION_ROBAPI_ERROR = 8339u;

		public const uint STATUS_MOTION_ERR_UNDEF = 8340u;

		public const uint STATUS_MOTION_ERR_MASTER = 8341u;

		public const uint STATUS_MOTION_ERR_PUSH = 8342u;

		public const uint STATUS_MOTION_WRONG_ROBAPI_VER = 8343u;

		public const uint STATUS_MOTION_CTRL_NOT_ONLINE = 8344u;

		/// <summary>
		/// A third motion sub-block begins at 8393, which is 8192 + 201. It covers codes named for
		/// robot and workarea identifiers, up to 8419.
		/// </summary>
		public const uint STATUS_MOTION_ERR_MULTIPLE_INSTANCES = 8393u;

		public const uint STATUS_ROBOT_ALLREADY_EXISTS = 8394u;

		public const uint STATUS_NO_ROBOT_WITH_THAT_ID = 8395u;

		public const uint STATUS_WORKAREAS_STILL_EXISTS = 8396u;

		public const uint STATUS_NO_WORKAREA_WITH_THAT_ID = 8398u;

		public const uint STATUS_FAILED_SET_WA_BAD_ID = 8399u;

		public const uint STATUS_FAILED_APPLY_WA_BAD_ID = 8400u;

		public const uint STATUS_FAILED_SET_WA_TRIM_NO_ID = 8401u;

		public const uint STATUS_FAILED_APPLY_WA_TRIM_NO_ID = 8402u;

		public const uint STATUS_FAILED_APPLY_WA_ROB_NO_ID = 8403u;

		public const uint STATUS_FAILED_SET_WA_ROB_NO_ID = 8404u;

		public const uint STATUS_FAILED_APPLY_ROB_SPEED_NO_ID = 8405u;

		public const uint STATUS_FAILED_SET_WA_BAD_TYPE = 8411u;

		public const uint STATUS_FAILED_SET_WA_TRIG_BAD_ID = 8412u;

		public const uint STATUS_MOTION_FAILED_TO_SET_TRIG = 8413u;

		public const uint STATUS_MOTION_SET_ITMTGT_STATE = 8414u;

		public const uint STATUS_MOTION_USER_CANCEL = 8417u;

		public const uint STATUS_MOTION_ELOG_DOWNLOAD = 8418u;

		public const uint STATUS_MOTION_WARNING_RAPID_DOWNLOAD = 8419u;

		/// <summary>
		/// 12288 is 0x3000. The first vision code declared is 12298, which is base + 10.
		/// </summary>
		public const uint STATUS_VISION_BASE = 12288u;

		public const uint STATUS_VISION_NO_VISION = 12298u;

		public const uint STATUS_VISION_NO_CAM = 12299u;

		public const uint STATUS_VISION_NO_MODEL = 12300u;

		public const uint STATUS_VISION_CAM_LOCKED = 12301u;

		public const uint STATUS_VISION_CAM_EXISTS = 12302u;

		public const uint STATUS_VISION_VIDEO_FORMAT_NOT_SUPPORTED = 12305u;

		public const uint STATUS_VISION_ERR_CREATE_CAM = 12306u;

		public const uint STATUS_VISION_NO_RUNTIME_CAM = 12307u;

		public const uint STATUS_VISION_FAST_TRIG = 12308u;

		public const uint STATUS_VISION_GET_IMAGE_FAILED = 12309u;

		public const uint STATUS_VISION_ERR_CREATE_GEOMETRIC = 12310u;

		public const uint STATUS_VISION_NO_CAM_PORT = 12312u;

		public const uint STATUS_VISION_CAM_NOT_CONF = 12313u;

		public const uint STATUS_VISION_DONGLE_CONNECTED = 12314u;

		public const uint STATUS_VISION_START_RUNTIME_ERR = 12315u;

		public const uint STATUS_VISION_EXTMOD_ANALYZE_ERR = 12316u;

		public const uint STATUS_VISION_EXTMOD_INIT_RUNTIME_ERR = 12317u;

		public const uint STATUS_VISION_EXTMOD_CONVERT_IMG_ERR = 12318u;

		public const uint STATUS_VISION_EXTMOD_INSPECT_ERR = 12319u;

		public const uint STATUS_VISION_CAMERAS_SAME_PORT = 12321u;

		public const uint STATUS_VISION_CAMERA_NOT_AVAILABLE = 12322u;

		public const uint STATUS_VISION_INIT_CAMERA_ERR = 12323u;

		public const uint STATUS_VISION_SAVE_CAMERA_ERR = 12324u;

		public const uint STATUS_VISION_LOAD_CAMERA_ERR = 12325u;

		public const uint STATUS_VISION_LOAD_MODEL_ERR = 12326u;

		public const uint STATUS_VISION_WRONG_CVL_VER = 12327u;

		/// <summary>
		/// 12328 is base + 40, the highest vision code, far below the 0x4000 group.
		/// </summary>
		public const uint STATUS_VISION_UNEXPECTED_EXCEPTION = 12328u;

		/// <summary>
		/// RIS and HILSCHER share 16384, which is 0x4000. A range test against either base
		/// therefore matches the same codes, 16385 to 16410.
		/// </summary>
		public const uint STATUS_RIS_BASE = 16384u;

		public const uint STATUS_HILSCHER_BASE = 16384u;

		public const uint STATUS_HILSCHER_ERR_DEV_GET_MBX_STATE = 16385u;

		public const uint STATUS_HILSCHER_ERR_DEV_PUT_TASK_PARAM = 16386u;

		public const uint STATUS_HILSCHER_ERR_DEV_RESET_BOARD = 16387u;

		public const uint STATUS_HILSCHER_ERR_DEV_PUTMESSAGE = 16388u;

		public const uint STATUS_HILSCHER_ERR_NO_IO_COMM = 16389u;

		public const uint STATUS_HILSCHER_ERR_NO_IO_COM_RUNNING = 16390u;

		public const uint STATUS_HILSCHER_ERR_DEV_GET_IO_SEND_DATA = 16391u;

		public const uint STATUS_HILSCHER_ERR_DEV_EXCHANGEIO = 16392u;

		public const uint STATUS_HILSCHER_ERR_REC_CMD_EXIST = 16393u;

		public const uint STATUS_HILSCHER_ERR_CMD_ALREADY_CONF = 16394u;

		public const uint STATUS_HILSCHER_ERR_DEV_OPEN_DRIVER = 16395u;

		public const uint STATUS_HILSCHER_ERR_DEV_INIT_BOARD = 16396u;

		public const uint STATUS_HILSCHER_ERR_DEV_GET_FIRMWARE_INFO = 16397u;

		public const uint STATUS_HILSCHER_ERR_DEV_SET_HOST_STATE_READY = 16398u;

		/// <summary>
		/// 16399 is named as a success, yet it sits between error codes in this range. A test like
		/// "16385 to 16410 means failure" would also catch this value.
		/// </summary>
		public const uint STATUS_HILSCHER_STATUS_INIT_BOARD_OK = 16399u;

		public const uint STATUS_HILSCHER_ERR_INIT_MSGBASED_COMM = 16400u;

		public const uint STATUS_HILSCHER_ERR_DEV_SET_HOST_STATE_NOT_READY = 16401u;

		public const uint STATUS_HILSCHER_ERR_DEV_EXIT_BOARD = 16402u;

		public const uint STATUS_HILSCHER_ERR_DEV_CLOSE_DRIVER = 16403u;

		public const uint STATUS_HILSCHER_ERR_PM_CMD_DO_NOT_EXIST = 16405u;

		public const uint STATUS_HILSCHER_ERR_PM_RBTID_IN_CMD_DO_NOT_EXIST = 16406u;

		public const uint STATUS_HILSCHER_ERR_PM_PROJ_IN_CMD_DO_NOT_EXIST = 16407u;

		public const uint STATUS_HILSCHER_ERR_START_COM_THREAD = 16408u;

		public const uint STATUS_HILSCHER_ERR_PM_NO_ROBOTS = 16409u;

		public const uint STATUS_HILSCHER_ERROR = 16410u;

		/// <summary>
		/// The TCP sub-range starts at 16484, which is 16384 + 100, so its two codes are 16485 and
		/// 16486.
		/// </summary>
		public const uint STATUS_TCP_BASE = 16484u;

		public const uint STATUS_TCP_CLIENT_CONNECTED = 16485u;

		public const uint STATUS_TCP_CLIENT_DIS_CONNECTED = 16486u;

		/// <summary>
		/// The serial sub-range starts at 16584, which is 16384 + 200. STATUS_SERIAL_ERROR at 16634
		/// is this base + 50.
		/// </summary>
		public const uint STATUS_SERIAL_BASE = 16584u;

		public const uint STATUS_SERIAL_OPEN_PORT_ERROR = 16585u;

		public const uint STATUS_SERIAL_INIT_PORT_ERROR = 16586u;

		public const uint STATUS_SERIAL_ERROR = 16634u;

		/// <summary>
		/// The DIO sub-range starts at 16684, which is 16384 + 300. Its codes 16685 to 16697 are
		/// this base + 1 to base + 13.
		/// </summary>
		public const uint STATUS_DIO_BASE = 16684u;

		public const uint STATUS_DIO_STATUS_ACK_TIMEOUT = 16685u;

		public const uint STATUS_DIO_READ_FAILED = 16686u;

		public const uint STATUS_DIO_WRITE_FAILED = 16687u;

		public const uint STATUS_DIO_DEV_LIST_FAILED = 16688u;

		public const uint STATUS_DIO_DEV_OPEN_FAILED = 16689u;

		public const uint STATUS_DIO_DEV_GET_INFO_FAILED = 16690u;

		public const uint STATUS_DIO_EXEC_TIMEOUT = 16691u;

		public const uint STATUS_DIO_STATUS_ACK_LOW_TIMEOUT = 16692u;

		public const uint STATUS_DIO_UNKNOWN_PROJ = 16693u;

		public const uint STATUS_DIO_UNKNOWN_CMD = 16694u;

		public const uint STATUS_DIO_UNKNOWN_RBT = 16695u;

		public const uint STATUS_DIO_SAVE_ERR = 16696u;

		/// <summary>
		/// 16697 is the highest code declared here, so every listed code fits easily in a uint.
		/// </summary>
		public const uint STATUS_DIO_ERROR = 16697u;
	}
}
