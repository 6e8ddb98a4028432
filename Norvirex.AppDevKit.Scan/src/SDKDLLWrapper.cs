/*
 * Wraps a native scanner library through P/Invoke and translates between its numeric enums and
 * structs and the kit's own scan types, in both directions, through a set of static lookup tables.
 * The public methods fit a sequence: EnumerateScanners lists device names, GetScanCapabilities
 * makes one device active and queries it, SetParameter pushes a ScanTicket's settings, StartScan
 * begins the scan, and a ScanResultManager waits for the outcome. The native calls after
 * SetActiveScanDev take no device argument, so they act on whichever device was made active last.
 * Outgoing settings are copied into unmanaged buffers that live only for one native call and are
 * freed in finally blocks. Native error codes become ScanServiceResult states through
 * ErrCodeTable, and managed exceptions become ErrorOthers. In file mode, completion is found by
 * watching the output folder for new files while WaitForComplete polls the device status and
 * result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Norvirex.AppDevKit.Common;
using static Norvirex.AppDevKit.Scan.FileTransfer;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Scan
{
  /// <summary>
  /// Holds only static members plus two nested manager classes. There is no managed instance state,
  /// so the active device and any pushed settings exist only inside the native library between
  /// calls.
  /// </summary>
  internal class SDKDLLWrapper
  {
    /// <summary>
    /// Relative path of the native library used by every import below. P/Invoke loads it on the
    /// first call to any import, so a missing library surfaces as an exception at that call, which
    /// the public wrappers catch and report as ErrorOthers.
    /// </summary>
    private const string DLL_NAME = @"ScanSDKLibraries\scndev01.dll";

    #region - Enum -

    /// <summary>
    /// Raw values written to S_ADV_FUNC.autoDiscardBlank, which is a plain int rather than an enum.
    /// SetAdvFuncList chooses -1 when the ticket's AutoDiscardBlank is true and -2 when it is
    /// false.
    /// </summary>
    public const Int32 D_AUTODISCARD = -1;
    public const Int32 D_DISABLEDISCARD = -2;

    /// <summary>
    /// Bit flags for S_FILE_PARAMETER.fileNameRule, so they can be combined with OR.
    /// SetFileParameter does this for the time rule, sending 0x01 | 0x02 = 0x03. The unknown value
    /// sets all 32 bits and is sent for any rule the switch does not match.
    /// </summary>
    public const UInt32 D_FILE_NAME_RULE_UNKNOWN = 0xFFFFFFFF; // 4294967295
    public const UInt32 D_FILE_NAME_RULE_NONE = 0x00;
    public const UInt32 D_FILE_NAME_RULE_DATE = 0x01;
    public const UInt32 D_FILE_NAME_RULE_TIME = 0x02;
    public const UInt32 D_FILE_NAME_RULE_SERIAL = 0x04;
    
    /// <summary>
    /// Numeric codes in the native list of supported advanced functions. GetSupportedAdvFuncList
    /// reads each code as a 4-byte int and maps it through AdvFuncKindTable.
    /// </summary>
    public enum E_ADVFUNC_KIND
    {
      e_ADVFUNC_KIND_UNKNOWN = -1,
      e_ADVFUNC_KIND_ADJUST_BRIGHTNESS = 0,
      e_ADVFUNC_KIND_ADJUST_CONTRAST = 1,
      e_ADVFUNC_KIND_AUTO_ADJUST_BRIGHTNESS = 2,
      e_ADVFUNC_KIND_ADJUST_BW_THRESHOLD = 3,
      e_ADVFUNC_KIND_ADJUST_GAMMA = 4,
      e_ADVFUNC_KIND_DOUBLE_FEED_DETECTION = 5,
      e_ADVFUNC_KIND_AUTO_SIZE = 6,
      e_ADVFUNC_KIND_AUTO_DESKEW = 7,
      e_ADVFUNC_KIND_AUTO_DISCARD_BLANK = 8,
      e_ADVFUNC_KIND_SPECIFY_DROP_OUT_COLOR = 9,
      e_ADVFUNC_KIND_AUTO_ROTATE = 10,
      e_ADVFUNC_KIND_ROTATE_IMAGE = 11,
      e_ADVFUNC_KIND_COMPLETION_2IN1 = 12,
      e_ADVFUNC_KIND_COMPLETION_1TO2 = 13
    }

    /// <summary>
    /// In this enum and the other on/off enums, on is 0 and off is 1, which is the reverse of a
    /// bool cast. For that reason the wrappers pick these members with a conditional expression
    /// rather than by converting a bool.
    /// </summary>
    public enum E_AUTO_BRIGHTNESS
    {
      e_AUTO_BRIGHTNESS_UNKNOWN = -1,
      e_AUTO_BRIGHTNESS_ON = 0,
      e_AUTO_BRIGHTNESS_OFF = 1
    }

    public enum E_AUTO_DESKEW
    {
      e_AUTO_DESKEW_UNKNOWN = -1,
      e_AUTO_DESKEW_ON = 0,
      e_AUTO_DESKEW_OFF = 1
    }

    public enum E_AUTO_ROTATE
    {
      e_AUTO_ROTATE_UNKNOWN = -1,
      e_AUTO_ROTATE_ON = 0,
      e_AUTO_ROTATE_OFF = 1
    }

    public enum E_AUTO_SCAN_SIZE
    {
      e_AUTO_SCAN_SIZE_UNKNOWN = -1,
      e_AUTO_SCAN_SIZE_ON = 0,
      e_AUTO_SCAN_SIZE_OFF = 1
    }

    /// <summary>
    /// Read as 4-byte ints from the native supported-settings list and sent back as
    /// S_SCAN_PARAMETER.colorType. ColorTypeTable has no entry for the unknown member.
    /// </summary>
    public enum E_COLOR_TYPE
    {
      e_COLOR_TYPE_UNKNOWN = -1,
      e_COLOR_TYPE_BW = 0,
      e_COLOR_TYPE_GRAY = 1,
      e_COLOR_TYPE_TRUE_GRAY = 2,
      e_COLOR_TYPE_24_BIT = 3,
      e_COLOR_TYPE_AUTO = 4
    }

    public enum E_COMPLETION_1TO2
    {
      e_COMPLETION_1TO2_UNKNOWN = -1,
      e_COMPLETION_1TO2_ON = 0,
      e_COMPLETION_1TO2_OFF = 1
    }

    public enum E_COMPLETION_2IN1
    {
      e_COMPLETION_2IN1_UNKNOWN = -1,
      e_COMPLETION_2IN1_ON = 0,
      e_COMPLETION_2IN1_OFF = 1
    }

    /// <summary>
    /// The explicit numbers are the raw codes exchanged with the library as 4-byte ints, so a
    /// member's value matters, not its position. For the custom size, ConvertToSDKScanSize fills
    /// the free-size struct that S_DOCUMENT_SIZE points to. For any other size that struct is sent
    /// zeroed.
    /// </summary>
    public enum E_DOC_SIZE
    {
      e_DOC_SIZE_UNKNOWN = -1,
      e_DOC_SIZE_A4 = 0,
      e_DOC_SIZE_JISB5 = 1,
      e_DOC_SIZE_USLETTER = 2,
      e_DOC_SIZE_USLEGAL = 3,
      e_DOC_SIZE_A5 = 4,
      e_DOC_SIZE_ISOB4 = 5,
      e_DOC_SIZE_ISOB6 = 6,
      e_DOC_SIZE_USLEDGER = 7,
      e_DOC_SIZE_USEXECUTIVE = 8,
      e_DOC_SIZE_A3 = 9,
      e_DOC_SIZE_ISOB3 = 10,
      e_DOC_SIZE_A6 = 11,
      e_DOC_SIZE_C4 = 12,
      e_DOC_SIZE_C5 = 13,
      e_DOC_SIZE_C6 = 14,
      e_DOC_SIZE_4A0 = 15,
      e_DOC_SIZE_2A0 = 16,
      e_DOC_SIZE_A0 = 17,
      e_DOC_SIZE_A1 = 18,
      e_DOC_SIZE_A2 = 19,
      e_DOC_SIZE_A7 = 20,
      e_DOC_SIZE_A8 = 21,
      e_DOC_SIZE_A9 = 22,
      e_DOC_SIZE_A10 = 23,
      e_DOC_SIZE_ISOB0 = 24,
      e_DOC_SIZE_ISOB1 = 25,
      e_DOC_SIZE_ISOB2 = 26,
      e_DOC_SIZE_ISOB5 = 27,
      e_DOC_SIZE_ISOB7 = 28,
      e_DOC_SIZE_ISOB8 = 29,
      e_DOC_SIZE_ISOB9 = 30,
      e_DOC_SIZE_ISOB10 = 31,
      e_DOC_SIZE_JISB0 = 32,
      e_DOC_SIZE_JISB1 = 33,
      e_DOC_SIZE_JISB2 = 34,
      e_DOC_SIZE_JISB3 = 35,
      e_DOC_SIZE_JISB4 = 36,
      e_DOC_SIZE_JISB6 = 37,
      e_DOC_SIZE_JISB7 = 38,
      e_DOC_SIZE_JISB8 = 39,
      e_DOC_SIZE_JISB9 = 40,
      e_DOC_SIZE_JISB10 = 41,
      e_DOC_SIZE_C0 = 42,
      e_DOC_SIZE_C1 = 43,
      e_DOC_SIZE_C2 = 44,
      e_DOC_SIZE_C3 = 45,
      e_DOC_SIZE_C7 = 46,
      e_DOC_SIZE_C8 = 47,
      e_DOC_SIZE_C9 = 48,
      e_DOC_SIZE_C10 = 49,
      e_DOC_SIZE_USSTATEMENT = 50,
      e_DOC_SIZE_BUSINESSCARD = 51,
      e_DOC_SIZE_CUSTOM = 52
    }

    /// <summary>
    /// Converted from the ticket's ScanDoubleFeedDetection through DoubleFeedDetectionTable when
    /// advanced settings are pushed.
    /// </summary>
    public enum E_DOUBLE_FEED_DETECTION
    {
      e_DOUBLE_FEED_DETECTION_UNKNOWN = -1,
      e_DOUBLE_FEED_DETECTION_NONE = 0,
      e_DOUBLE_FEED_DETECTION_ULTRASONIC = 1,
      e_DOUBLE_FEED_DETECTION_BYLENGTH = 2,
      e_DOUBLE_FEED_DETECTION_INFRARED = 3
    }

    public enum E_DROPOUT_COLOR
    {
      e_DROPOUT_COLOR_UNKNOWN = -1,
      e_DROPOUT_COLOR_NONE = 0,
      e_DROPOUT_COLOR_RED = 1,
      e_DROPOUT_COLOR_GREEN = 2,
      e_DROPOUT_COLOR_BLUE = 3,
      e_DROPOUT_COLOR_WHITE = 4,
      e_DROPOUT_COLOR_CYAN = 5,
      e_DROPOUT_COLOR_MAGENTA = 6,
      e_DROPOUT_COLOR_YELLOW = 7,
      e_DROPOUT_COLOR_BLACK = 8
    }

    public enum E_DUPLEX_ROTATION
    {
      e_DUPLEX_ROTATION_UNKNOWN = -1,
      e_DUPLEX_ROTATION_NO_TUMBLE = 0,
      e_DUPLEX_ROTATION_TUMBLE = 1
    }

    /// <summary>
    /// Paired with E_DUPLEX_ROTATION in S_DUPLEX_SCAN. When duplex is off, SetScanParameter sends
    /// the unknown rotation.
    /// </summary>
    public enum E_DUPLEX_SCAN
    {
      e_DUPLEX_SCAN_UNKNOWN = -1,
      e_DUPLEX_SCAN_ON = 0,
      e_DUPLEX_SCAN_OFF = 1
    }

    /// <summary>
    /// Return type of nearly every import. e_NO_ERROR_CANCEL (13) is non-zero, so every "!=
    /// e_NO_ERROR" check here treats a cancel as a failure. ErrCodeTable then reports it as
    /// ErrorCancel.
    /// </summary>
    public enum E_ERR_CODE
    {
      e_NO_ERROR = 0,
      e_ERR_INVALID_PARAM = 1,
      e_ERR_NOT_FOUND = 2,
      e_ERR_NOT_AVAILABLE = 3,
      e_ERR_INVALID_FILE_NAME = 4,
      e_ERR_INVALID_FOLDER_NAME = 5,
      e_ERR_LOW_MEMORY = 6,
      e_ERR_PAPER_JAM = 7,
      e_ERR_PAPER_DOUBLEFEED = 8,
      e_ERR_FILE_WRITE = 9,
      e_ERR_FILE_WRITE_ALREADY_EXIST = 10,
      e_ERR_DEVICE_OFFLINE = 11,
      e_ERR_CONVERT = 12,
      e_NO_ERROR_CANCEL = 13,
      e_ERR_FAILURE = 14
    }

    /// <summary>
    /// Sent as S_FILE_PARAMETER.fileNameDuplicate after SetFileParameter maps the ticket's
    /// NameDuplicateRule through FileNameDuplicateTable.
    /// </summary>
    public enum E_FILE_NAME_DUPLICATE
    {
      e_FILE_NAME_DUPLICATE_UNKNOWN = -1,
      e_FILE_NAME_DUPLICATE_NOT_SAVE = 0,
      e_FILE_NAME_DUPLICATE_OVERWRITE = 1,
      e_FILE_NAME_DUPLICATE_SERIAL = 2
    }

    public enum E_FILE_TYPE
    {
      e_FILE_TYPE_UNKNOWN = -1,
      e_FILE_TYPE_BMP = 0,
      e_FILE_TYPE_JPG = 1,
      e_FILE_TYPE_PNG = 2,
      e_FILE_TYPE_TIFF = 3,
      e_FILE_TYPE_PDF = 4
    }

    public enum E_MULTIPLE_PAGE_SAVE_METHOD
    {
      e_MULTIPLE_PAGE_SAVE_METHOD_UNKNOWN = -1,
      e_MULTIPLE_PAGE_SAVE_METHOD_SINGLE = 0,
      e_MULTIPLE_PAGE_SAVE_METHOD_MULTI = 1
    }

    /// <summary>
    /// Sent as S_SCAN_PARAMETER.paperSource. GetScanCapabilities lists document sizes only under
    /// the Auto source.
    /// </summary>
    public enum E_PAPER_SOURCE
    {
      e_PAPER_SOURCE_UNKNOWN = -1,
      e_PAPER_SOURCE_FB = 0,
      e_PAPER_SOURCE_ADF = 1,
      e_PAPER_SOURCE_AUTO = 2
    }

    public enum E_ROTATE_DEGREE
    {
      e_ROTATE_DEGREE_UNKNOWN = -1,
      e_ROTATE_DEGREE_CLOCKWISE_90 = 0,
      e_ROTATE_DEGREE_CLOCKWISE_180 = 1,
      e_ROTATE_DEGREE_CLOCKWISE_270 = 2
    }

    /// <summary>
    /// Returned directly by GetCurrentStatus, not as an error code. WaitForComplete treats ERR and
    /// UNKNOWN as failure and IDLE as the moment to check the page count. It keeps polling on
    /// PREPARING and SCANNING.
    /// </summary>
    public enum E_STATUS_CODE
    {
      e_STATUS_CODE_UNKNOWN = -1,
      e_STATUS_CODE_PREPARING = 0,
      e_STATUS_CODE_IDLE = 1,
      e_STATUS_CODE_SCANNING = 2,
      e_STATUS_CODE_ERR = 3
    }

    public enum E_SUPPORTED_RANGE
    {
      e_SUPPORTED_RANGE_UNKNOWN = -1,
      e_SUPPORTED_RANGE_RESOLUTION = 0,
      e_SUPPORTED_RANGE_COLOR_TYPE = 1,
      e_SUPPORTED_RANGE_DOC_SIZE = 2
    }

    /// <summary>
    /// Only the FILE mode has a result manager in CreateManager, and GetScanCapabilities advertises
    /// only File.
    /// </summary>
    public enum E_TRANSFER_MODE
    {
      e_TRANSFER_MODE_UNKNOWN = -1,
      e_TRANSFER_MODE_NATIVE = 0,
      e_TRANSFER_MODE_MEMORY = 1,
      e_TRANSFER_MODE_FILE = 2
    }

    /// <summary>
    /// ConvertToSDKScanArea always labels areas as pixels and ConvertToSDKScanSize always labels
    /// sizes as millimetres. ConvertToADKScanSize checks only for inches and treats every other
    /// unit as millimetres.
    /// </summary>
    public enum E_UNIT
    {
      e_UNIT_UNKNOWN = -1,
      e_UNIT_MM = 0,
      e_UNIT_INCH = 1,
      e_UNIT_PIXEL = 2
    }
    #endregion - Enum -

    #region - Table -
    /// <summary>
    /// Pairs each native size code with the kit's DocumentSize. ScanUtil.Convert reads it when
    /// listing supported sizes, and ConvertBack reads it when sending the ticket's size, so one
    /// table serves both directions.
    /// </summary>
    public static Dictionary<E_DOC_SIZE, DocumentSize> DocSizeTable = new Dictionary<E_DOC_SIZE, DocumentSize>() {
      { E_DOC_SIZE.e_DOC_SIZE_2A0, DocumentSize._2A0 },
      { E_DOC_SIZE.e_DOC_SIZE_4A0, DocumentSize._4A0 },
      { E_DOC_SIZE.e_DOC_SIZE_A0, DocumentSize.A0 },
      { E_DOC_SIZE.e_DOC_SIZE_A1, DocumentSize.A1 },
      { E_DOC_SIZE.e_DOC_SIZE_A10, DocumentSize.A10 },
      { E_DOC_SIZE.e_DOC_SIZE_A2, DocumentSize.A2 },
      { E_DOC_SIZE.e_DOC_SIZE_A3, DocumentSize.A3 },
      { E_DOC_SIZE.e_DOC_SIZE_A4, DocumentSize.A4 },
      { E_DOC_SIZE.e_DOC_SIZE_A5, DocumentSize.A5 },
      { E_DOC_SIZE.e_DOC_SIZE_A6, DocumentSize.A6 },
      { E_DOC_SIZE.e_DOC_SIZE_A7, DocumentSize.A7 },
      { E_DOC_SIZE.e_DOC_SIZE_A8, DocumentSize.A8 },
      { E_DOC_SIZE.e_DOC_SIZE_A9, DocumentSize.A9 },
      { E_DOC_SIZE.e_DOC_SIZE_BUSINESSCARD, DocumentSize.Businesscard },
      { E_DOC_SIZE.e_DOC_SIZE_C0, DocumentSize.C0 },
      { E_DOC_SIZE.e_DOC_SIZE_C1, DocumentSize.C1 },
      { E_DOC_SIZE.e_DOC_SIZE_C10, DocumentSize.C10 },
      { E_DOC_SIZE.e_DOC_SIZE_C2, DocumentSize.C2 },
      { E_DOC_SIZE.e_DOC_SIZE_C3, DocumentSize.C3 },
      { E_DOC_SIZE.e_DOC_SIZE_C4, DocumentSize.C4 },
      { E_DOC_SIZE.e_DOC_SIZE_C5, DocumentSize.C5 },
      { E_DOC_SIZE.e_DOC_SIZE_C6, DocumentSize.C6 },
      { E_DOC_SIZE.e_DOC_SIZE_C7, DocumentSize.C7 },
      { E_DOC_SIZE.e_DOC_SIZE_C8, DocumentSize.C8 },
      { E_DOC_SIZE.e_DOC_SIZE_C9, DocumentSize.C9 },
      { E_DOC_SIZE.e_DOC_SIZE_CUSTOM, DocumentSize.Custom },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB0, DocumentSize.ISOB0 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB1, DocumentSize.ISOB1 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB10, DocumentSize.ISOB10 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB2, DocumentSize.ISOB2 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB3, DocumentSize.ISOB3 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB4, DocumentSize.ISOB4 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB5, DocumentSize.ISOB5 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB6, DocumentSize.ISOB6 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB7, DocumentSize.ISOB7 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB8, DocumentSize.ISOB8 },
      { E_DOC_SIZE.e_DOC_SIZE_ISOB9, DocumentSize.ISOB9 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB0, DocumentSize.JISB0 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB1, DocumentSize.JISB1 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB10, DocumentSize.JISB10 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB2, DocumentSize.JISB2 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB3, DocumentSize.JISB3 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB4, DocumentSize.JISB4 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB5, DocumentSize.JISB5 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB6, DocumentSize.JISB6 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB7, DocumentSize.JISB7 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB8, DocumentSize.JISB8 },
      { E_DOC_SIZE.e_DOC_SIZE_JISB9, DocumentSize.JISB9 },
      { E_DOC_SIZE.e_DOC_SIZE_UNKNOWN, DocumentSize.Unknown },
      { E_DOC_SIZE.e_DOC_SIZE_USEXECUTIVE, DocumentSize.USExecutive },
      { E_DOC_SIZE.e_DOC_SIZE_USLEDGER, DocumentSize.USLedger },
      { E_DOC_SIZE.e_DOC_SIZE_USLEGAL, DocumentSize.USLegal },
      { E_DOC_SIZE.e_DOC_SIZE_USLETTER, DocumentSize.USLetter },
      { E_DOC_SIZE.e_DOC_SIZE_USSTATEMENT, DocumentSize.USStatement }
    };

    /// <summary>
    /// Covers all fifteen E_ADVFUNC_KIND members, including unknown, so every code the library can
    /// report through this enum has a kit value.
    /// </summary>
    public static Dictionary<E_ADVFUNC_KIND, AdvancedFunction> AdvFuncKindTable = new Dictionary<E_ADVFUNC_KIND, AdvancedFunction>() {
      {E_ADVFUNC_KIND.e_ADVFUNC_KIND_ADJUST_BRIGHTNESS, AdvancedFunction.AdjustBrightness},
      {E_ADVFUNC_KIND.e_ADVFUNC_KIND_ADJUST_BW_THRESHOLD, AdvancedFunction.AdjustBlackAndWhiteThreshold },
      {E_ADVFUNC_KIND.e_ADVFUNC_KIND_ADJUST_CONTRAST, AdvancedFunction.AdjustContrast },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_ADJUST_GAMMA, AdvancedFunction.AdjustGamma },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_AUTO_ADJUST_BRIGHTNESS, AdvancedFunction.AutoAdjustBrightness },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_AUTO_DESKEW, AdvancedFunction.AutoDeskew },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_AUTO_DISCARD_BLANK, AdvancedFunction.AutoDiscardBlank },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_AUTO_ROTATE, AdvancedFunction.AutoRotate },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_AUTO_SIZE, AdvancedFunction.AutoSize },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_COMPLETION_1TO2, AdvancedFunction.Completion1To2 },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_COMPLETION_2IN1, AdvancedFunction.Completion2in1 },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_DOUBLE_FEED_DETECTION, AdvancedFunction.DoubleFeedDetection },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_ROTATE_IMAGE, AdvancedFunction.RotateImage },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_SPECIFY_DROP_OUT_COLOR, AdvancedFunction.SpecifyDropOutColor },
      { E_ADVFUNC_KIND.e_ADVFUNC_KIND_UNKNOWN, AdvancedFunction.Unknown }
    };

    /// <summary>
    /// Covers all ten E_DROPOUT_COLOR members. SetAdvFuncList uses it in reverse to send the
    /// ticket's drop-out color.
    /// </summary>
    public static Dictionary<E_DROPOUT_COLOR, ScanDropColor> DropOutColorTable = new Dictionary<E_DROPOUT_COLOR, ScanDropColor>()
    {
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_BLACK, ScanDropColor.Black },
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_BLUE, ScanDropColor.Blue },
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_CYAN, ScanDropColor.Cyan },
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_GREEN, ScanDropColor.Green },
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_MAGENTA, ScanDropColor.Magenta },
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_NONE, ScanDropColor.None },
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_RED, ScanDropColor.Red },
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_UNKNOWN, ScanDropColor.Unknown },
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_WHITE, ScanDropColor.White },
      { E_DROPOUT_COLOR.e_DROPOUT_COLOR_YELLOW, ScanDropColor.Yellow }
    };

    /// <summary>
    /// Holds two pairings, none and ultrasonic. SetAdvFuncList uses it in reverse to send the
    /// ticket's detection setting.
    /// </summary>
    public static Dictionary<E_DOUBLE_FEED_DETECTION, ScanDoubleFeedDetection> DoubleFeedDetectionTable = new Dictionary<E_DOUBLE_FEED_DETECTION, ScanDoubleFeedDetection>() {
      { E_DOUBLE_FEED_DETECTION.e_DOUBLE_FEED_DETECTION_NONE, ScanDoubleFeedDetection.None },
      { E_DOUBLE_FEED_DETECTION.e_DOUBLE_FEED_DETECTION_ULTRASONIC, ScanDoubleFeedDetection.UltraSonic }
    };

    /// <summary>
    /// Covers all four paper sources and is used in reverse when building S_SCAN_PARAMETER.
    /// </summary>
    public static Dictionary<E_PAPER_SOURCE, ScanPaperSource> PaperSourceTable = new Dictionary<E_PAPER_SOURCE, ScanPaperSource>() {
      { E_PAPER_SOURCE.e_PAPER_SOURCE_AUTO, ScanPaperSource.Auto },
      { E_PAPER_SOURCE.e_PAPER_SOURCE_ADF , ScanPaperSource.ADF },
      { E_PAPER_SOURCE.e_PAPER_SOURCE_FB , ScanPaperSource.FB },
      { E_PAPER_SOURCE.e_PAPER_SOURCE_UNKNOWN , ScanPaperSource.Unknown }      
    };

    public static Dictionary<E_COLOR_TYPE, ScanColor> ColorTypeTable = new Dictionary<E_COLOR_TYPE, ScanColor>() {
      { E_COLOR_TYPE.e_COLOR_TYPE_BW, ScanColor.BlackAndWhite },
      { E_COLOR_TYPE.e_COLOR_TYPE_GRAY, ScanColor.Gray },
      { E_COLOR_TYPE.e_COLOR_TYPE_TRUE_GRAY, ScanColor.TrueGray },
      { E_COLOR_TYPE.e_COLOR_TYPE_24_BIT, ScanColor.Color24bit },
      { E_COLOR_TYPE.e_COLOR_TYPE_AUTO, ScanColor.Auto }
    };

    /// <summary>
    /// Used forward to list supported save formats and in reverse to send the ticket's transfer
    /// file type.
    /// </summary>
    public static Dictionary<E_FILE_TYPE, FileType> FileTypeTable = new Dictionary<E_FILE_TYPE, FileType>() {
      { E_FILE_TYPE.e_FILE_TYPE_BMP, FileType.BMP },
      { E_FILE_TYPE.e_FILE_TYPE_JPG, FileType.JPEG },
      { E_FILE_TYPE.e_FILE_TYPE_PDF, FileType.PDF },
      { E_FILE_TYPE.e_FILE_TYPE_PNG, FileType.PNG },
      { E_FILE_TYPE.e_FILE_TYPE_TIFF, FileType.TIFF }
    };

    public static Dictionary<E_MULTIPLE_PAGE_SAVE_METHOD, MultiplePagesSave> MultiplePageSaveMethodTable = new Dictionary<E_MULTIPLE_PAGE_SAVE_METHOD, MultiplePagesSave>() {
      { E_MULTIPLE_PAGE_SAVE_METHOD.e_MULTIPLE_PAGE_SAVE_METHOD_MULTI, MultiplePagesSave.AllPagesToOneFile },
      { E_MULTIPLE_PAGE_SAVE_METHOD.e_MULTIPLE_PAGE_SAVE_METHOD_SINGLE, MultiplePagesSave.SinglePageToOneFile },
      { E_MULTIPLE_PAGE_SAVE_METHOD.e_MULTIPLE_PAGE_SAVE_METHOD_UNKNOWN, MultiplePagesSave.Unknown }
    };

    /// <summary>
    /// Used in reverse by SetParameter as the last native setting it pushes.
    /// </summary>
    public static Dictionary<E_TRANSFER_MODE, DataTransferMode> TransferModeTable = new Dictionary<E_TRANSFER_MODE, DataTransferMode>() {
      { E_TRANSFER_MODE.e_TRANSFER_MODE_FILE, DataTransferMode.File },
      { E_TRANSFER_MODE.e_TRANSFER_MODE_MEMORY , DataTransferMode.Memory },
      { E_TRANSFER_MODE.e_TRANSFER_MODE_NATIVE , DataTransferMode.Native },
      { E_TRANSFER_MODE.e_TRANSFER_MODE_UNKNOWN , DataTransferMode.Unknown }
    };

    public static Dictionary<E_FILE_NAME_DUPLICATE, NameDuplicateRule> FileNameDuplicateTable = new Dictionary<E_FILE_NAME_DUPLICATE, NameDuplicateRule>() {
      { E_FILE_NAME_DUPLICATE.e_FILE_NAME_DUPLICATE_NOT_SAVE, NameDuplicateRule.NotSave },
      { E_FILE_NAME_DUPLICATE.e_FILE_NAME_DUPLICATE_OVERWRITE, NameDuplicateRule.Overwrite },
      { E_FILE_NAME_DUPLICATE.e_FILE_NAME_DUPLICATE_SERIAL, NameDuplicateRule.AutoSerial },
      { E_FILE_NAME_DUPLICATE.e_FILE_NAME_DUPLICATE_UNKNOWN, NameDuplicateRule.Unknown }
    };

    /// <summary>
    /// Holds four status pairings and none for the unknown status. WaitForComplete compares status
    /// values directly rather than through this table.
    /// </summary>
    public static Dictionary<E_STATUS_CODE, ScanState> StatusCodeTable = new Dictionary<E_STATUS_CODE, ScanState>() {
      { E_STATUS_CODE.e_STATUS_CODE_ERR, ScanState.ErrorOthers },
      { E_STATUS_CODE.e_STATUS_CODE_IDLE, ScanState.InIdling },
      { E_STATUS_CODE.e_STATUS_CODE_PREPARING, ScanState.InPreparing },
      { E_STATUS_CODE.e_STATUS_CODE_SCANNING, ScanState.InProcessing },
    };

    /// <summary>
    /// Covers all fifteen E_ERR_CODE members. e_ERR_NOT_FOUND becomes ErrorConnectionFailure, and
    /// both e_ERR_FAILURE and WaitForComplete's replacement for a success read during an error both
    /// end as ErrorOthers.
    /// </summary>
    public static Dictionary<E_ERR_CODE, ScanState> ErrCodeTable = new Dictionary<E_ERR_CODE, ScanState>() {
      { E_ERR_CODE.e_NO_ERROR, ScanState.Success },
      { E_ERR_CODE.e_ERR_INVALID_PARAM, ScanState.ErrorInvalidParam },
      { E_ERR_CODE.e_ERR_NOT_FOUND, ScanState.ErrorConnectionFailure },
      { E_ERR_CODE.e_ERR_NOT_AVAILABLE, ScanState.ErrorUnavailableFunction },
      { E_ERR_CODE.e_ERR_INVALID_FILE_NAME, ScanState.ErrorInvalidFileName },
      { E_ERR_CODE.e_ERR_INVALID_FOLDER_NAME, ScanState.ErrorInvalidFolderName },
      { E_ERR_CODE.e_ERR_LOW_MEMORY, ScanState.ErrorLowMemory },
      { E_ERR_CODE.e_ERR_PAPER_JAM, ScanState.ErrorPaperJam },
      { E_ERR_CODE.e_ERR_PAPER_DOUBLEFEED, ScanState.ErrorPaperDoubleFeed },
      { E_ERR_CODE.e_ERR_FILE_WRITE, ScanState.ErrorFileWrite },
      { E_ERR_CODE.e_ERR_FILE_WRITE_ALREADY_EXIST, ScanState.ErrorFileWriteAlreadyExist },
      { E_ERR_CODE.e_ERR_DEVICE_OFFLINE, ScanState.ErrorDeviceOffline },
      { E_ERR_CODE.e_ERR_CONVERT, ScanState.ErrorConvert },
      { E_ERR_CODE.e_NO_ERROR_CANCEL, ScanState.ErrorCancel },
      { E_ERR_CODE.e_ERR_FAILURE, ScanState.ErrorOthers },
    };

    /// <summary>
    /// Used in reverse by SetAdvFuncList to send the ticket's fixed rotation.
    /// </summary>
    public static Dictionary<E_ROTATE_DEGREE, RotateDegree> RotateDegreeTable = new Dictionary<E_ROTATE_DEGREE, RotateDegree>() {
      { E_ROTATE_DEGREE.e_ROTATE_DEGREE_UNKNOWN, RotateDegree.Unknown },
      { E_ROTATE_DEGREE.e_ROTATE_DEGREE_CLOCKWISE_90, RotateDegree._90 },
      { E_ROTATE_DEGREE.e_ROTATE_DEGREE_CLOCKWISE_180, RotateDegree._180 },
      { E_ROTATE_DEGREE.e_ROTATE_DEGREE_CLOCKWISE_270, RotateDegree._270 }
    };
    #endregion - Table -

    #region - Stracture -
    /// <summary>
    /// Passed by ref to the native advanced-function setter. C# structs default to sequential
    /// layout, so the field order here must follow the native struct exactly.
    /// </summary>
    public struct S_ADV_FUNC
    {
      public E_DOUBLE_FEED_DETECTION doubleFeedDetection;
      public E_AUTO_SCAN_SIZE autoSize;
      public E_AUTO_DESKEW autoDeskew;
      public int autoDiscardBlank;
      public E_DROPOUT_COLOR dropOutColor;
      public E_AUTO_ROTATE autoRotate;
      public E_ROTATE_DEGREE rotateDegree;
      public E_COMPLETION_2IN1 completion2in1;
      public E_COMPLETION_1TO2 completion1to2;
    }

    /// <summary>
    /// ConvertToSDKScanArea always fills this struct with pixel values. Here, length is the
    /// vertical extent, taken from ScanArea.Height.
    /// </summary>
    public struct S_AREA
    {
      public float x;
      public float y;
      public float width;
      public float length;
      public E_UNIT unit;
    }

    /// <summary>
    /// freeSize is a pointer to an S_SIZE in unmanaged memory. SetScanParameter allocates both this
    /// struct and that S_SIZE, then frees both after the native call returns.
    /// </summary>
    public struct S_DOCUMENT_SIZE
    {
      public E_DOC_SIZE stylizedSize;
      public IntPtr freeSize;
    }

    public struct S_DUPLEX_SCAN
    {
      public E_DUPLEX_SCAN duplexScan;
      public E_DUPLEX_ROTATION duplexRotation;
    }

    /// <summary>
    /// fileNameRule carries the D_FILE_NAME_RULE_ bit flags, not an enum. SetFileParameter marshals
    /// the whole struct into a freshly allocated buffer.
    /// </summary>
    public struct S_FILE_PARAMETER
    {
      public E_FILE_TYPE fileType;
      public E_MULTIPLE_PAGE_SAVE_METHOD multiplePageSaveMethod;
      public string folderName;
      public string fileName;
      public UInt32 fileNameRule;
      public E_FILE_NAME_DUPLICATE fileNameDuplicate;
    }

    /// <summary>
    /// Filled through a ref parameter by GetScannedImage. memory is a native pointer, not a managed
    /// buffer.
    /// </summary>
    public struct S_IMAGE_INFO
    {
      public UInt32 bytesPerRow;
      public UInt32 width;
      public UInt32 height;
      public UInt32 bitDepth;
      public UInt32 xOffset;
      public UInt32 yOffset;
      public UInt32 bytesWritten;
      public IntPtr memory;
    }

    /// <summary>
    /// Brightness, contrast and threshold are 16-bit. SetImgQualityAdjustFuncList casts the
    /// ticket's values down, so values outside -32768..32767 wrap, for example 40000 becomes
    /// -25536.
    /// </summary>
    public struct S_IMG_QUALITY_ADJUST_FUNC
    {
      public Int16 brightness;
      public Int16 contrast;
      public E_AUTO_BRIGHTNESS autoBrightness;
      public Int16 bwThreshold;
      public float gamma;
    }

    public struct S_RESOLUTION
    {
      public UInt32 xResolution;
      public UInt32 yResolution;
    }

    public struct S_SCAN_DEV_SETTING
    {
      public UInt32 length;
      public IntPtr hSettingData;
    }

    /// <summary>
    /// Four of these fields are pointers to separately allocated unmanaged structs. They are valid
    /// only until SetScanParameter's finally block frees them.
    /// </summary>
    public struct S_SCAN_PARAMETER
    {
      public IntPtr resolution;
      public E_COLOR_TYPE colorType;
      public IntPtr documentSize;
      public IntPtr scanArea;
      public IntPtr duplexScan;
      public Int16 scanPage;
      public E_PAPER_SOURCE paperSource;
    }

    /// <summary>
    /// Each bool is marshalled as one byte through I1, instead of the default 4-byte BOOL for bool
    /// fields.
    /// </summary>
    public struct S_SCAN_START_PARAMETER
    {
      [MarshalAs(UnmanagedType.I1)] public bool showUI;
      [MarshalAs(UnmanagedType.I1)] public bool showProgressBar;
      [MarshalAs(UnmanagedType.I1)] public bool async;
    }

    public struct S_SIZE
    {
      public float width;
      public float length;
      public E_UNIT unit;
    }

    /// <summary>
    /// Three pointer-and-count pairs filled by one native call. GetSupportedSettingsList reads each
    /// pointer as an array holding that many elements.
    /// </summary>
    public struct S_SUPPORTED_SETTINGS_LIST
    {
      public IntPtr opticalResolution;
      public UInt32 opticalResolutionNum;
      public IntPtr colorType;
      public UInt32 colorTypeNum;
      public IntPtr docSize;
      public UInt32 docSizeNum;
    }
    #endregion - Stracture -

    #region - DLL import -
    /// <summary>
    /// Returns a pointer to an array of pointers to ANSI device-name strings, plus the number of
    /// entries. EnumerateScanners walks that array.
    /// </summary>
    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE GetScanDevList(out IntPtr scanDevList, ref UInt32 foundDevNum);

    /// <summary>
    /// With the default DllImport character set, the device name is marshalled as an ANSI char
    /// pointer.
    /// </summary>
    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE SetActiveScanDev(string pScanDev);

    /// <summary>
    /// Takes raw pointers to caller-supplied S_SIZE and S_RESOLUTION buffers, and returns duplex
    /// support through an out bool.
    /// </summary>
    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE GetDeviceInformation(IntPtr pMaxSize, IntPtr pOpticalResolution, out bool pDuplexScan);

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE GetSupportedSettingsList(ref S_SUPPORTED_SETTINGS_LIST supportedSettingsList);

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE GetSupportedFileTypeList(out IntPtr pSuppotedFileTypeList, ref UInt32 listNum);

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE GetSupportedAdvFuncList(out IntPtr pSuppotedExtensionList, ref UInt32 listNum);

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE SetTransferMode(E_TRANSFER_MODE transferMode);

    /// <summary>
    /// Takes a pointer to a fully built S_SCAN_PARAMETER. The private overload with a ScanTicket
    /// parameter builds it, and C# tells the two apart by parameter type.
    /// </summary>
    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE SetScanParameter(IntPtr pScanParam);

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE SetImgQualityAdjustFuncList(ref S_IMG_QUALITY_ADJUST_FUNC imeQualityAdjustFunc);

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE SetAdvFuncList(ref S_ADV_FUNC advFunc);

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE SetFileParameter(IntPtr pFileParam);

    /// <summary>
    /// A ref bool in P/Invoke marshals by default as a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE CheckDocumentExist(ref bool existDocument);

    /// <summary>
    /// The public StartScan(bool) overload builds the S_SCAN_START_PARAMETER buffer this import
    /// expects.
    /// </summary>
    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE StartScan(IntPtr scanStartParameter);

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE AbortScan();

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE GetScannedImage(ref S_IMAGE_INFO imageInfo);

    /// <summary>
    /// The page count comes back through a ref UInt32. Both WaitForComplete and the file watcher
    /// ignore this call's return code.
    /// </summary>
    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE GetScannedPageNum(ref UInt32 scannedPageNum);

    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_STATUS_CODE GetCurrentStatus();

    /// <summary>
    /// Returns the error code of the current or last scan. WaitForComplete calls it on every
    /// polling cycle.
    /// </summary>
    [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
    private static extern E_ERR_CODE GetScanResult();
    #endregion - DLL import -

    #region - public method -

    /// <summary>
    /// Appends names to the caller's list without clearing it first. A null list fails on the first
    /// Add, and the catch turns that into ErrorOthers; with zero devices found, the list is never
    /// touched.
    /// </summary>
    public static ScanServiceResult EnumerateScanners(ref List<string> devices)
    {
      try {
        IntPtr scanDevList;
        UInt32 foundDevNum = 0;
        var e = GetScanDevList(out scanDevList, ref foundDevNum);
        if (e != E_ERR_CODE.e_NO_ERROR) {
          return new ScanServiceResult() {
            State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
            Detail = "[Native Library Error] : API has failed to get any scanners.",
            ErrorLocation = new StackTrace()
          };
        }
        //read the pointers to name strings from ScanDevList and convert them to string names
        for (int i = 0; i < foundDevNum; i++) {
          // Entry i sits at byte offset i * IntPtr.Size. In a 64-bit process, entry 2 is read at
          // byte 16, then converted as a null-terminated ANSI string.
          string devName = Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(scanDevList, i * IntPtr.Size));
          devices.Add(devName);
        }
        // A default-constructed result stands for success on every success path in this class.
        return new ScanServiceResult();
      } catch (Exception ex) {
        // Any managed exception, including a failure to load the native library, is written to the
        // console and returned as ErrorOthers, with the exception's own stack trace.
        Console.WriteLine(ex.Message);
        return new ScanServiceResult() {
          State = ScanState.ErrorOthers,
          Detail = ex.Message,
          ErrorLocation = new StackTrace(ex)
        };
      }
    }    

    /// <summary>
    /// Sets every out value to null or false first, so callers get defined values on every path.
    /// This name also matches the import, and the overload is picked by the out parameter types.
    /// </summary>
    private static E_ERR_CODE GetDeviceInformation(out RectSize maxDocSize, out Resolution optRes, out bool duplex)
    {
      maxDocSize = null;
      optRes = null;
      duplex = false;
      var maxSizePtr = IntPtr.Zero;
      var optResPtr = IntPtr.Zero;

      // The finally block frees whatever buffers were allocated, even if marshalling or conversion
      // throws.
      try {
        var getAdditionalInfo = false;
        var maxSize = new S_SIZE();
        var opticalRes = new S_RESOLUTION();
        if (getAdditionalInfo) {
          maxSizePtr = Marshal.AllocHGlobal(Marshal.SizeOf(maxSize));
          optResPtr = Marshal.AllocHGlobal(Marshal.SizeOf(opticalRes));
        }
        var e = GetDeviceInformation(maxSizePtr, optResPtr, out duplex);
        if (e == E_ERR_CODE.e_NO_ERROR) {
          if (getAdditionalInfo) {
            Marshal.PtrToStructure(maxSizePtr, maxSize);
            maxDocSize = ConvertToADKScanSize(maxSize);
            Marshal.PtrToStructure(optResPtr, opticalRes);
            optRes = new Resolution();
            optRes.XDpi = (Int32)opticalRes.xResolution;
            optRes.YDpi = (Int32)opticalRes.yResolution;
          }
        }
        return e;
      } finally {
        // IntPtr.Zero marks a buffer that was never allocated, so only real allocations are freed.
        if (maxSizePtr != IntPtr.Zero)
          Marshal.FreeHGlobal(maxSizePtr);
        if (optResPtr != IntPtr.Zero)
          Marshal.FreeHGlobal(optResPtr);
      }
    }

    /// <summary>
    /// Fills the three caller-owned lists in place, so none of them may be null. The unsafe
    /// modifier is needed for sizeof on the struct. On a native error, the lists are left as they
    /// were.
    /// </summary>
    private unsafe static E_ERR_CODE GetSupportedSettingsList(List<Resolution> resolutions, List<ScanColor> scanColors, List<DocumentSize> documentSizes)
    {
      var supportedSettingsList = new S_SUPPORTED_SETTINGS_LIST();
      var e = GetSupportedSettingsList(ref supportedSettingsList);

      if (e == E_ERR_CODE.e_NO_ERROR) {
        for (int i = 0; i < (int)supportedSettingsList.opticalResolutionNum; i++) {
          // Each S_RESOLUTION is 8 bytes (two UInt32), so entry i starts at i * 8; entry 3, for
          // example, is read at byte 24.
          var res = (S_RESOLUTION)Marshal.PtrToStructure(supportedSettingsList.opticalResolution + i * sizeof(S_RESOLUTION), typeof(S_RESOLUTION));
          resolutions.Add(new Resolution() { XDpi = (int)res.xResolution, YDpi = (int)res.yResolution });
        }
        for (int i = 0; i < (int)supportedSettingsList.colorTypeNum; i++) {
          // Color codes are 4-byte ints, so entry i is read at byte i * 4.
          var ct = (E_COLOR_TYPE)Marshal.ReadInt32(supportedSettingsList.colorType, i * 4);
          scanColors.Add(ScanUtil.Convert<E_COLOR_TYPE, ScanColor>(ct, ColorTypeTable));
        }
        for (int i = 0; i < (int)supportedSettingsList.docSizeNum; i++) {
          var ds = ScanUtil.Convert<E_DOC_SIZE, DocumentSize>((E_DOC_SIZE)Marshal.ReadInt32(supportedSettingsList.docSize, i * 4), DocSizeTable);
          // Unknown sizes are dropped, so the capabilities list holds only named sizes. Advanced
          // functions and file types keep every entry.
          if (ds != DocumentSize.Unknown) {
            documentSizes.Add(ds);
          }
        }
      }

      return e;
    }

    /// <summary>
    /// Appends each native file-type code, converted through FileTypeTable, to the caller's list.
    /// The list is left unchanged on error.
    /// </summary>
    private static E_ERR_CODE GetSupportedFileTypeList(List<FileType> saveFileTypes)
    {
      IntPtr pSuppotedFileTypeList;
      UInt32 listNum = 0;
      var e = GetSupportedFileTypeList(out pSuppotedFileTypeList, ref listNum);

      if (e == E_ERR_CODE.e_NO_ERROR) {
        for (int i = 0; i < (int)listNum; i++) {
          var ft = (E_FILE_TYPE)Marshal.ReadInt32(pSuppotedFileTypeList, i * 4);
          saveFileTypes.Add(ScanUtil.Convert<E_FILE_TYPE, FileType>(ft, FileTypeTable));
        }
      }

      return e;
    }

    /// <summary>
    /// Same pattern as the file-type list. Each 4-byte function code is mapped through
    /// AdvFuncKindTable, and unknown entries are kept.
    /// </summary>
    private static E_ERR_CODE GetSupportedAdvFuncList(List<AdvancedFunction> advancedFunctions)
    {
      IntPtr pSuppotedExtensionList;
      UInt32 listNum = 0;
      var e = GetSupportedAdvFuncList(out pSuppotedExtensionList, ref listNum);

      if (e == E_ERR_CODE.e_NO_ERROR) {
        for (int i = 0; i < (int)listNum; i++) {
          var ext = (E_ADVFUNC_KIND)Marshal.ReadInt32(pSuppotedExtensionList, i * 4);
          advancedFunctions.Add(ScanUtil.Convert<E_ADVFUNC_KIND, AdvancedFunction>(ext, AdvFuncKindTable));
        }
      }

      return e;
    }

    /// <summary>
    /// Queries run in a fixed order, and the first native failure ends the method with a state
    /// taken from ErrCodeTable plus a message naming the step. The capabilities object is published
    /// only after every query succeeds.
    /// </summary>
    public static ScanServiceResult GetScanCapabilities(string scanner, out ScanCapabilities capabilities)
    {
      ScanCapabilities scanCap = null;
      try {
        var cap = new ScanCapabilities();
        var e = E_ERR_CODE.e_NO_ERROR;

        // This must come first: the queries that follow take no device argument and act on
        // whichever device is active.
        e = SetActiveScanDev(scanner);
        if (e != E_ERR_CODE.e_NO_ERROR) {
          return new ScanServiceResult() {
            State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
            Detail = string.Format("[Native Library Error] : API has failed to set {0} as active", scanner),
            ErrorLocation = new StackTrace()
          };
        }

        RectSize maxSize;
        Resolution optRes;
        bool duplexScan;
        e = GetDeviceInformation(out maxSize, out optRes, out duplexScan);
        if (e != E_ERR_CODE.e_NO_ERROR) {
          return new ScanServiceResult() {
            State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
            Detail = string.Format("[Native Library Error] : API has failed to get hardware capabilities of {0}.", scanner),
            ErrorLocation = new StackTrace()
          };
        }
        cap.MaxCustomDocumentSize = maxSize;
        cap.OpticalResolution = optRes;
        cap.DuplexSupport = duplexScan;

        cap.Resolutions = new List<Resolution>();
        cap.Colors = new List<ScanColor>();
        var documents = new List<DocumentSize>();
        // Resolutions and colors are written straight into cap. Document sizes go into a separate
        // list that is later stored under the Auto paper source.
        e = GetSupportedSettingsList(cap.Resolutions, cap.Colors, documents);
        if (e != E_ERR_CODE.e_NO_ERROR) {
          return new ScanServiceResult() {
            State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
            Detail = string.Format("[Native Library Error] : API has failed to get supported settings information of {0}.", scanner),
            ErrorLocation = new StackTrace()
          };
        }

        cap.SaveFileTypes = new List<FileType>();
        e = GetSupportedFileTypeList(cap.SaveFileTypes);
        if (e != E_ERR_CODE.e_NO_ERROR) {
          return new ScanServiceResult() {
            State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
            Detail = "[Native Library Error] : API has failed to get supported file types to save scanned result as file.",
            ErrorLocation = new StackTrace()
          };
        }

        cap.AdvancedFunctions = new List<AdvancedFunction>();
        e = GetSupportedAdvFuncList(cap.AdvancedFunctions);
        if (e != E_ERR_CODE.e_NO_ERROR) {
          return new ScanServiceResult() {
            State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
            Detail = string.Format("[Native Library Error] : API has failed to get advanced functions supported by {0}", scanner),
            ErrorLocation = new StackTrace()
          };
        }

        // Only one paper-source key is filled, so sizes are not split by source.
        cap.DocumentSizes = new Dictionary<ScanPaperSource, List<DocumentSize>>();
        cap.DocumentSizes.Add(ScanPaperSource.Auto, documents);
        cap.ScanPagesSpecifySupport = false;
        // File is the only mode listed, which matches CreateManager, the only place a result
        // manager is built for any mode.
        cap.DataTransferModes = new List<DataTransferMode>() { DataTransferMode.File };
        cap.AvailableCheckDocumentPaperSources = new List<ScanPaperSource>();

        scanCap = cap;
        return new ScanServiceResult();
      } catch (Exception ex) {
        Console.WriteLine(ex.Message);
        return new ScanServiceResult() {
          State = ScanState.ErrorOthers,
          Detail = ex.Message,
          ErrorLocation = new StackTrace(ex)
        };
      } finally {
        // Runs on every path, so the out value is null after any early return or exception and
        // holds the filled object only on full success.
        capabilities = scanCap;
      }
    }

    /// <summary>
    /// exists starts as false and keeps that value if the native call throws or fails before
    /// writing it.
    /// </summary>
    public static ScanServiceResult CheckDocumentExistOnADF(out bool exists)
    {
      exists = false;

      try {
        // The code is converted before checking, so success is tested as ScanState.Success rather
        // than as e_NO_ERROR.
        ScanState e =  ScanUtil.Convert<E_ERR_CODE, ScanState>(CheckDocumentExist(ref exists), ErrCodeTable);
        if (e != ScanState.Success) {
          return new ScanServiceResult() {
            State = e,
            Detail = "[Native Library Error] : API has failed to check if any documents exists on your PaperSource.",
            ErrorLocation = new StackTrace()
          };
        }
        return new ScanServiceResult();
      } catch (Exception ex) {
        Console.WriteLine(ex.Message);
        return new ScanServiceResult() {
          State = ScanState.ErrorOthers,
          Detail = ex.Message,
          ErrorLocation = new StackTrace(ex)
        };
      }
    }

    /// <summary>
    /// The folder falls back to the ticket's CacheDir when no SaveFolder is set.
    /// FileTransferManager watches the same expression, so both must stay in step.
    /// </summary>
    private static E_ERR_CODE SetFileParameter(ScanTicket ticket)
    {
      var fileParamPtr = IntPtr.Zero;

      try {
        var savefolder = ticket.FileTransferSetting.SaveFolder ?? ticket.CacheDir;
        var pFileParam = new S_FILE_PARAMETER();
        pFileParam.fileType = ScanUtil.ConvertBack(ticket.FileTransferSetting.TransferFileType, FileTypeTable);
        pFileParam.multiplePageSaveMethod = ScanUtil.ConvertBack(ticket.FileTransferSetting.SaveMethod, MultiplePageSaveMethodTable);
        pFileParam.folderName = savefolder.FullName;
        pFileParam.fileName = ticket.FileTransferSetting.BaseFileName;
        // For example, Date sends 0x01, Time sends 0x03 (date plus time bits) and Serial sends
        // 0x04; any other rule sends 0xFFFFFFFF.
        switch (ticket.FileTransferSetting.NameRule) {
          case FileNameRule.None:
            pFileParam.fileNameRule = D_FILE_NAME_RULE_NONE;
            break;
          case FileNameRule.Date:
            pFileParam.fileNameRule = D_FILE_NAME_RULE_DATE;
            break;
          case FileNameRule.Time:
            pFileParam.fileNameRule = D_FILE_NAME_RULE_DATE | D_FILE_NAME_RULE_TIME;
            break;
          case FileNameRule.Serial:
            pFileParam.fileNameRule = D_FILE_NAME_RULE_SERIAL;
            break;
          case FileNameRule.Unknown:
          default:
            pFileParam.fileNameRule = D_FILE_NAME_RULE_UNKNOWN;
            break;
        }
        pFileParam.fileNameDuplicate = ScanUtil.ConvertBack(ticket.FileTransferSetting.DuplicateRule, FileNameDuplicateTable);
        // fDeleteOld is false because the buffer is fresh memory with no earlier structure in it
        // to release.
        fileParamPtr = Marshal.AllocHGlobal(Marshal.SizeOf(pFileParam));
        Marshal.StructureToPtr(pFileParam, fileParamPtr, false);
        return SetFileParameter(fileParamPtr);
      } finally {
        if (fileParamPtr != IntPtr.Zero)
          Marshal.FreeHGlobal(fileParamPtr);
      }
    }

    /// <summary>
    /// Builds five nested unmanaged structs plus the outer S_SCAN_PARAMETER that points at them.
    /// All six buffers are freed in the finally block once the native call returns, so the pointers
    /// are not valid after this method.
    /// </summary>
    private static E_ERR_CODE SetScanParameter(ScanTicket ticket)
    {
      var resPtr = IntPtr.Zero;
      var docSizePtr = IntPtr.Zero;
      var duplexScanPtr = IntPtr.Zero;
      var cdocPtr = IntPtr.Zero;
      var docAreaPtr = IntPtr.Zero;
      var paramPtr = IntPtr.Zero;

      try {
        #region - set 1 -
        var res = new S_RESOLUTION();
        res.xResolution = (UInt32)ticket.ScanResolution.XDpi;
        res.yResolution = (UInt32)ticket.ScanResolution.YDpi;
        resPtr = Marshal.AllocHGlobal(Marshal.SizeOf(res));
        Marshal.StructureToPtr(res, resPtr, false);

        // Built for every ticket. For sizes other than a custom size with CustomSize set, it is a
        // zeroed struct.
        var cdoc = ConvertToSDKScanSize(ticket.DocumentSize);
        cdocPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cdoc));
        Marshal.StructureToPtr(cdoc, cdocPtr, false);

        var doc = new S_DOCUMENT_SIZE();
        doc.stylizedSize = ScanUtil.ConvertBack(ticket.DocumentSize.SizeType, DocSizeTable);
        doc.freeSize = cdocPtr;
        docSizePtr = Marshal.AllocHGlobal(Marshal.SizeOf(doc));
        Marshal.StructureToPtr(doc, docSizePtr, false);

        var dup = new S_DUPLEX_SCAN();
        // Duplex.None switches duplex off. LongEdge sends no tumble, and any other duplex value
        // sends tumble.
        if (ticket.ScanDuplex == Duplex.None) {
          dup.duplexScan = E_DUPLEX_SCAN.e_DUPLEX_SCAN_OFF;
          dup.duplexRotation = E_DUPLEX_ROTATION.e_DUPLEX_ROTATION_UNKNOWN;
        } else {
          dup.duplexScan = E_DUPLEX_SCAN.e_DUPLEX_SCAN_ON;
          dup.duplexRotation = ticket.ScanDuplex == Duplex.LongEdge ? E_DUPLEX_ROTATION.e_DUPLEX_ROTATION_NO_TUMBLE : E_DUPLEX_ROTATION.e_DUPLEX_ROTATION_TUMBLE;
        }
        duplexScanPtr = Marshal.AllocHGlobal(Marshal.SizeOf(dup));
        Marshal.StructureToPtr(dup, duplexScanPtr, false);

        // The area is scaled with the ticket's own scan resolution, so millimetre and milli-inch
        // areas become pixel counts at the DPI that will be scanned.
        var area = ConvertToSDKScanArea(ticket.Area, ticket.ScanResolution);
        docAreaPtr = Marshal.AllocHGlobal(Marshal.SizeOf(area));
        Marshal.StructureToPtr(area, docAreaPtr, false);

        var param = new S_SCAN_PARAMETER();
        param.resolution = resPtr;
        param.colorType = ScanUtil.ConvertBack<E_COLOR_TYPE, ScanColor>(ticket.ColorType, ColorTypeTable);
        param.documentSize = docSizePtr;
        param.duplexScan = duplexScanPtr;
        param.scanArea = docAreaPtr;
        // Cast to 16 bits, so page counts above 32767 wrap.
        param.scanPage = (short)ticket.ScanPages;
        param.paperSource = ScanUtil.ConvertBack(ticket.PaperSource, PaperSourceTable);
        paramPtr = Marshal.AllocHGlobal(Marshal.SizeOf(param));
        Marshal.StructureToPtr(param, paramPtr, false);
        #endregion - set 1 -

        // The nested buffers stay allocated until this call returns, because the outer struct only
        // holds their addresses.
        return SetScanParameter(paramPtr);
      } finally {
        if (resPtr != IntPtr.Zero)
          Marshal.FreeHGlobal(resPtr);
        if (docSizePtr != IntPtr.Zero)
          Marshal.FreeHGlobal(docSizePtr);
        if (duplexScanPtr != IntPtr.Zero)
          Marshal.FreeHGlobal(duplexScanPtr);
        if (cdocPtr != IntPtr.Zero)
          Marshal.FreeHGlobal(cdocPtr);
        if (docAreaPtr != IntPtr.Zero)
          Marshal.FreeHGlobal(docAreaPtr);
        if (paramPtr != IntPtr.Zero)
          Marshal.FreeHGlobal(paramPtr);
      }
    }

    /// <summary>
    /// SetParameter reaches this only when ImageQualitySetting is non-null. The struct is passed by
    /// ref, so no unmanaged buffer is needed.
    /// </summary>
    private static E_ERR_CODE SetImgQualityAdjustFuncList(ScanTicket ticket)
    {
      var pImeQualityAdjustFunc = new S_IMG_QUALITY_ADJUST_FUNC();
      pImeQualityAdjustFunc.autoBrightness = ticket.ImageQualitySetting.AutoBrightness ? E_AUTO_BRIGHTNESS.e_AUTO_BRIGHTNESS_ON : E_AUTO_BRIGHTNESS.e_AUTO_BRIGHTNESS_OFF;
      pImeQualityAdjustFunc.brightness = (Int16)ticket.ImageQualitySetting.Brightness;
      pImeQualityAdjustFunc.bwThreshold = (Int16)ticket.ImageQualitySetting.BWThreashold;
      pImeQualityAdjustFunc.contrast = (Int16)ticket.ImageQualitySetting.Contrast;
      pImeQualityAdjustFunc.gamma = ticket.ImageQualitySetting.Gamma;
      return SetImgQualityAdjustFuncList(ref pImeQualityAdjustFunc);
    }

    /// <summary>
    /// SetParameter reaches this only when AdvancedSetting is non-null. Each bool becomes the
    /// matching ON or OFF member, and enum settings go through the lookup tables.
    /// </summary>
    private static E_ERR_CODE SetAdvFuncList(ScanTicket ticket)
    {
      var pAdvFunc = new S_ADV_FUNC();
      pAdvFunc.doubleFeedDetection = ScanUtil.ConvertBack<E_DOUBLE_FEED_DETECTION, ScanDoubleFeedDetection>(ticket.AdvancedSetting.DoubleFeedDetection, DoubleFeedDetectionTable);
      pAdvFunc.autoSize = ticket.AdvancedSetting.AutoSize ? E_AUTO_SCAN_SIZE.e_AUTO_SCAN_SIZE_ON : E_AUTO_SCAN_SIZE.e_AUTO_SCAN_SIZE_OFF;
      pAdvFunc.autoDeskew = ticket.AdvancedSetting.AutoDeskew ? E_AUTO_DESKEW.e_AUTO_DESKEW_ON : E_AUTO_DESKEW.e_AUTO_DESKEW_OFF;
      pAdvFunc.autoDiscardBlank = ticket.AdvancedSetting.AutoDiscardBlank ? D_AUTODISCARD : D_DISABLEDISCARD;
      pAdvFunc.dropOutColor = ScanUtil.ConvertBack(ticket.AdvancedSetting.DropOutColor, DropOutColorTable);
      pAdvFunc.autoRotate = ticket.AdvancedSetting.AutoRotate ? E_AUTO_ROTATE.e_AUTO_ROTATE_ON : E_AUTO_ROTATE.e_AUTO_ROTATE_OFF;
      pAdvFunc.rotateDegree = ScanUtil.ConvertBack(ticket.AdvancedSetting.Degree, RotateDegreeTable);
      // Only FrontOnLeft turns two-in-one completion on; every other Scan2in1Method value sends
      // OFF.
      pAdvFunc.completion2in1 = ticket.AdvancedSetting.Completion2in1 == Scan2in1Method.FrontOnLeft ? E_COMPLETION_2IN1.e_COMPLETION_2IN1_ON : E_COMPLETION_2IN1.e_COMPLETION_2IN1_OFF;
      pAdvFunc.completion1to2 = ticket.AdvancedSetting.Completion1To2 ? E_COMPLETION_1TO2.e_COMPLETION_1TO2_ON : E_COMPLETION_1TO2.e_COMPLETION_1TO2_OFF;
      return SetAdvFuncList(ref pAdvFunc);
    }

    /// <summary>
    /// Pushes settings in a fixed order and stops at the first native failure. Settings already
    /// pushed stay in the library, so a failed call can leave some of the ticket applied.
    /// </summary>
    public static ScanServiceResult SetParameter(ScanTicket ticket)
    {
      try {
        var e = E_ERR_CODE.e_NO_ERROR;

        e = SetScanParameter(ticket);
        if (e != E_ERR_CODE.e_NO_ERROR) {
          return new ScanServiceResult() {
            State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
            Detail = "[Native Library Error] : API has failed to set scan parameters in advance of executing scan.",
            ErrorLocation = new StackTrace()
          };
        }
        
        if (ticket.ImageQualitySetting != null) {
          e = SetImgQualityAdjustFuncList(ticket);
          if (e != E_ERR_CODE.e_NO_ERROR) {
            return new ScanServiceResult() {
              State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
              Detail = "[Native Library Error] : API has failed to set image quality parameters in advance of executing scan.",
              ErrorLocation = new StackTrace()
            };
          }
        }

        if (ticket.AdvancedSetting != null) {
          e = SetAdvFuncList(ticket);
          if (e != E_ERR_CODE.e_NO_ERROR) {
            return new ScanServiceResult() {
              State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
              Detail = "[Native Library Error] : API has failed to set advanced settings in advance of executing scan.",
              ErrorLocation = new StackTrace()
            };
          }
        }

        // File parameters are sent only in File mode, and always before the transfer mode is set.
        if (ticket.TransferMode == DataTransferMode.File) {
          e = SetFileParameter(ticket);
          if (e != E_ERR_CODE.e_NO_ERROR) {
            return new ScanServiceResult() {
              State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
              Detail = "[Native Library Error] : API has failed to set file transfer settings in advance of executing scan.",
              ErrorLocation = new StackTrace()
            };
          }
        }

        // Runs for every mode, after all other settings.
        e = SetTransferMode(ScanUtil.ConvertBack(ticket.TransferMode, TransferModeTable));
        if (e != E_ERR_CODE.e_NO_ERROR) {
          return new ScanServiceResult() {
            State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
            Detail = "[Native Library Error] : API has failed to set transfer mode in advance of executing scan.",
            ErrorLocation = new StackTrace()
          };
        }

        return new ScanServiceResult();
      } catch (Exception ex) {
        Console.WriteLine(ex.Message);
        return new ScanServiceResult() {
          State = ScanState.ErrorOthers,
          Detail = ex.Message,
          ErrorLocation = new StackTrace(ex)
        };
      }
    }

    /// <summary>
    /// The native UI and progress bar are always turned off; only the async flag comes from the
    /// caller.
    /// </summary>
    public static ScanServiceResult StartScan(bool requestAsync)
    {
      var startParPtr = IntPtr.Zero;
      try {
        var startPar = new S_SCAN_START_PARAMETER();
        startPar.async = requestAsync;
        startPar.showUI = false;
        startPar.showProgressBar = false;
        startParPtr = Marshal.AllocHGlobal(Marshal.SizeOf(startPar));
        Marshal.StructureToPtr(startPar, startParPtr, false);

        var e = StartScan(startParPtr);
        if (e != E_ERR_CODE.e_NO_ERROR) {
          return new ScanServiceResult() {
            State = ScanUtil.Convert<E_ERR_CODE, ScanState>(e, ErrCodeTable),
            Detail = "[Native Library Error] : API has failed to start scanning.",
            ErrorLocation = new StackTrace()
          };
        }
        return new ScanServiceResult();
      } catch (Exception ex) {
        Console.WriteLine(ex.Message);
        return new ScanServiceResult() {
          State = ScanState.ErrorOthers,
          Detail = ex.Message,
          ErrorLocation = new StackTrace(ex)
        };
      } finally {
        // The start-parameter buffer is freed on every path once StartScan has returned.
        if (startParPtr != IntPtr.Zero)
          Marshal.FreeHGlobal(startParPtr);
      }
    }

    /// <summary>
    /// The native result code is discarded, and exceptions are only written to the console, so the
    /// caller gets no signal that cancelling failed.
    /// </summary>
    public static void CancelScan()
    {
      try {
        AbortScan();
      } catch (Exception ex) {
        Console.WriteLine(ex.Message);
      }
    }

    #endregion - public method -

    #region - private method -

    /// <summary>
    /// A null area yields a zeroed struct whose unit field is 0, the millimetre member. A non-null
    /// area is always sent in pixels.
    /// </summary>
    private static S_AREA ConvertToSDKScanArea(ScanArea area, Resolution res)
    {
      var s = new S_AREA();
      if (area != null) {
        var x = (float)area.X;
        var y = (float)area.Y;
        var width = (float)area.Width;
        var length = (float)area.Height;
        // Millimetres are converted with dpi / 25.4; for example, 210 mm at 300 dpi becomes 210 *
        // 300 / 25.4 ≈ 2480.3 pixels.
        if (area.Unit == ScanArea.ScanUnit.Millimeter) {
          x = x * ((float)res.XDpi / 25.4f);
          y = y * ((float)res.YDpi / 25.4f);
          width = width * ((float)res.XDpi / 25.4f);
          length = length * ((float)res.YDpi / 25.4f);
        } else if(area.Unit == ScanArea.ScanUnit.MilliInch) {
          // Milli-inch values are scaled by dpi / 1000. For example, 10000 at 300 dpi becomes
          // 3000.
          x = x * ((float)res.XDpi / 1000f);
          y = y * ((float)res.YDpi / 1000f);
          width = width * ((float)res.XDpi / 1000f);
          length = length * ((float)res.YDpi / 1000f);
        }
        // Units other than millimetre and milli-inch are passed through unscaled but still
        // labelled as pixels.
        s.x = x;
        s.y = y;
        s.width = width;
        s.length = length;
        s.unit = E_UNIT.e_UNIT_PIXEL;
      }
      return s;
    }

    /// <summary>
    /// Only a custom size with CustomSize set produces non-zero values; every other ticket sends a
    /// zeroed struct. Micrometres are divided by 1000, so 210000 becomes 210 mm, and any other unit
    /// is sent as if it were already millimetres.
    /// </summary>
    private static S_SIZE ConvertToSDKScanSize(ScanDocument document)
    {
      var s = new S_SIZE();
      if (document.SizeType == DocumentSize.Custom && document.CustomSize != null) {
        float width = document.CustomSize.Width;
        float length = document.CustomSize.Height;
        var unit = E_UNIT.e_UNIT_MM;
        if (document.CustomSize.Unit == MeasurementUnit.Micrometer) {
          width = width / 1000f;
          length = length / 1000f;
          unit = E_UNIT.e_UNIT_MM;
        }
        s.width = width;
        s.length = length;
        s.unit = unit;
      }
      return s;
    }

    /// <summary>
    /// The Int32 casts truncate toward zero, so a width of 215.9 becomes 215.
    /// </summary>
    private static RectSize ConvertToADKScanSize(S_SIZE size)
    {
      var width = size.width;
      var length = size.length;
      var unit = MeasurementUnit.Millimeter;
      if (size.unit == E_UNIT.e_UNIT_INCH) {
        width *= 1000f;
        length *= 1000f;
        unit = MeasurementUnit.Micrometer;
      }
      return new RectSize() { Width = (Int32)width, Height = (Int32)length, Unit = unit };
    }

    #endregion - private method -

    #region - class -
    /// <summary>
    /// Base for objects that wait on a running scan. Subclasses set _complete when they have
    /// delivered the last result, and WaitForComplete reads it to stop polling.
    /// </summary>
    internal abstract class ScanResultManager : IDisposable
    {
      protected bool _complete = false;
      protected ScanTicket _ticket;
      protected ScanResultCallback _callback;

      protected ScanResultManager(ScanTicket ticket, ScanResultCallback callback)
      {
        _ticket = ticket;
        _callback = callback;
      }

      /// <summary>
      /// Returns null for every transfer mode except File, so callers must handle a missing
      /// manager.
      /// </summary>
      public static ScanResultManager CreateManager(ScanTicket ticket, ScanResultCallback callback)
      {
        if (ticket.TransferMode == DataTransferMode.File) {
          return new FileTransferManager(ticket, callback);
        } else {
          return null;
        }
      }

      /// <summary>
      /// Polls every 100 ms until the token is cancelled or a subclass sets _complete. A non-zero
      /// scan result, an error or unknown status, or an idle device with zero scanned pages ends
      /// the wait with a failure. An idle device that has pages keeps polling until the watcher
      /// finishes.
      /// </summary>
      public async Task<ScanServiceResult> WaitForComplete(CancellationToken token)
      {
        while (!token.IsCancellationRequested && !_complete) {
          // The delay comes first, so the first check happens 100 ms after the call. Cancelling
          // during the delay makes Task.Delay throw a TaskCanceledException, which propagates out
          // of this method.
          await Task.Delay(100, token);
          // The error code is checked before the status, so a device that reports idle alongside
          // an error still fails here.
          var errCode = SDKDLLWrapper.GetScanResult();
          if (errCode != E_ERR_CODE.e_NO_ERROR) {
            return new ScanServiceResult() {
              State = ScanUtil.Convert<E_ERR_CODE, ScanState> (errCode, ErrCodeTable),
              Detail = "[Native Library Error] : API has received error from scanner.",
              ErrorLocation = new StackTrace()
            };
          }
          var status = SDKDLLWrapper.GetCurrentStatus();
          if (status == E_STATUS_CODE.e_STATUS_CODE_ERR || status == E_STATUS_CODE.e_STATUS_CODE_UNKNOWN) {
            // The result is read again. If it reports success despite the error status,
            // ErrorOthers is substituted so the failure is not reported as success.
            var state = ScanUtil.Convert<E_ERR_CODE, ScanState>(SDKDLLWrapper.GetScanResult(), ErrCodeTable);
            return new ScanServiceResult() {
              State = state == ScanState.Success ? ScanState.ErrorOthers : state,
              Detail = "[Native Library Error] : API has failed to scan.",
              ErrorLocation = new StackTrace()
            };
          }
          if (status == E_STATUS_CODE.e_STATUS_CODE_IDLE) {
            UInt32 scannedPageNum = 0;
            // If this call fails, scannedPageNum stays 0, which leads into the no-results branch.
            SDKDLLWrapper.GetScannedPageNum(ref scannedPageNum);
            if (scannedPageNum < 1) {
              var state = ScanUtil.Convert<E_ERR_CODE, ScanState>(SDKDLLWrapper.GetScanResult(), ErrCodeTable);
              return new ScanServiceResult() {
                State = state == ScanState.Success ? ScanState.ErrorOthers : state,
                  Detail = "[Native Library Error] : Scanning could not get any results.",
                ErrorLocation = new StackTrace()
              };  
            }
          }
        }
        // Reached when _complete was set or the token was cancelled between delays. Both cases
        // return the default result.
        return new ScanServiceResult();
      }


      #region - IDosable -
      private bool disposed = false;
      /// <summary>
      /// Calls the virtual Dispose(true), then suppresses the finalizer because cleanup has already
      /// run.
      /// </summary>
      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      // Protected implementation of Dispose pattern.
      protected virtual void Dispose(bool disposing)
      {
        // The base holds no resources, so it only records that disposal happened.
        if (disposed)
          return;

        disposed = true;
      }

      ~ScanResultManager()
      {
        Dispose(false);
      }
      #endregion - IDosable -
    }

    /// <summary>
    /// Delivers each scanned page by watching the output folder for newly created files and passing
    /// each one to the callback. The last file, judged against the native page count, carries a
    /// default result and sets _complete.
    /// </summary>
    internal class FileTransferManager : ScanResultManager
    {
      private FileSystemWatcher _watcher;

      public FileTransferManager(ScanTicket ticket, ScanResultCallback callback) : base(ticket, callback)
      {
        // index is captured by the event handler and counts files seen across all events. It
        // becomes each page's 1-based PageIndex.
        var index = 0;
        _watcher = new FileSystemWatcher();
        // Watches the same folder that SetFileParameter sends to the library: SaveFolder, or
        // CacheDir when that is null.
        _watcher.Path = (_ticket.FileTransferSetting.SaveFolder ?? _ticket.CacheDir).FullName;
        // The filter comes from the ticket's file type, so only files of that type raise events.
        _watcher.Filter = ScanUtil.GetFilter(ticket.FileTransferSetting.TransferFileType);
        _watcher.EnableRaisingEvents = true;
        _watcher.IncludeSubdirectories = false;
        // The handler runs on a watcher thread, not on the caller's thread.
        _watcher.Created += ((s, e) => {
          UInt32 fileNum = 0;
          // The native page count is read again at each event, because it grows while the scan
          // runs.
          SDKDLLWrapper.GetScannedPageNum(ref fileNum);
          var result = new ScannedImage() { ImagePath = new System.IO.FileInfo(e.FullPath), OriginalMemory = null, PageIndex = ++index };
          // With a native count of 3, files 1 and 2 are reported as InProcessing and file 3 as
          // final. If the count still reads 0 at the first event, index 1 is not below 0, so that
          // first file is treated as final.
          if (index < fileNum) {
            _callback.ScanResultCallback(new ScanServiceResult() {  State = ScanState.InProcessing}, result);
          } else {
            _callback.ScanResultCallback(new ScanServiceResult(), result);
            // WaitForComplete reads this flag on its next polling cycle and returns success.
            _complete = true;
          }
        });
      }

      #region - IDosable -
      private bool disposed = false;
      /// <summary>
      /// Releases the watcher only on the explicit Dispose path. The finalizer passes false and
      /// leaves managed objects alone.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
        if (disposed)
          return;
        if (disposing && _watcher != null) {
          _watcher.Dispose();
          _watcher = null;
        }
        disposed = true;
      }

      /// <summary>
      /// Runs only if Dispose was not called. It passes false, so the watcher is not touched here.
      /// </summary>
      ~FileTransferManager()
      {
        Dispose(false);
      }
      #endregion - IDosable -
    }

    #endregion - class -
  }
}
