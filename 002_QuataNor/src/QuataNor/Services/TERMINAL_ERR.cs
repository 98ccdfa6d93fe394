/*
 * Enumerates integer status codes. Zero, a block from 1 to 12 and the single value 248 are
 * non-negative; all other values are negative and fall into numbered blocks. Values are not
 * contiguous, so an int cast to this type may match no member. Enum.IsDefined detects that case,
 * and ToString then prints the bare number.
 */
namespace QuataNor.Services
{
    public enum TERMINAL_ERR : int
    {
        /// <summary>
        /// As the zero value, this is what a default or uninitialized TERMINAL_ERR holds.
        /// </summary>
        enumST_ILVOK = 0,
        enumST_WAIT_BIO = 1,
        enumST_BA_DIP_OR_PORT = 2,
        enumST_ERROR_CONNECTION_PROTECTION = 3,
        enumST_NO_SENT = 4,
        enumST_BAD_RESPONSE_SIZE = 5,
        enumST_BAD_RESPONSE_TYPE = 6,
        enumST_DOWNLOAD_STOP = 7,
        enumST_TERMINAL_ACTIVATED = 8,
        enumST_TERMINAL_NOT_ACTIVATED = 9,
        enumST_LAST_COMMAND_ERROR = 10,
        enumST_READ_ERROR = 11,
        enumST_DB_ACCESS_ERROR = 12,
        /// <summary>
        /// The byte 0xF8 read as a signed byte is -8, the value of enumST_ALREADY_ENR, so the same
        /// byte yields either member depending on how it is read.
        /// </summary>
        enumST_USER_ALREADY_ENROLLED = 248, //(0xf8)
        /// <summary>
        /// The first negative block runs from -1 down to -47, and gaps such as -7, -16, -17 and -36
        /// have no member.
        /// </summary>
        enumST_ILVERROR = (-1),
        enumST_BADPARAM = (-2),
        enumST_INVALID_PK = (-3),
        enumST_INVALID_USER_ID = (-4),
        enumST_INVALID_USER_DATA = (-5),
        enumST_TIMEOUT = (-6),
        enumST_ALREADY_ENR = (-8),
        enumST_BASE_NOT_FOUND = (-9),
        enumST_BASE_ALREADY_EXISTS = (-10),
        enumST_BIO_PROGRESS = (-11),
        enumST_CMD_PROGRESS = (-12),
        enumST_FLASH_INVALID = (-13),
        enumST_NO_SPACE_LEFT = (-14),
        enumST_ADMIN_EXEC = (-15),
        enumST_ERROR_SL = (-18),
        enumST_ERROR_WIEGAND = (-19),
        enumST_ERROR_NETWORK_CONFIGURATION = (-20),
        enumST_OUT_OF_FIELD = (-21),
        enumST_INVALID_ACCESS = (-22),
        enumST_FIELD_NOT_FOUND = (-23),
        enumST_FIELD_INVALID = (-24),
        enumST_SECURITY_MODE = (-25),
        enumST_USER_NOT_FOUND = (-26),
        enumST_CMDE_ABORTED = (-27),
        enumST_SAME_FINGER = (-28),
        enumST_FAKE_FINGER_DETECTION_DISABLED = (-29),
        enumST_KEY_ALREADY_EXIST = (-30),
        enumST_NO_SUCH_KEY = (-31),
        enumST_BAD_CRC = (-32),
        enumST_BAD_SESSION_STS = (-33),
        enumST_DIFFERENT_SN = (-34),
        enumST_BIO_FAILED = (-35),
        enumST_ILVERR_FFD = (-37),	/* Fake finger detection */
        enumST_ILVERR_MOIST_FINGER = (-38),	/* Moist finger detection */
        enumST_ILVERR_OTP_NOT_INITIALIZED = (-39),
        enumST_ILVERR_NO_MORE_OTP = (-40),
        enumST_ILVERR_OTP_ENROLL_NEEDED = (-41),
        enumST_ILVERR_OTP_NO_HIT = (-42),
        enumST_ILVERR_OTP_REENROLL_NOT_ALLOWED = (-43),
        enumST_ILVERR_OTP_ENROLL_FAILED = (-44),
        enumST_ILVERR_OTP_IDENT_FAILED = (-45),
        enumST_ILVERR_OTP_PIN_NEEDED = (-46),
        enumST_BAD_SUB_ILV = (-47),
        /// <summary>
        /// -60 and -61 begin a further block after an unnamed gap from -48 to -59.
        /// </summary>
        enumST_ILVERR_CBM_KO = (-60),
        enumST_NO_LICENSE = (-61),
        /// <summary>
        /// -65 to -68 follow, which leaves -62 to -64 unnamed.
        /// </summary>
        enumST_ILVERR_OTP_LOCK_SET_PARAM = (-65),
        enumST_ILVERR_OTP_LOCK_ENROLL = (-66),
        enumST_ILVERR_OTP_LOCK_GEN_OTP = (-67),
        enumST_ILVERR_APPLI_LOCKED = (-68),
        enumST_ILV_NOT_IMPLEMENT = (-99),
        /// <summary>
        /// Log file errors occupy -11173 to -11182, and -11179 and -11181 are unnamed.
        /// </summary>
        enumST_LOG_DISK_ERROR = (-11173),
        enumST_LOG_FILE_EXIST = (-11174),
        enumST_LOG_FILE_CREATION_ERROR = (-11175),
        enumST_LOG_FILE_NOT_EXIST = (-11176),
        enumST_LOG_FILE_DELETE_ERROR = (-11177),
        enumST_LOG_FILE_IS_FULL = (-11178),
        enumST_LOG_FILE_WRITE_ERROR = (-11180),
        enumST_LOG_FILE_READ_ERROR = (-11182),
        /// <summary>
        /// Duplicate finger and duplicate record errors sit at -20050 and -20051.
        /// </summary>
        enumST_DUPLICATE_FINGER = (-20050),
        enumST_DUPLICATE_RECORD = (-20051),
        /// <summary>
        /// Protocol errors run from -20062 to -20069, and -20065 is unnamed.
        /// </summary>
        enumST_PROTOCOL_UNKNOWN = (-20062),
        enumST_PROTOCOL_INVALID_DATA = (-20063),
        enumST_PROTOCOL_NEGATIVE_SIZE = (-20064),
        enumST_PROTOCOL_SIZE_LIMIT = (-20066),
        enumST_PROTOCOL_BAD_VERSION = (-20067),
        enumST_PROTOCOL_NOT_IMPLEMENTED = (-20068),
        enumST_PROTOCOL_DEPTH_LIMIT = (-20069),
        /// <summary>
        /// Application errors run contiguously from -20100 to -20110.
        /// </summary>
        enumST_APPLICATION_Unknown = (-20100),
        enumST_APPLICATION_UnknownMethod = (-20101),
        enumST_APPLICATION_InvalidMessageType = (-20102),
        enumST_APPLICATION_WrongMethodName = (-20103),
        enumST_APPLICATION_BadSequenceID = (-20104),
        enumST_APPLICATION_MissingResult = (-20105),
        enumST_APPLICATION_InternalError = (-20106),
        enumST_APPLICATION_ProtocolError = (-20107),
        enumST_APPLICATION_InvalidTransform = (-20108),
        enumST_APPLICATION_InvalidProtocol = (-20109),
        enumST_APPLICATION_UnsupportedClientType = (-20110),
        /// <summary>
        /// Record-setting and database errors run contiguously from -20150 to -20156.
        /// </summary>
        enumST_NO_RECORDS_TO_SET = (-20150),
        enumST_SET_RECORDS_UNKNOWN = (-20151),
        enumST_DB_TABLE_READ_MAX_REF = (-20152),
        enumST_DB_UNKNOWN_DB = (-20153),
        enumST_DB_READ_ERROR = (-20154),
        enumST_MAKE_RECORDS_ERROR = (-20155),
        enumST_CREATE_OBJECT_ERROR = (-20156)
    }
}
