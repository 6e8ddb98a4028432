/*
 * Lists function codes for the error system, each a function number times 65536, so every value
 * has its low 16 bits clear and, for numbers up to 255, fits below bit 24. Numbers 1 to 47 name
 * the main functions with gaps at 10 to 15 and 26 to 31, 48 to 124 cover ADK, common and other
 * areas, and 254 and 255 are Debug and Asis. App and the members from ADK_PRINT on reuse existing
 * values under other names, so several names share one number.
 */
namespace Elravo.Common.Error
{
    /// <summary>
    /// Function code.
    /// </summary>
    public enum FunctionCode : ulong
    {
        /// <summary>
        /// 未設定
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// 印刷
        /// </summary>
        Print = 65536, 
        /// <summary>
        /// スキャン
        /// </summary>
        Scan = 131072,
        /// <summary>
        /// FAX
        /// </summary>
        FAX = 196608,
        /// <summary>
        /// デバイス情報読み取り
        /// </summary>
        Query = 262144,
        /// <summary>
        /// デバイス情報設定
        /// </summary>
        DataControl = 327680,
        /// <summary>
        /// 検索系
        /// </summary>
        Discovery = 393216, 
        /// <summary>
        /// One Drive
        /// </summary>
        OneDrive = 458752,
        /// <summary>
        /// Google Drive
        /// </summary>
        GoogleDrive = 524288,
        /// <summary>
        /// ドキュメント変換機能
        /// </summary>
        DocumentConvert = 589824,
        /// <summary>
        /// ImageConvert 
        /// </summary>
        ImageConvert = 1048576,
        /// <summary>
        /// PrintPreview
        /// </summary>
        PrintPreview = 1114112,
        /// <summary>
        /// PlatformInfo 
        /// </summary>
        PlatformInfo = 1179648,
        /// <summary>
        /// WorkFlowHelper
        /// </summary>
        WorkFlowHelper = 1245184,
        /// <summary>
        /// Setup
        /// </summary>
        Setup = 1310720,
        /// <summary>
        /// 印刷をローカルにiOS System
        /// </summary>
        SaveFileToLocal = 1376256,
        /// <summary>
        /// ファイル入出力
        /// </summary>
        FileIO = 1441792,
        /// <summary>
        /// "アプリケーションから開く"アクション
        /// </summary>
        OpenByApplication = 1507328,
        /// <summary>
        /// メール送信API         
        /// </summary>
        SendEmail = 1572864,           
        /// <summary>
        /// LoadFileFromLocal is 25 * 65536 and has no summary; the following block restarts at 32 *
        /// 65536 with ImageEditor and runs by steps of 65536 to SaveFileToSharePointOnline at 47 *
        /// 65536, WebStorageService being written in hex as 0x00240000, that is 36 * 65536.
        /// </summary>
        LoadFileFromLocal = 1638400,     
        ///<summary>
        ///ImageEditor
        ///</summary>
        ImageEditor = 2097152,
        ///<summary>
        ///BarcodeReader
        ///</summary>
        BarcodeReader = 2162688,
        ///<summary>
        ///BOC
        ///</summary>
        Boc = 2228224,
        ///<summary>
        ///ESPrint
        ///</summary>
        ESPrint = 2293760,
        ///<summary>
        ///WebStorage
        ///</summary>
        WebStorageService = 0x00240000,
        /// <summary>
        /// クラウドストレージ保存
        /// </summary>
        SaveFileToCloud = 2424832,
        /// <summary>
        /// SharePoint保存
        /// </summary>
        SaveFileToSharePoint =2490368,
        ///<summary>
        ///コピー
        ///</summary>
        Copy = 2555904,
        /// <summary>
        /// HttpToUsbBridge
        /// </summary>
        HttpToUsbBridge = 2621440, 
        ///<summary>
        /// Update
        ///</summary>
        FirmwareUpdate = 2686976,
        ///<summary>
        /// FirmwareUpdateSetup
        ///</summary>
        FirmwareUpdateSetup = 2752512,
        /// <summary>
        /// Set area
        /// </summary>
        MetadataAreaSpecifying = 2818048,
        ///<summary>
        /// SaveFileToFTPServer
        ///</summary>
        SaveFileToFTPServer = 2883584,
        ///<summary>
        /// SeparationSetting
        ///</summary>
        SeparationSetting = 2949120,
        /// <summary>
        /// SaveFileToEmail
        /// </summary>
        SaveFileToEmail = 3014656,
        /// <summary>
        /// SaveFileToSharePointOnline
        /// </summary>
        SaveFileToSharePointOnline = 3080192,
        /// <summary>
        /// Debug
        /// </summary>
        Debug = 254*65536,
        /// <summary>
        /// Asis
        /// </summary>
        Asis = 255*65536,
        /// <summary>
        /// ADK codes run from 48 to 55 times 65536, just above SaveFileToSharePointOnline at 47, so
        /// none collides with the main functions.
        /// </summary>
        ADK = 48*65536,
        ADK_FAX_TX = 49*65536,
        ADK_FUNCINFO_PRINT = 50*65536,
        ADK_QUERY_NO = 51*65536,
        ADK_WRAPPER = 52*65536,
        ADKBoc = 53*65536,
        AdkDiscoveryMethod = 54*65536,
        ADKPrint = 55*65536,
        /// <summary>
        /// App is an alias of Debug, 254 * 65536, and not a separate number.
        /// </summary>
        App = Debug,
        /// <summary>
        /// From Common at 60 up to WFExceptionJob at 124 the numbers rise with gaps, and none
        /// repeats a number in 1 to 55 or 254 to 255.
        /// </summary>
        Common = 60*65536,
        Common_ElravoCore = 61*65536,
        CommonCore = 62*65536,
        Core = 63*65536,
        CORE_FUNCTION_CODE = 64*65536,
        DateHolderAccessFailure = 67*65536,
        DEFAULT_ADK = 68*65536,
        Device = 69*65536,
        DeviceManagement = 70*65536,
        DEVICESTATUSPROVIDER = 71*65536,
        Driver = 73*65536,
        ELRAVO_BASE = 75*65536,
        ELRAVO_SYSTEM = 77*65536,
        ExecutionEnvironmentInfo = 80*65536,
        FileOutputFailure = 89*65536,
        General = 92*65536,
        JobOutput = 98*65536,
        MS_Analyze_Infomation = 101*65536,
        /// <summary>
        /// None is 102 * 65536 and is distinct from Undefined, which is 0.
        /// </summary>
        None = 102*65536,
        NorviRex = 103*65536,
        RDMC_CORE_JOB_SDK = 110*65536,
        S00 = 111*65536,
        SGC = 119*65536,
        UnitTest = 122*65536,
        PushScanSaveFile = 123*65536,
        WFExceptionJob = 124*65536,
        /// <summary>
        /// Aliases from here to the end add no new values; calling ToString on a shared value may
        /// return any one of its names, which .NET leaves unspecified.
        /// </summary>
        ADK_PRINT = ADKPrint,
        DATA_CONTROL = DataControl,
        DATACONTROL = DataControl,
        DEVICE = Device,
        ONEDRIVE = OneDrive,
        OPEN_BY_APPLICATION = OpenByApplication,
        QUERY = Query,
        SCAN = Scan,
        F_OUPUT_SAVE_FILE_TO_LOCAL_CODE = SaveFileToLocal,
        /// <summary>
        /// JOB_SCAN, FC_ADF_SCAN and SCAN all equal Scan, 2 * 65536, so comparisons between them
        /// are always true.
        /// </summary>
        JOB_SCAN = Scan,
        FC_ADF_SCAN = Scan,
        LOCAL = SaveFileToLocal,
        JOB_OUTPUT_SAVE_FILE_TO_LOCAL = SaveFileToLocal,
        FC_SAVE_IMAGE_TO_LOCAL = SaveFileToLocal,
        SaveFileToLocalDirectory = SaveFileToLocal,
        CLOUD = SaveFileToCloud,
        OPENBY = OpenByApplication,
        JOB_OUTPUT_OPEN_BY_APPLICATION = OpenByApplication,
        FC_EXTERNAL_APPLICATION = OpenByApplication,
        EMAIL = SendEmail,
        SENDMAILBYSMTP = SendEmail,
        JOB_OUTPUT_SEND_EMAIL = SendEmail,
        /// <summary>
        /// SENDTOEMAIL equals SaveFileToEmail at 46 * 65536, while EMAIL, SENDMAILBYSMTP and
        /// JOB_OUTPUT_SEND_EMAIL equal SendEmail at 24 * 65536.
        /// </summary>
        SENDTOEMAIL = SaveFileToEmail,
        SaveFileToEmailExecutor = SaveFileToEmail,
        SAVETOFTP = SaveFileToFTPServer,
        Job_SaveToFTP_Execute = SaveFileToFTPServer,
        FTPServiceProvider = SaveFileToFTPServer,
        SaveFileToSharePointOnlineExecutor = SaveFileToSharePointOnline,
        /// <summary>
        /// The two SharePoint families differ: SaveFileToSharePointOnlineExecutor is 47 * 65536,
        /// while the next three are SaveFileToSharePoint at 38 * 65536.
        /// </summary>
        WorkflowSaveFileToSharePoint = SaveFileToSharePoint,
        CloudSharePointService = SaveFileToSharePoint,
        SHAREPOINT = SaveFileToSharePoint,
        /// <summary>
        /// These print-related names all resolve to Print, 1 * 65536.
        /// </summary>
        FC_WF_PRINT_JOB = Print,
        PrintBase = Print,
        PrintProvider = Print,
        FaxTXBase = FAX,
        FaxTxProvider = FAX,
        DataControlBase = DataControl,
        DataControlFunctions = DataControl,
        DiscoverBase = Discovery,
        SEARCHER = Discovery,
        ESPrintBase = ESPrint,
        FunctionBocProvider = Boc,
        BarcodeReadingJob = BarcodeReader,
        /// <summary>
        /// Image names split between ImageEditor at 32 * 65536 and ImageConvert at 16 * 65536.
        /// </summary>
        RDMC_CORE_JOB_IMAGE_COMPOSITING = ImageEditor,
        Editor_Common_ImageEditor = ImageEditor,
        RDMC_CORE_JOB_CONVERT_IMAGE = ImageConvert,
        LIB_WINDOWS_IMAGE_CONVERTER = ImageConvert,
        TransferImageFormat = ImageConvert,
        FileConverter = DocumentConvert,
        OfficeConverter = DocumentConvert,
        ELRAVO_FUNC_OFFICE = DocumentConvert,
        /// <summary>
        /// WF_EXEC_INPUT_LOCAL equals LoadFileFromLocal, 25 * 65536; the trailing comma is allowed
        /// and adds no member.
        /// </summary>
        WF_EXEC_INPUT_LOCAL = LoadFileFromLocal,

    }
}
