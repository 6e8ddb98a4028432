/*
 * Defines one ulong error-code enum that splits each value into two parts. The bits from 16 up
 * name a domain, which is the operation such as print, scan, fax or a save target. The low 16 bits
 * name a reason, so (ulong)code >> 16 gives the domain and (ulong)code & 0xFFFF gives the reason.
 * Reason numbers recur across domains under matching names: 0x0011 is a cancel in print, scan, fax
 * and setup, and a domain's success code sets all 16 reason bits. Many members are second names
 * for a value already present, either by repeating the literal or by naming another member, so ==,
 * switch and ToString cannot tell them apart. The Shift enum holds the bit offsets for this split.
 */
using System;

namespace Elravo.Common.Error
{
    /// <summary>
    /// 各種エラーはここに記載していく
    /// 16進数のビットフラグで構成する
    /// 末尾4桁：エラーの理由（プリンタ内部エラー、ネットワークエラー、ユーザー操作による起因など）
    /// 上位桁:ドメイン(PRINT,SCAN,TRANSFER,etc・・)
    /// </summary>
    [Flags]
    public enum ElravoCoreErrorCode : ulong
    {
        #region 共通
        /// <summary>
        /// Zero has no domain and no reason, so it matches no operation. Because this is a [Flags]
        /// enum, HasFlag with this member is true for every value, so test it with == instead.
        /// </summary>
        UndefinedError = 0x00000000000000,
        #endregion

        #region 印刷関連のエラー
        /// <summary>
        /// Each domain's success code is its domain number with all 16 reason bits set. Here the
        /// print domain is 0x0001, so success is 0x1FFFF. Failure codes in the same domain keep the
        /// domain and carry a reason below 0xFFFF.
        /// </summary>
        PrintSuccess = 0x0000000001ffff,                      // 成功
        /// <summary>
        /// Layout example: 0x10005 splits into domain 0x0001 (print) and reason 0x0005. The same
        /// reason 0x0005 marks a paper jam in scan (0x20005) and copy (0x270005).
        /// </summary>
        PrintPaperJam = 0x000000000010005,                    // 用紙詰まり
        /// <summary>
        /// 0x1001A is print domain 0x0001 with reason 0x001A. ScanArgumentNull (0x2001A),
        /// QueryArgumentNull (0x4001A) and FaxTxArgumentNull (0x3001A) share that reason, and
        /// PrintNullArgument further down is a second name for this exact value.
        /// </summary>
        PrintArgumentNull = 0x00000000001001A,                // 入力引数の値が指定されていない、または null 
        /// <summary>
        /// Reason 0x0016 stands for an invalid parameter in every domain. Only the domain part
        /// differs, for example 0x20016 for scan and 0x60016 for discovery.
        /// </summary>
        PrintInvalidParam = 0x000000000010016,                // 無効なパラメータ
        /// <summary>
        /// Reason 0x0011 is the cancel reason across domains: scan 0x20011, copy 0x270011,
        /// discovery 0x60011, fax 0x30011. A caller that tests for a cancel has to compare against
        /// the member of the right domain.
        /// </summary>
        PrintCanceled = 0x000000000010011,                    // キャンセル
        /// <summary>
        /// Reason 0x0012 appears only here and in ScanCanceledByOther (0x20012), so it is kept
        /// apart from the plain cancel reason 0x0011.
        /// </summary>
        PrintCanceledByOther = 0x000000000010012,             // 外部アプリによるキャンセル
        /// <summary>
        /// PrintConnectionError further down is a second name for this value, 0x10014.
        /// PrintCommunicationError is a different code, 0x10045, with reason 0x0045, so the two
        /// compare unequal.
        /// </summary>
        PrintConnectionFailure = 0x000000000010014,           // ネットワーク通信障害
        /// <summary>
        /// Reason 0x000E reports low memory in many domains. PrintMemoryFullError, declared further
        /// down, names this same 0x1000E.
        /// </summary>
        PrintLowMemory = 0x00000000001000E,                   // メモリ不足
        /// <summary>
        /// Reason 0x0013 marks an unsupported device, and FaxTxNotSupportDevice (0x30013) and
        /// DataControlNotSupportDevice (0x50013) reuse it. BocErrorRequestNoSuchName also carries
        /// reason 0x0013, but in domain 0x0022.
        /// </summary>
        PrintUnsupportedDevice = 0x000000000010013,           // 機種未対応
        /// <summary>
        /// Reason 0x001D is the unsupported-file-type reason. With domain 0xFE it becomes
        /// FileTypeNotSupported and UnSupportedFileType, which share 0xFE001D.
        /// </summary>
        PrintUnsupportedFileType = 0x00000000001001D,         // ファイルフォーマット未対応
        /// <summary>
        /// Reason 0x001F, operation not allowed, also appears as ScanProhibitOperation,
        /// QueryProhibitOperation, FaxTxProhibitOperation and, in domain 0xFE, as
        /// ProhibitOperation.
        /// </summary>
        PrintProhibitOperation = 0x00000000001001F,           // 操作が許可されていない
        /// <summary>
        /// Reason 0x0018 is the catch-all reason, for example 0x20018 for scan and 0x90018 for
        /// document conversion. OtherError and Other are 0xFE0018.
        /// </summary>
        PrintOtherError = 0x000000000010018,                  // 上記エラー以外
        /// <summary>
        /// Leading zeros do not change the value. This literal is 0x1000D: domain 0x0001, reason
        /// 0x000D.
        /// </summary>
        PrintInProcessing = 0x000000000001000D,               // Rodem上ですでに他の印刷が実行中
        /// <summary>
        /// Short and long literals are the same kind of code. 0x10009 is print domain 0x0001 with
        /// reason 0x0009.
        /// </summary>
        PrintDeviceOffline = 0x10009,                         // 機器がオフラインです
        /// <summary>
        /// Reason 0x0031, function not ready, recurs as ScanFunctionNotReady,
        /// DocumentConvertFunctionNotReady and SetupFunctionNotReady.
        /// </summary>
        PrintFunctionNotReady = 0x10031,                      // 機能が利用可能な状態でない
        /// <summary>
        /// 0x01002E is the same value as 0x1002E. Reason 0x002E is shared with scan, copy, setup,
        /// query and the bridge, and with fax and data control under the name DeviceIsNotFound.
        /// </summary>
        PrintDeviceUnreachable = 0x01002E,                    // 機器が存在しないか、指定されたアドレスが間違っている
        /// <summary>
        /// Reason 0x0028, network unavailable, recurs in scan, discovery, fax, data control and
        /// SharePoint. NetworkUnavailable and NetworkUnavailableError both name 0xFE0028.
        /// </summary>
        PrintNetworkUnavailable = 0x010028,                   // ネットワークの接続が無効
        /// <summary>
        /// Reason 0x0034 is the internal-system-error reason in several domains, for example
        /// ScanInternalSystemError 0x20034 and WebStorageServiceInternalSystemError 0x240034.
        /// </summary>
        PrintInternalSystemError = 0x010034,                  // システム内部エラー
        /// <summary>
        /// Reason 0x0035 is used only by this print member in the enum.
        /// </summary>
        PrintImageProcessingFailed = 0x010035,                // 画像データの処理に失敗した
        /// <summary>
        /// 0x010010 is print domain 0x1 with reason 0x0010, the busy reason. It recurs as
        /// ScanDeviceBusy 0x20010, QueryDeviceBusy 0x40010 and ESPrintBusy 0x230010, and as
        /// DeviceIsBusy and ERR_DEVICE_BUSY at 0xFE0010.
        /// </summary>
        PrintDeviceBusy = 0x010010,                           //Device Reject

        #endregion

        #region スキャン関連のエラー
        /// <summary>
        /// The scan domain is 0x0002, so its success code is 0x2FFFF.
        /// </summary>
        ScanSuccess = 0x0002FFFF,                             // 成功
        /// <summary>
        /// Scan reuses print's null-argument reason 0x001A. ScanCannotNull further down is a
        /// separate scan code, 0x204C3, not a second name for this one.
        /// </summary>
        ScanArgumentNull = 0x0002001A,                        // 入力引数の値が指定されていない、または null
        /// <summary>
        /// 0x0002001F is scan domain 0x2 with the shared operation-not-allowed reason 0x001F.
        /// </summary>
        ScanProhibitOperation = 0x0002001F,                   // 公開APIを呼ぶことのできない状態
        /// <summary>
        /// 0x020005 and 0x00020005 are the same value. Width in these literals carries no meaning.
        /// </summary>
        ScanPaperJam = 0x020005,                              // 用紙詰まり
        /// <summary>
        /// Reason 0x0006 is the number right after the plain jam reason 0x0005. The card-slot jams
        /// pair up the same way, with ScanJamInCardSlot at 0x200A3 and its bus-power form at
        /// 0x200A4.
        /// </summary>
        ScanPaperJamWithBusPowerDevice = 0x00020006,          // 用紙詰まり バスパワーによる機器
        /// <summary>
        /// The long run of leading zeros leaves the value at 0x20011. ScanCanceling (0x204C1) and
        /// ScanCanceledByDevice (0x204BF) are distinct scan codes, not second names for this one.
        /// </summary>
        ScanCanceled = 0x000020011,                           // キャンセル
        ScanCanceledByOther = 0x000020012,                    // ほかのアプリでキャンセル
        ScanInvalidParam = 0x00020016,                        // 無効なパラメータ
        /// <summary>
        /// 0x0020014 is 0x20014. Reason 0x0014 is the connection-failure reason that print, copy,
        /// query, fax and data control share.
        /// </summary>
        ScanConnectionFailure = 0x0020014,                    // 通信エラー
        /// <summary>
        /// Reason 0x000A marks a conversion failure. DocumentConvertConvertFailure (0x9000A) uses
        /// it in domain 0x9.
        /// </summary>
        ScanConvertFailure = 0x00002000A,                     // 画像変換に失敗（PDF作成時の中間ファイル生成失敗を含む）
        ScanDeviceOffline = 0x020009,                         // 機器がオフライン
        /// <summary>
        /// Reason 0x0017 is a file-write failure. Image conversion (0x100017), save to local
        /// (0x150017), fax (0x30017) and data control (0x50017) reuse it.
        /// </summary>
        ScanFileWriteFailure = 0x0020017,                     // ファイルの書き込みに失敗
        /// <summary>
        /// Reason 0x0008, file already exists, is also used by DocumentConvertFileAlreadyExist
        /// (0x90008) and SaveFileToSharePointFileAlreadyExist (0x260008).
        /// </summary>
        ScanFileAlreadyExist = 0x000020008,                   // ファイルがすでに存在
        /// <summary>
        /// Reason 0x0004, invalid file path, is shared with SaveFileToLocalInvalidFilePath
        /// (0x150004) and ImageEditorInvalidFilePath (0x200004). JobErrorImagePtah (0x20420) is a
        /// different scan code.
        /// </summary>
        ScanInvalidFilePath = 0x000020004,                    // ファイルパスが無効
        /// <summary>
        /// 0x0002000E is the scan form of the low-memory reason 0x000E.
        /// </summary>
        ScanLowMemory = 0x0002000E,                           // メモリ不足
        /// <summary>
        /// ScanPaperDoubleFeed (0x20007) and SCAN_DoubleFeed (0xFE04B0) are different values in
        /// different domains, so one does not match the other.
        /// </summary>
        ScanPaperDoubleFeed = 0x000020007,                    // 多重給紙
        ScanUnavailableFunction = 0x000020015,                // 接続機器でサポートしていない機能を指定
        /// <summary>
        /// Reasons 0x000B and 0x000C form a pair of device-state scan codes with ScanInPreparing.
        /// </summary>
        ScanInIdling = 0x0002000C,                            // 機器がアイドリング中
        /// <summary>
        /// Reasons 0x000B and 0x000C are used only by these two scan members in this enum.
        /// </summary>
        ScanInPreparing = 0x00002000B,                        // 機器が立ち上げ中
        /// <summary>
        /// Reason 0x000D is shared with PrintInProcessing, DocumentConvertInProcessing,
        /// ImageConvertInProcessing, FaxTxInProcessing, DataControlInProcessing and
        /// ESPrintInProcessing.
        /// </summary>
        ScanInProcessing = 0x00002000D,                       // 処理を受け付けられない
        /// <summary>
        /// Reason 0x001C, no paper, is shared with copy (0x27001C) and ES print (0x23001C). With
        /// domain 0xFE it becomes NoPaperError, which ADF_NO_PAPERS and ERR_NO_PAPER repeat as a
        /// literal.
        /// </summary>
        ScanNoPaper = 0x0002001C,                             // ペーパーなし
        /// <summary>
        /// Reason 0x0001 is the system IO reason. SaveFileToLocalSystemIOError (0x150001) and
        /// FileIOSystemIOError (0x160001) share it.
        /// </summary>
        ScanSystemIOError = 0x000020001,                      // システムエラー
        /// <summary>
        /// Reason 0x0023, file not found, recurs for example in document conversion, image
        /// conversion, save to local, load from local and ES print. FileNotFound and
        /// InputFileNotFound both name 0xFE0023.
        /// </summary>
        ScanFileNotFound = 0x00020023,                        // 指定したファイルが見つからない
        /// <summary>
        /// Reason 0x0019 is the timeout reason. SetupTimeout (0x140019) and DocumentConvertTimeOut
        /// (0x90019) share it, and so do ERR_PROCESS_TIMEOUT and TimeOut at 0xFE0019.
        /// </summary>
        ScanTimeout = 0x0020019,                              // タイムアウト
        /// <summary>
        /// Reason 0x0026 is the permission reason. PermissionDenied and AccessDeniedError both hold
        /// it in domain 0xFE as 0xFE0026.
        /// </summary>
        ScanPermissionDenied = 0x020026,                      // 指定した操作に対する権限がない
        ScanFunctionNotReady = 0x000020031,                   // 要求された機能がレディ状態にない
        /// <summary>
        /// The lowercase hex digit and the leading zeros leave the value at 0x2002E.
        /// </summary>
        ScanDeviceUnreachable = 0x00002002e,                  // 機種が存在しないか指定したアドレスが誤っている
        ScanNetworkUnavailable = 0x000020028,                 // ネットワークの接続が無効
        ScanOtherError = 0x020018,                            // その他
        /// <summary>
        /// ScanInternalSystemError (0x20034) and ScanSystemIOError (0x20001) use different reasons,
        /// so a check for one does not catch the other.
        /// </summary>
        ScanInternalSystemError = 0x000020034,                // 内部処理のエラー
        /// <summary>
        /// 0x020037 is scan domain 0x2 with reason 0x0037, and no other member in this enum uses
        /// that reason.
        /// </summary>
        ScanUnsupportedDeviceParamPassed = 0x020037,          // 機器未対応であるにも関わらず機器未対応のフラグが立って折らず、パラメータが渡されてきた場合
        /// <summary>
        /// The ADF and FB cover-open codes take the consecutive reasons 0x0038 and 0x0039. The
        /// general cover-open reason 0x0058 is a separate number, used by ScanCoverOpen,
        /// CopyCoverOpen and ESPrintCoverOpen.
        /// </summary>
        ScanADFCoverOpen = 0x000020038,                       // ADFのフタが開いて
        ScanFBCoverOpen = 0x000020039,                        // FBのフタが開いて
        ScanDeviceOperation = 0x02003A,                       // デバイスの操作が行われた
        ScanDeviceBusy = 0x00020010,                          // スキャナで既に処理中

        /// <summary>
        /// Reason 0x003B is shown only in the scan domain.
        /// </summary>
        ScanAllPagesBlank = 0x00002003B,                      // 白紙原稿検知でスキャンした原稿がすべて白紙

        /// <summary>
        /// Reasons from 0x0096 up are shown only in the scan domain.
        /// </summary>
        ScanSensorErr = 0x020096,                             // センサーエラー
        /// <summary>
        /// ScanSecureLock (0x20097) is distinct from ERROR_SCAN_SECURE (0xFE03C7) and
        /// ScanSecurityError (0x204E9).
        /// </summary>
        ScanSecureLock = 0x020097,                            // セキュアロック
        /// <summary>
        /// ScanScannerBusy (0x20098) and ScanDeviceBusy (0x20010) are distinct values, so a check
        /// for one busy state does not match the other.
        /// </summary>
        ScanScannerBusy = 0x020098,                           // スキャナ使用中
        /// <summary>
        /// ScanNoCardInCardSlot (0x20099) and NoCardError (0xFE0443) are separate values in
        /// different domains.
        /// </summary>
        ScanNoCardInCardSlot = 0x020099,                      // カードスロットにカードがない
        ScanInvalidAutoScanDuplexRequest = 0x02009A,          // AutoScanDuplexがOKではない状態でADFの両面原稿スキャンを実行しようとした
        ScanInvalidADFBusinessCardScanRequest = 0x0002009B,   // 名刺原稿がセットされていない状態でカードスロット読み取り＋ADFAutoの実行要求があった
        /// <summary>
        /// 0x00002009C is 0x2009C. ScanTooLargeDocumentForDuplex further down uses a different
        /// reason, 0x00B4, so the two compare unequal.
        /// </summary>
        ScanDuplexSizeTooLarge = 0x00002009C,                 // 片面のサイズが420.0 mm以上の用紙に印刷する場合
        /// <summary>
        /// The during and before cover-open codes take the consecutive reasons 0x009D and 0x009E,
        /// so a check for one does not cover the other.
        /// </summary>
        ScanTopCoverOpenDuringCardSlotScanning = 0x00002009D, // カードスロットスキャン中にドキュメント挿入口のフラップがOPENになっている
        ScanTopCoverOpenBeforeCardSlotScanning = 0x00002009E, // カードスロットスキャン開始時にドキュメント挿入口のフラップがOPENになっている
        /// <summary>
        /// 0x0020058 is 0x20058, and its reason 0x0058 sits apart from the 0x009x and 0x00Ax scan
        /// reasons around it. SCAN_CoverOpen near the end of the enum names this same value.
        /// </summary>
        ScanCoverOpen = 0x0020058,                            // FBカバーオープン検出
        /// <summary>
        /// 0x002009F is 0x2009F, scan domain 0x2 and not image editor domain 0x20. Read the digits
        /// after the leading zeros: 0x2009F &gt;&gt; 16 = 0x2.
        /// </summary>
        ScanCardTrayOpen = 0x002009F,                         // カードスロットトレイのオープン検出
        /// <summary>
        /// 0x00200A0 is 0x200A0. CloseCardTrayNotice (0xFE01B6) and OpenCardTrayNotice (0xFE0459)
        /// are separate values in domain 0xFE.
        /// </summary>
        ScanCardTrayClose = 0x00200A0,                        // カードスロットトレイのクローズ検出
        ScanCardInsertDuringADFScanning = 0x00200A1,          // ADFスキャン中にカードスロットにカードを挿入した時
        /// <summary>
        /// ScanUnknown is 0x200A2. UNKNOW and UnknownError use the same reason 0x00A2 in domain
        /// 0xFE, as 0xFE00A2.
        /// </summary>
        ScanUnknown = 0x00200A2,                              // 認識不明
        /// <summary>
        /// ScanJamInCardSlot (0x200A3) is separate from ScanPaperJam (0x20005) and from
        /// PaperJamErrorCard (0xFE045E).
        /// </summary>
        ScanJamInCardSlot = 0x00200A3,                        // カードスロットからの紙詰まり
        ScanJamInCardSlotWithBusPowerDevice = 0x00200A4,      // カードスロット経過からの紙詰まり（バスパワー）
        /// <summary>
        /// The reasons jump from 0x00A4 to 0x00A7 here, because 0x00A5 and 0x00A6 belong to
        /// DataControlBadRequest and the invalid-token members.
        /// </summary>
        ScanSelectedSizeIsTooLarge = 0x00200A7,               // 指定したサイズが読み取り可能サイズを超えている（カードスロット）
        ScanWrongSwitch = 0x00200A8,                          // FB/ADF手差しの切り替え指示忘れ
        ScanInsertPaperIntoBoth = 0x00200A9,                  // ADFに原稿をセットした状態で、scanADFCancel()を呼ばずにFB読み込み開始指示を実行
        /// <summary>
        /// Reasons 0x00AB through 0x00B3 belong to other domains, so the next scan code in this
        /// region, ScanTooLargeDocumentForDuplex, is at 0x00B4.
        /// </summary>
        ScanDeviceInAutoStartScanMode = 0x00200AA,            // 機器が自動スタートスキャンモード（スキャンボタンを押してスキャンを開始するモード）
        ScanTooLargeDocumentForDuplex = 0x00200B4,            // 片面サイズが420.0mm以上の用紙を両面指定してスキャンすると発生する

        // Power
        ScanLowBatteryState = 0x00200B5,                      // 低電源状態によるエラーです。

        /// <summary>
        /// The 0x200BF literal drops the leading zero but is still scan domain 0x0002, reason
        /// 0x00BF.
        /// </summary>
        ScanOverLoaded = 0x200BF,                             // 電源コードが可動部に巻き込まれた場合などに起こる過負荷によるエラー
        /// <summary>
        /// Reasons 0x00C0 to 0x00C4, between ScanOverLoaded (0x00BF) and ScanMissPick, belong to
        /// the copy ink codes, so scan resumes at 0x00C5.
        /// </summary>
        ScanMissPick = 0x200C5,                               // ピックアップローラーのゴムヨレなどによる給紙不良

        /// <summary>
        /// Reason 0x00C6 appears again in the FTP domain (0x2C00C6).
        /// </summary>
        ScanIncorrectUserInfo = 0x00200C6,                    // 認証失敗
        /// <summary>
        /// 0x00200C7 is 0x200C7. ScanIncorrectUserInfo through ScanUnsupportedOS take the
        /// consecutive reasons 0x00C6 to 0x00C9.
        /// </summary>
        ScanLockUserAuthentication = 0x00200C7,               // アカウントロック  ※帳票用
        ScanLoginAnotherUser = 0x0200C8,                      // 他のユーザーがログイン中
        /// <summary>
        /// 0x0200C9 is the last scan code in this region. The scan codes declared later reuse
        /// domain 0x2 with reasons such as 0x0045, 0x01BB and 0x04BC.
        /// </summary>
        ScanUnsupportedOS = 0x0200C9,                         // OSバージョン未対応
        #endregion

        #region コピー関連のエラー
        /// <summary>
        /// The copy domain is 0x0027, so its success code is 0x27FFFF.
        /// </summary>
        CopySuccess = 0x0027FFFF,                             // 成功
        /// <summary>
        /// Copy codes are 0x27 followed by four reason digits, so 0x00270014 is 0x270014, with
        /// reason 0x0014 as in PrintConnectionFailure.
        /// </summary>
        CopyConnectionFailure = 0x00270014,                   // ネットワーク通信障害
        /// <summary>
        /// The extra leading zeros leave the value at 0x27002E, copy domain 0x27 with the
        /// device-unreachable reason 0x002E.
        /// </summary>
        CopyDeviceUnreachable = 0x000027002E,                 // 機器が存在しないか、指定したアドレスが誤っている
        /// <summary>
        /// CopyNoPaperError further down is a second name for this 0x27001C.
        /// </summary>
        CopyNoPaper = 0x0027001C,                             // 用紙なし
        /// <summary>
        /// CopyPaperJamError further down is a second name for this 0x270005.
        /// </summary>
        CopyPaperJam = 0x00270005,                            // 用紙詰まり
        /// <summary>
        /// 0x0002700B6 equals 0x2700B6: copy domain 0x0027, reason 0x00B6.
        /// </summary>
        CopyWrongPaperSize = 0x0002700B6,                     // 指定した用紙がセットされていない
        /// <summary>
        /// Reason 0x00B7 follows CopyWrongPaperSize's 0x00B6, and the extra leading zero does not
        /// change its value.
        /// </summary>
        CopyCoolingDown = 0x0002700B7,                        // 機種の温度による待ち
        /// <summary>
        /// 0x027000E is 0x27000E, with the low-memory reason 0x000E. CopyMemoryFullError further
        /// down names this value.
        /// </summary>
        CopyLowMemory = 0x027000E,                            // メモリ不足
        /// <summary>
        /// CopyCanceled (0x270011), CopyCanceledDuringPrint (0x2701D0) and CopyJobCanceled
        /// (0x2701D5) are three distinct values, so a test for one does not see the others.
        /// </summary>
        CopyCanceled = 0x0000270011,                          // キャンセル
        /// <summary>
        /// Reasons 0x00BA and 0x00BB appear again in the HTTP-to-USB bridge domain (0x2800BA,
        /// 0x2800BB).
        /// </summary>
        CopyBridgeNotExist = 0x0002700BB,                     // ブリッジがインストールされていない
        /// <summary>
        /// CopyBridgeCannotLaunch (0x2700BA) is listed after CopyBridgeNotExist (0x2700BB). Order
        /// in the list has no effect on the values.
        /// </summary>
        CopyBridgeCannotLaunch = 0x0002700BA,                 // ブリッジが起動できない
        /// <summary>
        /// 0x0270018 equals 0x270018, with the catch-all reason 0x0018.
        /// </summary>
        CopyOtherError = 0x0270018,                           // その他
        CopyCoverOpen = 0x0270058,                            // カバーオープン
        /// <summary>
        /// The ink codes take reasons 0x00C0 to 0x00C4 in order. InkOut (0xFE0419) and
        /// CannotDetectCartridge (0xFE01A7) in domain 0xFE are separate values, not second names
        /// for these.
        /// </summary>
        CopyInkEmpty = 0x002700C0,                            // インク切れ
        CopyNoInkCartridge = 0x002700C1,                      // カートリッジ未装着
        CopyCantDetectInkCartridge = 0x002700C2,              // カートリッジ認識不可
        CopyCantDetectRemainInk = 0x002700C3,                 // インク残量検知不可
        CopyBlackOnly = 0x002700C4,                           // 単色印刷設定で黒インクが切れた
        #endregion

        #region 文書変換系のエラー
        /// <summary>
        /// The document conversion domain is 0x0009, so its success code is 0x9FFFF.
        /// </summary>
        DocumentConvertSuccess = 0x0009FFFF,                                // 成功
        /// <summary>
        /// Document conversion is domain 0x9, so 0x00090011 is 0x90011, the shared cancel reason.
        /// </summary>
        DocumentConvertCanceled = 0x00090011,                               // キャンセル
        /// <summary>
        /// 0x09000D equals 0x9000D. The short and the eight-digit literals in this region name the
        /// same domain.
        /// </summary>
        DocumentConvertInProcessing = 0x09000D,                             // 変換処理が実行中
        DocumentConvertInvalidParam = 0x090016,                             // 変換処理で指定されたパラメーターが不正
        DocumentConvertUnsupportedFileType = 0x09001D,                      // サポートされていないファイル形式
        DocumentConvertConvertFailure = 0x09000A,                           // 文書ファイルの変換に失敗した
        /// <summary>
        /// Reason 0x001B, file open failure, is shared with WebStorageServiceFileOpenFailure,
        /// SaveFileToCloudFileOpenFailure and FaxTxFileReadFailure (0x3001B).
        /// </summary>
        DocumentConvertFileOpenFailure = 0x09001b,                          // 変換ファイルに対し、open に失敗した
        DocumentConvertUnavailableFunction = 0x090015,                      // 変換処理が利用不可能
        /// <summary>
        /// Reason 0x0002 also appears in the setup, image editor, workflow helper and SharePoint
        /// domains.
        /// </summary>
        DocumentConvertInsufficientInjection = 0x090002,                    // Acrobatに渡されたパラメーターが不足
        DocumentConvertOfficeNotInstalled = 0x00090020,                     // MicrosoftOfficeがインストールされていない
        DocumentConvertAcrobatNotInstalled = 0x00090021,                    // Acrobatがインストールされていない
        DocumentConvertFileNotFound = 0x00090023,                           // ファイルが見つからない（ファイルは存在していない）
        /// <summary>
        /// Reason 0x0024, invalid password, recurs in image conversion, save to local and both
        /// firmware domains. It also appears as IncorrectPassword, InvalidPassword and
        /// passwordInvalid at 0xFE0024.
        /// </summary>
        DocumentConvertInvalidPassword = 0x00090024,                        // 無効なパスワード
        /// <summary>
        /// ImageConvertPasswordLocked also uses reason 0x0025. PasswordLockedFile (0xFE0465) is a
        /// separate value.
        /// </summary>
        DocumentConvertPasswordLocked = 0x00090025,                         // パスワードロックされている(複数回パスワードが間違っている場合)
        DocumentConvertPermissionDenied = 0x00090026,                       // 権限が与えられていない
        DocumentConvertPrintRestricted = 0x00090027,                        // 印刷権限がない
        /// <summary>
        /// 0x00090022 sits between reasons 0x0021 and 0x0023 by value, although it is listed after
        /// them.
        /// </summary>
        DocumentConvertIncompatibleOfficeInstalled = 0x00090022,            // 昔のバージョンのoffice2000/2001/v.X CONVERSION FILTERSがインストールされている
        DocumentConvertProhibitOperation = 0x0009001F,                      // パスワード付きのWord・Excel・PowerPointをプレビュー変換実施したとき,・パスワードが格納した文書が存在する場合
        DocumentConvertFileAlreadyExist = 0x00090008,                       // 作成しようとしているファイル名が他のファイルの使用　or 既に存在
        /// <summary>
        /// Reason 0x001E, unsupported format, is shared with ImageConvertUnSupportedFormat
        /// (0x10001E). fileFormatNotSupported and UnsupportedFormat both name 0xFE001E.
        /// </summary>
        DocumentConvertUnsupportedFormat = 0x0009001E,                      // 作成しようとするるファイルが未対応（TIFF形式で作成しようとしている場合）
        DocumentConvertUndefinedComError = 0x0009002A,                      // OLE 開始している場合,・ダイアログが出ているにもかかわらず入力要求をしている場
        /// <summary>
        /// Reason 0x002B, path too long, recurs in image conversion, save to local and FileIO.
        /// PathTooLong and PathTooLongError both name 0xFE002B, while PDFPathTooLong (0xFE046A) is
        /// distinct.
        /// </summary>
        DocumentConvertPathTooLong = 0x0009002B,                            // パス作成した際に260文字超える
        DocumentConvertTimeOut = 0x00090019,                                // タイムアウトが起こった場合
        DocumentConvertFunctionNotReady = 0x00090031,                       // 機能がレディ状態ではない場合
        DocumentConvertOtherError = 0x00090018,                             // その他上記に記載ないエラー全般
        /// <summary>
        /// 0x0009000e is 0x9000E, because hex digits are case-insensitive.
        /// </summary>
        DocumentConvertLowMemory = 0x0009000e,                              // 変換処理で割り当てたメモリを超えて発生
        DocumentConvertInternalSystemError = 0x00090034,                    // システム内部エラー
        /// <summary>
        /// Reasons 0x007E through 0x0094 are shown in this domain. Some of them (0x0086, 0x008A,
        /// 0x0095) also appear in the SharePoint and cloud domains.
        /// </summary>
        DocumentConvertNoPageToProcess = 0x0009007E,                        // CDが処理すべきページがない
        DocumentConvertInputRequired = 0x0009007F,                          // CDが処理中、パスワード待ち
        DocumentConvertNoService = 0x00090080,                              // CDのサービスが利用不可
        /// <summary>
        /// DocumentConvertInvalidFileId (0x90088) is listed before 0x90082 and 0x90083. Only the
        /// values, not the list position, decide their order.
        /// </summary>
        DocumentConvertUpperLimitOverOfUploadedFileSize = 0x00090081,       // アップロードするファイルのサイズが上限を超える
        DocumentConvertInvalidFileId = 0x00090088,                          // 指定したファイルIDが無効ファイルIDです
        DocumentConvertInvalidConvertId = 0x00090082,                       // 指定したファイル変換IDが無効ファイル変換IDです
        DocumentConvertUpperLimitOverOfSeparatedDataSize = 0x00090083,      // アップロードするファイルを分割した場合の分割ファイルサイズが上限を超える
        DocumentConvertOfficeFileSizeCapabilityError = 0x00090084,          // Microsoft Office文書ファイルのサイズ能力依存
        DocumentConvertOfficePageNumberCapabilityError = 0x00090085,        // Microsoft Office文書ファイルのページ能力依存
        DocumentConvertServerInternalError = 0x00090086,                    // CDのサーバ内部でエラー発生（Validationなど）
        DocumentConvertServerCanNotOpenFile = 0x00090087,                   // CDのサーバがファイルを開けない
        DocumentConvertReadProtected = 0x00090089,                          // Microsoft Office文書ファイルが読込保護されている
        DocumentConvertAuthorizationFailed = 0x0009008a,                    // 認証に失敗した（クライアント認証など）
        DocumentConvertServerWarning = 0x0009008b,                          // CDサーバが警告を返した
        DocumentConvertServerEngineBootFailure = 0x0009008c,                // CDサーバのエンジンの起動に失敗
        DocumentConvertInvalidPageSetting = 0x0009008d,                     // ダウンロードページ番号設定が無効
        DocumentConvertHistoryDataIsDeleted = 0x0009008e,                   // 履歴データが削除済み
        DocumentConvertConvertedFileDoesNotExist = 0x0009008f,              // 指定したファイル変換IDに対応した変換済みのファイルが存在しない
        /// <summary>
        /// Members are not in numeric order: 0x0092 comes before 0x0090 and 0x0091. Place new
        /// members by value, not by position in this list.
        /// </summary>
        DocumentConvertUploadedFileRegistered = 0x00090092,                 // アップロードしたファイルが登録済み（登録済み判定プログラムと連動）
        DocumentConvertEndOfData = 0x00090090,                              // ダウンロードするデータの末尾に到達
        DocumentConvertServerForSorry = 0x00090091,                         // CDサーバ障害中
        DocumentConvertOfficeToJpegError = 0x00090093,                      // Microsoft Office文書ファイルをJPEGにする際にプログラム内でエラーが発生
        /// <summary>
        /// DocumentConvertServerOtherError has its own reason 0x0094 rather than the catch-all
        /// 0x0018 that DocumentConvertOtherError holds, so the two compare unequal.
        /// </summary>
        DocumentConvertServerOtherError = 0x00090094,                       // CD内部でその他のエラーが発生
        #endregion

        #region 画像変換系のエラー
        /// <summary>
        /// The image conversion domain is 0x0010, so its success code is 0x10FFFF.
        /// </summary>
        ImageConvertSuccess = 0x010FFFF,                      // 成功
        /// <summary>
        /// Image conversion is domain 0x10, and 0x0100011 is 0x100011. Do not confuse these codes
        /// with PrintDeviceBusy 0x010010: that value is domain 0x1 with reason 0x0010.
        /// ImageConvertCancelled further down names this value.
        /// </summary>
        ImageConvertCanceled = 0x0100011,                     // キャンセル
        /// <summary>
        /// 0x10000d is 0x10000D, with the shared in-processing reason 0x000D.
        /// </summary>
        ImageConvertInProcessing = 0x10000d,                  // 変換処理が実行中
        ImageConvertInvalidParam = 0x100016,                  // 変換処理で指定されたパラメーターが不正
        /// <summary>
        /// 0x010001E is 0x10001E, with the unsupported-format reason 0x001E that
        /// DocumentConvertUnsupportedFormat also uses.
        /// </summary>
        ImageConvertUnSupportedFormat = 0x010001E,            // サポートされていないファイル形式
        ImageConvertFileNotFound = 0x0100023,                 // 指定したファイルが見つからない
        ImageConvertFileWriteFailure = 0x00100017,            // 変換結果出力先のファイルの書き込みに失敗
        ImageConvertInvalidPassword = 0x0100024,              // パスワードが正しくない
        ImageConvertPasswordLocked = 0x0100025,               // 指定したパスワードが不正
        ImageConvertPermissionDenied = 0x0100026,             // ユーザーに権限がない
        /// <summary>
        /// 0x0010002B is 0x10002B, the path-too-long reason in image conversion.
        /// </summary>
        ImageConvertPathTooLong = 0x0010002B,                 // パスが長すぎる
        ImageConvertOtherError = 0x00100018,                  // その他
        /// <summary>
        /// Reason 0x0036 appears only in image conversion in this enum. CSDKError (0xFE01E2) and
        /// ImageConvert_CSDKError (0x1001E2) are separate codes.
        /// </summary>
        ImageConvertCSDKInternalError = 0x00100036,           // CSDK内部エラー
        /// <summary>
        /// 0x10000E is image conversion with reason 0x000E, not print domain 0x1, because 0x10000E
        /// &gt;&gt; 16 = 0x10.
        /// </summary>
        ImageConvertLowMemory = 0x10000E,                     // メモリ不足
        /// <summary>
        /// This code reports success with warnings, yet its reason 0x003E is not 0xFFFF. A check
        /// that only compares against ImageConvertSuccess treats it as a failure.
        /// </summary>
        ImageConvertProcessingHasSomeIssues = 0x010003E,      //Success with warnings : 成功（何らかの報告事項あり)

        // CProcessPdf v1.1.0 以降
        ImageConvertFolderNotFound = 0x010003F,               // フォルダが見つからない
        /// <summary>
        /// Reason 0x0040 also backs SaveFileToLocalNotSupportedImageSize (0x150040).
        /// UnSupportedImageSize and UnsupportedImageSizeError are 0xFE050C and 0xFE050D, which do
        /// not use this reason.
        /// </summary>
        ImageConvertNotSupportedImageSize = 0x0100040,        // 画像のサイズが分割処理に対応していない
        /// <summary>
        /// Reason 0x0041 is not 0xFFFF either, so a plain equality test against ImageConvertSuccess
        /// treats it as a failure.
        /// </summary>
        ImageConvertNoTextInImageWarning = 0x0100041,         // 画像にOCR文字が無い

        // CProcessPdf v1.3.0 以降
        ImageConvertAllPageDeletedByseparation = 0x1000D6,    // 分割処理でページが全て削除
        #endregion

        #region デバイスの探索処理系のエラー

        /// <summary>
        /// The discovery domain is 0x0006, so its success code is 0x6FFFF.
        /// </summary>
        DiscoverySuccess = 0x0006FFFF,                        // 成功
        /// <summary>
        /// Reason 0x0015, unavailable function, is shared with scan, document conversion, query and
        /// data control. FirmwareUpdateSetupNotSupported (0x2A0015) also uses it.
        /// </summary>
        DiscoveryUnavailableFunction = 0x00060015,            // 使用できない機能が含まれている
        DiscoveryNetworkUnavailable = 0x00060028,             // ネットワークの接続が無効
        DiscoveryInvalidParam = 0x00060016,                   // 無効なパラメータが指定された
        DiscoveryArgumentNull = 0x0006001A,                   // 引数がnullまたは空
        DiscoveryLowMemory = 0x0006000E,                      // 空のメモリが不足
        /// <summary>
        /// Reason 0x0029 is used only by discovery in this enum. ErrorOccuredInCallbackFunc is
        /// 0xFE03D0 and does not use this reason.
        /// </summary>
        DiscoveryOccueredInCallback = 0x00060029,             // callbackで指定したprocedureがエラー
        DiscoveryCanceled = 0x00060011,                       // キャンセルされた
        DiscoveryOtherError = 0x00060018,                     // その他
        DiscoveryInternalSystemError = 0x00060034,            // 内部処理エラー
        #endregion

        #region デバイスのセットアップ系のエラー
        /// <summary>
        /// The setup domain is 0x0014, so its success code is 0x14FFFF.
        /// </summary>
        SetupSuccess = 0x0014FFFF,                            // 成功
        /// <summary>
        /// Setup is domain 0x14, so 0x014002C is 0x14002C. Setup codes take reasons 0x002C to
        /// 0x0032, some of which other domains share.
        /// </summary>
        SetupAssociationFailed = 0x014002C,                   // 機器への登録に失敗
        SetupCanceledAtUac = 0x014002D,                       // uacによるキャンセル
        SetupDeviceUnreachable = 0x014002E,                   // 機器が存在しないか、指定されたアドレスが間違っている
        SetupFunctionNotReady = 0x0140031,                    // 機能が利用可能な状態でない
        /// <summary>
        /// SetupCanceled (0x140011), SetupCanceledAtUac (0x14002D) and SetupAssociationCanceled
        /// (0x14002F) are separate values, so a check for one cancel does not cover the others.
        /// </summary>
        SetupCanceled = 0x00140011,                           // キャンセルされた
        SetupAssociationCanceled = 0x014002F,                 // 登録解除をキャンセル
        SetupCancelNotAllowedAtThisStage = 0x0140030,         // Cancelの受付ができない
        /// <summary>
        /// 0x140032 is setup domain 0x14 with reason 0x0032, which no other member uses.
        /// </summary>
        SetupMonitoringCanceled = 0x140032,                   // モニタリング停止
        SetupTimeout = 0x00140019,                            // タイムアウト
        SetupInsufficientInjection = 0x140002,                // 途中で停止した（インストールのキャンセル、resolver.exeの停止など）
        SetupOtherError = 0x140018,                           // その他
        SetupInternalSystemError = 0x00140034,                // システム内部エラー
        SetupInvalidParam = 0x140016,                         // 無効なパラメータ
        #endregion

        #region デバイスの情報取得系のエラー
        /// <summary>
        /// The query domain is 0x0004, so its success code is 0x4FFFF.
        /// </summary>
        QuerySuccess = 0x004FFFF,                             // 成功
        /// <summary>
        /// Query is domain 0x4, so 0x004001A is 0x4001A.
        /// </summary>
        QueryArgumentNull = 0x004001A,                        // 引数がnullまたは空
        QueryInvalidParam = 0x0040016,                        // 無効なパラメータ
        QueryOtherError = 0x040018,                           // その他
        QueryUnavailableFunction = 0x0040015,                 // 使用できない機能が含まれている
        /// <summary>
        /// Reason 0x000F is used only by QueryExclusiveAccess in this enum.
        /// </summary>
        QueryExclusiveAccess = 0x004000F,                     // リソースが使用中
        /// <summary>
        /// Reason 0x0003, not initialized, recurs as WebStorageServiceNotInitialized,
        /// SaveFileToCloudNotInitialized, and NOT_INIT and NotInitialized at 0xFE0003.
        /// NotInitializedException (0xFE044A) is a different value.
        /// </summary>
        QueryNotInitialized = 0x00040003,                     // 初期化されていない
        QueryProhibitOperation = 0x0004001F,                  // 操作が許可されていない
        QueryConnectionFailure = 0x000040014,                 // 通信障害
        QueryDeviceUnreachable = 0x0004002E,                  // 機器が存在しないか、指定されたアドレスが間違っている
        /// <summary>
        /// 0x000040010 is 0x40010, the shared busy reason in the query domain.
        /// </summary>
        QueryDeviceBusy = 0x000040010,                        // APIが処理を実行中
        /// <summary>
        /// Reason 0x0033 is used only here in this enum.
        /// </summary>
        QueryMonitoringSameDevice = 0x00040033,               // 同じ機器を監視処理中
        QueryCanceled = 0x00040011,                           // キャンセルされた
        QueryInternalSystemError = 0x00040034,                // システム内部エラー
        /// <summary>
        /// Reason 0x00BE belongs to query, while 0x00BC and 0x00BD belong to the two bridge
        /// port-range codes.
        /// </summary>
        QueryBridgeHasProblem = 0x000400BE,                   // ブリッジに問題あり
        #endregion

        #region 端末への保存
        /// <summary>
        /// The save-to-local domain is 0x0015, so its success code is 0x15FFFF.
        /// </summary>
        SaveFileToLocalSuccess = 0x00015FFFF,                 // 成功
        /// <summary>
        /// Save to local is domain 0x15, so 0x0150001 is 0x150001.
        /// </summary>
        SaveFileToLocalSystemIOError = 0x0150001,             // システムエラー
        SaveFileToLocalPermissionDenied = 0x0150026,          // 操作の権限がない
        SaveFileToLocalInvalidParam = 0x0150016,              // 関数で指定されたパラメータが不正
        SaveFileToLocalArgumentNull = 0x015001A,              // 引数がnull
        SaveFileToLocalPathTooLong = 0x0015002B,              // パスが長すぎる
        SaveFileToLocalFileNotFound = 0x0150023,              // ファイルが見つからない
        SaveFileToLocalInvalidFilePath = 0x150004,            // ファイルパスが無効
        SaveFileToLocalCanceled = 0x00150011,                 // キャンセルされた
        SaveFileToLocalOtherError = 0x0150018,                // その他
        SaveFileToLocalInvalidPassword = 0x00150024,          // パスワードが不正
        SaveFileToLocalFileWriteFailure = 0x0150017,          // ファイル書き込みに失敗
        SaveFileToLocalInternalSystemError = 0x0150034,       // 内部システムエラー
        /// <summary>
        /// Reason 0x003F, folder not found, is shared with ImageConvertFolderNotFound (0x10003F)
        /// and FileIOFolderNotFound (0x16003F).
        /// </summary>
        SaveFileToLocalFolderNotFound = 0x015003F,            // フォルダが見つからない
        SaveFileToLocalNotSupportedImageSize = 0x0150040,     // 画像のサイズが分割処理に対応していない
        /// <summary>
        /// 0x001500D7 is save-to-local domain 0x0015 with reason 0x00D7.
        /// </summary>
        SaveFileToLocalPagesDeletedByseparation = 0x001500D7, // 分割処理でページが全て削除
        /// <summary>
        /// Reason 0x00DA sits above 0x00D7 of SaveFileToLocalPagesDeletedByseparation and 0x00D6 of
        /// ImageConvertAllPageDeletedByseparation. The two 'all pages deleted' codes therefore
        /// differ in reason as well as in domain.
        /// </summary>
        SaveFileToLocalIndexWriteFailure = 0x01500DA,         // PDF作成:インデックスファイルの書き込みに失敗
        /// <summary>
        /// Reasons 0x00DA and 0x00DB are consecutive PDF-creation failures in domain 0x15.
        /// </summary>
        SaveFileToLocalAllFileWriteFailure = 0x01500DB,       // PDF作成:総合ファイルの書き込みに失敗
        // Named by the executors' constants that 006's push scan reads (a job that ended with part of its output, memory, disk)
        SaveFileToLocalPartialSuccess = 0x1500FE,
        /// <summary>
        /// 0x0015000E is the low-memory reason 0x000E in domain 0x15.
        /// </summary>
        SaveFileToLocalLowMemory = 0x0015000E,
        /// <summary>
        /// 0x001500DC is 0x1500DC, and reason 0x00DC appears nowhere else. ElravoCore_Fs_DiskFull
        /// and FILESYSTEM_ERROR_ERROR_DISK_FULL are separate 0xFE values.
        /// </summary>
        SaveFileToLocalDiskFull = 0x001500DC,
        /// <summary>
        /// 0x0200FE is 0x200FE, scan domain 0x2, not 0x20. The five partial-success codes differ
        /// only in domain, each with reason 0x00FE. None of them is 0xFFFF, so an == test against a
        /// domain's success code does not match them.
        /// </summary>
        ScanPartialSuccess = 0x0200FE,
        OpenByApplicationPartialSuccess = 0x1700FE,
        SendEmailPartialSuccess = 0x1800FE,
        /// <summary>
        /// Domain 0x7B has no success member in this enum.
        /// </summary>
        PushScanSaveFilePartialSuccess = 0x7B00FE,
        #endregion

        #region アプリケーションによる起動
        /// <summary>
        /// The open-by-application domain is 0x0017, so its success code is 0x17FFFF.
        /// </summary>
        OpenByApplicationSuccess = 0x0017FFFF,                // 成功
        /// <summary>
        /// Open by application is domain 0x17. External_Application_Not_Exists (0x1703D5) is a
        /// separate code in the same domain, not a second name for 0x170023.
        /// </summary>
        OpenByApplicationApplicationNotFound = 0x00170023,    // オープン対象アプリケーションがみつからない
        OpenByApplicationApplicationCanceled = 0x00170011,    // 外部アプリケーション呼び出しがキャンセルされた
        /// <summary>
        /// 0x0170018 is 0x170018. OpenByApplicationError (0x17038F) is a different code in this
        /// domain.
        /// </summary>
        OpenByApplicationApplicationOtherError = 0x0170018,   // その他のエラー
        #endregion

        #region メール送信
        /// <summary>
        /// The send email domain is 0x0018, so its success code is 0x18FFFF.
        /// </summary>
        SendEmailSuccess = 0x0018FFFF,                        // 成功
        SendEmailCanceled = 0x00180011,                       // キャンセルされた
        /// <summary>
        /// 0x0180018 equals 0x180018. FILE_SENDMAIL_FAILED_TO_CREATE_MAIL_PROCEDURE (0x180516) is
        /// another code in this domain.
        /// </summary>
        SendEmailnOtherError = 0x0180018,                     // その他
        #endregion

        #region 入力元からのファイルの取得
        /// <summary>
        /// The load-from-local domain is 0x0019, so its success code is 0x19FFFF.
        /// </summary>
        LoadFileFromLocalSuccess = 0x0019FFFF,                // 成功
        /// <summary>
        /// Load from local is domain 0x19. LoadSrcImageFailure (0x190421) is a further code in it.
        /// </summary>
        LoadFileFromLocalInvalidParam = 0x0190016,            // 関数で指定されたパラメータが不正
        LoadFileFromLocalFileNotFound = 0x0190023,            // ファイルが見つからない
        LoadFileFromLocalOtherError = 0x0190018,              // その他
        /// <summary>
        /// The FileIO members in this region use domain 0x0016, not 0x0019.
        /// </summary>
        FileIOLocalPathTooLong = 0x0016002B,                  // パスが長すぎる
        /// <summary>
        /// 0x0160026 is 0x160026, the permission-denied reason 0x0026 in FileIO domain 0x16.
        /// </summary>
        FileIOPermissionDenied = 0x0160026,                   // 操作の権限がない
        FileIOFolderNotFound = 0x0016003F,                    // フォルダが見つからない
        FileIOSystemIOError = 0x0160001,                      // システムエラー
        #endregion

        #region 画像加工
        /// <summary>
        /// The image editor domain is 0x0020, so its success code is 0x20FFFF.
        /// </summary>
        ImageEditorSuccess = 0x0020FFFF,                      // 成功
        /// <summary>
        /// 0x0200016 is 0x200016, image editor domain 0x20. The seven-digit literals here and the
        /// eight-digit 0x0020FFFF share that domain.
        /// </summary>
        ImageEditorInvalidParam = 0x0200016,                  // 無効なパラメータ
        ImageEditorInvalidFilePath = 0x0200004,               // ファイルパスが無効
        ImageEditorInsufficientInjection = 0x0200002,         // 途中処理のキャンセル
        /// <summary>
        /// Reason 0x001D is the shared unsupported-file-type reason, here in domain 0x20.
        /// </summary>
        ImageEditorUnsupportedFileType = 0x020001D,           // ファイル形式未対応
        /// <summary>
        /// The 0x200018 literal is image editor domain 0x0020, reason 0x0018. It is not scan domain
        /// 0x0002.
        /// </summary>
        ImageEditorOtherError = 0x200018,                     // その他
        #endregion

        #region FAX送信
        /// <summary>
        /// The fax send domain is 0x0003, so its success code is 0x3FFFF.
        /// </summary>
        FaxTxSuccess = 0x0003FFFF,                            // 成功
        /// <summary>
        /// Fax send is domain 0x3. FaxTxNullArgument near the end of the enum names this 0x3001A.
        /// </summary>
        FaxTxArgumentNull = 0x003001A,                        // 入力引数の値が指定されていない、または null
        /// <summary>
        /// ADK_FAX_TX_CANCEL (0xFE0111) is a separate value, not a second name for 0x30011.
        /// </summary>
        FaxTxCancelled = 0x00030011,                          // キャンセル
        FaxTxInvalidParam = 0x0030016,                        // 引数の値が不正・無効
        FaxTxNotSupportDevice = 0x030013,                     // 接続機器または接続先がFax 送信未対応
        /// <summary>
        /// 0x3001B is fax domain 0x3 with reason 0x001B.
        /// </summary>
        FaxTxFileReadFailure = 0x3001B,                       // 画像変換に使用する中間ファイルの作成に失敗
        FaxTxNotSupportFileType = 0x3001D,                    // ファイルの拡張子未対応
        FaxTxFileWriteFailure = 0x00030017,                   // 中間ファイルの作成に失敗
        FaxTxConnectionFailure = 0x030014,                    // ネットワークの通信障害
        FaxTxProhibitOperation = 0x03001F,                    // 公開APIを呼ぶことのできない状態
        FaxTxOtherError = 0x0030018,                          // その他
        /// <summary>
        /// In fax and data control, reason 0x002E is named DeviceIsNotFound, while most other
        /// domains call it DeviceUnreachable.
        /// </summary>
        FaxTxDeviceIsNotFound = 0x003002E,                    // 指定したアドレスに機器が見つからない
        /// <summary>
        /// These three members share the value 0x3000D. Equality, switch and ToString cannot tell
        /// them apart.
        /// </summary>
        FaxTxInProcessing = 0x0003000D,                       // 処理中
        FaxTxInProcessingImageConverted = 0x03000D,           // 処理中（途中経過　画像を変換中）
        FaxTxInProcessingPageSend = 0x03000D,                 // 処理中（途中経過　ページ送信中）
        FaxTxNetworkUnavailable = 0x030028,                   // ネットワーク障害
        #endregion

        #region データコントロール
        /// <summary>
        /// The data control domain is 0x0005, so its success code is 0x5FFFF.
        /// </summary>
        DataControlSuccess = 0x005FFFF,                       // 成功
        /// <summary>
        /// Data control is domain 0x5. Reason 0x003C is used only here in this enum.
        /// </summary>
        DataControlNoSession = 0x005003C,                     // セッション無し
        DataControlCancel = 0x00050011,                       // キャンセル
        DataControlNotSupportDevice = 0x050013,               // 未対応機種(DataControl ModuleではサポートされていないがJobManagerでエラーチェックしているため漏れ対応)
        DataControlNotSupportFileType = 0x005001D,            // 未対応ファイル形式(DataControl ModuleではサポートされていないがJobManagerでエラーチェックしているため漏れ対応)
        DataControlConnectionFailure = 0x00050014,            // ネットワーク通信障害
        DataControlUnavaliableFunction = 0x00050015,          // 公開関数の利用不可
        DataControlInvalidParam = 0x0050016,                  // 無効なパラメータ
        /// <summary>
        /// DataControlArgumentNull (0x5001A) and DataControlInvalidParam (0x50016) are distinct
        /// values. DataControlNullArgument further down is a second name for this one.
        /// </summary>
        DataControlArgumentNull = 0x005001A,                  // 無効なパラメータ
        DataControlFileWrite = 0x0050017,                     // ファイル変換エラーなど
        /// <summary>
        /// DataControlOthers uses the same catch-all reason 0x0018 as the OtherError members of
        /// other domains.
        /// </summary>
        DataControlOthers = 0x050018,                         // その他
        /// <summary>
        /// Reason 0x00A5 also backs BadRequest at 0xFE00A5.
        /// </summary>
        DataControlBadRequest = 0x00500A5,                    // サーバ側の処理が失败し、Handleからエラーコード取得が可能
        /// <summary>
        /// Reason 0x003D is used only here in this enum.
        /// </summary>
        DataControlAuthenticationFailure = 0x0005003D,        // 認証失敗
        DataControlDeviceIsNotFound = 0x005002E,              // デバイスが見つからない
        DataControlNetworkUnavailable = 0x00050028,           // ネットワークの接続が無効
        DataControlInProcessing = 0x0005000D,                 // 処理中
        /// <summary>
        /// DataControlFunctions_ProhibitOperation near the end of the enum is a second name for
        /// 0x5001F.
        /// </summary>
        DataControlProhibitOperation = 0x005001F,             // 操作が許可されていない
        /// <summary>
        /// 0x000050010 is 0x50010, the shared busy reason.
        /// </summary>
        DataControlDeviceBusy = 0x000050010,                  //  ジョブ処理中, ファームアップデート中, 本体ソケットにて活性化中のセッション

        #endregion

        /// <summary>
        /// This code sits in domain 0x0013 and has no success member shown here.
        /// </summary>
        WorkflowHelperInsufficientInjection = 0x0130002,      // 途中で停止した（Client Controllの停止、端末側の処理失敗時など）

        #region ES Print Service
        /// <summary>
        /// The ES print domain is 0x0023, so its success code is 0x23FFFF.
        /// </summary>
        ESPrintSuccess = 0x0023FFFF,                          // 成功
        /// <summary>
        /// ES print is domain 0x23, so 0x0023000d is 0x23000D.
        /// </summary>
        ESPrintInProcessing = 0x0023000d,                     // 処理中
        ESPrintArgumentNull = 0x0023001A,                     // 引数がnullまたは空
        /// <summary>
        /// ESPrintInvalidParameter has the same value, 0x230016, so the two names compare equal.
        /// </summary>
        ESPrintInvalidParam = 0x00230016,                     // 無効なパラメータ
        ESPrintOtherError = 0x0230018,                        // その他
        /// <summary>
        /// Reasons 0x0042 to 0x006C are mostly ES print's own. 0x0045, 0x0058 and 0x005E also
        /// appear in other domains, for example BocErrorNetworkFailed 0x220045.
        /// </summary>
        ESPrintNotSameModel = 0x00230042,                     // 機種が違う
        /// <summary>
        /// 0x00230043 is ES print reason 0x0043, which no other member uses.
        /// </summary>
        ESPrintFenveNiaerNotFound = 0x00230043,                // プリンタが見つからない
        ESPrintPaperEmpty = 0x0023001C,                       // 用紙切れ
        ESPrintBatteryEmpty = 0x00230044,                     // バッテリー切れ
        ESPrintCommunicationError = 0x00230045,               // 通信エラー
        /// <summary>
        /// 0x0230005 is 0x230005, with the paper-jam reason 0x0005.
        /// </summary>
        ESPrintPaperJam = 0x0230005,                          // 用紙詰まり
        ESPrintHighVoltageAdapter = 0x00230046,               // 過電圧アダプタ
        ESPrintChangeCassette = 0x00230047,                   // カセットを交換
        ESPrintFeedOrCassetteEmpty = 0x00230048,              // 給紙/カセット切れ
        /// <summary>
        /// ESPrintSystemError takes the shared reason 0x0034, while ESPrintInternalError uses
        /// 0x005E, so the two are different values.
        /// </summary>
        ESPrintSystemError = 0x00230034,                      // システムエラー
        ESPrintNoCassette = 0x00230049,                       // カセットが未装着
        ESPrintWrongCassetteDirect = 0x0023004A,              // 間違ったカセット/角度
        ESPrintCreateSocketFailed = 0x0023004B,               // ソケット作成エラー
        ESPrintConnectSocketFailed = 0x0023004C,              // 接続エラー
        ESPrintGetOutputStreamFailed = 0x0023004D,            // 出力ストリーム取得失敗
        ESPrintGetInputStreamFailed = 0x0023004E,             // 入力ストリーム取得失敗
        ESPrintCloseSocketFailed = 0x0023004F,                // ソケットの切断エラー
        /// <summary>
        /// 0x023000e equals 0x23000E, the low-memory reason.
        /// </summary>
        ESPrintOutOfMemory = 0x023000e,                       // メモリ不足
        ESPrintSetOverMargin = 0x00230050,                    // 余白が大きすぎます。
        ESPrintNoSDCard = 0x00230051,                         // SDカードが存在しない
        /// <summary>
        /// 0x0023001d equals 0x23001D, the shared unsupported-file-type reason.
        /// </summary>
        ESPrintFileNotSupported = 0x0023001d,                 // サポートされていないファイル形式
        ESPrintEvaluationTimeup = 0x00230052,                 // エラー:11777 体験版のため印刷不可
        ESPrintWrongCustomInfo = 0x00230053,                  // SDKCustomFlowControlクラスの定義が違う
        ESPrintNoAddress = 0x00230054,                        // ハンドラにてor送信先リストにおいて物理アドレス不正
        ESPrintNotMatchAddress = 0x00230055,                  // 保存した(EasySetCenter)機種情報と違う(ex.QL-720NWに対してPJ-722に)
        ESPrintFileNotFound = 0x00230023,                     // 指定したファイルが見つからない
        ESPrintTemplateFileNotMatchModel = 0x00230056,        // テンプレートファイルがこの機種のモデルではない
        ESPrintTemplateNotTransModel = 0x00230057,            // 検索対象テンプレート(tbx)が、編集対象の機種に未対応
        ESPrintCoverOpen = 0x00230058,                        // カバーオープン
        ESPrintWrongLabel = 0x00230059,                       // ラベル情報異常(PTタイプ限定)
        ESPrintPortNotSupported = 0x0023005A,                 // 未対応のインターフェースへデータ送信要求
        ESPrintWrongTemplateKey = 0x0023005B,                 // テンプレートキーが登録されていない or テンプレートキー空白
        /// <summary>
        /// ESPrintBusy uses the shared busy reason 0x0010 and sits out of order among the 0x005x
        /// members.
        /// </summary>
        ESPrintBusy = 0x00230010,                             // 対象プリンタ処理中 or 対象プリンタBUSY
        ESPrintTemplateNotPrintModel = 0x0023005C,            // 検索対象テンプレート(tbx)が、印刷先の機種に未対応
        /// <summary>
        /// ESPrintCancel uses the shared cancel reason 0x0011.
        /// </summary>
        ESPrintCancel = 0x00230011,                           // 顧客キャンセル
        ESPrintPrinterSettingNotSupported = 0x0023005D,       // プリンタ側の設定値(用紙指定)とテンプレートが非対応
        ESPrintInvalidParameter = 0x00230016,                 // 指定パラメータが不正 or 指定パラメータがターゲットプリンタ未対応 or 必須データが未指定
        ESPrintInternalError = 0x0023005E,                    // システム内部エラー
        ESPrintTemplateNotControlModel = 0x0023005F,          // テンプレートがインポートモデルではない
        ESPrintTemplateNotExist = 0x00230060,                 // 指定したテンプレートがSDカードに保存されていない
        ESPrintBufferFull = 0x00230061,                       // 送信データ量がSDK実装顧客作りこみバッファを超えています
        ESPrintTubeEmpty = 0x00230062,                        // チューブが切れています
        ESPrintTubeRibbonEmpty = 0x00230063,                  // チューブリボンが切れています
        ESPrintUpdateFirmNotSupported = 0x00230064,           // ファーム書き換え要求に対して非対応のプリンタ
        ESPrintOSVersionNotSupported = 0x00230065,            // バージョンが対象外のOSを使ってます
        ESPrintResolutionMode = 0x00230066,                   // プリンタの解像度設定が300dpi(600dpi機種のみ)
        ESPrintPowerCableUnplugin = 0x00230067,               // 充電用ケーブルが未接続(PJ-663/PJ-762のみ)
        ESPrintBatteryTrouble = 0x00230068,                   // バッテリ(PJ-663/PJ-762のみ)
        ESPrintUnsupportedMedia = 0x00230069,                 // 用紙(ラベル)異常(PJ-633のみ)
        ESPrintTubeCutter = 0x0023006A,                       // チューブカッターの留め具が外れてます
        ESPrintUnsupportedTwoColor = 0x0023006B,              // 2色設定で2色リボンをセットしていない場合
        ESPrintUnsupportedMonoColor = 0x0023006C,             // 単色設定で単色リボンをセットしていない場合
        /// <summary>
        /// ESPrintProhibitOperation closes the region with the shared reason 0x001F.
        /// </summary>
        ESPrintProhibitOperation = 0x0023001F,                // 操作が許可されていない or レスポンスがエラー

        #endregion      



        #region クラウドストレージサービス
        /// <summary>
        /// The cloud storage service domain is 0x0024, so its success code is 0x24FFFF.
        /// </summary>
        WebStorageServiceSuccess = 0x0024FFFF,                // 成功
        /// <summary>
        /// Cloud storage is domain 0x24. WebStorageService_OAuthResult_ResponseTypeCancel near the
        /// end of the enum names this 0x240011.
        /// </summary>
        WebStorageServiceCancel = 0x00240011,                 // キャンセルされた
        /// <summary>
        /// Reason 0x007B is the authentication-cancel reason here and in the cloud save, email and
        /// SharePoint Online domains, as 0x25007B, 0x2E007B and 0x2F007B.
        /// </summary>
        WebStorageServiceAuthenticationCancel = 0x0024007B,   // キャンセルされた
        /// <summary>
        /// Reason 0x0000 here means a general error in this domain. It differs from UndefinedError,
        /// which is zero as a whole.
        /// </summary>
        WebStorageServiceError = 0x240000,                    // エラー
        /// <summary>
        /// 0x240003 uses the not-initialized reason 0x0003 that QueryNotInitialized shares.
        /// </summary>
        WebStorageServiceNotInitialized = 0x240003,           // 初期化していない状態で処理しようとした
        /// <summary>
        /// Reasons 0x006D to 0x007A run in order in this domain, and cloud save repeats them in the
        /// same order at 0x25006D to 0x25007A.
        /// </summary>
        WebStorageServiceEvernoteItemNotFound = 0x24006D,       // アイテムが見つからない
        WebStorageServiceEvernoteInvalidParameterRequested = 0x24006E,  // パラメータが不正
        WebStorageServiceEvernoteInvalidAPIVersionDetected = 0x24006F,  // ライブラリがサポートしていない異なるバージョンがサーバーに使用されている
        WebStorageServiceNotOAuth2 = 0x240070,                // OAuth2認証をしていない
        WebStorageServiceCannotListenRedirect = 0x240071,     // Redirect用のポートlisten出来ない
        WebStorageServiceTimeoutRedirect = 0x240072,          // Redirect待ちの間にタイムアウト
        WebStorageServiceInvalidRedirect = 0x240073,          // 不正なRedirect先のURIを受け取った
        WebStorageServiceTimeoutHttpRequest = 0x240074,       // HTTPリクエストに対する応答が遅延
        WebStorageServiceCannotGetAccessToken = 0x240075,     // 認証に成功したのにAccess Tokenを取得できなかった
        WebStorageServiceCannotConnect = 0x240076,            // サーバーに接続できない
        /// <summary>
        /// Each member from 0x240070 to 0x24007A has a second name of the form
        /// WebStorageService_Error_..., declared near the end of the enum.
        /// </summary>
        WebStorageServiceUseProxy = 0x240077,                 // プロキシを使用してサーバーと通信
        WebStorageServiceProxyAuthenticationRequired = 0x240078,// プロキシで認証が必要
        /// <summary>
        /// ServerError (0xFE0079) reuses this reason 0x0079 in domain 0xFE.
        /// </summary>
        WebStorageServiceServerError = 0x240079,              // サーバーがエラーを返却
        WebStorageServiceAuthenticationError = 0x24007A,      // 認証エラー
        WebStorageServiceServerErrorInsufficientSpace = 0x240095,// サーバーがエラーを返却 容量不足
        WebStorageServiceInternalSystemError = 0x240034,      // システムエラー
        WebStorageServiceFileOpenFailure = 0x24001B,          // ファイルのオープンに失敗
        WebStorageServiceInvalidParam = 0x240016,             // 無効なパラメータ
        /// <summary>
        /// Reason 0x00AD is shared with SaveFileToCloudFileSizeTooLarge.
        /// WebStorageService_OAuthResult_FileSizeOver names this value.
        /// </summary>
        WebStorageServiceFileSizeTooLarge = 0x2400AD,         // ファイルサイズが大きすぎる或いは0
        #endregion
        #region クラウドストレージ保存
        /// <summary>
        /// The cloud save domain is 0x0025. Its reasons mirror the 0x0024 domain one for one.
        /// </summary>
        SaveFileToCloudSuccess = 0x0025FFFF,                  // 成功
        /// <summary>
        /// SaveFileToCloud_Cancelled later names this 0x250011. SaveFileToCloudCancelComplete
        /// (0x2500F7) is a separate value.
        /// </summary>
        SaveFileToCloudCancel = 0x00250011,                   // キャンセルされた
        SaveFileToCloudAuthenticationCancel = 0x0025007B,     // 認証のキャンセルされた
        /// <summary>
        /// 0x250000 has reason zero, the general error of this domain, like WebStorageServiceError.
        /// </summary>
        SaveFileToCloudError = 0x250000,                      // エラー
        SaveFileToCloudNotInitialized = 0x250003,             // 初期化していない状態で処理しようとした
        SaveFileToCloudEvernoteItemNotFound = 0x25006D,       // アイテムが見つからない
        SaveFileToCloudEvernoteInvalidParameterRequested = 0x25006E,  // パラメータが不正
        SaveFileToCloudEvernoteInvalidAPIVersionDetected = 0x25006F,  // ライブラリがサポートしていない異なるバージョンがサーバーに使用されている
        SaveFileToCloudNotOAuth2 = 0x250070,                  // OAuth2認証をしていない
        SaveFileToCloudCannotListenRedirect = 0x250071,       // Redirect用のポートlisten出来ない
        SaveFileToCloudTimeoutRedirect = 0x250072,            // Redirect待ちの間にタイムアウト
        SaveFileToCloudInvalidRedirect = 0x250073,            // 不正なRedirect先のURIを受け取った
        SaveFileToCloudTimeoutHttpRequest = 0x250074,         // HTTPリクエストに対する応答が遅延
        SaveFileToCloudCannotGetAccessToken = 0x250075,       // 認証に成功したのにAccess Tokenを取得できなかった
        SaveFileToCloudCannotConnect = 0x250076,              // サーバーに接続できない
        SaveFileToCloudUseProxy = 0x250077,                   // プロキシを使用してサーバーと通信
        SaveFileToCloudProxyAuthenticationRequired = 0x250078,// プロキシで認証が必要
        SaveFileToCloudServerError = 0x250079,                // サーバーがエラーを返却
        SaveFileToCloudAuthenticationError = 0x25007A,        // 認証エラー
        SaveFileToCloudServerErrorInsufficientSpace = 0x250095,// サーバーがエラーを返却 容量不足
        SaveFileToCloudInternalSystemError = 0x250034,        // システムエラー
        SaveFileToCloudFileOpenFailure = 0x25001B,            // ファイルのオープンに失敗
        SaveFileToCloudInvalidParam = 0x250016,               // 無効なパラメータ
        /// <summary>
        /// Reason 0x00A6, invalid token, appears in the 0x25, 0x2E and 0x2F domains and as
        /// InvalidToken at 0xFE00A6. Cloud storage domain 0x24 has no invalid-token member.
        /// </summary>
        SaveFileToCloudInvalidToken = 0x2500A6,               // 無効なアクセストークン
        SaveFileToCloudFileSizeTooLarge = 0x2500AD,           // ファイルサイズが大きすぎる或いは0
        #endregion
        #region BOC関連の処理
        /// <summary>
        /// The BOC domain is 0x0022, so its success code is 0x22FFFF.
        /// </summary>
        BocSuccess = 0x0022FFFF,                              // 成功ステータス
        /// <summary>
        /// BOC is domain 0x22. 0x00220045 uses reason 0x0045, the communication reason of
        /// ESPrintCommunicationError and CommunicationError.
        /// </summary>
        BocErrorNetworkFailed = 0x00220045,                   // ネットワーク接続障害
        /// <summary>
        /// BocErrorRequestNoSuchName shares the unsupported-device reason 0x0013.
        /// </summary>
        BocErrorRequestNoSuchName = 0x00220013,               // SEARCH NOT FOUND
        BocErrorInternal = 0x0022005E,                        // 内部エラー
        /// <summary>
        /// BocUnknownErrorNetworkFailed (0x2200AB), BocProvider_Err_NetworkFailed (0x22019C) and
        /// BocProvider_Unknown_NetworkFailed (0x22019E) are three different values in the same
        /// domain.
        /// </summary>
        BocUnknownErrorNetworkFailed = 0x002200AB,            // unknown error　ネットワーク接続障害
        BocUnknownErrorInternal = 0x002200AC,                 // unknown error 内部エラー
        #endregion
        #region SharePointへ保存
        /// <summary>
        /// The SharePoint domain is 0x0026, so its success code is 0x26FFFF.
        /// </summary>
        SaveFileToSharePointSuccess = 0x0026FFFF,             //  成功
        /// <summary>
        /// SharePoint is domain 0x26, so 0x0260008 is 0x260008.
        /// </summary>
        SaveFileToSharePointFileAlreadyExist = 0x0260008,     //  ファイルが既に存在し上書きしない場合
        SaveFileToSharePointTimeOut = 0x0260019,              // タイムアウト
        SaveFileToSharePointUnsupportedFileType = 0x026001D,  // 保存に未対応のファイルタイプ
        SaveFileToSharePointServerInternalError = 0x0260086,  // サーバ内部エラー
        SaveFileToSharePointAuthorizationFailed = 0x026008A,  // 認証失敗
        SaveFileToSharePointServerErrorInsufficientSpace = 0x0260095, // サーバがエラーを返却 容量不足
        /// <summary>
        /// Reasons 0x00AE to 0x00B3 are used only by this domain.
        /// </summary>
        SaveFileToSharePointUrlIsNotForSharePoint = 0x02600AE,// SharePoint用のURLではない
        SaveFileToSharePointSharePointVersionNotSupported = 0x02600AF,  // 対応していないSharePointバージョン
        SaveFileToSharePointUpperLimitOverOfFileNumber = 0x02600B0, // アップロードするファイル数が上限を超えている
        SaveFileToSharePointFileNameIsTooLong = 0x02600B1,    // ファイル名が長すぎで制限を超えている
        SaveFileToSharePointUrlIsRequired = 0x02600B2,        // URL必須
        SaveFileToSharePointNetworkUnavailable = 0x0260028,   // ネットワークが不適切
        /// <summary>
        /// 0x026007c is 0x26007C, and reason 0x007C is used only here.
        /// </summary>
        SaveFileToSharePointFileSizeError = 0x026007c,        // ファイルサイズに異常がある
        /// <summary>
        /// Reason 0x00AC matches BocUnknownErrorInternal (0x2200AC) in the BOC domain.
        /// </summary>
        SaveFileToSharePointUnknownErrorInternal = 0x02600AC, // SharePoint内部エラー
        SaveFileToSharePointInsufficientInjection = 0x0260002,// 途中キャンセル
        /// <summary>
        /// 0x0260011 uses the shared cancel reason. CoreSharePointServerProcessCanceled (0x2601E0)
        /// is a separate code in this domain.
        /// </summary>
        SaveFileToSharePointCancelled = 0x0260011,            // キャンセル
        SaveFileToSharePointLowMemory = 0x026000E,            // メモリ不足
        SaveFileToSharePointFileNotSpecified = 0x02600B3,     // 保存するファイルが指示されていない
        SaveFileToSharePointFileNotFound = 0x0260023,         // 指示されたファイルが存在しない(ファイルは移動されてしまった等)

        #endregion
        #region FTPサーバへ保存
        /// <summary>
        /// The FTP domain is 0x002C, so its success code is 0x2CFFFF.
        /// </summary>
        SaveFileToFTPServerSuccess = 0x002CFFFF,              // 成功
        /// <summary>
        /// FTP is domain 0x2C, so 0x02c00C6 is 0x2C00C6. Mixed-case hex digits do not change the
        /// value.
        /// </summary>
        SaveFileToFTPServerIncorrectUserInfo = 0x02c00C6,     // 不正なユーザー情報です。
        SaveFileToFTPServerAuthorizationFailed = 0x02c008A,   // ログインに失敗しました。
        SaveFileToFTPServerConnectionError = 0x02c0014,       // 通信に失敗しました。
        SaveFileToFTPServerCancelled = 0x02c0011,             // キャンセルされました。
        /// <summary>
        /// Reason 0x00D9, upload failed, is shared with SaveFileToEmailUploadFailed and
        /// SaveFileToSharePointOnlineUploadFailed.
        /// </summary>
        SaveFileToFTPServerUploadFailed = 0x02c00D9,          // ファイルのアップロードに失敗しました。
        #endregion
        #region HTTP To USBブリッジ
        /// <summary>
        /// The HTTP-to-USB bridge domain is 0x0028, so its success code is 0x28FFFF.
        /// </summary>
        HttpToUsbBridgeSuccess = 0x028FFFF,                   // 成功
        /// <summary>
        /// The bridge domain is 0x28, so 0x0280018 is 0x280018.
        /// </summary>
        HttpToUsbBridgeOtherError = 0x0280018,                // その他
        HttpToUsbBridgeInvalidParam = 0x0280016,              // エラー:11742 オプションが不正
        HttpToUsbBridgeConnectionFailure = 0x0280014,         // エラー:11740 ネットワーク接続障害
        /// <summary>
        /// 0x0028002E is 0x28002E, with the shared device-not-found reason 0x002E.
        /// HttpToUsbBridge_Scan_DeviceNotFound (0x280410) is a separate code.
        /// </summary>
        HttpToUsbBridgeDeviceNotFoundDevice = 0x0028002E,     // エラー:11766 デバイスが見つからない
        HttpToUsbBridgeCannotLaunch = 0x02800BA,              // エラー:11882 ブリッジが起動できない
        HttpToUsbBridgeNotExist = 0x02800BB,                  // エラー:11883 ブリッジが起動できないのでCloseに失敗
        /// <summary>
        /// Reasons 0x00BC and 0x00BD are used only by these two port-range codes.
        /// </summary>
        HttpToUsbBridgeApiPortNumOutOfRange = 0x02800BC,      // エラー:11884 APIポート番号レジストリ値のポート番号が範囲外
        HttpToUsbBridgeBrowserPortNumOutOfRange = 0x02800BD,  // エラー:11885 ブラウザポート番号レジストリ値のポート番号が範囲外
        #endregion

        #region ファームウエアアップデート
        /// <summary>
        /// Two domains share this region: 0x0029 for the update itself and 0x002A for its setup.
        /// Each has its own success code.
        /// </summary>
        FirmwareUpdateSuccess = 0x029FFFF,                    // 成功
        /// <summary>
        /// 0x02900CA is 0x2900CA. Reasons 0x00CA to 0x00D0 form the firmware run, and setup domain
        /// 0x2A repeats 0x00CD and 0x00D0.
        /// </summary>
        NewFirmwareUpdateAvailable = 0x02900CA,               // 更新可能なファームウェアが提供されている状態
        FirmwareIsUpToDate = 0x02900CB,                       // プリンタのファームウェアが最新
        /// <summary>
        /// 0x002900CC is 0x2900CC. The eight-digit and seven-digit literals in this region share
        /// domain 0x29.
        /// </summary>
        FirmwareUpdateIsDisabled = 0x002900CC,                // アップデートが残っていない
        FirmwareUpdateInternalError = 0x0029005E,             // 内部処理でエラー
        FirmwareUpdateSnmpError = 0x02900CD,                  // SNMPでエラーの為処理失敗
        FirmwareUpdateConnectionError = 0x0290014,            // 印刷機側への通信障害
        FirmwareUpdateServerConnectionError = 0x02900CE,      // アップデートサーバへの通信障害
        /// <summary>
        /// FirmwareUpdateDeviceIsBusy uses the shared busy reason 0x0010, as
        /// FirmwareUpdateSetupDeviceIsBusy (0x2A0010) does.
        /// </summary>
        FirmwareUpdateDeviceIsBusy = 0x0290010,               // 印刷機から返信されたHTTPステータスが 「409」の場合
        FirmwareUpdateSerialNumberMismatch = 0x02900CF,       // シリアル番号が有効な番号かどうか若しくはそれ以外での不一致
        FirmwareUpdatePasswordIncorrect = 0x0290024,          // 印刷機側の通信パスワードが間違っている場合
        FirmwareUpdateInitialPassword = 0x02900D0,            // 初期のパスワードを使用している場合
        /// <summary>
        /// The setup domain is 0x002A, so this success code is 0x2AFFFF.
        /// </summary>
        FirmwareUpdateSetupSuccess = 0x02AFFFF,               // 成功
        /// <summary>
        /// 0x02a0015 is 0x2A0015, the shared unavailable-function reason. Hex case does not matter.
        /// </summary>
        FirmwareUpdateSetupNotSupported = 0x02a0015,          // サポートしていない機種
        /// <summary>
        /// FirmwareUpdateSetupInternalError and FirmwareUpdateInternalError share reason 0x005E but
        /// differ in domain, 0x2A against 0x29.
        /// </summary>
        FirmwareUpdateSetupInternalError = 0x02a005E,         // サーバとの通信失敗や、格納先のXMLファイルが存在しない、HTMLレスポンスの解析に失敗など
        FirmwareUpdateSetupSnmpError = 0x02a00CD,             // SNMPでエラーの為処理失敗
        FirmwareUpdateSetupConnectionError = 0x02a0014,       // 印刷機側への通信障害
        FirmwareUpdateSetupDeviceIsBusy = 0x02a0010,          // 印刷機から返信されたHTTPステータスが「409」の場合
        FirmwareUpdateSetupPasswordIncorrect = 0x02a0024,     // 印刷機側の通信パスワードが間違っている場合
        FirmwareUpdateSetupInitialPassword = 0x02a00D0,       // 初期のパスワードを使用している場合
        #endregion

        #region 帳票
        /// <summary>
        /// This region spans two domains: 0x002B for area specifying and 0x002D for separation
        /// settings.
        /// </summary>
        MetadataAreaSpecifyingCheckIfAreaHasData = 0x02B00D1, // 指定したエリアにデータが含まれているかチェックしている(帳票用)
        /// <summary>
        /// 0x02B00D2 is domain 0x2B with reason 0x00D2. Reasons 0x00D1 to 0x00D5 and 0x00D8 run
        /// across the two domains without repeating.
        /// </summary>
        MetadataAreaSpecifyingLimitExceeded = 0x02B00D2,      // 指定したエリア数が上限値を超過した(帳票用)
        MetadataAreaSpecifyingCheckIfMetadataOrOCRLanguageChanged = 0x02B00D3, // 指定したエリアのデータがメタデータまたはOCR言語に変更されているかチェックしている(帳票用)
        SeparationSettingBlankPageOptionDisabled = 0x02D00D4, // 分割設定で白紙ページオプションが無効(帳票用)
        SeparationSettingDiscardBlankPageEnabled = 0x02D00D5, // 分割設定で白紙ページ破棄がオン(帳票用)
        SeparationSettingDetectedValueIsBlank = 0x02D00D8,    // 分割設定でメタデータ・テキスト検知値が空または白紙(帳票用)
        #endregion

        #region メールへ保存
        /// <summary>
        /// The email domain is 0x002E. No success member is shown for it.
        /// </summary>
        SaveFileToEmailCanceled = 0x02e0011,                  // キャンセルされた
        /// <summary>
        /// 0x02e007b is 0x2E007B, the authentication-cancel reason 0x007B.
        /// </summary>
        SaveFileToEmailAuthenticationCancel = 0x02e007b,      // ユーザー認証がキャンセルされた
        SaveFileToEmailInvalidToken = 0x02e00a6,              // 無効なアクセストークン
        SaveFileToEmailUploadFailed = 0x02e00d9,              // ファイルのアップロードに失敗
        SaveFileToEmailConnectionFailure = 0x02e0014,         // 通信に失敗
        #endregion

        #region SharePoint Onlineへ保存
        /// <summary>
        /// The SharePoint Online domain is 0x002F. No success member is shown for it.
        /// </summary>
        SaveFileToSharePointOnlineCanceled = 0x02f0011,           // キャンセルされた
        /// <summary>
        /// Reasons 0x0011, 0x007B, 0x00A6 and 0x00D9 match the email domain member for member, with
        /// domain 0x2F in place of 0x2E.
        /// </summary>
        SaveFileToSharePointOnlineAuthenticationCancel = 0x02f007b,   // ユーザー認証がキャンセルされた
        SaveFileToSharePointOnlineInvalidToken = 0x02f00a6,           // 無効なアクセストークン
        SaveFileToSharePointOnlineUploadFailed = 0x02f00d9,           // ファイルのアップロードに失敗
        #endregion

        #region デバック用
        /// <summary>
        /// Domain 0xFE lies outside the product domains listed above.
        /// </summary>
        DebugCanceled = 0xFE0011,                             // デバックのキャンセル。処理を止めるための処理をするときに出るデバックのエラーを判定するのに使われる

        #endregion

        #region Codes named by callers
        /// <summary>
        /// Codes that callers name and no domain above holds. A code whose name starts with a domain's
        /// name sits in that domain, a code that a job throws and then stamps with its own function code
        /// sits in that function's domain (so the stamp keeps it), the others in the debug domain 0xFE.
        /// As above, the reason is a MinorCode member: the one that means it, else one added for it, so
        /// GetMinorCode reads every code. The domain-less Success is the undefined domain with all 16
        /// reason bits set, like each domain's success code.
        /// </summary>
        SaveFileNotSupportedSaveType = 0x1500FF,
        /// <summary>
        /// SaveFileNotSupportedSaveType, these two PDF-version codes and
        /// SaveFileCreateIndexFilePastOperationFailed take reasons 0x00FF to 0x0102, all in
        /// save-to-local domain 0x15.
        /// </summary>
        SaveFilePDFVersionNotSupportedCC = 0x150100,
        SaveFilePDFVersionNotSupportedMP = 0x150101,
        SaveFileCreateIndexFilePastOperationFailed = 0x150102,
        /// <summary>
        /// __IN_PROGRESS takes reason 0x0103, one of the reasons above 0x00FF given to names with
        /// no matching reason in the regions above. AccessDeniedError below reuses 0x0026 instead.
        /// </summary>
        __IN_PROGRESS = 0xFE0103,
        A_GENERAL = 0xFE0104,
        AbendException = 0xFE0105,
        /// <summary>
        /// AccessDeniedError and PermissionDenied share 0xFE0026. ScanAccessDenied is the
        /// scan-domain counterpart at 0x20026.
        /// </summary>
        AccessDeniedError = 0xFE0026,
        AccessUnauthorized = 0xFE0106,
        AccountLock = 0xFE0107,
        /// <summary>
        /// ACENGSCAN_SCAN_COMPLETE is an ordinary reason, 0x0108, not 0xFFFF, so it is equal to no
        /// success code.
        /// </summary>
        ACENGSCAN_SCAN_COMPLETE = 0xFE0108,
        AcquireFtpServerAccessRight = 0xFE0109,
        AcrobatPathGetFailed = 0xFE010A,
        /// <summary>
        /// ADF_NO_PAPERS, ERR_NO_PAPER and NoPaperError are the same value, 0xFE001C.
        /// </summary>
        ADF_NO_PAPERS = 0xFE001C,
        ADK_ARGUMENT_IS_NULL = 0xFE010B,
        ADK_AUTHENTICATION_ERROR = 0xFE010C,
        ADK_COMMUNICATION_ERROR = 0xFE010D,
        ADK_DATA_CONTROL_INVALID_ARGUMENT = 0xFE010E,
        ADK_DEVICE_INVALID_ARGUMENT = 0xFE010F,
        ADK_FAX_SEND_PARAM_IS_INVALID = 0xFE0110,
        ADK_FAX_TX_CANCEL = 0xFE0111,
        ADK_FAX_TX_INTERNAL_ERROR = 0xFE0112,
        /// <summary>
        /// ADK_FAX_TX_NO_ERROR is the 0xFE-domain success value 0xFEFFFF, like ELRAVO_OK, Succeeded
        /// and NormalEnd. It differs from Success, which is 0xFFFF.
        /// </summary>
        ADK_FAX_TX_NO_ERROR = 0xFEFFFF,
        ADK_FAX_TX_PARAMETER_NULL = 0xFE0113,
        ADK_INTERNAL_PARAM_ERROR = 0xFE0114,
        /// <summary>
        /// ADK_INVALID_PARAM (0xFE0115) does not equal InvalidParam (0xFE0016). Only the names set
        /// to 0xFE0016 share the invalid-parameter reason.
        /// </summary>
        ADK_INVALID_PARAM = 0xFE0115,
        ADK_PRINT_AQUISITION_FAILED = 0xFE0116,
        ADK_PRINT_AQUISITION_REFUSED = 0xFE0117,
        ADK_PRINT_CANCEL = 0xFE0118,
        ADK_PRINT_END_FAILURE = 0xFE0119,
        ADK_PRINT_IN_PROGRESS = 0xFE011A,
        ADK_PRINT_OPERATION_PROHIBITED = 0xFE011B,
        ADK_PRINT_PARAM_ERROR = 0xFE011C,
        ADK_PRINT_UNSUPPORTED_OPERATION = 0xFE011D,
        /// <summary>
        /// The ADK_QUERY2_ERR_ codes take the consecutive reasons 0x011E to 0x0123.
        /// ADK_QUERY_NO_ADK_QUERY2_ERR_SERVICECREATESTATE and ..._UNSUPPORTED reuse 0x0121 and
        /// 0x0123 in domain 0x33.
        /// </summary>
        ADK_QUERY2_ERR_BUSY = 0xFE011E,
        ADK_QUERY2_ERR_OTHER = 0xFE011F,
        ADK_QUERY2_ERR_PARAM = 0xFE0120,
        ADK_QUERY2_ERR_SERVICECREATESTATE = 0xFE0121,
        ADK_QUERY2_ERR_TIMEOUT = 0xFE0122,
        ADK_QUERY2_ERR_UNSUPPORTED = 0xFE0123,
        ADK_RESULT_IS_NULL = 0xFE0124,
        ADK_RInterCancel = 0xFE0125,
        ADK_RInterProhibitOperation = 0xFE0126,
        AdkAuthUserAuthFailure = 0xFE0127,
        AdkCallbackError = 0xFE0128,
        AdkDataFaxCodecOpenError = 0xFE0129,
        AdkDataFaxFileFormatError = 0xFE012A,
        AdkDataFaxImageTransformError = 0xFE012B,
        AdkDataFaxInvalidState = 0xFE012C,
        AdkDataFaxNow = 0xFE012D,
        AdkDataFaxParamError = 0xFE012E,
        AdkDataFaxServerBusy = 0xFE012F,
        AdkDataFaxServerError = 0xFE0130,
        AdkDataFaxTargetNotFound = 0xFE0131,
        AdkDataFaxUnexpected = 0xFE0132,
        AdkDataPersonalDialAccessFailure = 0xFE0133,
        ADKDeviceInfoNull = 0xFE0134,
        AdkDevieAccessErrorFailure = 0xFE0135,
        AdkDiscoverNetworkNotAvailable = 0xFE0136,
        AdkDiscoveryStart = 0xFE0137,
        /// <summary>
        /// ADKError (0xFE0138), adkFailed (0xFE0139) and ADKPrintError (0xFE0144) are three
        /// different values. ADK_PRINT_ERROR at the end of the enum is a second name for
        /// ADKPrintError only.
        /// </summary>
        ADKError = 0xFE0138,
        adkFailed = 0xFE0139,
        ADKKPutGetImageArguDefect = 0xFE013A,
        AdkLibreryInternalParameterError = 0xFE013B,
        ADKNoResultGiven = 0xFE013C,
        ADKNotImplemented = 0xFE013D,
        ADKNotSupportedOperation = 0xFE013E,
        ADKOperationCanceled = 0xFE013F,
        ADKParamInvalidError = 0xFE0140,
        ADKPrintArguNullError = 0xFE0141,
        ADKPrintCanceledByUser = 0xFE0142,
        ADKPrintCommunicationError = 0xFE0143,
        /// <summary>
        /// ADKPrint_ADKPrintError (0x370144) keeps this reason 0x0144 in domain 0x37.
        /// </summary>
        ADKPrintError = 0xFE0144,
        ADKPrintInternalError = 0xFE0145,
        ADKPrintJobCanceled = 0xFE0146,
        ADKPrintPreparationFailed = 0xFE0147,
        ADKPrintServiceBusy = 0xFE0148,
        ADKPrintServicePending = 0xFE0149,
        ADKPrintStartError = 0xFE014A,
        ADKPrintTimeoutError = 0xFE014B,
        ADKQuery2DeviceBusy_Uip = 0xFE014C,
        ADKQuery2NotCredatedServiceReference_Uip = 0xFE014D,
        ADKQuery2WaitTimeoutReached_Uip = 0xFE014E,
        ADKQueryServiceExCreaterServiceQueryNotSupported_Uip = 0xFE014F,
        /// <summary>
        /// The ADS_DEVICE_ codes take consecutive reasons from 0x0150 to 0x0176, except
        /// ADS_DEVICE_SCAN_ERROR_NO_PAPER, which is set to NoPaperError.
        /// </summary>
        ADS_DEVICE_COPY_ERROR_CARTRIDGE_FAILURE = 0xFE0150,
        ADS_DEVICE_COPY_ERROR_COLOR_PRINTING_FAILURE_IN_BLACK_ONLY = 0xFE0151,
        ADS_DEVICE_COPY_ERROR_DONT_USE_COLOR_WITH_COLOR_INK_EMPTY = 0xFE0152,
        ADS_DEVICE_COPY_ERROR_INK_LEVEL_EMPTY = 0xFE0153,
        ADS_DEVICE_COPY_ERROR_INVALID_CARTRIDGES = 0xFE0154,
        ADS_DEVICE_COPY_ERROR_LID_ACTIVE = 0xFE0155,
        ADS_DEVICE_COPY_ERROR_MISSING_OR_MISMATCHED_MEDIA = 0xFE0156,
        /// <summary>
        /// ADS_DEVICE_COPY_ERROR_NO_PAPER (0xFE0157) has its own value, unlike
        /// ADS_DEVICE_SCAN_ERROR_NO_PAPER, which equals NoPaperError.
        /// </summary>
        ADS_DEVICE_COPY_ERROR_NO_PAPER = 0xFE0157,
        ADS_DEVICE_COPY_ERROR_NO_ROOM_FOR_PRINT_PAGE = 0xFE0158,
        ADS_DEVICE_COPY_ERROR_PAPER_JAM = 0xFE0159,
        ADS_DEVICE_ERROR_LID_ACTIVE = 0xFE015A,
        ADS_DEVICE_ERROR_MEMORY_FULL = 0xFE015B,
        ADS_DEVICE_ERROR_PAPER_JAM = 0xFE015C,
        ADS_DEVICE_SCAN_ERROR_ALLBLANK = 0xFE015D,
        ADS_DEVICE_SCAN_ERROR_AUTO_CARD_NOT_SENSING = 0xFE015E,
        ADS_DEVICE_SCAN_ERROR_AUTO_NOT_SENSING = 0xFE015F,
        ADS_DEVICE_SCAN_ERROR_BULKPOW_INSUFFICIENT = 0xFE0160,
        ADS_DEVICE_SCAN_ERROR_CARD_JAM = 0xFE0161,
        ADS_DEVICE_SCAN_ERROR_CARD_JAM_WITH_BUS_POWER = 0xFE0162,
        ADS_DEVICE_SCAN_ERROR_CARD_TRAY_CLOSED = 0xFE0163,
        ADS_DEVICE_SCAN_ERROR_CARD_TRAY_OPENED = 0xFE0164,
        ADS_DEVICE_SCAN_ERROR_CARDDOC = 0xFE0165,
        ADS_DEVICE_SCAN_ERROR_CC_STACKER_FULL = 0xFE0166,
        ADS_DEVICE_SCAN_ERROR_CONNECTION_FAILED = 0xFE0167,
        ADS_DEVICE_SCAN_ERROR_DEVICE_BUSY = 0xFE0168,
        ADS_DEVICE_SCAN_ERROR_DEVICE_CONNECTION = 0xFE0169,
        ADS_DEVICE_SCAN_ERROR_GENERIC_IMAGE_ERROR = 0xFE016A,
        ADS_DEVICE_SCAN_ERROR_IMPROPER_DUPLEX_DOCSIZE = 0xFE016B,
        ADS_DEVICE_SCAN_ERROR_LID_ACTIVE = 0xFE016C,
        ADS_DEVICE_SCAN_ERROR_MEMORY_FULL = 0xFE016D,
        /// <summary>
        /// Setting this name to NoPaperError makes it equal to 0xFE001C, so it matches ERR_NO_PAPER
        /// and ADF_NO_PAPERS.
        /// </summary>
        ADS_DEVICE_SCAN_ERROR_NO_PAPER = NoPaperError,
        ADS_DEVICE_SCAN_ERROR_NO_RESPONSE = 0xFE016F,
        ADS_DEVICE_SCAN_ERROR_NOT_CARDDOC = 0xFE0170,
        ADS_DEVICE_SCAN_ERROR_PAPER_JAM = 0xFE0171,
        ADS_DEVICE_SCAN_ERROR_PAPER_JAM_WITH_BUS_POWER = 0xFE0172,
        ADS_DEVICE_SCAN_ERROR_SHORT_DOC = 0xFE0173,
        ADS_DEVICE_SCAN_ERROR_TIMEOUT = 0xFE0174,
        ADS_DEVICE_SCAN_ERROR_TOOMUCHDOC_IN_YOUDOU_TRAY = 0xFE0175,
        ADS_DEVICE_SCAN_ERROR_UNSUPPORTED_PARAMETER = 0xFE0176,
        AlreadyBeginningScanError = 0xFE0177,
        AlreadyBeginningScanJamError = 0xFE0178,
        /// <summary>
        /// AlreadyExists (0xFE0179) does not use the file-already-exists reason 0x0008.
        /// </summary>
        AlreadyExists = 0xFE0179,
        APP_PARAM_ERROR = 0xFE017A,
        AppActionCanceledByUser = 0xFE017B,
        APPCONTROL_OPEN_BY_APP_ERROR_APP_NOT_EXISTS = 0xFE017C,
        AppGeneralInternalError = 0xFE017D,
        APPLICATION_DANE_NOT_INSTALLED = 0xFE017E,
        APPLICATION_DANE_READONLY_PASSWORD = 0xFE017F,
        APPLICATION_DANE_READONLY_PASSWORD_WRONG = 0xFE0180,
        APPLICATION_DANE_WORD_PASSWORD_WRONG = 0xFE0181,
        APPLICATION_VOLUME_COMPLETE = 0xFE0182,
        APPLICATION_VOLUME_NO_AVAILABLE_FILE_NAME = 0xFE0183,
        APPLICATION_VOLUME_NOW_IN_PROGRESS = 0xFE0184,
        APPLICATION_VOLUME_PAGE_LIMIT = 0xFE0185,
        APPLICATION_VOLUME_TRANSCODE_FAILURE = 0xFE0186,
        ApplicationNotExists = 0xFE0187,
        AppOpen_NoApp = 0xFE0188,
        /// <summary>
        /// ArgIsNull, NullArgumentException and ParameterInvalidNull all equal 0xFE001A, the
        /// null-argument reason in domain 0xFE.
        /// </summary>
        ArgIsNull = 0xFE001A,
        AuthError = 0xFE0189,
        AutoSeparationWithoutDiscardBlankPage = 0xFE018A,
        AzureAuthenticationCancel = 0xFE018B,
        AzureAuthenticationError = 0xFE018C,
        AzureFileNameError = 0xFE018D,
        AzureFileNotCreated = 0xFE018E,
        AzureNotEnoughCapacityError = 0xFE018F,
        AzureProxyAuthenticationError = 0xFE0190,
        AzureRejected = 0xFE0191,
        /// <summary>
        /// BadRequest is 0xFE00A5, the DataControlBadRequest reason in domain 0xFE.
        /// ElravoCore_Rest_BadRequest and ElravoCore_QOS_Request_BadRequest are separate values.
        /// </summary>
        BadRequest = 0xFE00A5,
        BaseFuncFunctions_FailedAssociating = 0xFE0192,
        BaseFuncFunctions_Inactivated = 0xFE0193,
        BasicIsUnlocked = 0xFE0194,
        BF_CANCEL_BEFORE_PRINT_ERR_CODE = 0xFE0195,
        BF_CANCEL_ERR_CODE = 0xFE0196,
        BFR_ERROR_CONNECT_AUTHENTICATIONN_TO_DEVICE_FAILER = 0xFE0197,
        BFR_ERROR_SCANED_DOCUMENT_IS_INAPPROPRIATE = 0xFE0198,
        BigDataError = 0xFE0199,
        BlankPageAreNotImported = 0xFE019A,
        /// <summary>
        /// The BocProvider_ codes sit in BOC domain 0x22 with reasons 0x019B to 0x019E.
        /// BocProvider_Success at the end of the enum names BocSuccess.
        /// </summary>
        BocProvider_Err_IntegratedAuthenticationUnavailable = 0x22019B,
        BocProvider_Err_NetworkFailed = 0x22019C,
        /// <summary>
        /// BocProvider_Err_UnknownInternal and BocProvider_Unknown_Internal are both 0x22019D, so
        /// they compare equal and ToString returns only one of the two names.
        /// </summary>
        BocProvider_Err_UnknownInternal = 0x22019D,
        BocProvider_Unknown_Internal = 0x22019D,
        BocProvider_Unknown_NetworkFailed = 0x22019E,
        BothSettingError = 0xFE019F,
        CA_RESULT_CONNECTION_FAILED_ERROR = 0xFE01A0,
        CA_RESULT_DEVICE_CONNECTION_ERROR = 0xFE01A1,
        CA_RESULT_NO_RESPONSE_ERROR = 0xFE01A2,
        CallerError = 0xFE01A3,
        CanBlackOnly = 0xFE01A4,
        /// <summary>
        /// Cancel, Canceled, CANCELLED_BY_USER, ERR_USER_CANCELED, OperationCanceled, USER_CANCELED
        /// and UserOperationCanceled all equal DebugCanceled (0xFE0011), and __CANCEL names Cancel,
        /// so these eight names compare equal. SP_CANCEL, SCAN_Cancel and ERR_SCAN_CANCELED are
        /// distinct values.
        /// </summary>
        Cancel = DebugCanceled,
        Canceled = DebugCanceled,
        CANCELLED_BY_USER = DebugCanceled,
        CANNOT_CONNECT_TO_DESTINATION_HOST_NOT_FOUND = 0xFE01A5,
        CANNOTCONNECT_DESTINATION = 0xFE01A6,
        CannotDetectCartridge = 0xFE01A7,
        CannotDetectInk = 0xFE01A8,
        CanNotOpenExcel_PasswordProtected = 0xFE01A9,
        CanNotOpenExcel_PasswordRequired = 0xFE01AA,
        CanNotOpenExcelFile = 0xFE01AB,
        CannotOpenPasswordProtectFile = 0xFE01AC,
        CanNotOpenPdf_PasswordProtected = 0xFE01AD,
        CanNotOpenPdf_PasswordRequired = 0xFE01AE,
        CanNotOpenPdfFile = 0xFE01AF,
        CanNotPrintPdf_NotPermitted = 0xFE01B0,
        /// <summary>
        /// CannotSetOutputDirectory is in save-to-local domain 0x15 with reason 0x01B1, not in
        /// domain 0xFE like the members around it.
        /// </summary>
        CannotSetOutputDirectory = 0x1501B1,
        CantFindSerioJobStatus = 0xFE01B2,
        CAP_ERROR_GETTING_CAPABILITY_FOR_SCAN_CANNOT_RETRIEVE = 0xFE01B3,
        CcCounterToMuchCc = 0xFE01B4,
        CHECKFILENAME_ERROR = 0xFE01B5,
        CloseCardTrayNotice = 0xFE01B6,
        Cloud_Trace_Code = 0xFE01B7,
        CloudFileLoad = 0xFE01B8,
        Common = 0xFE01B9,
        /// <summary>
        /// COMMON_OK_STILL_IN_PROGRESS is an ordinary 0xFE reason, 0x01BA. COMMON_OK, declared
        /// later, is Success (0xFFFF), so the two differ.
        /// </summary>
        COMMON_OK_STILL_IN_PROGRESS = 0xFE01BA,
        /// <summary>
        /// CommunicationError takes reason 0x0045, shared with PrintCommunicationError (0x10045)
        /// and ScanCommunicationError (0x20045).
        /// </summary>
        CommunicationError = 0xFE0045,
        /// <summary>
        /// Completed is 0xFE01BB, and ScanCompleted reuses reason 0x01BB in scan domain 0x2.
        /// Neither is a success code with all reason bits set.
        /// </summary>
        Completed = 0xFE01BB,
        CompositeFileNotFound = 0xFE01BC,
        CONNECTION_ERR_AUTHENTICATION_FAILED = 0xFE01BD,
        CONNECTION_ERR_BRIDGE_CLIENT_ERR = 0xFE01BE,
        CONNECTION_ERR_BRIDGE_SERVER_ERR = 0xFE01BF,
        CONNECTION_ERR_NO_HIT = 0xFE01C0,
        CONNECTION_ERR_NOT_FOUND = 0xFE01C1,
        CONNECTION_ERR_TOKEN_NOT_FOUND = 0xFE01C2,
        CONNECTION_ERR_UNKNOWN = 0xFE01C3,
        /// <summary>
        /// CONNECTION_OK is the 0xFE success value 0xFEFFFF. LibrarySuccess and
        /// EwsProvider_UIProvider_CheckppUsbPortUsable_GetUrlSuccess at the end of the enum name
        /// it.
        /// </summary>
        CONNECTION_OK = 0xFEFFFF,
        ConnectionDeviceConnectingGetPrintCapabilityParseError = 0xFE01C4,
        /// <summary>
        /// ConnectionError is 0xFE0014, the connection-failure reason in domain 0xFE.
        /// NetworkConnectionFailedError and CONNECTION_ERR_UNKNOWN are other values.
        /// </summary>
        ConnectionError = 0xFE0014,
        connectionLimitReached = 0xFE01C5,
        contentNotFound = 0xFE01C6,
        ConvertedFileInvalid = 0xFE01C7,
        ConvertFailed = 0xFE01C8,
        /// <summary>
        /// ConvertFileFailed uses reason 0x00E6, and ImageConvert_ConvertFileFailed keeps that
        /// reason at 0x1000E6.
        /// </summary>
        ConvertFileFailed = 0xFE00E6,
        ConvertFileOpenFolderSelectCancel = 0xFE01C9,
        ConvertingFailed = 0xFE01CA,
        /// <summary>
        /// The Copy_ and Copy... codes in this run sit in copy domain 0x27, mostly with reasons
        /// 0x01CB to 0x01D8. The exceptions are CopyNoError (0x2700F2) and three names set to
        /// earlier copy members.
        /// </summary>
        Copy_DeviceRetryRequired = 0x2701CB,
        Copy_GenericOffline = 0x2701CC,
        Copy_JobRetMemoryOver = 0x2701CD,
        Copy_MachineStatus_withBlackOnlyMode = 0x2701CE,
        Copy_SessionClosedByOthers = 0x2701CF,
        CopyCanceledDuringPrint = 0x2701D0,
        CopyCannotComplete = 0x2701D1,
        CopyCapabilityCreationFailed = 0x2701D2,
        CopyCapabilityFailed = 0x2701D3,
        CopyErrorOnFBServer = 0x2701D4,
        CopyJobCanceled = 0x2701D5,
        CopyMemoryFullError = CopyLowMemory,
        /// <summary>
        /// CopyNoError is 0x2700F2, not CopySuccess (0x27FFFF), so a test against CopySuccess does
        /// not match it.
        /// </summary>
        CopyNoError = 0x2700F2,
        CopyNoPaperError = CopyNoPaper,
        CopyPaperJamError = CopyPaperJam,
        CopyRunningInVM = 0x2701D6,
        CopyScanHardwareError = 0x2701D7,
        CopyViewerIsRunning = 0x2701D8,
        CORE_OPERATION_IS_CANCELLED = 0xFE01D9,
        CORE_SETUP_SEPARATION_SETTING = 0xFE01DA,
        CoreIllgalStatus = 0xFE01DB,
        CoreInvalidArgument = 0xFE01DC,
        CoreInvalidDeviceData = 0xFE01DD,
        CoreInvalidParameter = 0xFE01DE,
        CoreNullReference = 0xFE01DF,
        /// <summary>
        /// CoreSharePointServerProcessCanceled is in SharePoint domain 0x26 with reason 0x01E0, not
        /// the cancel reason 0x0011.
        /// </summary>
        CoreSharePointServerProcessCanceled = 0x2601E0,
        /// <summary>
        /// CoverOpenError is 0xFE0058, the shared cover-open reason in domain 0xFE.
        /// </summary>
        CoverOpenError = 0xFE0058,
        CsdkConvertFailed = 0xFE01E1,
        CSDKError = 0xFE01E2,
        DATACONTROL_UNKNOWN = 0xFE01E3,
        /// <summary>
        /// DataControlFunctions_Aborted (0x501E4) and DataControlFunctions_None (0x500F3) sit in
        /// data control domain 0x5. DataControlFunctions_None is neither zero nor
        /// DataControlSuccess.
        /// </summary>
        DataControlFunctions_Aborted = 0x0501E4,
        DataControlFunctions_None = 0x0500F3,
        /// <summary>
        /// These two names equal DataControlProhibitOperation (0x5001F) and DataControlArgumentNull
        /// (0x5001A).
        /// </summary>
        DataControlFunctions_ProhibitOperation = DataControlProhibitOperation,
        DataControlNullArgument = DataControlArgumentNull,
        dataControlPrinting = 0xFE01E5,
        DataIsCorrupt = 0xFE01E6,
        /// <summary>
        /// DEFAULT is 0xFE01E7, an ordinary reason, not zero and not a success value.
        /// </summary>
        DEFAULT = 0xFE01E7,
        DestinationSpaceNotEnough = 0xFE01E8,
        DEV_AUTHENTICATION_ERROR_FROM_DEVICE = 0xFE01E9,
        DEV_CONNECT_AUTHENTICATIONN_TO_DEVICE_FAILER = 0xFE01EA,
        DEV_ERROR_NO_DOCUMENT = 0xFE01EB,
        DEV_ERROR_NO_DOCUMENT_SUPPLIED_FROM_ADF_AND_ADF_NOT_TRIGGERED = 0xFE01EC,
        DEV_WARNING_MULTIPLE_DOCUMENTS_SUPPLIED_FROM_ADF = 0xFE01ED,
        DevelopCompleted = 0xFE01EE,
        DEVICE_NOT_SUPPORT_SEPARATION = 0xFE01EF,
        DEVICE_SEARCHER_PARAM_NULL = 0xFE01F0,
        DEVICE_UPDATE_CAPABILITY_ERROR = 0xFE01F1,
        DeviceFailure = 0xFE01F2,
        DeviceFailureJammed = 0xFE01F3,
        /// <summary>
        /// DeviceIsBusy and ERR_DEVICE_BUSY are both 0xFE0010. ERR_PRT_DEVICE_BUSY, printerBusy and
        /// ElravoDeviceBusy are distinct values.
        /// </summary>
        DeviceIsBusy = 0xFE0010,
        DeviceNullArgument = 0xFE01F4,
        DeviceTimeoutFailure = 0xFE01F5,
        DOCUMENT_SAVE_INTERRUPTED = 0xFE01F6,
        /// <summary>
        /// The DocumentConvert_ codes with an underscore sit in document conversion domain 0x9 with
        /// reasons 0x01F7 to 0x01F9.
        /// </summary>
        DocumentConvert_EncryptFile = 0x0901F7,
        DocumentConvert_FileSizeExceedError = 0x0901F8,
        DocumentConvert_PageExceedError = 0x0901F9,
        DualInterfacePaperJamError = 0xFE01FA,
        duplicatedOperation = 0xFE01FB,
        /// <summary>
        /// The E_SP_ codes take the consecutive 0xFE reasons 0x01FC to 0x020D.
        /// </summary>
        E_SP_ADAL_ERROR = 0xFE01FC,
        E_SP_AUTHENTICATION_MODE = 0xFE01FD,
        E_SP_CANCEL_FAIL = 0xFE01FE,
        E_SP_DIRECTORY_NOT_FOUND = 0xFE01FF,
        E_SP_FORMDIGESTVALUE_EXPIRED = 0xFE0200,
        E_SP_HASH_CHECKSUM_FAIL = 0xFE0201,
        E_SP_INVALID_CREDENTIAL = 0xFE0202,
        E_SP_INVALID_SID = 0xFE0203,
        E_SP_INVALID_URL = 0xFE0204,
        E_SP_IO_ERROR = 0xFE0205,
        E_SP_LOCATION_NOT_VALID = 0xFE0206,
        E_SP_LOGIN_FAIL = 0xFE0207,
        E_SP_REQUEST_FAILURE = 0xFE0208,
        E_SP_SERVER_ERROR = 0xFE0209,
        E_SP_SERVER_FULL = 0xFE020A,
        E_SP_UNDEFINED = 0xFE020B,
        E_SP_UPLOAD_CANCEL = 0xFE020C,
        E_SP_UPLOAD_HASH_CHECKSUM_FAIL = 0xFE020D,
        /// <summary>
        /// EBS0048 through EDA0809 take the consecutive 0xFE reasons 0x020E to 0x0215.
        /// </summary>
        EBS0048 = 0xFE020E,
        EBS0051 = 0xFE020F,
        EBS0063 = 0xFE0210,
        EDA0005 = 0xFE0211,
        EDA0006 = 0xFE0212,
        EDA0163 = 0xFE0213,
        EDA0164 = 0xFE0214,
        EDA0809 = 0xFE0215,
        Element = 0xFE0216,
        ELRAVO_ADK_INVALID_PARAM = 0xFE0217,
        ELRAVO_ADK_UNKNOWN_PARAM = 0xFE0218,
        ELRAVO_ADMINISTRATOR_PERMISSION_NONE = 0xFE0219,
        ELRAVO_CANCEL_ERROR_ADK_UNEXECUTED = 0xFE021A,
        ELRAVO_CANCEL_ERROR_PRN_OFFLINE = 0xFE021B,
        ELRAVO_CIF_DOCUMENT_ERR_DATE_CERTIFICATE = 0xFE021C,
        ELRAVO_CIF_DOCUMENT_ERR_INVALID_CERTIFICATE = 0xFE021D,
        ELRAVO_CIF_DOCUMENT_WARN_DRM = 0xFE021E,
        ELRAVO_CORE_E_ADK_DC_BUSY = 0xFE021F,
        ELRAVO_CORE_E_ADK_DC_DEVICE_DOOR_OPEN_ERROR = 0xFE0220,
        ELRAVO_CORE_E_ADK_DC_DEVICE_HOLD_ERROR = 0xFE0221,
        ELRAVO_CORE_E_ADK_DC_DEVICE_INACTIVE = 0xFE0222,
        ELRAVO_CORE_E_ADK_DC_DEVICE_JAM_ERROR = 0xFE0223,
        ELRAVO_CORE_E_ADK_DC_DEVICE_LOW_TONER_ERROR = 0xFE0224,
        ELRAVO_CORE_E_ADK_DC_DEVICE_OUTPUT_TRAY_ERROR = 0xFE0225,
        ELRAVO_CORE_E_ADK_DC_DEVICE_POWER_OFF_ERROR = 0xFE0226,
        ELRAVO_CORE_E_ADK_DC_DEVICE_SERVICE_CALL_ERROR = 0xFE0227,
        ELRAVO_CORE_E_ADK_DC_DEVICE_SUPPLY_TRAY_ERROR = 0xFE0228,
        ELRAVO_CORE_E_ADK_DC_INTERNAL_ERROR = 0xFE0229,
        ELRAVO_CORE_E_ADK_DC_NOT_EXIST_SCANNER = 0xFE022A,
        ELRAVO_CORE_E_ADK_DC_PARAMETER_ERROR = 0xFE022B,
        /// <summary>
        /// ELRAVO_CORE_NOT_AN_ERROR and ELRAVO_OK are both 0xFEFFFF. ELRAVO_CORE_E_SUCCESS at the
        /// end of the enum is Success (0xFFFF), so these success names compare unequal.
        /// </summary>
        ELRAVO_CORE_NOT_AN_ERROR = 0xFEFFFF,
        ELRAVO_CORE_NOT_CALLED_WAITFORREADY = 0xFE022C,
        ELRAVO_DEVICE_INVALID_PASSWORD = 0xFE022D,
        ELRAVO_FIRMWARE_COMMON_ERROR = 0xFE022E,
        ELRAVO_FIRMWARE_CONNECTION_ERROR = 0xFE022F,
        ELRAVO_FIRMWARE_NO_INTERNET_CONNECTION = 0xFE0230,
        ELRAVO_INCOMPATIBLE_FUX = 0xFE0231,
        ELRAVO_INVALID_DEVICE_CERTIFICATE = 0xFE0232,
        ELRAVO_INVALID_DEVICE_SIGNATURE = 0xFE0233,
        ELRAVO_INVALID_SETUPDATA = 0xFE0234,
        ELRAVO_NEWER_FIRMWARE_VERSION_EXIST = 0xFE0235,
        ELRAVO_NO_DEVICE_CERTIFICATE = 0xFE0236,
        ELRAVO_NO_FIRMWARE_UPDATE_AVAILABLE = 0xFE0237,
        ELRAVO_OK = 0xFEFFFF,
        ELRAVO_OPERATION_FINISH_ABSOLUTE = 0xFE0238,
        ELRAVO_OTHER_ERROR = 0xFE0239,
        /// <summary>
        /// The ElravoCore_ codes take the 0xFE reasons from 0x023A to 0x0362 in list order.
        /// </summary>
        ElravoCore_Analysis_ErrorLog = 0xFE023A,
        ElravoCore_Analysis_InvalidExceptionCode = 0xFE023B,
        ElravoCore_BarcodeAnalyzer_NotValidBinary = 0xFE023C,
        ElravoCore_Closet_AbortStatus = 0xFE023D,
        ElravoCore_Closet_CheckSum = 0xFE023E,
        ElravoCore_Closet_Client = 0xFE023F,
        ElravoCore_Closet_Command = 0xFE0240,
        ElravoCore_Closet_Connect = 0xFE0241,
        ElravoCore_Closet_DeviceInfo = 0xFE0242,
        ElravoCore_Closet_ErrorCloseRequest = 0xFE0243,
        ElravoCore_Closet_Init = 0xFE0244,
        ElravoCore_Closet_InvalidFrame = 0xFE0245,
        ElravoCore_Closet_InvalidUrl = 0xFE0246,
        ElravoCore_Closet_JsonParsing = 0xFE0247,
        ElravoCore_Closet_ModelName = 0xFE0248,
        ElravoCore_Closet_NetworkRouting = 0xFE0249,
        ElravoCore_Closet_OpenDate = 0xFE024A,
        ElravoCore_Closet_OpenFail = 0xFE024B,
        ElravoCore_Closet_Request = 0xFE024C,
        ElravoCore_Closet_ResetFail = 0xFE024D,
        ElravoCore_Closet_Response = 0xFE024E,
        ElravoCore_Closet_Server = 0xFE024F,
        ElravoCore_Closet_UnknownError = 0xFE0250,
        /// <summary>
        /// ElravoCore_Common_ArgumentNullExceptionError (0xFE0252) does not share the null-argument
        /// reason 0x001A with ArgIsNull, because the Common_ codes take new reasons.
        /// </summary>
        ElravoCore_Common_ArgumentExceptionError = 0xFE0251,
        ElravoCore_Common_ArgumentNullExceptionError = 0xFE0252,
        ElravoCore_Common_NullExceptionError = 0xFE0253,
        ElravoCore_Common_NullReferenceError = 0xFE0254,
        ElravoCore_Common_ObjectDisposedExceptionError = 0xFE0255,
        ElravoCore_DataStraming_InvalidExceptionCode = 0xFE0256,
        ElravoCore_EventCoupon_InvalidCLKLID = 0xFE0257,
        ElravoCore_EventCoupon_InvalidFileInfo = 0xFE0258,
        ElravoCore_EventCoupon_LogicError_InvalidCLKLID = 0xFE0259,
        ElravoCore_EventCoupon_NullReferenceException = 0xFE025A,
        ElravoCore_EventHistory_FileLoadFail = 0xFE025B,
        ElravoCore_Fid_DownloadFail = 0xFE025C,
        ElravoCore_FileCommand_Error = 0xFE025D,
        ElravoCore_FileCommand_Invalid_FileSize = 0xFE025E,
        ElravoCore_FileCommand_OtaServer_Error = 0xFE025F,
        ElravoCore_FileCommand_Status_Error = 0xFE0260,
        ElravoCore_Fs_AccessDenied = 0xFE0261,
        ElravoCore_Fs_BlockHashCheckFail = 0xFE0262,
        ElravoCore_Fs_CopyFail = 0xFE0263,
        ElravoCore_Fs_CreateDirectoryFail = 0xFE0264,
        ElravoCore_Fs_DecodingBinaryInvalid = 0xFE0265,
        ElravoCore_Fs_DeleteFail = 0xFE0266,
        /// <summary>
        /// ElravoCore_Fs_DiskFull (0xFE0267), FILESYSTEM_ERROR_ERROR_DISK_FULL (0xFE03EC) and
        /// SaveFileToLocalDiskFull (0x1500DC) are three distinct values.
        /// </summary>
        ElravoCore_Fs_DiskFull = 0xFE0267,
        ElravoCore_Fs_FileSizeInvalid = 0xFE0268,
        ElravoCore_Fs_InitFail = 0xFE0269,
        ElravoCore_Fs_InvalidFormat = 0xFE026A,
        ElravoCore_Fs_InvalidPath = 0xFE026B,
        ElravoCore_Fs_LoadFail = 0xFE026C,
        ElravoCore_Fs_MoveFail = 0xFE026D,
        ElravoCore_Fs_RenameFail = 0xFE026E,
        /// <summary>
        /// The _1_Min, _5_Min and _10_Min suffixes appear only in the names. The values are the
        /// consecutive reasons 0x026F to 0x0279.
        /// </summary>
        ElravoCore_Gps_DiffDeviceProviderTime_1_Min = 0xFE026F,
        ElravoCore_Gps_DiffDeviceTime_1_Min = 0xFE0270,
        ElravoCore_Gps_DiffGpsgpsTime_5_Min = 0xFE0271,
        ElravoCore_Gps_DiffGpsServerTime_1_Min = 0xFE0272,
        ElravoCore_Gps_DiffProviderGpsTime_10_Min = 0xFE0273,
        ElravoCore_Gps_DiffProviderGpsTime_5_Min = 0xFE0274,
        ElravoCore_Gps_DiffProviderServerTime_10_Min = 0xFE0275,
        ElravoCore_Gps_DiffProviderTimer_1_Min = 0xFE0276,
        ElravoCore_Gps_DiffServerTime_10_Min = 0xFE0277,
        ElravoCore_Gps_DiffTimeout_10_Min = 0xFE0278,
        ElravoCore_Gps_DiffTimer_1_Min = 0xFE0279,
        ElravoCore_Gps_GpsDisconnected = 0xFE027A,
        ElravoCore_Gps_LocationProviderDisable = 0xFE027B,
        ElravoCore_Gps_LocationProviderError = 0xFE027C,
        ElravoCore_Mas_MA_LicenseExpired = 0xFE027D,
        ElravoCore_Mas_MASession_QueueFull = 0xFE027E,
        ElravoCore_Mas_MASession_ReceiveRequestFail = 0xFE027F,
        ElravoCore_Mas_MASessionSocket_ConnectFail = 0xFE0280,
        ElravoCore_Mas_MASessionSocket_CreateFail = 0xFE0281,
        ElravoCore_Mas_MASessionSocket_OpenFail = 0xFE0282,
        ElravoCore_Mas_MasterSetDone = 0xFE0283,
        ElravoCore_Mas_MDMConfig_EmptyPacketData = 0xFE0284,
        ElravoCore_Mas_MDMConfig_InitFail = 0xFE0285,
        ElravoCore_Mas_MDMConfig_LoadFromDB = 0xFE0286,
        ElravoCore_Mas_MDMConfig_OtaSpace = 0xFE0287,
        ElravoCore_Mas_MDMConfig_ParserFail = 0xFE0288,
        ElravoCore_Mas_MDMLic_LockedByAnotherProcess = 0xFE0289,
        ElravoCore_Mas_MDMLic_ParserFail = 0xFE028A,
        ElravoCore_MAS_Module_Restoring_Backup = 0xFE028B,
        ElravoCore_MAS_Module_Restoring_Main = 0xFE028C,
        ElravoCore_Mcm_AhnCloseSuccessTimeout = 0xFE028D,
        ElravoCore_Mcm_AhnOpenSuccessTimeout = 0xFE028E,
        ElravoCore_Mcm_AppRunningStatusError = 0xFE028F,
        ElravoCore_Mcm_CloseAppBlockFailNotCloseStatus = 0xFE0290,
        ElravoCore_Mcm_CloseAppFailStatusError = 0xFE0291,
        ElravoCore_Mcm_CloseAppFailTimeout = 0xFE0292,
        ElravoCore_Mcm_CloseAppSuccessTimeout = 0xFE0293,
        ElravoCore_Mcm_ControlDependsIsInvalid = 0xFE0294,
        ElravoCore_Mcm_FileDownloadSuccessTimeout = 0xFE0295,
        ElravoCore_Mcm_FileUploadFail = 0xFE0296,
        ElravoCore_Mcm_FileUploadSuccessTimeout = 0xFE0297,
        ElravoCore_Mcm_NeedInstallDriver = 0xFE0298,
        ElravoCore_Mcm_OpenAppFailStatusError = 0xFE0299,
        ElravoCore_Mcm_OpenAppFailTimeout = 0xFE029A,
        ElravoCore_Mcm_OpenAppSuccessTimeout = 0xFE029B,
        ElravoCore_Mcm_PathIsEmptyWhenScreeshot = 0xFE029C,
        ElravoCore_Mcm_ResizeBlockFailSizeOver = 0xFE029D,
        ElravoCore_Mdm_ConnectFail = 0xFE029E,
        ElravoCore_Mdm_HashCheckFail = 0xFE029F,
        ElravoCore_Mdm_InitFail = 0xFE02A0,
        ElravoCore_Mdm_InvalidParameter = 0xFE02A1,
        ElravoCore_Mdm_InvalidPath = 0xFE02A2,
        ElravoCore_Mdm_RequestFail = 0xFE02A3,
        ElravoCore_Mdm_ResponseTimeout = 0xFE02A4,
        ElravoCore_Mdm_UnknownError = 0xFE02A5,
        ElravoCore_MetaData_DesignChart = 0xFE02A6,
        ElravoCore_MetaData_Device = 0xFE02A7,
        ElravoCore_MetaData_Empty = 0xFE02A8,
        ElravoCore_MetaData_NetworkChange = 0xFE02A9,
        ElravoCore_Mma_AlreadyEnabled = 0xFE02AA,
        ElravoCore_Mma_EnableGetPortNumberFail = 0xFE02AB,
        ElravoCore_Mml_Coordinate = 0xFE02AC,
        ElravoCore_Mml_DeviceOperating = 0xFE02AD,
        ElravoCore_Mml_DevStatusCookieError = 0xFE02AE,
        ElravoCore_Mml_FileListReturnNull = 0xFE02AF,
        ElravoCore_Mml_FileLoadCompleteTimeout = 0xFE02B0,
        ElravoCore_Mml_FileLoading_Busy = 0xFE02B1,
        ElravoCore_Mml_FileLoadStartFail = 0xFE02B2,
        ElravoCore_Mml_FileSendAlreadyStarted = 0xFE02B3,
        ElravoCore_Mml_GalleryFileListChanged = 0xFE02B4,
        ElravoCore_Mml_GetHistoryFileInfoFail = 0xFE02B5,
        ElravoCore_Mml_GetIpAddressFail = 0xFE02B6,
        ElravoCore_Mml_HistoryFileUploadAlreadyStarted = 0xFE02B7,
        ElravoCore_Mml_HistoryFileUploadCompleteTimeout = 0xFE02B8,
        ElravoCore_Mml_HistoryFileUploading_Busy = 0xFE02B9,
        ElravoCore_Mml_HistoryFileUploadStartFail = 0xFE02BA,
        ElravoCore_Mml_InternalDisk_Full = 0xFE02BB,
        ElravoCore_Mml_InvalidParameter = 0xFE02BC,
        ElravoCore_Mml_InvalidScreenshotPath = 0xFE02BD,
        ElravoCore_Mml_MdmAuthIdAuthFail = 0xFE02BE,
        ElravoCore_Mml_MdmAuthIdAuthFail_AuthInfoNone = 0xFE02BF,
        ElravoCore_Mml_MdmAuthIdAuthFail_DigestError = 0xFE02C0,
        ElravoCore_Mml_MdmAuthIdAuthFail_NonceError = 0xFE02C1,
        ElravoCore_Mml_MdmAuthIdAuthFail_SessionError = 0xFE02C2,
        ElravoCore_Mml_MdmAuthIdAuthFail_StatusError = 0xFE02C3,
        ElravoCore_Mml_MdmAuthIdAuthFail_UserNameError = 0xFE02C4,
        ElravoCore_Mml_MdmSessionInfoIsNull = 0xFE02C5,
        ElravoCore_Mml_MirroringAlreadyStarted = 0xFE02C6,
        ElravoCore_Mml_MirroringEndFail = 0xFE02C7,
        ElravoCore_Mml_MirroringInit_Busy = 0xFE02C8,
        ElravoCore_Mml_MirroringSendingAudio_Busy = 0xFE02C9,
        ElravoCore_Mml_MirroringSessionId_Busy = 0xFE02CA,
        ElravoCore_Mml_MirroringStartFail = 0xFE02CB,
        ElravoCore_Mml_MirroringType_Busy = 0xFE02CC,
        ElravoCore_Mml_NetworkDisconnect_Ethernet = 0xFE02CD,
        ElravoCore_Mml_NetworkDisconnect_Wifi = 0xFE02CE,
        ElravoCore_Mml_NetworkInvalidIpAddress = 0xFE02CF,
        ElravoCore_Mml_NetworkRequestFail = 0xFE02D0,
        ElravoCore_Mml_NetworkRequestFail_AuthFailed = 0xFE02D1,
        ElravoCore_Mml_NetworkRequestFail_ChangeSession = 0xFE02D2,
        ElravoCore_Mml_NetworkSwitching_Busy = 0xFE02D3,
        ElravoCore_Mml_NetworkSwitchingCompleteTimeout_Ethernet = 0xFE02D4,
        ElravoCore_Mml_NetworkSwitchingCompleteTimeout_Wifi = 0xFE02D5,
        ElravoCore_Mml_NetworkSwitchingStartFail_Ethernet = 0xFE02D6,
        ElravoCore_Mml_NetworkSwitchingStartFail_Wifi = 0xFE02D7,
        ElravoCore_Mml_NoConnectionToNetwork = 0xFE02D8,
        ElravoCore_Mml_NotSendMdmStatusFromMnc = 0xFE02D9,
        ElravoCore_Mml_Screenshot_Busy = 0xFE02DA,
        ElravoCore_Mml_ScreenshotCompleteTimeout = 0xFE02DB,
        ElravoCore_Mml_ScreenshotFail = 0xFE02DC,
        ElravoCore_Mml_SkipNetworkChange_Ethernet = 0xFE02DD,
        ElravoCore_Mml_SwitchingNetworkStatus_Busy = 0xFE02DE,
        ElravoCore_Mml_SwitchingStartFail_Dongle = 0xFE02DF,
        ElravoCore_Mml_SwitchingStatus_Busy = 0xFE02E0,
        ElravoCore_Mml_SwitchToLte_Timeout = 0xFE02E1,
        ElravoCore_Mml_TimeoutMdmStatusFromMnc = 0xFE02E2,
        ElravoCore_Mos_SequenceIdIsEmpty = 0xFE02E3,
        ElravoCore_OmaDM_Package_Empty = 0xFE02E4,
        ElravoCore_OmaDM_Package_ErrorNotFoundElement = 0xFE02E5,
        ElravoCore_OmaDM_Session_Status_NOTFOUND = 0xFE02E6,
        ElravoCore_Pfs_BlockHashCheckFail = 0xFE02E7,
        ElravoCore_Pfs_DecodingBinaryInvalid = 0xFE02E8,
        ElravoCore_Pfs_EncryptedFileLoadFail = 0xFE02E9,
        ElravoCore_Pfs_FileNotFound = 0xFE02EA,
        ElravoCore_Pfs_FileSizeInvalid = 0xFE02EB,
        ElravoCore_Pfs_InvalidPath = 0xFE02EC,
        ElravoCore_Pfs_OpenStreamFail = 0xFE02ED,
        ElravoCore_Pfs_PatchFail = 0xFE02EE,
        ElravoCore_Pfs_ReadFail = 0xFE02EF,
        ElravoCore_Pfs_StreamReadFail = 0xFE02F0,
        ElravoCore_Pfs_StreamWriteFail = 0xFE02F1,
        ElravoCore_Pfs_WriteFail = 0xFE02F2,
        ElravoCore_QOS_CannotStart = 0xFE02F3,
        ElravoCore_QOS_InvalidApi = 0xFE02F4,
        ElravoCore_QOS_MappingDevieTime = 0xFE02F5,
        ElravoCore_QOS_Pending = 0xFE02F6,
        ElravoCore_QOS_Request_BadRequest = 0xFE02F7,
        ElravoCore_QOS_Request_CacheControl_preCheckInvalid = 0xFE02F8,
        ElravoCore_QOS_Request_NetWorkError = 0xFE02F9,
        ElravoCore_QOS_Request_SameRequest = 0xFE02FA,
        ElravoCore_QOS_Request_Timeout = 0xFE02FB,
        ElravoCore_QOS_Request_unknownError = 0xFE02FC,
        ElravoCore_QOS_ResponseData_AndroidModel_Null = 0xFE02FD,
        ElravoCore_QOS_ResponseData_AreaStatus_Not = 0xFE02FE,
        ElravoCore_QOS_ResponseData_DefaultBoard_Null = 0xFE02FF,
        ElravoCore_QOS_ResponseData_ElapsTime_Not = 0xFE0300,
        ElravoCore_QOS_ResponseData_Etc_DataFail = 0xFE0301,
        ElravoCore_QOS_ResponseData_Main_DataFail = 0xFE0302,
        ElravoCore_QOS_ResponseData_Null = 0xFE0303,
        ElravoCore_QOS_ResponseData_Null_ETC_Null = 0xFE0304,
        ElravoCore_QOS_UnknownError = 0xFE0305,
        ElravoCore_Report_AutoDelay = 0xFE0306,
        ElravoCore_Report_DROffset = 0xFE0307,
        ElravoCore_Report_EndOfA = 0xFE0308,
        ElravoCore_Report_EndOfW = 0xFE0309,
        ElravoCore_Report_InvalidFormatID = 0xFE030A,
        ElravoCore_Report_InvalidHMSTime = 0xFE030B,
        ElravoCore_Report_InvalidID = 0xFE030C,
        ElravoCore_Report_InvalidIDData = 0xFE030D,
        ElravoCore_Report_InvalidLength = 0xFE030E,
        ElravoCore_Report_InvalidLID = 0xFE030F,
        ElravoCore_Report_InvalidLineNumber = 0xFE0310,
        ElravoCore_Report_InvalidMode = 0xFE0311,
        ElravoCore_Report_InvalidName = 0xFE0312,
        ElravoCore_Report_InvalidOffset = 0xFE0313,
        ElravoCore_Report_InvalidPacket = 0xFE0314,
        ElravoCore_Report_InvalidPacketSize = 0xFE0315,
        ElravoCore_Report_InvalidParameter = 0xFE0316,
        ElravoCore_Report_InvalidPosition = 0xFE0317,
        ElravoCore_Report_InvalidPositionID = 0xFE0318,
        ElravoCore_Report_LIDZero = 0xFE0319,
        ElravoCore_Report_LineProtocolPacketNull = 0xFE031A,
        ElravoCore_Report_OutOfRange = 0xFE031B,
        ElravoCore_Report_STIDZero = 0xFE031C,
        ElravoCore_Report_UnknownError = 0xFE031D,
        ElravoCore_Rest_BadRequest = 0xFE031E,
        ElravoCore_Rest_DecodingSemanticFail = 0xFE031F,
        ElravoCore_Rest_DecodingSyntaxFail = 0xFE0320,
        ElravoCore_Rest_DoneDownloadFail = 0xFE0321,
        ElravoCore_Rest_DoneUploadLogNotRunning = 0xFE0322,
        ElravoCore_Rest_DoneUploadProcessError = 0xFE0323,
        ElravoCore_Rest_EncodingFail = 0xFE0324,
        ElravoCore_Rest_FileBodyEncodingFail = 0xFE0325,
        ElravoCore_Rest_FileBodyPutRequestBadRequest = 0xFE0326,
        ElravoCore_Rest_FileBodyPutRequestBadRequest_SessionExpired = 0xFE0327,
        ElravoCore_Rest_FileBodyPutRequestBufferflowFail = 0xFE0328,
        ElravoCore_Rest_FileBodyPutRequestError = 0xFE0329,
        ElravoCore_Rest_FileBodyPutRequestError_Cancel = 0xFE032A,
        ElravoCore_Rest_FileBodyPutRequestError_InvalidRange = 0xFE032B,
        ElravoCore_Rest_FileBodyPutRequestFail = 0xFE032C,
        ElravoCore_Rest_FileBodyPutRequestRunningTimeout = 0xFE032D,
        ElravoCore_Rest_FileBodyPutRequestTypeInvalid = 0xFE032E,
        ElravoCore_Rest_GetRequestS3findIPAddDNSFail = 0xFE032F,
        ElravoCore_Rest_GetRequestS3IpExpireFail = 0xFE0330,
        ElravoCore_Rest_InvalidApplicationVersion = 0xFE0331,
        ElravoCore_Rest_InvalidAppPackage = 0xFE0332,
        ElravoCore_Rest_InvalidParameter = 0xFE0333,
        ElravoCore_Rest_InvalidUpdateScenario = 0xFE0334,
        ElravoCore_Rest_InvalidValue_Checksum = 0xFE0335,
        ElravoCore_Rest_InvalidValue_Checksum_File = 0xFE0336,
        ElravoCore_Rest_InvalidValue_Checksum_Md5 = 0xFE0337,
        ElravoCore_Rest_InvalidValue_ContentLength = 0xFE0338,
        ElravoCore_Rest_InvalidValue_ContentRange = 0xFE0339,
        ElravoCore_Rest_InvalidValue_DeviceKey = 0xFE033A,
        ElravoCore_Rest_InvalidValue_DeviceKeyEncryption = 0xFE033B,
        ElravoCore_Rest_InvalidValue_DeviceKeyLength = 0xFE033C,
        ElravoCore_Rest_InvalidValue_DeviceKeyType = 0xFE033D,
        ElravoCore_Rest_InvalidValue_FileType = 0xFE033E,
        ElravoCore_Rest_InvalidValue_Token = 0xFE033F,
        ElravoCore_Rest_InvalidValue_TokenExpired = 0xFE0340,
        ElravoCore_Rest_MethodNotAllowed = 0xFE0341,
        /// <summary>
        /// ElravoCore_Rest_NotFound is 0xFE0342 and NotFound is 0xFE040F, so they compare unequal.
        /// HttpToUsbBridge_NotFound reuses 0x040F in domain 0x28.
        /// </summary>
        ElravoCore_Rest_NotFound = 0xFE0342,
        ElravoCore_Rest_OtaConnectionError = 0xFE0343,
        ElravoCore_Rest_Processing = 0xFE0344,
        /// <summary>
        /// ElravoCore_Rest_ProcessingDone is an ordinary reason, 0x0345, not a success code.
        /// </summary>
        ElravoCore_Rest_ProcessingDone = 0xFE0345,
        ElravoCore_Rest_ProcessingEnqueuedDone = 0xFE0346,
        ElravoCore_Rest_ProcessingEnqueuedFail = 0xFE0347,
        ElravoCore_Rest_ProcessingEnqueuing = 0xFE0348,
        ElravoCore_Rest_ProcessingFail = 0xFE0349,
        ElravoCore_Rest_ProcessingMoving = 0xFE034A,
        ElravoCore_Rest_ProcessingReleasing = 0xFE034B,
        ElravoCore_Rest_UpdateApplicationFail_InvalidPackageSize = 0xFE034C,
        ElravoCore_Rest_UpdateApplicationFail_NotExistFile = 0xFE034D,
        ElravoCore_Rest_UpdateApplicationFail_ProcessError = 0xFE034E,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutRunning = 0xFE034F,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutScanning = 0xFE0350,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Fail = 0xFE0351,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_InstallFail = 0xFE0352,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Stop = 0xFE0353,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Uninstall = 0xFE0354,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_UpdateInfo = 0xFE0355,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Verifying = 0xFE0356,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUploading = 0xFE0357,
        ElravoCore_Rest_UpdateApplicationFail_UpdateFailed = 0xFE0358,
        ElravoCore_Rest_UpdateApplicationFail_UpdateFailed_FilesystemFull = 0xFE0359,
        ElravoCore_Rest_UpdateApplicationFail_UpdateFailed_TimeoutSrocessBusy = 0xFE035A,
        ElravoCore_Sow_Checksum = 0xFE035B,
        ElravoCore_Sow_Download_STAY = 0xFE035C,
        ElravoCore_Sow_InvalidDeliveryData = 0xFE035D,
        ElravoCore_Sow_InvalidUrl = 0xFE035E,
        ElravoCore_Sow_NetworkRoute_UnsupportFormat = 0xFE035F,
        ElravoCore_Sow_StorageError = 0xFE0360,
        ElravoCore_Sqlite_ExecuteSql = 0xFE0361,
        ElravoCore_Threading_ChildThreadRunning = 0xFE0362,
        /// <summary>
        /// The ElravoCoreErrorCode... members take reasons 0x0363 to 0x0369.
        /// ElravoCoreErrorCodeTimeOut is not TimeOut (0xFE0019).
        /// </summary>
        ElravoCoreErrorCodeCancelOperation = 0xFE0363,
        ElravoCoreErrorCodeDriverBusy = 0xFE0364,
        ElravoCoreErrorCodeDriverFileNotFound = 0xFE0365,
        ElravoCoreErrorCodeDriverOperationException = 0xFE0366,
        ElravoCoreErrorCodeErrDocumentIsPrintAnabled = 0xFE0367,
        ElravoCoreErrorCodePrintQueueNameIsNull = 0xFE0368,
        ElravoCoreErrorCodeTimeOut = 0xFE0369,
        /// <summary>
        /// ElravoDeviceBusy is 0xFE036A. ELRAVO_DEVICE_BUSY at the end of the enum names it, and
        /// DeviceManagement_ElravoDeviceBusy keeps reason 0x036A in domain 0x46.
        /// </summary>
        ElravoDeviceBusy = 0xFE036A,
        Email_Trace_Code = 0xFE036B,
        ENGINE_SCAN_ADF_SCANCANCELLED = 0xFE036C,
        ENGINE_SCAN_ADF_SCANRESCANPAGE = 0xFE036D,
        ENGINE_SCAN_PLUGIN_DISCOVERY_ERROR = 0xFE036E,
        ERR_ALL_BLANK = 0xFE036F,
        ERR_BASE_FILE_NOT_FOUND = 0xFE0370,
        ERR_BASE_NOT_PDF = 0xFE0371,
        ERR_BASE_NOT_SUPPORTED_FILE = 0xFE0372,
        ERR_BASE_NOT_UNLOCKED_PDF = 0xFE0373,
        ERR_COMMUNICATION_FAILED = 0xFE0374,
        ERR_DEVICE_BUSY = 0xFE0010,
        ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED = 0xFE0375,
        ERR_HID_INVALID_AUTHENTICATION_ANOTHERUSER = 0xFE0376,
        ERR_HID_INVALID_AUTHENTICATION_USERINFO = 0xFE0377,
        /// <summary>
        /// ERR_JAM_ERROR, ERR_PRINT_JAM and PaperJamError are all 0xFE0005, the shared paper-jam
        /// reason in domain 0xFE.
        /// </summary>
        ERR_JAM_ERROR = 0xFE0005,
        ERR_LOGIC = 0xFE0378,
        ERR_MEMORY_OUT_FOR_JOB = 0xFE0379,
        ERR_MEMORY_OVERFLOW = 0xFE037A,
        ERR_METADATA_AREA_EXCEEDED_ALLOWABLE_NUMBER = 0xFE037B,
        ERR_METADATA_AREA_NOT_SPECIFIED = 0xFE037C,
        ERR_METADATA_CHANGE_CONFIRM = 0xFE037D,
        ERR_NO_DOCUMENT = 0xFE037E,
        ERR_NO_PAPER = 0xFE001C,
        ERR_NOT_EXIST_TARGET_DEVICE = 0xFE037F,
        ERR_OVERFLOW_PATH_SIZE = 0xFE0380,
        ERR_PRINT_JAM = 0xFE0005,
        /// <summary>
        /// ERR_PROCESS_TIMEOUT and TimeOut share 0xFE0019, and TIMEOUT and Timeout name TimeOut.
        /// ERR_PRT_PROCESS_TIMEOUT (0xFE0383) is different.
        /// </summary>
        ERR_PROCESS_TIMEOUT = 0xFE0019,
        ERR_PRT_DEVICE_BUSY = 0xFE0381,
        ERR_PRT_NOT_EXIST_TARGET_DEVICE = 0xFE0382,
        ERR_PRT_PROCESS_TIMEOUT = 0xFE0383,
        ERR_PRT_USER_CANCELED = 0xFE0384,
        ERR_SCAN_CANCELED = 0xFE0385,
        ERR_UNAUTHORIZED_WRITE = 0xFE0386,
        ERR_USER_AUTHENTICATION_CANCELED = 0xFE0387,
        ERR_USER_AUTHENTICATION_FAILED = 0xFE0388,
        ERR_USER_AUTHENTICATION_LOCKED = 0xFE0389,
        ERR_USER_AUTHENTICATION_REQUIRED = 0xFE038A,
        /// <summary>
        /// ERR_USER_CANCELED equals DebugCanceled. ERR_PRT_USER_CANCELED (0xFE0384) and
        /// ERR_SCAN_CANCELED (0xFE0385) are distinct.
        /// </summary>
        ERR_USER_CANCELED = DebugCanceled,
        ErrAdkWrapperElravoInfoChangeFailure = 0xFE038B,
        ErrAdkWrapperParamInvalid = 0xFE038C,
        /// <summary>
        /// ErrCloudServiceUnknown equals WebStorageServiceError, 0x240000, so it sits in domain
        /// 0x24 rather than 0xFE.
        /// </summary>
        ErrCloudServiceUnknown = WebStorageServiceError,
        ErrInitHttpBridgeInterface = 0xFE038D,
        ErrInitializerNotInitialized = 0xFE038E,
        /// <summary>
        /// Error is 0xFE038F. HttpToUsbBridge_Error (0x28038F) and OpenByApplicationError
        /// (0x17038F) keep its reason 0x038F in their own domains.
        /// </summary>
        Error = 0xFE038F,
        ERROR_ADK_CANNOT_FIND_DEVICE_INFO = 0xFE0390,
        ERROR_ADK_DATA_CONTROL_CAPABILITY = 0xFE0391,
        ERROR_AUTHENTICATION = 0xFE0392,
        ERROR_BUSY_CONNECTION_FAILURE = 0xFE0393,
        ERROR_DEVICE_OUT_OF_MEMORY = 0xFE0394,
        ERROR_DEVICE_PARAM = 0xFE0395,
        ERROR_FAXPHONE_BUSY_CONNECTION_FAILURE = 0xFE0396,
        ERROR_FIRST = 0xFE0397,
        ERROR_INPUT_FILE_INVALID = 0xFE0398,
        ERROR_INTERNAL_FAILURE = 0xFE0399,
        ERROR_INTERNAL_OTHER = 0xFE039A,
        ERROR_INTERNAL_OTHER_DETAIL = 0xFE039B,
        ERROR_INVALID_USERDATA = 0xFE039C,
        /// <summary>
        /// The ERROR_JAM_ and ERROR_SCAN_JAM_ codes take the separate reasons 0x039D to 0x03A4 and
        /// 0x03AE to 0x03C4. None of them is the shared jam reason 0x0005.
        /// </summary>
        ERROR_JAM_CLEAR_FOLD = 0xFE039D,
        ERROR_JAM_STACK1_EMPTY = 0xFE039E,
        ERROR_JAM_STACK1U = 0xFE039F,
        ERROR_JAM_STACK2_EMPTY = 0xFE03A0,
        ERROR_JAM_STACK2U = 0xFE03A1,
        ERROR_JAM_STACK3U = 0xFE03A2,
        ERROR_JAM_STACK4U = 0xFE03A3,
        ERROR_JAM_STACK_FULL = 0xFE03A4,
        ERROR_OPERATION_IMAGE_CONVERTER = 0xFE03A5,
        ERROR_OS_CANCELED = 0xFE03A6,
        ERROR_PASSWORD = 0xFE03A7,
        ERROR_PDF_OPEN = 0xFE03A8,
        ERROR_PDF_SETUP_ERROR = 0xFE03A9,
        ERROR_PDF_WRITE = 0xFE03AA,
        ERROR_SCAN_ACCESS_DENIED = 0xFE03AB,
        ERROR_SCAN_CANCELED = 0xFE03AC,
        ERROR_SCAN_CANCELED_BUSY = 0xFE03AD,
        ERROR_SCAN_JAM_CLEAR = 0xFE03AE,
        ERROR_SCAN_JAM_CLEAR_COVER = 0xFE03AF,
        ERROR_SCAN_JAM_CLEAR_DETACH = 0xFE03B0,
        ERROR_SCAN_JAM_COVER_OPEN = 0xFE03B1,
        ERROR_SCAN_JAM_DENOM = 0xFE03B2,
        ERROR_SCAN_JAM_DETACH_ADF = 0xFE03B3,
        ERROR_SCAN_JAM_DPOS = 0xFE03B4,
        ERROR_SCAN_JAM_FROM_ADF = 0xFE03B5,
        ERROR_SCAN_JAM_FROM_BYPASS = 0xFE03B6,
        ERROR_SCAN_JAM_FROM_INTRAY = 0xFE03B7,
        ERROR_SCAN_JAM_FROM_PASS = 0xFE03B8,
        ERROR_SCAN_JAM_FULL = 0xFE03B9,
        ERROR_SCAN_JAM_HOLDER = 0xFE03BA,
        ERROR_SCAN_JAM_MECH_OPEN = 0xFE03BB,
        ERROR_SCAN_JAM_PUNCH_NORMAL = 0xFE03BC,
        ERROR_SCAN_JAM_SFPS = 0xFE03BD,
        ERROR_SCAN_JAM_SLIDER = 0xFE03BE,
        ERROR_SCAN_JAM_STAPLE3_SETUP = 0xFE03BF,
        ERROR_SCAN_JAM_STAPLE4_SETUP = 0xFE03C0,
        ERROR_SCAN_JAM_STAPLE_ACTION = 0xFE03C1,
        ERROR_SCAN_JAM_STAPLE_ACTION_NORMAL = 0xFE03C2,
        ERROR_SCAN_JAM_STAPLE_ACTION_USER = 0xFE03C3,
        ERROR_SCAN_JAM_STAPLE_SETUP = 0xFE03C4,
        ERROR_SCAN_NO_US_ENTRY = 0xFE03C5,
        ERROR_SCAN_NVM = 0xFE03C6,
        ERROR_SCAN_SECURE = 0xFE03C7,
        ERROR_SCAN_THIN_INTRAY = 0xFE03C8,
        ERROR_SCAN_THIN_JAM_CLEAR = 0xFE03C9,
        ERROR_SCAN_THIN_ORIGIN_MODE = 0xFE03CA,
        ERROR_SCAN_UNAVAILABLE = 0xFE03CB,
        ERROR_SCANFUNC_PARAM = 0xFE03CC,
        /// <summary>
        /// ERROR_SCANTOFAX_PAPER equals NoPaperError (0xFE001C) instead of taking its own reason.
        /// </summary>
        ERROR_SCANTOFAX_PAPER = NoPaperError,
        ERROR_TNS = 0xFE03CE,
        ErrorInfoNotFind = 0xFE03CF,
        ErrorOccuredInCallbackFunc = 0xFE03D0,
        ErrServInstallRequiredBridge = 0xFE03D1,
        ErrValidFolderPath = 0xFE03D2,
        ETHC34_ADK_CONNECTION_SETTING_FAILED = 0xFE03D3,
        /// <summary>
        /// These two sit in open-by-application domain 0x17, while ExternalApplicationError below
        /// is in 0xFE.
        /// </summary>
        External_Application_Execute_Failed = 0x1703D4,
        External_Application_Not_Exists = 0x1703D5,
        ExternalApplicationError = 0xFE03D6,
        FailedToRequestWebAPI = 0xFE03D7,
        FAILURE = 0xFE03D8,
        /// <summary>
        /// The Fax_Tx_FTX_ codes sit in fax domain 0x3. Two of them reuse shared reasons, 0x0026
        /// for access denied and 0x0045 for communication, and the rest take 0x03D9 to 0x03E2.
        /// </summary>
        Fax_Tx_FTX_Device_Locked = 0x0303D9,
        Fax_Tx_FTX_FatalError = 0x0303DA,
        Fax_Tx_FTX_T0_AccessDeniedError = 0x030026,
        Fax_Tx_FTX_T0_Another = 0x0303DB,
        Fax_Tx_FTX_T0_CallFailed = 0x0303DC,
        Fax_Tx_FTX_T0_CommunicationError = 0x030045,
        Fax_Tx_FTX_T0_FaxDataConversionError = 0x0303DD,
        Fax_Tx_FTX_T0_MemoryAcquisitionError = 0x0303DE,
        Fax_Tx_FTX_T0_OffLine = 0x0303DF,
        Fax_Tx_FTX_T0_RemoteError = 0x0303E0,
        Fax_Tx_FTX_T0_T30T35T37Error = 0x0303E1,
        Fax_Tx_FTX_T0_TransmissionError = 0x0303E2,
        /// <summary>
        /// FaxResultSend is 0x303E3, a fax code with an ordinary reason, not FaxTxSuccess
        /// (0x3FFFF).
        /// </summary>
        FaxResultSend = 0x0303E3,
        FaxTxNullArgument = FaxTxArgumentNull,
        File_MainOperationIDNotDefined = 0xFE03E4,
        fileAccessError = 0xFE03E5,
        FileConvertFailed = 0xFE03E6,
        fileFormatNotSupported = 0xFE001E,
        FileNotExistCopy = 0xFE03E7,
        /// <summary>
        /// FileNotFound and InputFileNotFound share 0xFE0023. fileNotFound at the end of the enum
        /// names FileNotFound, so the three compare equal.
        /// </summary>
        FileNotFound = 0xFE0023,
        filesizeLimitOver = 0xFE03E8,
        FileSizeOver = 0xFE03E9,
        FileSizeTooLargeError = 0xFE03EA,
        FILESYSTEM_ERROR_ERROR_ACCESS_DENIED = 0xFE03EB,
        FILESYSTEM_ERROR_ERROR_DISK_FULL = 0xFE03EC,
        FILESYSTEM_ERROR_ERROR_FILE_NAME_TOO_LONG = 0xFE03ED,
        FILESYSTEM_ERROR_ERROR_FILE_TOO_LARGE = 0xFE03EE,
        FILESYSTEM_ERROR_ERROR_PATH_NOT_FOUND = 0xFE03EF,
        FileTypeError = 0xFE03F0,
        /// <summary>
        /// FileTypeNotSupported and UnSupportedFileType share 0xFE001D, while FileTypeError
        /// (0xFE03F0) is separate.
        /// </summary>
        FileTypeNotSupported = 0xFE001D,
        Forbidden = 0xFE03F1,
        ForceCanceled = 0xFE03F2,
        FTP_OP_ERROR_23 = 0xFE03F3,
        FTP_OP_ERROR_30 = 0xFE03F4,
        FTP_OP_ERROR_31 = 0xFE03F5,
        FTP_OP_ERROR_32 = 0xFE03F6,
        FTP_OP_ERROR_CERTIFICATE = 0xFE03F7,
        FTP_Trace_Code = 0xFE03F8,
        FTPAuthenticationError = 0xFE03F9,
        FTPCancelError = 0xFE03FA,
        FTPConnectionFailed = 0xFE03FB,
        FTPError = 0xFE03FC,
        FTPFailed = 0xFE03FD,
        /// <summary>
        /// FucnNotSupportOperationCancel is in SharePoint Online domain 0x2F with reason 0x03FE.
        /// </summary>
        FucnNotSupportOperationCancel = 0x2F03FE,
        FullDuplexSettingError = 0xFE03FF,
        FuncJob_AccessDenied = 0xFE0400,
        FuncJob_Output_OpenByApplication_ErrInProgress = 0xFE0401,
        FuncJob_Output_SaveFileToLocal_ErrInProgress = 0xFE0402,
        FuncJob_Output_SendEmail_ErrInProgress = 0xFE0403,
        FuncJob_Scan_ErrProgressExist = 0xFE0404,
        FuncJob_SecureOutputFolderAccessRefused = 0xFE0405,
        FuncJob_SecureOutputFolderNotExist = 0xFE0406,
        FuncJob_SecureOutputFolderRecognitionFailed = 0xFE0407,
        FUNCTION_INTERNAL_ERROR = 0xFE0408,
        FunctionFolderImportPathIllegalOperationException = 0xFE0409,
        FunctionFolderImportPathInvalidPath = 0xFE040A,
        FunctionIllegalInvocation = 0xFE040B,
        HTTP_FORBIDDEN = 0xFE040C,
        HTTP_METHOD_NOT_ALLOWED = 0xFE040D,
        HTTP_UNAUTHORIZED = 0xFE040E,
        /// <summary>
        /// httpSuccess is the 0xFE success value 0xFEFFFF, not Success (0xFFFF).
        /// </summary>
        httpSuccess = 0xFEFFFF,
        /// <summary>
        /// The HttpToUsbBridge_ codes sit in bridge domain 0x28. HttpToUsbBridge_NotInstalled at
        /// the end of the enum names HttpToUsbBridgeNotInstalled (0x280414).
        /// </summary>
        HttpToUsbBridge_Error = 0x28038F,
        HttpToUsbBridge_NotFound = 0x28040F,
        HttpToUsbBridge_Scan_DeviceNotFound = 0x280410,
        HttpToUsbBridge_Scan_Error = 0x280411,
        HttpToUsbBridge_Scan_Timeout = 0x280412,
        HttpToUsbBridge_Scan_Version_Error = 0x280413,
        HttpToUsbBridgeNotInstalled = 0x280414,
        ID_REFERENCE = 0xFE0415,
        ILLEGAL_ARGUMENT_EXCEPTION = 0xFE0416,
        /// <summary>
        /// ImageConvertCancelled equals ImageConvertCanceled (0x100011). ImageConvertFailed on the
        /// next line takes its own reason, 0x0417.
        /// </summary>
        ImageConvertCancelled = ImageConvertCanceled,
        ImageConvertFailed = 0x100417,
        IncorrectPassword = 0xFE0024,
        InkLow = 0xFE0418,
        InkOut = 0xFE0419,
        InputFileNotFound = 0xFE0023,
        InsufficientMemory = 0xFE000E,
        InternalProgramError = 0xFE005E,
        /// <summary>
        /// INVALID_ARGS, InvalidArgument, InvalidArguments, InvalidParam and ParamError are all
        /// 0xFE0016, and INVALID_PARAM names InvalidParam. InvalidArgumentException (0xFE041B) is
        /// separate.
        /// </summary>
        INVALID_ARGS = 0xFE0016,
        Invalid_Input_Data = 0xFE041A,
        InvalidArgument = 0xFE0016,
        InvalidArgumentException = 0xFE041B,
        InvalidArguments = 0xFE0016,
        InvalidData = 0xFE041C,
        InvalidFileName = 0xFE041D,
        InvalidParam = 0xFE0016,
        InvalidPassword = 0xFE0024,
        InvalidRequestFile = 0xFE041E,
        InvalidToken = 0xFE00A6,
        IoDirNotFound = 0xFE041F,
        /// <summary>
        /// JobErrorImagePtah is in scan domain 0x2 with reason 0x0420.
        /// </summary>
        JobErrorImagePtah = 0x020420,
        /// <summary>
        /// LoadSrcImageFailure is in load-from-local domain 0x19 with reason 0x0421.
        /// </summary>
        LoadSrcImageFailure = 0x190421,
        LoginCancel = 0xFE0422,
        /// <summary>
        /// LowMemory and InsufficientMemory are both 0xFE000E. MemoryAllocationFailed (0xFE042D)
        /// and ERR_MEMORY_OVERFLOW are separate values.
        /// </summary>
        LowMemory = 0xFE000E,
        MACIdle = 0xFE0423,
        MACOpen = 0xFE0424,
        MACPhaseA = 0xFE0425,
        MACPhaseBReceive = 0xFE0426,
        MACPhaseBTransmit = 0xFE0427,
        MACPhaseC = 0xFE0428,
        MACPhaseD = 0xFE0429,
        MACPhaseE = 0xFE042A,
        MACPrecheck = 0xFE042B,
        Maybe_Workflow_Delete_At_Server = 0xFE042C,
        MemoryAllocationFailed = 0xFE042D,
        MergeErrorOfPartOfPages = 0xFE042E,
        ModelName = 0xFE042F,
        MSOfficeFile_InvalidImageFileFormat = 0xFE0430,
        N_SHAREPOINTONLINE_CONNECTIONERROR = 0xFE0431,
        N_SHAREPOINTONLINE_INVALIDURL = 0xFE0432,
        NCAPIException = 0xFE0433,
        NETMAN_ERROR_AUTHORIZATION_CANCELLED = 0xFE0434,
        NETWORK_ERROR_AUTHENTICATE = 0xFE0435,
        NETWORK_ERROR_CLIENT = 0xFE0436,
        NETWORK_ERROR_CloudStorage_CLIENTTRAFFIC = 0xFE0437,
        NETWORK_ERROR_CloudStorage_CONNECTION = 0xFE0438,
        NETWORK_ERROR_PROXY_AUTH_FAILURE = 0xFE0439,
        NETWORK_ERROR_REQUEST_FAILED = 0xFE043A,
        NETWORK_ERROR_Sharepoint_AUTH = 0xFE043B,
        NETWORK_ERROR_Sharepoint_EMPTYURL = 0xFE043C,
        NETWORK_ERROR_Sharepoint_FILENAMEDUPLICATION = 0xFE043D,
        NETWORK_ERROR_Sharepoint_OVERFILESIZE = 0xFE043E,
        NETWORK_ERROR_Sharepoint_UPLOAD_OVERFILESIZE = 0xFE043F,
        NetworkConnectionFailedError = 0xFE0440,
        NetworkError = 0xFE0441,
        NetworkUnavailable = 0xFE0028,
        NetworkUnavailableError = 0xFE0028,
        NoBlankSeparatePageError = 0xFE0442,
        NoCardError = 0xFE0443,
        NoCopyError = 0xFE0444,
        /// <summary>
        /// NoPaperError is declared after the members set to it earlier in the list. C# lets an
        /// enum member refer to one declared later, so ADS_DEVICE_SCAN_ERROR_NO_PAPER and
        /// ERROR_SCANTOFAX_PAPER still get 0xFE001C.
        /// </summary>
        NoPaperError = 0xFE001C,
        NoPermissionPrint = 0xFE0445,
        /// <summary>
        /// NormalEnd, RD_CORE_NORMAL_END, SaveSuccessed, Succeeded and the other 0xFEFFFF names
        /// compare equal to one another and unequal to Success.
        /// </summary>
        NormalEnd = 0xFEFFFF,
        NorvirexError = 0xFE0446,
        NOT_IMPLEMENTED = 0xFE0447,
        /// <summary>
        /// NOT_INIT and NotInitialized are 0xFE0003, and NOT_INITIALIZED names NotInitialized.
        /// DEFAULT_ADK_NOT_INITIALIZED keeps reason 0x0003 in domain 0x44.
        /// </summary>
        NOT_INIT = 0xFE0003,
        NOT_PRINT_PERMITTED = 0xFE0448,
        /// <summary>
        /// NotFound (0xFE040F) does not use the file-not-found reason 0x0023.
        /// </summary>
        NotFound = 0xFE040F,
        NothingToHandle = 0xFE0449,
        NotInitialized = 0xFE0003,
        NotInitializedException = 0xFE044A,
        notReceiveAdkDataProblem = 0xFE044B,
        NullArgumentException = 0xFE001A,
        ObjectNotFoundError = 0xFE044C,
        OCConvert_Failure_AccessUnauthorizedDestA = 0xFE044D,
        OCConvert_Failure_lackOfMemory = 0xFE044E,
        OCConvert_Failure_LowDpi = 0xFE044F,
        OCConvert_Failure_NotFoundDirectoryDest = 0xFE0450,
        OCConvert_Failure_OtherApplicationAndProcess = 0xFE0451,
        OCConvert_Failure_PathTooLongDestException = 0xFE0452,
        OneDrive_Delete_Fail = 0xFE0453,
        OneDrive_LoginTimeout = 0xFE0454,
        OneDrive_Logout = 0xFE0455,
        OnHook = 0xFE0456,
        OPEN_BY_APP_DIALOG_OPEN_TIMEOUT = 0xFE0457,
        OPEN_BY_APP_DIALOG_READ_PREF_FAILED = 0xFE0458,
        OpenByApplicationError = 0x17038F,
        OpenCardTrayNotice = 0xFE0459,
        OpenMemoryFullError = 0xFE045A,
        OperationCanceled = DebugCanceled,
        /// <summary>
        /// Other and OtherError share the catch-all value 0xFE0018. ELRAVO_OTHER_ERROR (0xFE0239)
        /// does not.
        /// </summary>
        Other = 0xFE0018,
        OtherError = 0xFE0018,
        OutPutFileNumberOver = 0xFE045B,
        P_PARAM_INVALID = 0xFE045C,
        PageEdgeCodeChangedForBlankPageIsRead = 0xFE045D,
        PaperJamError = 0xFE0005,
        PaperJamErrorCard = 0xFE045E,
        PaperJamErrorCardUsingOTG = 0xFE045F,
        PaperJamErrorUsingOTG = 0xFE0460,
        PaperJamErrorUsingOTGLowCurrent = 0xFE0461,
        PaperUserLenSizeError = 0xFE0462,
        /// <summary>
        /// ParamError joins the 0xFE0016 group with InvalidParam. P_PARAM_INVALID (0xFE045C) does
        /// not, and DocumentConvert_P_PARAM_INVALID keeps 0x045C in domain 0x9.
        /// </summary>
        ParamError = 0xFE0016,
        ParameterInvalidNull = 0xFE001A,
        ParameterRequired = 0xFE0463,
        PartialOutputDirectory = 0xFE0464,
        passwordInvalid = 0xFE0024,
        PasswordLockedFile = 0xFE0465,
        PathTooLong = 0xFE002B,
        PathTooLongError = 0xFE002B,
        PDFCloseError = 0xFE0466,
        PDFConvertError = 0xFE0467,
        PDFOpenError = 0xFE0468,
        PDFPasswordSetupError = 0xFE0469,
        PDFPathTooLong = 0xFE046A,
        PdlRendering = 0xFE046B,
        PermissionDenied = 0xFE0026,
        PermissionDeniedPrint = 0xFE046C,
        PG_001 = 0xFE046D,
        PG_007 = 0xFE046E,
        PlatformNotSupport = 0xFE046F,
        PreservationError = 0xFE0470,
        PRINT_ERROR = 0xFE0471,
        PRINT_FAILURE = 0xFE0472,
        PRINT_PERMITTED = 0xFE0473,
        /// <summary>
        /// PrintCommunicationError (0x10045) differs from PrintConnectionError, which names
        /// PrintConnectionFailure (0x10014).
        /// </summary>
        PrintCommunicationError = 0x010045,
        PrintConnectionError = PrintConnectionFailure,
        PRINTDRIVER_ERROR = 0xFE0474,
        printerBusy = 0xFE0475,
        PrinterConnectErr = 0xFE0476,
        printerNoSuchDate = 0xFE0477,
        PrinterReadyIsFalse = 0xFE0478,
        printerUnauthorizedAccess = 0xFE0479,
        printerUnauthorizedUserError = 0xFE047A,
        PrintingConnectionUnavailable = 0xFE047B,
        PRINTLIBRARY_ERROR = 0xFE047C,
        /// <summary>
        /// PrintMemoryFullError here, and PrintNetworkUnavailableError, PrintNullArgument and
        /// PrintPaperJamError below, name PrintLowMemory, PrintNetworkUnavailable,
        /// PrintArgumentNull and PrintPaperJam.
        /// </summary>
        PrintMemoryFullError = PrintLowMemory,
        /// <summary>
        /// PrintMergeApplicationNotFoundError is 0x1047D, print domain with reason 0x047D.
        /// </summary>
        PrintMergeApplicationNotFoundError = 0x01047D,
        PrintNetworkUnavailableError = PrintNetworkUnavailable,
        PrintNullArgument = PrintArgumentNull,
        PrintPaperJamError = PrintPaperJam,
        ProcessAborted = 0xFE047E,
        /// <summary>
        /// Processed equals WebStorageServiceSuccess (0x24FFFF), a domain success code rather than
        /// Success.
        /// </summary>
        Processed = WebStorageServiceSuccess,
        /// <summary>
        /// ProhibitOperation is 0xFE001F, the shared operation-not-allowed reason in domain 0xFE.
        /// </summary>
        ProhibitOperation = 0xFE001F,
        ProviderParamIsNull = 0xFE0480,
        ProxyError = 0xFE0481,
        PUSH_SCAN_SAVE_APPLICATION_NOT_FOUND = 0xFE0482,
        PUSH_SCAN_SAVE_FOLDER_ACCESS_FAILED = 0xFE0483,
        PUSH_SCAN_SAVE_FOLDER_NOT_FOUNT = 0xFE0484,
        PUSH_SCAN_SAVE_FOLDER_REQUIRE_AUTH = 0xFE0485,
        QUERY_EMPTY_ACQUISITION_PARAMETER = 0xFE0486,
        QUERY_INVALID_PARAMETER = 0xFE0487,
        QUERY_IPP_CONNECTION_ERROR = 0xFE0488,
        QUERY_UNSUPPORTED_ACQUISITION_PARAMETER = 0xFE0489,
        RD_CORE_DISPLAY_STATUS_PANEL = 0xFE048A,
        RD_CORE_ELRAVO_CLOUD_DEVICE_UPDATE_COMPLETED = 0xFE048B,
        RD_CORE_HIDE_STATUS_PANEL = 0xFE048C,
        RD_CORE_NORMAL_END = 0xFEFFFF,
        /// <summary>
        /// RDMC_CORE_JOB_SDK_FILE_TYPE_NOT_SUPPORTED_BY_CSDK sits in domain 0x6E.
        /// ImageConvert_RDMC_CORE_JOB_SDK_FILE_TYPE_NOT_SUPPORTED_BY_CSDK keeps reason 0x048D in
        /// image conversion domain 0x10.
        /// </summary>
        RDMC_CORE_JOB_SDK_FILE_TYPE_NOT_SUPPORTED_BY_CSDK = 0x6E048D,
        RODEMCORE_E_ACTOR_DEVICE_UNCONNECTED = 0xFE048E,
        RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE = 0xFE048F,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_FAILED = 0xFE0490,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_INFO_INVALID = 0xFE0491,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_LOCKED = 0xFE0492,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_REQUIRED = 0xFE0493,
        RODEMCORE_ERROR_AUTHENTICATION_FAILED = 0xFE0494,
        RODEMCORE_ERROR_FIRMWARE_CAN_BE_UPDATE = 0xFE0495,
        RODEMCORE_ERROR_NOT_MATCH_USER_WITH_DEVICE = 0xFE0496,
        RODEMCORE_ERROR_USERPASSWORD_CHANGED = 0xFE0497,
        RODEMCORE_INVALIDARG = 0xFE0498,
        RODEMCORE_INVALIDPARAM = 0xFE0499,
        RODEMCORE_PRINT_INVALIDARG = 0xFE049A,
        RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION = 0xFE049B,
        RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_PAGE = 0xFE049C,
        RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_TWOINONE = 0xFE049D,
        RODEML_INVALID_REQ = 0xFE049E,
        S_INSUFFICIENT_RESOURCE = 0xFE049F,
        /// <summary>
        /// SaveFileToCloud_Cancelled equals SaveFileToCloudCancel (0x250011).
        /// SaveFileToCloud_MayConfirmTiming takes reason 0x04A0 in the same domain.
        /// </summary>
        SaveFileToCloud_Cancelled = SaveFileToCloudCancel,
        SaveFileToCloud_MayConfirmTiming = 0x2504A0,
        /// <summary>
        /// The SaveFileToEmailExecutor codes sit in email domain 0x2E with reasons 0x04A1 to
        /// 0x04A4.
        /// </summary>
        SaveFileToEmailExecutorExternalFunctionError = 0x2E04A1,
        SaveFileToEmailExecutorSendEmailFailed = 0x2E04A2,
        SaveFileToEmailExecutorUserCanncel = 0x2E04A3,
        SaveFileToEmailExecutorUserCanncelWhileExecute = 0x2E04A4,
        /// <summary>
        /// SaveFileToFTPServerErrorFileExist is 0x2C04A5 and does not use the file-already-exists
        /// reason 0x0008.
        /// </summary>
        SaveFileToFTPServerErrorFileExist = 0x2C04A5,
        SaveSuccessed = 0xFEFFFF,
        SCAN_Authentication = 0xFE04A6,
        SCAN_BasicAuthFail = 0xFE04A7,
        SCAN_Cancel = 0xFE04A8,
        SCAN_DeleteError = 0xFE04A9,
        SCAN_DevicePowerOff = 0xFE04AA,
        SCAN_DeviceStatusError = 0xFE04AB,
        SCAN_DiskCapacityOver = 0xFE04AC,
        SCAN_DocumentExists = 0xFE04AD,
        SCAN_DocumentIsAbent = 0xFE04AE,
        SCAN_DocumentIsNotAbent = 0xFE04AF,
        SCAN_DoubleFeed = 0xFE04B0,
        SCAN_Error = 0xFE04B1,
        SCAN_JamError = 0xFE04B2,
        SCAN_NewScanServiceError = 0xFE04B3,
        SCAN_PaperSizeError = 0xFE04B4,
        SCAN_PrinterNotFound = 0xFE04B5,
        SCAN_ProductionPleaseManually = 0xFE04B6,
        SCAN_ResourceMemoryFull = 0xFE04B7,
        SCAN_SendingCountOver = 0xFE04B8,
        SCAN_SendingRestriction = 0xFE04B9,
        SCAN_SNMPError = 0xFE04BA,
        SCAN_TransmitFileSizeOver = 0xFE04BB,
        /// <summary>
        /// ScanAccessDenied, ScanDocumentJammed, ScanInsufficientMemory and ScanTimeoutError in
        /// this run are second names for ScanPermissionDenied, ScanPaperJam, ScanLowMemory and
        /// ScanTimeout.
        /// </summary>
        ScanAccessDenied = ScanPermissionDenied,
        /// <summary>
        /// The Scan... codes from here mostly take reasons 0x04BC to 0x04EE in scan domain 0x2. The
        /// exceptions are the second names and the shared-reason codes such as
        /// ScanCommunicationError (0x20045).
        /// </summary>
        ScanAutotypeDetectionError = 0x0204BC,
        ScanAvailNumberLimit = 0x0204BD,
        ScanBookBinding = 0x0204BE,
        ScanCanceledByDevice = 0x0204BF,
        ScanCancelFromFax = 0x0204C0,
        ScanCanceling = 0x0204C1,
        ScanCannotMount = 0x0204C2,
        ScanCannotNull = 0x0204C3,
        ScanCannotSave = 0x0204C4,
        ScanCannotUse = 0x0204C5,
        ScanClassNotAvailable = 0x0204C6,
        ScanCommunicationError = 0x020045,
        ScanCompleted = 0x0201BB,
        ScanConflictAccess = 0x0204C7,
        ScanDirectoryAccessDenied = 0x0204C8,
        ScanDirMax = 0x0204C9,
        ScanDirRootMax = 0x0204CA,
        ScanDocumentEmpty = 0x0204CB,
        ScanDocumentJammed = ScanPaperJam,
        ScanDocumentTooLong = 0x0204CC,
        ScanDocumentTooThick = 0x0204CD,
        ScanDocumentTooThin = 0x0204CE,
        ScanFailSavedOnInternalHddLockMode = 0x0204CF,
        ScanFeederDoorOpen = 0x0204D0,
        ScanFileMax = 0x0204D1,
        ScanFtpPasvError = 0x0204D2,
        ScanFullwidthMismatch = 0x0204D3,
        ScanIncorrectPathName = 0x0204D4,
        ScanInsufficientMemory = ScanLowMemory,
        ScanInterlockError = 0x0204D5,
        ScanInternalHddPreventedScanCloned = 0x0204D6,
        ScanInvalidMountPath = 0x0204D7,
        ScanInvalidValueError = 0x0204D8,
        ScanLoginIncorrect = 0x0204D9,
        ScanMductInUse = 0x0204DA,
        /// <summary>
        /// SCANNER_FAILED_TO_CREATE_FOLDER is 0xFE04DB. SaveFileToCloudFailedToCreateFolder keeps
        /// reason 0x04DB in cloud save domain 0x25.
        /// </summary>
        SCANNER_FAILED_TO_CREATE_FOLDER = 0xFE04DB,
        SCANNER_FAILED_TO_LINK_CLOUD_STORAGE_OVERFLOW = 0xFE04DC,
        ScanNetworkAddressError = 0x0204DD,
        ScanNoDocument = 0x0204DE,
        ScanNoSupportError = 0x0204DF,
        ScanOutputFolderNotFound = 0x0204E0,
        ScanPacketLost = 0x0204E1,
        ScanPageMax = 0x0204E2,
        ScanPaperOrientationMismatch = 0x0204E3,
        ScanPaperSizeMismatch = 0x0204E4,
        ScanPingError = 0x0204E5,
        ScanPowerSave = 0x0204E6,
        ScanPullScanExecuting = 0x0204E7,
        ScanRemoteFailure = 0x0204E8,
        ScanSecurityError = 0x0204E9,
        ScanSideMismatch = 0x0204EA,
        /// <summary>
        /// SCANSYS_SUCCESS_BUT_NOT_FOUND_IMAGEFILE is an ordinary 0xFE reason, 0x04EB, so it equals
        /// no success value.
        /// </summary>
        SCANSYS_SUCCESS_BUT_NOT_FOUND_IMAGEFILE = 0xFE04EB,
        ScanTimeoutError = ScanTimeout,
        ScanUnexpectedOfferErrorOccured = 0x0204EC,
        ScanUsbConnectionLost = 0x0204ED,
        ScanUsbUnSupportedDevice = 0x0204EE,
        SecureScan_TwoInOne_InvalidUserPassword = 0xFE04EF,
        SecureScan_TwoInOne_UserInvalidPassword = 0xFE04F0,
        SecureScan_TwoInOne_UserInvalidUserName = 0xFE04F1,
        SEND_EMAIL_FAILED_CREATE_AES_KEY_FILE = 0xFE04F2,
        SEND_EMAIL_MAX_ATTACHMENT_SIZE_UNACCEPTABLE = 0xFE04F3,
        SendMailerError = 0xFE04F4,
        /// <summary>
        /// ServerError is 0xFE0079, with reason 0x0079 as in WebStorageServiceServerError.
        /// </summary>
        ServerError = 0xFE0079,
        ServiceOrAPICopyError = 0xFE04F5,
        ServiceUnavailable = 0xFE04F6,
        SharePointConnectAddressIsEmpty = 0xFE04F7,
        SharePointConnectionFailed = 0xFE04F8,
        SharePointConnectSucceeded = 0xFEFFFF,
        SharePointServiceWrapperInstantiationError = 0xFE04F9,
        SOCKET_ERROR = 0xFE04FA,
        SourceConvertError = 0xFE04FB,
        SP2010MOCardinalityCheckingFail = 0xFE04FC,
        SP_CANCEL = 0xFE04FD,
        SP_UPLOAD_DOCUMENT_SUCCEEDED = 0xFEFFFF,
        SslError = 0xFE04FE,
        STATUS_USB_DEVICE_STOPPED_OR_INTERRUPTED = 0xFE04FF,
        StorageFull = 0xFE0500,
        Succeeded = 0xFEFFFF,
        /// <summary>
        /// Twenty names in the last region are set to Success. Because the enum has [Flags],
        /// HasFlag(Success) is true for every code whose low 16 bits are all set, for example
        /// ScanSuccess (0x2FFFF), so test for success with == instead.
        /// </summary>
        Success = 0xFFFF,
        /// <summary>
        /// SuccessCancel is an ordinary reason, 0x0501, not 0xFFFF.
        /// </summary>
        SuccessCancel = 0xFE0501,
        The = 0xFE0502,
        TimeOut = 0xFE0019,
        TokenExpired = 0xFE0503,
        TooManyRequests = 0xFE0504,
        TransportFail = 0xFE0505,
        UIPanel = 0xFE0506,
        /// <summary>
        /// UNDEFINED is 0xFE0000, reason zero in domain 0xFE, and Undefined names it. Neither
        /// equals UndefinedError, which is 0.
        /// </summary>
        UNDEFINED = 0xFE0000,
        Unexpected = 0xFE0507,
        UnexpectedException = 0xFE0508,
        /// <summary>
        /// UNKNOW and UnknownError share 0xFE00A2, and UNKNOWN_ERROR and UNKNOWNERROR name
        /// UnknownError. Reason 0x00A2 is also the ScanUnknown reason.
        /// </summary>
        UNKNOW = 0xFE00A2,
        UnknownError = 0xFE00A2,
        UNSUPPORTED_OPE_EXCEPTION = 0xFE0509,
        UnsupportedConvertionTypeCC = 0xFE050A,
        UnsupportedConvertionTypeMP = 0xFE050B,
        UnSupportedFileType = 0xFE001D,
        UnsupportedFormat = 0xFE001E,
        UnSupportedImageSize = 0xFE050C,
        UnsupportedImageSizeError = 0xFE050D,
        UnsupportedPaperError = 0xFE050E,
        USER_CANCELED = DebugCanceled,
        UserOperationCanceled = DebugCanceled,
        /// <summary>
        /// The WebStorageService_Error_ and WebStorageService_OAuthResult_ names add no values,
        /// because each equals a cloud storage member from the 0x24 region.
        /// </summary>
        WebStorageService_Error_AuthenticationError = WebStorageServiceAuthenticationError,
        WebStorageService_Error_CannotConnect = WebStorageServiceCannotConnect,
        WebStorageService_Error_CannotGetAccessToken = WebStorageServiceCannotGetAccessToken,
        WebStorageService_Error_CannotListenRedirect = WebStorageServiceCannotListenRedirect,
        WebStorageService_Error_InvalidAPIVersionDetected = WebStorageServiceEvernoteInvalidAPIVersionDetected,
        WebStorageService_Error_InvalidParameterRequested = WebStorageServiceEvernoteInvalidParameterRequested,
        WebStorageService_Error_InvalidRedirect = WebStorageServiceInvalidRedirect,
        WebStorageService_Error_ItemNotFound = WebStorageServiceEvernoteItemNotFound,
        WebStorageService_Error_NotOAuth2 = WebStorageServiceNotOAuth2,
        WebStorageService_Error_ProxyAuthenticationRequired = WebStorageServiceProxyAuthenticationRequired,
        WebStorageService_Error_ServerError = WebStorageServiceServerError,
        WebStorageService_Error_ServerErrorInsufficientSpace = WebStorageServiceServerErrorInsufficientSpace,
        WebStorageService_Error_ServiceNotInitialized = WebStorageServiceNotInitialized,
        WebStorageService_Error_TimeoutHttpRequest = WebStorageServiceTimeoutHttpRequest,
        WebStorageService_Error_TimeoutRedirect = WebStorageServiceTimeoutRedirect,
        WebStorageService_Error_UseProxy = WebStorageServiceUseProxy,
        WebStorageService_OAuthResult_FileSizeOver = WebStorageServiceFileSizeTooLarge,
        WebStorageService_OAuthResult_ResponseTypeCancel = WebStorageServiceCancel,
        Windows_Scan_NTLM = 0xFE050F,
        Workflow_SendToEmail_NoEmailMe = 0xFE0510,
        WrnPreparingMultiToUsb = 0xFE0511,
        WrongMediaError = 0xFE0512,
        YoudouTrayCapacityOver = 0xFE0513,
        /// <summary>
        /// The Job_SaveToFTP codes sit in FTP domain 0x2C with reasons 0x0514 and 0x0515. The
        /// job-cancel code does not use the shared cancel reason 0x0011.
        /// </summary>
        Job_SaveToFTP_Job_Is_Cancelled = 0x2C0514,
        Job_SaveToFTP_FunctionErrorForFTPServerNotSet = 0x2C0515,
        /// <summary>
        /// FILE_SENDMAIL_FAILED_TO_CREATE_MAIL_PROCEDURE is in send email domain 0x18.
        /// </summary>
        FILE_SENDMAIL_FAILED_TO_CREATE_MAIL_PROCEDURE = 0x180516,
        FUNCTION_CANCELED_BY_APPLICATION = 0xFE0517,
        FUNCTION_DEVICE_UNSUPPORTED_ERROR = 0xFE0518,
        FUNCTION_INVALID_ARGUMENTS = 0xFE0519,
        FUNCTION_NOT_ENOUGH_MEMORY_ERROR = 0xFE051A,
        FUNCTION_NOT_STARTED = 0xFE051B,
        FUNCTION_UNKNOWN_ERROR = 0xFE051C,
        FUNCTION_UNSUPPORTED_ERROR = 0xFE051D,
        /// <summary>
        /// FAXTX_ERROR_CODE_BASE is itself a code, 0xFE051E, and no other member is computed from
        /// it.
        /// </summary>
        FAXTX_ERROR_CODE_BASE = 0xFE051E,
        PRINTPROVIDER_PARAMETER_IS_ILLEGAL = 0xFE051F,
        MODULE_STATUS_APPLICATION_IN_USE = 0xFE0520,
        CANCELED_BY_OPERATOR = 0xFE0521,
        STATUS_NETWORK_ERROR = 0xFE0522,
        // Function/minor pairs that the code composes (a job stamps the cancel it throws with its own
        // function code; the ADK discovery stamps its success and transport failure with FunctionCode.ADK;
        // the cloud error dialog stamps its code with FunctionCode.SaveFileToCloud; a class's catch stamps
        // what its own try throws with the function code it names), so SetCode finds them.
        PrintCancelComplete = 0x0100F7,
        /// <summary>
        /// Every ...CancelComplete member uses reason 0x00F7 and differs only in domain. For
        /// example, 0x0200F7 is 0x200F7, scan domain 0x2, while 0x2000F7 is image editor domain
        /// 0x20.
        /// </summary>
        ScanCancelComplete = 0x0200F7,
        ImageConvertCancelComplete = 0x1000F7,
        SaveFileToLocalCancelComplete = 0x1500F7,
        OpenByApplicationCancelComplete = 0x1700F7,
        SendEmailCancelComplete = 0x1800F7,
        LoadFileFromLocalCancelComplete = 0x1900F7,
        ImageEditorCancelComplete = 0x2000F7,
        /// <summary>
        /// BarcodeReaderCancelComplete uses domain 0x21, which has no other member in this enum.
        /// </summary>
        BarcodeReaderCancelComplete = 0x2100F7,
        SaveFileToCloudCancelComplete = 0x2500F7,
        SaveFileToSharePointCancelComplete = 0x2600F7,
        SaveFileToFTPServerCancelComplete = 0x2C00F7,
        SaveFileToEmailCancelComplete = 0x2E00F7,
        SaveFileToSharePointOnlineCancelComplete = 0x2F00F7,
        WFExceptionJobCancelComplete = 0x7C00F7,
        DebugCancelComplete = 0xFE00F7,
        /// <summary>
        /// ADKSuccess is 0x30FFFF, the success form for domain 0x30. ADKTransportFail keeps
        /// TransportFail's reason 0x0505 in that domain.
        /// </summary>
        ADKSuccess = 0x30FFFF,
        ADKTransportFail = 0x300505,
        SaveFileToCloudFailedToCreateFolder = 0x2504DB,
        /// <summary>
        /// The ImageEditor_ codes keep the reasons of CompositeFileNotFound (0x01BC),
        /// InvalidArgumentException (0x041B) and NotInitializedException (0x044A) in image editor
        /// domain 0x20.
        /// </summary>
        ImageEditor_CompositeFileNotFound = 0x2001BC,
        ImageEditor_InvalidArgumentException = 0x20041B,
        ImageEditor_NotInitializedException = 0x20044A,
        /// <summary>
        /// Common_OutPutFileNumberOver keeps OutPutFileNumberOver's reason 0x045B in domain 0x3C.
        /// </summary>
        Common_OutPutFileNumberOver = 0x3C045B,
        /// <summary>
        /// UnitTest_AcrobatPathGetFailed keeps AcrobatPathGetFailed's reason 0x010A in domain 0x7A.
        /// </summary>
        UnitTest_AcrobatPathGetFailed = 0x7A010A,
        DocumentConvert_P_PARAM_INVALID = 0x09045C,
        /// <summary>
        /// ExecutionEnvironmentInfo_IoDirNotFound and FileIO_IoDirNotFound keep IoDirNotFound's
        /// reason 0x041F in domains 0x50 and 0x16.
        /// </summary>
        ExecutionEnvironmentInfo_IoDirNotFound = 0x50041F,
        FileIO_IoDirNotFound = 0x16041F,
        /// <summary>
        /// Device_BaseFuncFunctions_FailedAssociating keeps reason 0x0192 in domain 0x45.
        /// </summary>
        Device_BaseFuncFunctions_FailedAssociating = 0x450192,
        DeviceManagement_ElravoDeviceBusy = 0x46036A,
        /// <summary>
        /// This code keeps reason 0x0375 of ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED in domain
        /// 0x47.
        /// </summary>
        DEVICESTATUSPROVIDER_ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED = 0x470375,
        /// <summary>
        /// Core_InvalidArguments is 0x3F0016, domain 0x3F with the shared invalid-parameter reason
        /// 0x0016. It matches InvalidArguments (0xFE0016) in reason only.
        /// </summary>
        Core_InvalidArguments = 0x3F0016,
        /// <summary>
        /// The ADKPrint_ codes sit in domain 0x37 and keep the reasons of FUNCTION_INTERNAL_ERROR,
        /// ADKKPutGetImageArguDefect, ADKNoResultGiven and ADKPrintError.
        /// </summary>
        ADKPrint_FUNCTION_INTERNAL_ERROR = 0x370408,
        ADK_QUERY_NO_ADK_QUERY2_ERR_SERVICECREATESTATE = 0x330121,
        ADK_QUERY_NO_ADK_QUERY2_ERR_UNSUPPORTED = 0x330123,
        /// <summary>
        /// The DEFAULT_ADK_ codes sit in domain 0x44 with the reason of ERROR_DEVICE_PARAM (0x0395)
        /// and the not-initialized reason 0x0003.
        /// </summary>
        DEFAULT_ADK_ERROR_DEVICE_PARAM = 0x440395,
        DEFAULT_ADK_NOT_INITIALIZED = 0x440003,
        ADKPrint_ADKKPutGetImageArguDefect = 0x37013A,
        ADKPrint_ADKNoResultGiven = 0x37013C,
        ADKPrint_ADKPrintError = 0x370144,
        /// <summary>
        /// The ELRAVO_BASE_ERR_ codes sit in domain 0x4B with reasons 0x0370 to 0x0373 of the
        /// ERR_BASE_ members.
        /// </summary>
        ELRAVO_BASE_ERR_BASE_FILE_NOT_FOUND = 0x4B0370,
        ELRAVO_BASE_ERR_BASE_NOT_PDF = 0x4B0371,
        ELRAVO_BASE_ERR_BASE_NOT_SUPPORTED_FILE = 0x4B0372,
        ELRAVO_BASE_ERR_BASE_NOT_UNLOCKED_PDF = 0x4B0373,
        /// <summary>
        /// These DocumentConvert_ codes keep the 0xFE reasons of CsdkConvertFailed,
        /// MemoryAllocationFailed and UnSupportedImageSize in domain 0x9.
        /// </summary>
        DocumentConvert_CsdkConvertFailed = 0x0901E1,
        DocumentConvert_MemoryAllocationFailed = 0x09042D,
        DocumentConvert_UnSupportedImageSize = 0x09050C,
        /// <summary>
        /// ImageConvert_CSDKError and ImageConvert_ConvertFileFailed keep reasons 0x01E2 and 0x00E6
        /// in domain 0x10.
        /// </summary>
        ImageConvert_CSDKError = 0x1001E2,
        ImageConvert_ConvertFileFailed = 0x1000E6,
        /// <summary>
        /// Common_ElravoCore_Invalid_Input_Data keeps Invalid_Input_Data's reason 0x041A in domain
        /// 0x3D.
        /// </summary>
        Common_ElravoCore_Invalid_Input_Data = 0x3D041A,
        ImageConvert_RDMC_CORE_JOB_SDK_FILE_TYPE_NOT_SUPPORTED_BY_CSDK = 0x10048D,
        #endregion

        #region Other spellings of the codes above
        /// <summary>
        /// Every member in this region is set to another member by name, so the region adds names
        /// but no values.
        /// </summary>
        __CANCEL = Cancel,
        __SUCCESS = Success,
        FUNCTION_SUCCESS = Success,
        ADK_QUERY2_NO_ERR = Success,
        /// <summary>
        /// ADK_PRINT_ERROR names ADKPrintError (0xFE0144), not ADKError or PRINT_ERROR (0xFE0471).
        /// </summary>
        ADK_PRINT_ERROR = ADKPrintError,
        AppErrorNone = Success,
        /// <summary>
        /// BocProvider_Success equals BocSuccess (0x22FFFF), unlike the many success names here
        /// that equal Success.
        /// </summary>
        BocProvider_Success = BocSuccess,
        COMMON_OK = Success,
        /// <summary>
        /// EditorSuccess names ImageEditorSuccess, 0x20FFFF.
        /// </summary>
        EditorSuccess = ImageEditorSuccess,
        ELRAVO_CIF_SUCCESS = Success,
        ELRAVO_CORE_E_SUCCESS = Success,
        ELRAVO_DEVICE_BUSY = ElravoDeviceBusy,
        ERROR_SUCCESS = Success,
        /// <summary>
        /// This name and LibrarySuccess name CONNECTION_OK, so they are 0xFEFFFF, not Success.
        /// </summary>
        EwsProvider_UIProvider_CheckppUsbPortUsable_GetUrlSuccess = CONNECTION_OK,
        fileNotFound = FileNotFound,
        /// <summary>
        /// FTPSuccess names SaveFileToFTPServerSuccess, 0x2CFFFF.
        /// </summary>
        FTPSuccess = SaveFileToFTPServerSuccess,
        HttpToUsbBridge_NotInstalled = HttpToUsbBridgeNotInstalled,
        HttpToUsbBridge_Success = HttpToUsbBridgeSuccess,
        INVALID_PARAM = InvalidParam,
        LibrarySuccess = CONNECTION_OK,
        NoError = Success,
        /// <summary>
        /// None is Success, 0xFFFF, not zero. The zero value of this enum is UndefinedError, so
        /// default(ElravoCoreErrorCode) is UndefinedError and not None.
        /// </summary>
        None = Success,
        NOR = Success,
        NORMAL = Success,
        Normal = Success,
        NOT_INITIALIZED = NotInitialized,
        OCConvert_Success_SaveSuccess = Success,
        OK = Success,
        Ok = Success,
        RODEMCORE_OK = Success,
        /// <summary>
        /// SaveFileCreateIndexFileFailed and SaveFileIONotExistTargetDirectory name the
        /// save-to-local members at 0x1500DA and 0x15003F.
        /// </summary>
        SaveFileCreateIndexFileFailed = SaveFileToLocalIndexWriteFailure,
        SaveFileIONotExistTargetDirectory = SaveFileToLocalFolderNotFound,
        /// <summary>
        /// SCAN_CoverOpen and SCAN_DeviceBusy name ScanCoverOpen (0x20058) and ScanDeviceBusy
        /// (0x20010), while the other SCAN_ members take 0xFE reasons.
        /// </summary>
        SCAN_CoverOpen = ScanCoverOpen,
        SCAN_DeviceBusy = ScanDeviceBusy,
        SUCCEED = Success,
        SUCCESS = Success,
        success = Success,
        TIMEOUT = TimeOut,
        Timeout = TimeOut,
        Undefined = UNDEFINED,
        UNKNOWN_ERROR = UnknownError,
        UNKNOWNERROR = UnknownError,
        WebStorageService_AuthenticationCancel = WebStorageServiceAuthenticationCancel,
        WebStorageService_Error = WebStorageServiceError,
        WebStorageService_Success = WebStorageServiceSuccess,
        #endregion
        /// <summary>
        /// ERROR_SCAN_SUCCESS equals ScanSuccess (0x2FFFF), a domain success code, unlike
        /// ERROR_SUCCESS, which equals Success.
        /// </summary>
        ERROR_SCAN_SUCCESS = ScanSuccess,
        /// <summary>
        /// ERROR_SCAN_DEVICE_NOT_REACHED names ScanDeviceUnreachable, 0x2002E.
        /// </summary>
        ERROR_SCAN_DEVICE_NOT_REACHED = ScanDeviceUnreachable,
        /// <summary>
        /// PreviewCanceled names FUNCTION_CANCELED_BY_APPLICATION (0xFE0517), so it does not equal
        /// Cancel or DebugCanceled (0xFE0011).
        /// </summary>
        PreviewCanceled = FUNCTION_CANCELED_BY_APPLICATION,
    }

    /// <summary>
    /// These values are bit offsets. FSHIFT = 16 matches the domain position in the codes, so
    /// (ulong)code &gt;&gt; 16 gives the domain, for example 0x20005 &gt;&gt; 16 = 0x2.
    /// </summary>
    enum Shift
    {
        /// <summary>
        /// An offset of 48 leaves 16 bits in a 64-bit ulong.
        /// </summary>
        PSHIFT = 48,
        /// <summary>
        /// The four offsets split a ulong into 16-bit fields at bits 48, 32, 16 and 0. Every member
        /// of ElravoCoreErrorCode is at most 0xFEFFFF, so ((ulong)code &gt;&gt; 32) &amp; 0xFFFF is
        /// 0 for each of them.
        /// </summary>
        MASHIFT = 32,
        FSHIFT = 16,
        /// <summary>
        /// With offset 0, (ulong)code &amp; 0xFFFF gives the reason, for example 0x2700B6 &amp;
        /// 0xFFFF = 0xB6 for CopyWrongPaperSize.
        /// </summary>
        MISHIFT = 0,
    }
}
