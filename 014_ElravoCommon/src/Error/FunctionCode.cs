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
        /// Every function code is a multiple of 65536 (LoadFileFromLocal = 25 × 65536,
        /// FirmwareUpdate = 41 × 65536), so it sits in bits 16 to 31. That leaves bits 0 to 15 for
        /// MinorCode, whose largest value is Success = 0xffff. MajorCode starts at 2^32 and
        /// PlatformCode uses multiples of 2^48. WebStorageService is written in hex: 0x00240000 =
        /// 36 × 65536. Factors run up to Asis = 255. The multipliers have gaps (25 jumps to 32), so
        /// a new value needs an unused multiple of 65536 that stays below 2^32.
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

    }
}
