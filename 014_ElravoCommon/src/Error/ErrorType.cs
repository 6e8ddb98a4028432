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
        PrintArgumentNull = 0x00000000001001A,                // 入力引数の値が指定されていない、または null 
        /// <summary>
        /// Reason 0x0016 stands for an invalid parameter in every domain. Only the domain part
        /// differs, for example 0x20016 for scan and 0x60016 for discovery.
        /// </summary>
        PrintInvalidParam = 0x000000000010016,                // 無効なパラメータ
        PrintCanceled = 0x000000000010011,                    // キャンセル
        PrintCanceledByOther = 0x000000000010012,             // 外部アプリによるキャンセル
        PrintConnectionFailure = 0x000000000010014,           // ネットワーク通信障害
        PrintLowMemory = 0x00000000001000E,                   // メモリ不足
        PrintUnsupportedDevice = 0x000000000010013,           // 機種未対応
        PrintUnsupportedFileType = 0x00000000001001D,         // ファイルフォーマット未対応
        PrintProhibitOperation = 0x00000000001001F,           // 操作が許可されていない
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
        PrintFunctionNotReady = 0x10031,                      // 機能が利用可能な状態でない
        PrintDeviceUnreachable = 0x01002E,                    // 機器が存在しないか、指定されたアドレスが間違っている
        PrintNetworkUnavailable = 0x010028,                   // ネットワークの接続が無効
        PrintInternalSystemError = 0x010034,                  // システム内部エラー
        PrintImageProcessingFailed = 0x010035,                // 画像データの処理に失敗した
        PrintDeviceBusy = 0x010010,                           //Device Reject

        #endregion

        #region スキャン関連のエラー
        /// <summary>
        /// The scan domain is 0x0002, so its success code is 0x2FFFF.
        /// </summary>
        ScanSuccess = 0x0002FFFF,                             // 成功
        ScanArgumentNull = 0x0002001A,                        // 入力引数の値が指定されていない、または null
        ScanProhibitOperation = 0x0002001F,                   // 公開APIを呼ぶことのできない状態
        /// <summary>
        /// 0x020005 and 0x00020005 are the same value. Width in these literals carries no meaning.
        /// </summary>
        ScanPaperJam = 0x020005,                              // 用紙詰まり
        ScanPaperJamWithBusPowerDevice = 0x00020006,          // 用紙詰まり バスパワーによる機器
        ScanCanceled = 0x000020011,                           // キャンセル
        ScanCanceledByOther = 0x000020012,                    // ほかのアプリでキャンセル
        ScanInvalidParam = 0x00020016,                        // 無効なパラメータ
        ScanConnectionFailure = 0x0020014,                    // 通信エラー
        ScanConvertFailure = 0x00002000A,                     // 画像変換に失敗（PDF作成時の中間ファイル生成失敗を含む）
        ScanDeviceOffline = 0x020009,                         // 機器がオフライン
        ScanFileWriteFailure = 0x0020017,                     // ファイルの書き込みに失敗
        ScanFileAlreadyExist = 0x000020008,                   // ファイルがすでに存在
        ScanInvalidFilePath = 0x000020004,                    // ファイルパスが無効
        ScanLowMemory = 0x0002000E,                           // メモリ不足
        ScanPaperDoubleFeed = 0x000020007,                    // 多重給紙
        ScanUnavailableFunction = 0x000020015,                // 接続機器でサポートしていない機能を指定
        ScanInIdling = 0x0002000C,                            // 機器がアイドリング中
        ScanInPreparing = 0x00002000B,                        // 機器が立ち上げ中
        ScanInProcessing = 0x00002000D,                       // 処理を受け付けられない
        ScanNoPaper = 0x0002001C,                             // ペーパーなし
        ScanSystemIOError = 0x000020001,                      // システムエラー
        ScanFileNotFound = 0x00020023,                        // 指定したファイルが見つからない
        ScanTimeout = 0x0020019,                              // タイムアウト
        ScanPermissionDenied = 0x020026,                      // 指定した操作に対する権限がない
        ScanFunctionNotReady = 0x000020031,                   // 要求された機能がレディ状態にない
        ScanDeviceUnreachable = 0x00002002e,                  // 機種が存在しないか指定したアドレスが誤っている
        ScanNetworkUnavailable = 0x000020028,                 // ネットワークの接続が無効
        ScanOtherError = 0x020018,                            // その他
        ScanInternalSystemError = 0x000020034,                // 内部処理のエラー
        ScanUnsupportedDeviceParamPassed = 0x020037,          // 機器未対応であるにも関わらず機器未対応のフラグが立って折らず、パラメータが渡されてきた場合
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
        ScanSecureLock = 0x020097,                            // セキュアロック
        ScanScannerBusy = 0x020098,                           // スキャナ使用中
        ScanNoCardInCardSlot = 0x020099,                      // カードスロットにカードがない
        ScanInvalidAutoScanDuplexRequest = 0x02009A,          // AutoScanDuplexがOKではない状態でADFの両面原稿スキャンを実行しようとした
        ScanInvalidADFBusinessCardScanRequest = 0x0002009B,   // 名刺原稿がセットされていない状態でカードスロット読み取り＋ADFAutoの実行要求があった
        ScanDuplexSizeTooLarge = 0x00002009C,                 // 片面のサイズが420.0 mm以上の用紙に印刷する場合
        ScanTopCoverOpenDuringCardSlotScanning = 0x00002009D, // カードスロットスキャン中にドキュメント挿入口のフラップがOPENになっている
        ScanTopCoverOpenBeforeCardSlotScanning = 0x00002009E, // カードスロットスキャン開始時にドキュメント挿入口のフラップがOPENになっている
        ScanCoverOpen = 0x0020058,                            // FBカバーオープン検出
        ScanCardTrayOpen = 0x002009F,                         // カードスロットトレイのオープン検出
        ScanCardTrayClose = 0x00200A0,                        // カードスロットトレイのクローズ検出
        ScanCardInsertDuringADFScanning = 0x00200A1,          // ADFスキャン中にカードスロットにカードを挿入した時
        ScanUnknown = 0x00200A2,                              // 認識不明
        ScanJamInCardSlot = 0x00200A3,                        // カードスロットからの紙詰まり
        ScanJamInCardSlotWithBusPowerDevice = 0x00200A4,      // カードスロット経過からの紙詰まり（バスパワー）
        ScanSelectedSizeIsTooLarge = 0x00200A7,               // 指定したサイズが読み取り可能サイズを超えている（カードスロット）
        ScanWrongSwitch = 0x00200A8,                          // FB/ADF手差しの切り替え指示忘れ
        ScanInsertPaperIntoBoth = 0x00200A9,                  // ADFに原稿をセットした状態で、scanADFCancel()を呼ばずにFB読み込み開始指示を実行
        ScanDeviceInAutoStartScanMode = 0x00200AA,            // 機器が自動スタートスキャンモード（スキャンボタンを押してスキャンを開始するモード）
        ScanTooLargeDocumentForDuplex = 0x00200B4,            // 片面サイズが420.0mm以上の用紙を両面指定してスキャンすると発生する

        // Power
        ScanLowBatteryState = 0x00200B5,                      // 低電源状態によるエラーです。

        /// <summary>
        /// The 0x200BF literal drops the leading zero but is still scan domain 0x0002, reason
        /// 0x00BF.
        /// </summary>
        ScanOverLoaded = 0x200BF,                             // 電源コードが可動部に巻き込まれた場合などに起こる過負荷によるエラー
        ScanMissPick = 0x200C5,                               // ピックアップローラーのゴムヨレなどによる給紙不良

        /// <summary>
        /// Reason 0x00C6 appears again in the FTP domain (0x2C00C6).
        /// </summary>
        ScanIncorrectUserInfo = 0x00200C6,                    // 認証失敗
        ScanLockUserAuthentication = 0x00200C7,               // アカウントロック  ※帳票用
        ScanLoginAnotherUser = 0x0200C8,                      // 他のユーザーがログイン中
        ScanUnsupportedOS = 0x0200C9,                         // OSバージョン未対応
        #endregion

        #region コピー関連のエラー
        /// <summary>
        /// The copy domain is 0x0027, so its success code is 0x27FFFF.
        /// </summary>
        CopySuccess = 0x0027FFFF,                             // 成功
        CopyConnectionFailure = 0x00270014,                   // ネットワーク通信障害
        CopyDeviceUnreachable = 0x000027002E,                 // 機器が存在しないか、指定したアドレスが誤っている
        CopyNoPaper = 0x0027001C,                             // 用紙なし
        CopyPaperJam = 0x00270005,                            // 用紙詰まり
        /// <summary>
        /// 0x0002700B6 equals 0x2700B6: copy domain 0x0027, reason 0x00B6.
        /// </summary>
        CopyWrongPaperSize = 0x0002700B6,                     // 指定した用紙がセットされていない
        CopyCoolingDown = 0x0002700B7,                        // 機種の温度による待ち
        CopyLowMemory = 0x027000E,                            // メモリ不足
        CopyCanceled = 0x0000270011,                          // キャンセル
        /// <summary>
        /// Reasons 0x00BA and 0x00BB appear again in the HTTP-to-USB bridge domain (0x2800BA,
        /// 0x2800BB).
        /// </summary>
        CopyBridgeNotExist = 0x0002700BB,                     // ブリッジがインストールされていない
        CopyBridgeCannotLaunch = 0x0002700BA,                 // ブリッジが起動できない
        CopyOtherError = 0x0270018,                           // その他
        CopyCoverOpen = 0x0270058,                            // カバーオープン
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
        DocumentConvertCanceled = 0x00090011,                               // キャンセル
        DocumentConvertInProcessing = 0x09000D,                             // 変換処理が実行中
        DocumentConvertInvalidParam = 0x090016,                             // 変換処理で指定されたパラメーターが不正
        DocumentConvertUnsupportedFileType = 0x09001D,                      // サポートされていないファイル形式
        DocumentConvertConvertFailure = 0x09000A,                           // 文書ファイルの変換に失敗した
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
        DocumentConvertInvalidPassword = 0x00090024,                        // 無効なパスワード
        DocumentConvertPasswordLocked = 0x00090025,                         // パスワードロックされている(複数回パスワードが間違っている場合)
        DocumentConvertPermissionDenied = 0x00090026,                       // 権限が与えられていない
        DocumentConvertPrintRestricted = 0x00090027,                        // 印刷権限がない
        DocumentConvertIncompatibleOfficeInstalled = 0x00090022,            // 昔のバージョンのoffice2000/2001/v.X CONVERSION FILTERSがインストールされている
        DocumentConvertProhibitOperation = 0x0009001F,                      // パスワード付きのWord・Excel・PowerPointをプレビュー変換実施したとき,・パスワードが格納した文書が存在する場合
        DocumentConvertFileAlreadyExist = 0x00090008,                       // 作成しようとしているファイル名が他のファイルの使用　or 既に存在
        DocumentConvertUnsupportedFormat = 0x0009001E,                      // 作成しようとするるファイルが未対応（TIFF形式で作成しようとしている場合）
        DocumentConvertUndefinedComError = 0x0009002A,                      // OLE 開始している場合,・ダイアログが出ているにもかかわらず入力要求をしている場
        DocumentConvertPathTooLong = 0x0009002B,                            // パス作成した際に260文字超える
        DocumentConvertTimeOut = 0x00090019,                                // タイムアウトが起こった場合
        DocumentConvertFunctionNotReady = 0x00090031,                       // 機能がレディ状態ではない場合
        DocumentConvertOtherError = 0x00090018,                             // その他上記に記載ないエラー全般
        DocumentConvertLowMemory = 0x0009000e,                              // 変換処理で割り当てたメモリを超えて発生
        DocumentConvertInternalSystemError = 0x00090034,                    // システム内部エラー
        /// <summary>
        /// Reasons 0x007E through 0x0094 are shown in this domain. Some of them (0x0086, 0x008A,
        /// 0x0095) also appear in the SharePoint and cloud domains.
        /// </summary>
        DocumentConvertNoPageToProcess = 0x0009007E,                        // CDが処理すべきページがない
        DocumentConvertInputRequired = 0x0009007F,                          // CDが処理中、パスワード待ち
        DocumentConvertNoService = 0x00090080,                              // CDのサービスが利用不可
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
        DocumentConvertServerOtherError = 0x00090094,                       // CD内部でその他のエラーが発生
        #endregion

        #region 画像変換系のエラー
        /// <summary>
        /// The image conversion domain is 0x0010, so its success code is 0x10FFFF.
        /// </summary>
        ImageConvertSuccess = 0x010FFFF,                      // 成功
        ImageConvertCanceled = 0x0100011,                     // キャンセル
        ImageConvertInProcessing = 0x10000d,                  // 変換処理が実行中
        ImageConvertInvalidParam = 0x100016,                  // 変換処理で指定されたパラメーターが不正
        ImageConvertUnSupportedFormat = 0x010001E,            // サポートされていないファイル形式
        ImageConvertFileNotFound = 0x0100023,                 // 指定したファイルが見つからない
        ImageConvertFileWriteFailure = 0x00100017,            // 変換結果出力先のファイルの書き込みに失敗
        ImageConvertInvalidPassword = 0x0100024,              // パスワードが正しくない
        ImageConvertPasswordLocked = 0x0100025,               // 指定したパスワードが不正
        ImageConvertPermissionDenied = 0x0100026,             // ユーザーに権限がない
        ImageConvertPathTooLong = 0x0010002B,                 // パスが長すぎる
        ImageConvertOtherError = 0x00100018,                  // その他
        ImageConvertCSDKInternalError = 0x00100036,           // CSDK内部エラー
        ImageConvertLowMemory = 0x10000E,                     // メモリ不足
        /// <summary>
        /// This code reports success with warnings, yet its reason 0x003E is not 0xFFFF. A check
        /// that only compares against ImageConvertSuccess treats it as a failure.
        /// </summary>
        ImageConvertProcessingHasSomeIssues = 0x010003E,      //Success with warnings : 成功（何らかの報告事項あり)

        // CProcessPdf v1.1.0 以降
        ImageConvertFolderNotFound = 0x010003F,               // フォルダが見つからない
        ImageConvertNotSupportedImageSize = 0x0100040,        // 画像のサイズが分割処理に対応していない
        ImageConvertNoTextInImageWarning = 0x0100041,         // 画像にOCR文字が無い

        // CProcessPdf v1.3.0 以降
        ImageConvertAllPageDeletedByseparation = 0x1000D6,    // 分割処理でページが全て削除
        #endregion

        #region デバイスの探索処理系のエラー

        /// <summary>
        /// The discovery domain is 0x0006, so its success code is 0x6FFFF.
        /// </summary>
        DiscoverySuccess = 0x0006FFFF,                        // 成功
        DiscoveryUnavailableFunction = 0x00060015,            // 使用できない機能が含まれている
        DiscoveryNetworkUnavailable = 0x00060028,             // ネットワークの接続が無効
        DiscoveryInvalidParam = 0x00060016,                   // 無効なパラメータが指定された
        DiscoveryArgumentNull = 0x0006001A,                   // 引数がnullまたは空
        DiscoveryLowMemory = 0x0006000E,                      // 空のメモリが不足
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
        SetupAssociationFailed = 0x014002C,                   // 機器への登録に失敗
        SetupCanceledAtUac = 0x014002D,                       // uacによるキャンセル
        SetupDeviceUnreachable = 0x014002E,                   // 機器が存在しないか、指定されたアドレスが間違っている
        SetupFunctionNotReady = 0x0140031,                    // 機能が利用可能な状態でない
        SetupCanceled = 0x00140011,                           // キャンセルされた
        SetupAssociationCanceled = 0x014002F,                 // 登録解除をキャンセル
        SetupCancelNotAllowedAtThisStage = 0x0140030,         // Cancelの受付ができない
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
        QueryArgumentNull = 0x004001A,                        // 引数がnullまたは空
        QueryInvalidParam = 0x0040016,                        // 無効なパラメータ
        QueryOtherError = 0x040018,                           // その他
        QueryUnavailableFunction = 0x0040015,                 // 使用できない機能が含まれている
        QueryExclusiveAccess = 0x004000F,                     // リソースが使用中
        QueryNotInitialized = 0x00040003,                     // 初期化されていない
        QueryProhibitOperation = 0x0004001F,                  // 操作が許可されていない
        QueryConnectionFailure = 0x000040014,                 // 通信障害
        QueryDeviceUnreachable = 0x0004002E,                  // 機器が存在しないか、指定されたアドレスが間違っている
        QueryDeviceBusy = 0x000040010,                        // APIが処理を実行中
        QueryMonitoringSameDevice = 0x00040033,               // 同じ機器を監視処理中
        QueryCanceled = 0x00040011,                           // キャンセルされた
        QueryInternalSystemError = 0x00040034,                // システム内部エラー
        QueryBridgeHasProblem = 0x000400BE,                   // ブリッジに問題あり
        #endregion

        #region 端末への保存
        /// <summary>
        /// The save-to-local domain is 0x0015, so its success code is 0x15FFFF.
        /// </summary>
        SaveFileToLocalSuccess = 0x00015FFFF,                 // 成功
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
        SaveFileToLocalFolderNotFound = 0x015003F,            // フォルダが見つからない
        SaveFileToLocalNotSupportedImageSize = 0x0150040,     // 画像のサイズが分割処理に対応していない
        /// <summary>
        /// 0x001500D7 is save-to-local domain 0x0015 with reason 0x00D7.
        /// </summary>
        SaveFileToLocalPagesDeletedByseparation = 0x001500D7, // 分割処理でページが全て削除
        SaveFileToLocalIndexWriteFailure = 0x01500DA,         // PDF作成:インデックスファイルの書き込みに失敗
        SaveFileToLocalAllFileWriteFailure = 0x01500DB,       // PDF作成:総合ファイルの書き込みに失敗
        // Named by the executors' constants that 006's push scan reads (a job that ended with part of its output, memory, disk)
        SaveFileToLocalPartialSuccess = 0x0015FFFE,
        SaveFileToLocalLowMemory = 0x0015000E,
        SaveFileToLocalDiskFull = 0x001500DC,
        ScanPartialSuccess = 0x0002FFFE,
        OpenByApplicationPartialSuccess = 0x0017FFFE,
        SendEmailPartialSuccess = 0x0018FFFE,
        PushScanSaveFilePartialSuccess = 0x007BFFFE,
        #endregion

        #region アプリケーションによる起動
        /// <summary>
        /// The open-by-application domain is 0x0017, so its success code is 0x17FFFF.
        /// </summary>
        OpenByApplicationSuccess = 0x0017FFFF,                // 成功
        OpenByApplicationApplicationNotFound = 0x00170023,    // オープン対象アプリケーションがみつからない
        OpenByApplicationApplicationCanceled = 0x00170011,    // 外部アプリケーション呼び出しがキャンセルされた
        OpenByApplicationApplicationOtherError = 0x0170018,   // その他のエラー
        #endregion

        #region メール送信
        /// <summary>
        /// The send email domain is 0x0018, so its success code is 0x18FFFF.
        /// </summary>
        SendEmailSuccess = 0x0018FFFF,                        // 成功
        SendEmailCanceled = 0x00180011,                       // キャンセルされた
        SendEmailnOtherError = 0x0180018,                     // その他
        #endregion

        #region 入力元からのファイルの取得
        /// <summary>
        /// The load-from-local domain is 0x0019, so its success code is 0x19FFFF.
        /// </summary>
        LoadFileFromLocalSuccess = 0x0019FFFF,                // 成功
        LoadFileFromLocalInvalidParam = 0x0190016,            // 関数で指定されたパラメータが不正
        LoadFileFromLocalFileNotFound = 0x0190023,            // ファイルが見つからない
        LoadFileFromLocalOtherError = 0x0190018,              // その他
        /// <summary>
        /// The FileIO members in this region use domain 0x0016, not 0x0019.
        /// </summary>
        FileIOLocalPathTooLong = 0x0016002B,                  // パスが長すぎる
        FileIOPermissionDenied = 0x0160026,                   // 操作の権限がない
        FileIOFolderNotFound = 0x0016003F,                    // フォルダが見つからない
        FileIOSystemIOError = 0x0160001,                      // システムエラー
        #endregion

        #region 画像加工
        /// <summary>
        /// The image editor domain is 0x0020, so its success code is 0x20FFFF.
        /// </summary>
        ImageEditorSuccess = 0x0020FFFF,                      // 成功
        ImageEditorInvalidParam = 0x0200016,                  // 無効なパラメータ
        ImageEditorInvalidFilePath = 0x0200004,               // ファイルパスが無効
        ImageEditorInsufficientInjection = 0x0200002,         // 途中処理のキャンセル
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
        FaxTxArgumentNull = 0x003001A,                        // 入力引数の値が指定されていない、または null
        FaxTxCancelled = 0x00030011,                          // キャンセル
        FaxTxInvalidParam = 0x0030016,                        // 引数の値が不正・無効
        FaxTxNotSupportDevice = 0x030013,                     // 接続機器または接続先がFax 送信未対応
        FaxTxFileReadFailure = 0x3001B,                       // 画像変換に使用する中間ファイルの作成に失敗
        FaxTxNotSupportFileType = 0x3001D,                    // ファイルの拡張子未対応
        FaxTxFileWriteFailure = 0x00030017,                   // 中間ファイルの作成に失敗
        FaxTxConnectionFailure = 0x030014,                    // ネットワークの通信障害
        FaxTxProhibitOperation = 0x03001F,                    // 公開APIを呼ぶことのできない状態
        FaxTxOtherError = 0x0030018,                          // その他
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
        DataControlNoSession = 0x005003C,                     // セッション無し
        DataControlCancel = 0x00050011,                       // キャンセル
        DataControlNotSupportDevice = 0x050013,               // 未対応機種(DataControl ModuleではサポートされていないがJobManagerでエラーチェックしているため漏れ対応)
        DataControlNotSupportFileType = 0x005001D,            // 未対応ファイル形式(DataControl ModuleではサポートされていないがJobManagerでエラーチェックしているため漏れ対応)
        DataControlConnectionFailure = 0x00050014,            // ネットワーク通信障害
        DataControlUnavaliableFunction = 0x00050015,          // 公開関数の利用不可
        DataControlInvalidParam = 0x0050016,                  // 無効なパラメータ
        DataControlArgumentNull = 0x005001A,                  // 無効なパラメータ
        DataControlFileWrite = 0x0050017,                     // ファイル変換エラーなど
        DataControlOthers = 0x050018,                         // その他
        DataControlBadRequest = 0x00500A5,                    // サーバ側の処理が失败し、Handleからエラーコード取得が可能
        DataControlAuthenticationFailure = 0x0005003D,        // 認証失敗
        DataControlDeviceIsNotFound = 0x005002E,              // デバイスが見つからない
        DataControlNetworkUnavailable = 0x00050028,           // ネットワークの接続が無効
        DataControlInProcessing = 0x0005000D,                 // 処理中
        DataControlProhibitOperation = 0x005001F,             // 操作が許可されていない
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
        ESPrintInProcessing = 0x0023000d,                     // 処理中
        ESPrintArgumentNull = 0x0023001A,                     // 引数がnullまたは空
        /// <summary>
        /// ESPrintInvalidParameter has the same value, 0x230016, so the two names compare equal.
        /// </summary>
        ESPrintInvalidParam = 0x00230016,                     // 無効なパラメータ
        ESPrintOtherError = 0x0230018,                        // その他
        ESPrintNotSameModel = 0x00230042,                     // 機種が違う
        ESPrintFenveNiaerNotFound = 0x00230043,                // プリンタが見つからない
        ESPrintPaperEmpty = 0x0023001C,                       // 用紙切れ
        ESPrintBatteryEmpty = 0x00230044,                     // バッテリー切れ
        ESPrintCommunicationError = 0x00230045,               // 通信エラー
        ESPrintPaperJam = 0x0230005,                          // 用紙詰まり
        ESPrintHighVoltageAdapter = 0x00230046,               // 過電圧アダプタ
        ESPrintChangeCassette = 0x00230047,                   // カセットを交換
        ESPrintFeedOrCassetteEmpty = 0x00230048,              // 給紙/カセット切れ
        ESPrintSystemError = 0x00230034,                      // システムエラー
        ESPrintNoCassette = 0x00230049,                       // カセットが未装着
        ESPrintWrongCassetteDirect = 0x0023004A,              // 間違ったカセット/角度
        ESPrintCreateSocketFailed = 0x0023004B,               // ソケット作成エラー
        ESPrintConnectSocketFailed = 0x0023004C,              // 接続エラー
        ESPrintGetOutputStreamFailed = 0x0023004D,            // 出力ストリーム取得失敗
        ESPrintGetInputStreamFailed = 0x0023004E,             // 入力ストリーム取得失敗
        ESPrintCloseSocketFailed = 0x0023004F,                // ソケットの切断エラー
        ESPrintOutOfMemory = 0x023000e,                       // メモリ不足
        ESPrintSetOverMargin = 0x00230050,                    // 余白が大きすぎます。
        ESPrintNoSDCard = 0x00230051,                         // SDカードが存在しない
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
        ESPrintBusy = 0x00230010,                             // 対象プリンタ処理中 or 対象プリンタBUSY
        ESPrintTemplateNotPrintModel = 0x0023005C,            // 検索対象テンプレート(tbx)が、印刷先の機種に未対応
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
        ESPrintProhibitOperation = 0x0023001F,                // 操作が許可されていない or レスポンスがエラー

        #endregion      



        #region クラウドストレージサービス
        /// <summary>
        /// The cloud storage service domain is 0x0024, so its success code is 0x24FFFF.
        /// </summary>
        WebStorageServiceSuccess = 0x0024FFFF,                // 成功
        WebStorageServiceCancel = 0x00240011,                 // キャンセルされた
        WebStorageServiceAuthenticationCancel = 0x0024007B,   // キャンセルされた
        /// <summary>
        /// Reason 0x0000 here means a general error in this domain. It differs from UndefinedError,
        /// which is zero as a whole.
        /// </summary>
        WebStorageServiceError = 0x240000,                    // エラー
        WebStorageServiceNotInitialized = 0x240003,           // 初期化していない状態で処理しようとした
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
        WebStorageServiceUseProxy = 0x240077,                 // プロキシを使用してサーバーと通信
        WebStorageServiceProxyAuthenticationRequired = 0x240078,// プロキシで認証が必要
        WebStorageServiceServerError = 0x240079,              // サーバーがエラーを返却
        WebStorageServiceAuthenticationError = 0x24007A,      // 認証エラー
        WebStorageServiceServerErrorInsufficientSpace = 0x240095,// サーバーがエラーを返却 容量不足
        WebStorageServiceInternalSystemError = 0x240034,      // システムエラー
        WebStorageServiceFileOpenFailure = 0x24001B,          // ファイルのオープンに失敗
        WebStorageServiceInvalidParam = 0x240016,             // 無効なパラメータ
        WebStorageServiceFileSizeTooLarge = 0x2400AD,         // ファイルサイズが大きすぎる或いは0
        #endregion
        #region クラウドストレージ保存
        /// <summary>
        /// The cloud save domain is 0x0025. Its reasons mirror the 0x0024 domain one for one.
        /// </summary>
        SaveFileToCloudSuccess = 0x0025FFFF,                  // 成功
        SaveFileToCloudCancel = 0x00250011,                   // キャンセルされた
        SaveFileToCloudAuthenticationCancel = 0x0025007B,     // 認証のキャンセルされた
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
        SaveFileToCloudInvalidToken = 0x2500A6,               // 無効なアクセストークン
        SaveFileToCloudFileSizeTooLarge = 0x2500AD,           // ファイルサイズが大きすぎる或いは0
        #endregion
        #region BOC関連の処理
        /// <summary>
        /// The BOC domain is 0x0022, so its success code is 0x22FFFF.
        /// </summary>
        BocSuccess = 0x0022FFFF,                              // 成功ステータス
        BocErrorNetworkFailed = 0x00220045,                   // ネットワーク接続障害
        BocErrorRequestNoSuchName = 0x00220013,               // SEARCH NOT FOUND
        BocErrorInternal = 0x0022005E,                        // 内部エラー
        BocUnknownErrorNetworkFailed = 0x002200AB,            // unknown error　ネットワーク接続障害
        BocUnknownErrorInternal = 0x002200AC,                 // unknown error 内部エラー
        #endregion
        #region SharePointへ保存
        /// <summary>
        /// The SharePoint domain is 0x0026, so its success code is 0x26FFFF.
        /// </summary>
        SaveFileToSharePointSuccess = 0x0026FFFF,             //  成功
        SaveFileToSharePointFileAlreadyExist = 0x0260008,     //  ファイルが既に存在し上書きしない場合
        SaveFileToSharePointTimeOut = 0x0260019,              // タイムアウト
        SaveFileToSharePointUnsupportedFileType = 0x026001D,  // 保存に未対応のファイルタイプ
        SaveFileToSharePointServerInternalError = 0x0260086,  // サーバ内部エラー
        SaveFileToSharePointAuthorizationFailed = 0x026008A,  // 認証失敗
        SaveFileToSharePointServerErrorInsufficientSpace = 0x0260095, // サーバがエラーを返却 容量不足
        SaveFileToSharePointUrlIsNotForSharePoint = 0x02600AE,// SharePoint用のURLではない
        SaveFileToSharePointSharePointVersionNotSupported = 0x02600AF,  // 対応していないSharePointバージョン
        SaveFileToSharePointUpperLimitOverOfFileNumber = 0x02600B0, // アップロードするファイル数が上限を超えている
        SaveFileToSharePointFileNameIsTooLong = 0x02600B1,    // ファイル名が長すぎで制限を超えている
        SaveFileToSharePointUrlIsRequired = 0x02600B2,        // URL必須
        SaveFileToSharePointNetworkUnavailable = 0x0260028,   // ネットワークが不適切
        SaveFileToSharePointFileSizeError = 0x026007c,        // ファイルサイズに異常がある
        SaveFileToSharePointUnknownErrorInternal = 0x02600AC, // SharePoint内部エラー
        SaveFileToSharePointInsufficientInjection = 0x0260002,// 途中キャンセル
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
        SaveFileToFTPServerIncorrectUserInfo = 0x02c00C6,     // 不正なユーザー情報です。
        SaveFileToFTPServerAuthorizationFailed = 0x02c008A,   // ログインに失敗しました。
        SaveFileToFTPServerConnectionError = 0x02c0014,       // 通信に失敗しました。
        SaveFileToFTPServerCancelled = 0x02c0011,             // キャンセルされました。
        SaveFileToFTPServerUploadFailed = 0x02c00D9,          // ファイルのアップロードに失敗しました。
        #endregion
        #region HTTP To USBブリッジ
        /// <summary>
        /// The HTTP-to-USB bridge domain is 0x0028, so its success code is 0x28FFFF.
        /// </summary>
        HttpToUsbBridgeSuccess = 0x028FFFF,                   // 成功
        HttpToUsbBridgeOtherError = 0x0280018,                // その他
        HttpToUsbBridgeInvalidParam = 0x0280016,              // エラー:11742 オプションが不正
        HttpToUsbBridgeConnectionFailure = 0x0280014,         // エラー:11740 ネットワーク接続障害
        HttpToUsbBridgeDeviceNotFoundDevice = 0x0028002E,     // エラー:11766 デバイスが見つからない
        HttpToUsbBridgeCannotLaunch = 0x02800BA,              // エラー:11882 ブリッジが起動できない
        HttpToUsbBridgeNotExist = 0x02800BB,                  // エラー:11883 ブリッジが起動できないのでCloseに失敗
        HttpToUsbBridgeApiPortNumOutOfRange = 0x02800BC,      // エラー:11884 APIポート番号レジストリ値のポート番号が範囲外
        HttpToUsbBridgeBrowserPortNumOutOfRange = 0x02800BD,  // エラー:11885 ブラウザポート番号レジストリ値のポート番号が範囲外
        #endregion

        #region ファームウエアアップデート
        /// <summary>
        /// Two domains share this region: 0x0029 for the update itself and 0x002A for its setup.
        /// Each has its own success code.
        /// </summary>
        FirmwareUpdateSuccess = 0x029FFFF,                    // 成功
        NewFirmwareUpdateAvailable = 0x02900CA,               // 更新可能なファームウェアが提供されている状態
        FirmwareIsUpToDate = 0x02900CB,                       // プリンタのファームウェアが最新
        FirmwareUpdateIsDisabled = 0x002900CC,                // アップデートが残っていない
        FirmwareUpdateInternalError = 0x0029005E,             // 内部処理でエラー
        FirmwareUpdateSnmpError = 0x02900CD,                  // SNMPでエラーの為処理失敗
        FirmwareUpdateConnectionError = 0x0290014,            // 印刷機側への通信障害
        FirmwareUpdateServerConnectionError = 0x02900CE,      // アップデートサーバへの通信障害
        FirmwareUpdateDeviceIsBusy = 0x0290010,               // 印刷機から返信されたHTTPステータスが 「409」の場合
        FirmwareUpdateSerialNumberMismatch = 0x02900CF,       // シリアル番号が有効な番号かどうか若しくはそれ以外での不一致
        FirmwareUpdatePasswordIncorrect = 0x0290024,          // 印刷機側の通信パスワードが間違っている場合
        FirmwareUpdateInitialPassword = 0x02900D0,            // 初期のパスワードを使用している場合
        /// <summary>
        /// The setup domain is 0x002A, so this success code is 0x2AFFFF.
        /// </summary>
        FirmwareUpdateSetupSuccess = 0x02AFFFF,               // 成功
        FirmwareUpdateSetupNotSupported = 0x02a0015,          // サポートしていない機種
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
        /// sits in that function's domain (so the stamp keeps it), the others in the debug domain 0xFE;
        /// reasons run from 0x1000 on, clear of every MinorCode value. The domain-less Success is the
        /// undefined domain with all 16 reason bits set, like each domain's success code.
        /// </summary>
        SaveFileNotSupportedSaveType = 0x151000,
        SaveFilePDFVersionNotSupportedCC = 0x151001,
        SaveFilePDFVersionNotSupportedMP = 0x151002,
        SaveFileCreateIndexFilePastOperationFailed = 0x151003,
        __IN_PROGRESS = 0xFE1000,
        A_GENERAL = 0xFE1001,
        AbendException = 0xFE1002,
        AccessDeniedError = 0xFE1003,
        AccessUnauthorized = 0xFE1004,
        AccountLock = 0xFE1005,
        ACENGSCAN_SCAN_COMPLETE = 0xFE1006,
        AcquireFtpServerAccessRight = 0xFE1007,
        AcrobatPathGetFailed = 0xFE1008,
        ADF_NO_PAPERS = 0xFE1009,
        ADK_ARGUMENT_IS_NULL = 0xFE100A,
        ADK_AUTHENTICATION_ERROR = 0xFE100B,
        ADK_COMMUNICATION_ERROR = 0xFE100C,
        ADK_DATA_CONTROL_INVALID_ARGUMENT = 0xFE100D,
        ADK_DEVICE_INVALID_ARGUMENT = 0xFE100E,
        ADK_FAX_SEND_PARAM_IS_INVALID = 0xFE100F,
        ADK_FAX_TX_CANCEL = 0xFE1010,
        ADK_FAX_TX_INTERNAL_ERROR = 0xFE1011,
        ADK_FAX_TX_NO_ERROR = 0xFE1012,
        ADK_FAX_TX_PARAMETER_NULL = 0xFE1013,
        ADK_INTERNAL_PARAM_ERROR = 0xFE1014,
        ADK_INVALID_PARAM = 0xFE1015,
        ADK_PRINT_AQUISITION_FAILED = 0xFE1016,
        ADK_PRINT_AQUISITION_REFUSED = 0xFE1017,
        ADK_PRINT_CANCEL = 0xFE1018,
        ADK_PRINT_END_FAILURE = 0xFE1019,
        ADK_PRINT_IN_PROGRESS = 0xFE101A,
        ADK_PRINT_OPERATION_PROHIBITED = 0xFE101B,
        ADK_PRINT_PARAM_ERROR = 0xFE101C,
        ADK_PRINT_UNSUPPORTED_OPERATION = 0xFE101D,
        ADK_QUERY2_ERR_BUSY = 0xFE101E,
        ADK_QUERY2_ERR_OTHER = 0xFE101F,
        ADK_QUERY2_ERR_PARAM = 0xFE1020,
        ADK_QUERY2_ERR_SERVICECREATESTATE = 0xFE1021,
        ADK_QUERY2_ERR_TIMEOUT = 0xFE1022,
        ADK_QUERY2_ERR_UNSUPPORTED = 0xFE1023,
        ADK_RESULT_IS_NULL = 0xFE1025,
        ADK_RInterCancel = 0xFE1026,
        ADK_RInterProhibitOperation = 0xFE1027,
        AdkAuthUserAuthFailure = 0xFE1028,
        AdkCallbackError = 0xFE1029,
        AdkDataFaxCodecOpenError = 0xFE102A,
        AdkDataFaxFileFormatError = 0xFE102B,
        AdkDataFaxImageTransformError = 0xFE102C,
        AdkDataFaxInvalidState = 0xFE102D,
        AdkDataFaxNow = 0xFE102E,
        AdkDataFaxParamError = 0xFE102F,
        AdkDataFaxServerBusy = 0xFE1030,
        AdkDataFaxServerError = 0xFE1031,
        AdkDataFaxTargetNotFound = 0xFE1032,
        AdkDataFaxUnexpected = 0xFE1033,
        AdkDataPersonalDialAccessFailure = 0xFE1034,
        ADKDeviceInfoNull = 0xFE1035,
        AdkDevieAccessErrorFailure = 0xFE1036,
        AdkDiscoverNetworkNotAvailable = 0xFE1037,
        AdkDiscoveryStart = 0xFE1038,
        ADKError = 0xFE1039,
        adkFailed = 0xFE103A,
        ADKKPutGetImageArguDefect = 0xFE103B,
        AdkLibreryInternalParameterError = 0xFE103C,
        ADKNoResultGiven = 0xFE103D,
        ADKNotImplemented = 0xFE103E,
        ADKNotSupportedOperation = 0xFE103F,
        ADKOperationCanceled = 0xFE1040,
        ADKParamInvalidError = 0xFE1041,
        ADKPrintArguNullError = 0xFE1042,
        ADKPrintCanceledByUser = 0xFE1043,
        ADKPrintCommunicationError = 0xFE1044,
        ADKPrintError = 0xFE1045,
        ADKPrintInternalError = 0xFE1046,
        ADKPrintJobCanceled = 0xFE1047,
        ADKPrintPreparationFailed = 0xFE1048,
        ADKPrintServiceBusy = 0xFE1049,
        ADKPrintServicePending = 0xFE104A,
        ADKPrintStartError = 0xFE104B,
        ADKPrintTimeoutError = 0xFE104C,
        ADKQuery2DeviceBusy_Uip = 0xFE104D,
        ADKQuery2NotCredatedServiceReference_Uip = 0xFE104E,
        ADKQuery2WaitTimeoutReached_Uip = 0xFE104F,
        ADKQueryServiceExCreaterServiceQueryNotSupported_Uip = 0xFE1050,
        ADS_DEVICE_COPY_ERROR_CARTRIDGE_FAILURE = 0xFE1051,
        ADS_DEVICE_COPY_ERROR_COLOR_PRINTING_FAILURE_IN_BLACK_ONLY = 0xFE1052,
        ADS_DEVICE_COPY_ERROR_DONT_USE_COLOR_WITH_COLOR_INK_EMPTY = 0xFE1053,
        ADS_DEVICE_COPY_ERROR_INK_LEVEL_EMPTY = 0xFE1054,
        ADS_DEVICE_COPY_ERROR_INVALID_CARTRIDGES = 0xFE1055,
        ADS_DEVICE_COPY_ERROR_LID_ACTIVE = 0xFE1056,
        ADS_DEVICE_COPY_ERROR_MISSING_OR_MISMATCHED_MEDIA = 0xFE1057,
        ADS_DEVICE_COPY_ERROR_NO_PAPER = 0xFE1058,
        ADS_DEVICE_COPY_ERROR_NO_ROOM_FOR_PRINT_PAGE = 0xFE1059,
        ADS_DEVICE_COPY_ERROR_PAPER_JAM = 0xFE105A,
        ADS_DEVICE_ERROR_LID_ACTIVE = 0xFE105B,
        ADS_DEVICE_ERROR_MEMORY_FULL = 0xFE105C,
        ADS_DEVICE_ERROR_PAPER_JAM = 0xFE105D,
        ADS_DEVICE_SCAN_ERROR_ALLBLANK = 0xFE105E,
        ADS_DEVICE_SCAN_ERROR_AUTO_CARD_NOT_SENSING = 0xFE105F,
        ADS_DEVICE_SCAN_ERROR_AUTO_NOT_SENSING = 0xFE1060,
        ADS_DEVICE_SCAN_ERROR_BULKPOW_INSUFFICIENT = 0xFE1061,
        ADS_DEVICE_SCAN_ERROR_CARD_JAM = 0xFE1062,
        ADS_DEVICE_SCAN_ERROR_CARD_JAM_WITH_BUS_POWER = 0xFE1063,
        ADS_DEVICE_SCAN_ERROR_CARD_TRAY_CLOSED = 0xFE1064,
        ADS_DEVICE_SCAN_ERROR_CARD_TRAY_OPENED = 0xFE1065,
        ADS_DEVICE_SCAN_ERROR_CARDDOC = 0xFE1066,
        ADS_DEVICE_SCAN_ERROR_CC_STACKER_FULL = 0xFE1067,
        ADS_DEVICE_SCAN_ERROR_CONNECTION_FAILED = 0xFE1068,
        ADS_DEVICE_SCAN_ERROR_DEVICE_BUSY = 0xFE1069,
        ADS_DEVICE_SCAN_ERROR_DEVICE_CONNECTION = 0xFE106A,
        ADS_DEVICE_SCAN_ERROR_GENERIC_IMAGE_ERROR = 0xFE106B,
        ADS_DEVICE_SCAN_ERROR_IMPROPER_DUPLEX_DOCSIZE = 0xFE106C,
        ADS_DEVICE_SCAN_ERROR_LID_ACTIVE = 0xFE106D,
        ADS_DEVICE_SCAN_ERROR_MEMORY_FULL = 0xFE106E,
        ADS_DEVICE_SCAN_ERROR_NO_PAPER = 0xFE106F,
        ADS_DEVICE_SCAN_ERROR_NO_RESPONSE = 0xFE1070,
        ADS_DEVICE_SCAN_ERROR_NOT_CARDDOC = 0xFE1071,
        ADS_DEVICE_SCAN_ERROR_PAPER_JAM = 0xFE1072,
        ADS_DEVICE_SCAN_ERROR_PAPER_JAM_WITH_BUS_POWER = 0xFE1073,
        ADS_DEVICE_SCAN_ERROR_SHORT_DOC = 0xFE1074,
        ADS_DEVICE_SCAN_ERROR_TIMEOUT = 0xFE1075,
        ADS_DEVICE_SCAN_ERROR_TOOMUCHDOC_IN_YOUDOU_TRAY = 0xFE1076,
        ADS_DEVICE_SCAN_ERROR_UNSUPPORTED_PARAMETER = 0xFE1077,
        AlreadyBeginningScanError = 0xFE1078,
        AlreadyBeginningScanJamError = 0xFE1079,
        AlreadyExists = 0xFE107A,
        APP_PARAM_ERROR = 0xFE107B,
        AppActionCanceledByUser = 0xFE107C,
        APPCONTROL_OPEN_BY_APP_ERROR_APP_NOT_EXISTS = 0xFE107D,
        AppGeneralInternalError = 0xFE107F,
        APPLICATION_DANE_NOT_INSTALLED = 0xFE1080,
        APPLICATION_DANE_READONLY_PASSWORD = 0xFE1081,
        APPLICATION_DANE_READONLY_PASSWORD_WRONG = 0xFE1082,
        APPLICATION_DANE_WORD_PASSWORD_WRONG = 0xFE1083,
        APPLICATION_VOLUME_COMPLETE = 0xFE1084,
        APPLICATION_VOLUME_NO_AVAILABLE_FILE_NAME = 0xFE1085,
        APPLICATION_VOLUME_NOW_IN_PROGRESS = 0xFE1086,
        APPLICATION_VOLUME_PAGE_LIMIT = 0xFE1087,
        APPLICATION_VOLUME_TRANSCODE_FAILURE = 0xFE1088,
        ApplicationNotExists = 0xFE1089,
        AppOpen_NoApp = 0xFE108A,
        ArgIsNull = 0xFE108B,
        AuthError = 0xFE108C,
        AutoSeparationWithoutDiscardBlankPage = 0xFE108D,
        AzureAuthenticationCancel = 0xFE108E,
        AzureAuthenticationError = 0xFE108F,
        AzureFileNameError = 0xFE1090,
        AzureFileNotCreated = 0xFE1091,
        AzureNotEnoughCapacityError = 0xFE1092,
        AzureProxyAuthenticationError = 0xFE1093,
        AzureRejected = 0xFE1094,
        BadRequest = 0xFE1095,
        BaseFuncFunctions_FailedAssociating = 0xFE1096,
        BaseFuncFunctions_Inactivated = 0xFE1097,
        BasicIsUnlocked = 0xFE1098,
        BF_CANCEL_BEFORE_PRINT_ERR_CODE = 0xFE1099,
        BF_CANCEL_ERR_CODE = 0xFE109A,
        BFR_ERROR_CONNECT_AUTHENTICATIONN_TO_DEVICE_FAILER = 0xFE109B,
        BFR_ERROR_SCANED_DOCUMENT_IS_INAPPROPRIATE = 0xFE109C,
        BigDataError = 0xFE109D,
        BlankPageAreNotImported = 0xFE109E,
        BocProvider_Err_IntegratedAuthenticationUnavailable = 0x221000,
        BocProvider_Err_NetworkFailed = 0x221001,
        BocProvider_Err_UnknownInternal = 0x221002,
        BocProvider_Unknown_Internal = 0x221003,
        BocProvider_Unknown_NetworkFailed = 0x221004,
        BothSettingError = 0xFE10A4,
        CA_RESULT_CONNECTION_FAILED_ERROR = 0xFE10A5,
        CA_RESULT_DEVICE_CONNECTION_ERROR = 0xFE10A6,
        CA_RESULT_NO_RESPONSE_ERROR = 0xFE10A7,
        CallerError = 0xFE10A8,
        CanBlackOnly = 0xFE10A9,
        Cancel = 0xFE10AA,
        Canceled = 0xFE10AB,
        CANCELLED_BY_USER = 0xFE10AC,
        CANNOT_CONNECT_TO_DESTINATION_HOST_NOT_FOUND = 0xFE10AD,
        CANNOTCONNECT_DESTINATION = 0xFE10AE,
        CannotDetectCartridge = 0xFE10AF,
        CannotDetectInk = 0xFE10B0,
        CanNotOpenExcel_PasswordProtected = 0xFE10B1,
        CanNotOpenExcel_PasswordRequired = 0xFE10B2,
        CanNotOpenExcelFile = 0xFE10B3,
        CannotOpenPasswordProtectFile = 0xFE10B4,
        CanNotOpenPdf_PasswordProtected = 0xFE10B5,
        CanNotOpenPdf_PasswordRequired = 0xFE10B6,
        CanNotOpenPdfFile = 0xFE10B7,
        CanNotPrintPdf_NotPermitted = 0xFE10B8,
        CannotSetOutputDirectory = 0xFE10B9,
        CantFindSerioJobStatus = 0xFE10BA,
        CAP_ERROR_GETTING_CAPABILITY_FOR_SCAN_CANNOT_RETRIEVE = 0xFE10BB,
        CcCounterToMuchCc = 0xFE10BC,
        CHECKFILENAME_ERROR = 0xFE10BD,
        CloseCardTrayNotice = 0xFE10BE,
        Cloud_Trace_Code = 0xFE10BF,
        CloudFileLoad = 0xFE10C0,
        Common = 0xFE10C1,
        COMMON_OK_STILL_IN_PROGRESS = 0xFE10C3,
        CommunicationError = 0xFE10C4,
        Completed = 0xFE10C5,
        CompositeFileNotFound = 0xFE10C6,
        CONNECTION_ERR_AUTHENTICATION_FAILED = 0xFE10C7,
        CONNECTION_ERR_BRIDGE_CLIENT_ERR = 0xFE10C8,
        CONNECTION_ERR_BRIDGE_SERVER_ERR = 0xFE10C9,
        CONNECTION_ERR_NO_HIT = 0xFE10CA,
        CONNECTION_ERR_NOT_FOUND = 0xFE10CB,
        CONNECTION_ERR_TOKEN_NOT_FOUND = 0xFE10CC,
        CONNECTION_ERR_UNKNOWN = 0xFE10CD,
        CONNECTION_OK = 0xFE10CE,
        ConnectionDeviceConnectingGetPrintCapabilityParseError = 0xFE10CF,
        ConnectionError = 0xFE10D0,
        connectionLimitReached = 0xFE10D1,
        contentNotFound = 0xFE10D2,
        ConvertedFileInvalid = 0xFE10D3,
        ConvertFailed = 0xFE10D4,
        ConvertFileFailed = 0xFE10D5,
        ConvertFileOpenFolderSelectCancel = 0xFE10D6,
        ConvertingFailed = 0xFE10D7,
        Copy_DeviceRetryRequired = 0x271000,
        Copy_GenericOffline = 0x271001,
        Copy_JobRetMemoryOver = 0x271002,
        Copy_MachineStatus_withBlackOnlyMode = 0x271003,
        Copy_SessionClosedByOthers = 0x271004,
        CopyCanceledDuringPrint = 0x271005,
        CopyCannotComplete = 0x271006,
        CopyCapabilityCreationFailed = 0x271007,
        CopyCapabilityFailed = 0x271008,
        CopyErrorOnFBServer = 0x271009,
        CopyJobCanceled = 0x27100A,
        CopyMemoryFullError = 0x27100B,
        CopyNoError = 0x27100C,
        CopyNoPaperError = 0x27100D,
        CopyPaperJamError = 0x27100E,
        CopyRunningInVM = 0x27100F,
        CopyScanHardwareError = 0x271010,
        CopyViewerIsRunning = 0x271011,
        CORE_OPERATION_IS_CANCELLED = 0xFE10EA,
        CORE_SETUP_SEPARATION_SETTING = 0xFE10EB,
        CoreIllgalStatus = 0xFE10EC,
        CoreInvalidArgument = 0xFE10ED,
        CoreInvalidDeviceData = 0xFE10EE,
        CoreInvalidParameter = 0xFE10EF,
        CoreNullReference = 0xFE10F0,
        CoreSharePointServerProcessCanceled = 0xFE10F1,
        CoverOpenError = 0xFE10F2,
        CsdkConvertFailed = 0xFE10F3,
        CSDKError = 0xFE10F4,
        DATACONTROL_UNKNOWN = 0xFE10F5,
        DataControlFunctions_Aborted = 0x51000,
        DataControlFunctions_None = 0x51001,
        DataControlFunctions_ProhibitOperation = 0x51002,
        DataControlNullArgument = 0x51003,
        dataControlPrinting = 0xFE10FA,
        DataIsCorrupt = 0xFE10FB,
        DEFAULT = 0xFE10FC,
        DestinationSpaceNotEnough = 0xFE10FD,
        DEV_AUTHENTICATION_ERROR_FROM_DEVICE = 0xFE10FE,
        DEV_CONNECT_AUTHENTICATIONN_TO_DEVICE_FAILER = 0xFE10FF,
        DEV_ERROR_NO_DOCUMENT = 0xFE1100,
        DEV_ERROR_NO_DOCUMENT_SUPPLIED_FROM_ADF_AND_ADF_NOT_TRIGGERED = 0xFE1101,
        DEV_WARNING_MULTIPLE_DOCUMENTS_SUPPLIED_FROM_ADF = 0xFE1102,
        DevelopCompleted = 0xFE1103,
        DEVICE_NOT_SUPPORT_SEPARATION = 0xFE1104,
        DEVICE_SEARCHER_PARAM_NULL = 0xFE1105,
        DEVICE_UPDATE_CAPABILITY_ERROR = 0xFE1106,
        DeviceFailure = 0xFE1107,
        DeviceFailureJammed = 0xFE1108,
        DeviceIsBusy = 0xFE1109,
        DeviceNullArgument = 0xFE110A,
        DeviceTimeoutFailure = 0xFE110B,
        DOCUMENT_SAVE_INTERRUPTED = 0xFE110C,
        DocumentConvert_EncryptFile = 0x91000,
        DocumentConvert_FileSizeExceedError = 0x91001,
        DocumentConvert_PageExceedError = 0x91002,
        DualInterfacePaperJamError = 0xFE1110,
        duplicatedOperation = 0xFE1111,
        E_SP_ADAL_ERROR = 0xFE1112,
        E_SP_AUTHENTICATION_MODE = 0xFE1113,
        E_SP_CANCEL_FAIL = 0xFE1114,
        E_SP_DIRECTORY_NOT_FOUND = 0xFE1115,
        E_SP_FORMDIGESTVALUE_EXPIRED = 0xFE1116,
        E_SP_HASH_CHECKSUM_FAIL = 0xFE1117,
        E_SP_INVALID_CREDENTIAL = 0xFE1118,
        E_SP_INVALID_SID = 0xFE1119,
        E_SP_INVALID_URL = 0xFE111A,
        E_SP_IO_ERROR = 0xFE111B,
        E_SP_LOCATION_NOT_VALID = 0xFE111C,
        E_SP_LOGIN_FAIL = 0xFE111D,
        E_SP_REQUEST_FAILURE = 0xFE111E,
        E_SP_SERVER_ERROR = 0xFE111F,
        E_SP_SERVER_FULL = 0xFE1120,
        E_SP_UNDEFINED = 0xFE1121,
        E_SP_UPLOAD_CANCEL = 0xFE1122,
        E_SP_UPLOAD_HASH_CHECKSUM_FAIL = 0xFE1123,
        EBS0048 = 0xFE1124,
        EBS0051 = 0xFE1125,
        EBS0063 = 0xFE1126,
        EDA0005 = 0xFE1127,
        EDA0006 = 0xFE1128,
        EDA0163 = 0xFE1129,
        EDA0164 = 0xFE112A,
        EDA0809 = 0xFE112B,
        Element = 0xFE112C,
        ELRAVO_ADK_INVALID_PARAM = 0xFE112D,
        ELRAVO_ADK_UNKNOWN_PARAM = 0xFE112E,
        ELRAVO_ADMINISTRATOR_PERMISSION_NONE = 0xFE112F,
        ELRAVO_CANCEL_ERROR_ADK_UNEXECUTED = 0xFE1130,
        ELRAVO_CANCEL_ERROR_PRN_OFFLINE = 0xFE1131,
        ELRAVO_CIF_DOCUMENT_ERR_DATE_CERTIFICATE = 0xFE1132,
        ELRAVO_CIF_DOCUMENT_ERR_INVALID_CERTIFICATE = 0xFE1133,
        ELRAVO_CIF_DOCUMENT_WARN_DRM = 0xFE1134,
        ELRAVO_CORE_E_ADK_DC_BUSY = 0xFE1136,
        ELRAVO_CORE_E_ADK_DC_DEVICE_DOOR_OPEN_ERROR = 0xFE1137,
        ELRAVO_CORE_E_ADK_DC_DEVICE_HOLD_ERROR = 0xFE1138,
        ELRAVO_CORE_E_ADK_DC_DEVICE_INACTIVE = 0xFE1139,
        ELRAVO_CORE_E_ADK_DC_DEVICE_JAM_ERROR = 0xFE113A,
        ELRAVO_CORE_E_ADK_DC_DEVICE_LOW_TONER_ERROR = 0xFE113B,
        ELRAVO_CORE_E_ADK_DC_DEVICE_OUTPUT_TRAY_ERROR = 0xFE113C,
        ELRAVO_CORE_E_ADK_DC_DEVICE_POWER_OFF_ERROR = 0xFE113D,
        ELRAVO_CORE_E_ADK_DC_DEVICE_SERVICE_CALL_ERROR = 0xFE113E,
        ELRAVO_CORE_E_ADK_DC_DEVICE_SUPPLY_TRAY_ERROR = 0xFE113F,
        ELRAVO_CORE_E_ADK_DC_INTERNAL_ERROR = 0xFE1140,
        ELRAVO_CORE_E_ADK_DC_NOT_EXIST_SCANNER = 0xFE1141,
        ELRAVO_CORE_E_ADK_DC_PARAMETER_ERROR = 0xFE1142,
        ELRAVO_CORE_NOT_AN_ERROR = 0xFE1144,
        ELRAVO_CORE_NOT_CALLED_WAITFORREADY = 0xFE1145,
        ELRAVO_DEVICE_INVALID_PASSWORD = 0xFE1146,
        ELRAVO_FIRMWARE_COMMON_ERROR = 0xFE1147,
        ELRAVO_FIRMWARE_CONNECTION_ERROR = 0xFE1148,
        ELRAVO_FIRMWARE_NO_INTERNET_CONNECTION = 0xFE1149,
        ELRAVO_INCOMPATIBLE_FUX = 0xFE114A,
        ELRAVO_INVALID_DEVICE_CERTIFICATE = 0xFE114B,
        ELRAVO_INVALID_DEVICE_SIGNATURE = 0xFE114C,
        ELRAVO_INVALID_SETUPDATA = 0xFE114D,
        ELRAVO_NEWER_FIRMWARE_VERSION_EXIST = 0xFE114E,
        ELRAVO_NO_DEVICE_CERTIFICATE = 0xFE114F,
        ELRAVO_NO_FIRMWARE_UPDATE_AVAILABLE = 0xFE1150,
        ELRAVO_OK = 0xFE1151,
        ELRAVO_OPERATION_FINISH_ABSOLUTE = 0xFE1152,
        ELRAVO_OTHER_ERROR = 0xFE1153,
        ElravoCore_Analysis_ErrorLog = 0xFE1154,
        ElravoCore_Analysis_InvalidExceptionCode = 0xFE1155,
        ElravoCore_BarcodeAnalyzer_NotValidBinary = 0xFE1156,
        ElravoCore_Closet_AbortStatus = 0xFE1157,
        ElravoCore_Closet_CheckSum = 0xFE1158,
        ElravoCore_Closet_Client = 0xFE1159,
        ElravoCore_Closet_Command = 0xFE115A,
        ElravoCore_Closet_Connect = 0xFE115B,
        ElravoCore_Closet_DeviceInfo = 0xFE115C,
        ElravoCore_Closet_ErrorCloseRequest = 0xFE115D,
        ElravoCore_Closet_Init = 0xFE115E,
        ElravoCore_Closet_InvalidFrame = 0xFE115F,
        ElravoCore_Closet_InvalidUrl = 0xFE1160,
        ElravoCore_Closet_JsonParsing = 0xFE1161,
        ElravoCore_Closet_ModelName = 0xFE1162,
        ElravoCore_Closet_NetworkRouting = 0xFE1163,
        ElravoCore_Closet_OpenDate = 0xFE1164,
        ElravoCore_Closet_OpenFail = 0xFE1165,
        ElravoCore_Closet_Request = 0xFE1166,
        ElravoCore_Closet_ResetFail = 0xFE1167,
        ElravoCore_Closet_Response = 0xFE1168,
        ElravoCore_Closet_Server = 0xFE1169,
        ElravoCore_Closet_UnknownError = 0xFE116A,
        ElravoCore_Common_ArgumentExceptionError = 0xFE116B,
        ElravoCore_Common_ArgumentNullExceptionError = 0xFE116C,
        ElravoCore_Common_NullExceptionError = 0xFE116D,
        ElravoCore_Common_NullReferenceError = 0xFE116E,
        ElravoCore_Common_ObjectDisposedExceptionError = 0xFE116F,
        ElravoCore_DataStraming_InvalidExceptionCode = 0xFE1170,
        ElravoCore_EventCoupon_InvalidCLKLID = 0xFE1171,
        ElravoCore_EventCoupon_InvalidFileInfo = 0xFE1172,
        ElravoCore_EventCoupon_LogicError_InvalidCLKLID = 0xFE1173,
        ElravoCore_EventCoupon_NullReferenceException = 0xFE1174,
        ElravoCore_EventHistory_FileLoadFail = 0xFE1175,
        ElravoCore_Fid_DownloadFail = 0xFE1176,
        ElravoCore_FileCommand_Error = 0xFE1177,
        ElravoCore_FileCommand_Invalid_FileSize = 0xFE1178,
        ElravoCore_FileCommand_OtaServer_Error = 0xFE1179,
        ElravoCore_FileCommand_Status_Error = 0xFE117A,
        ElravoCore_Fs_AccessDenied = 0xFE117B,
        ElravoCore_Fs_BlockHashCheckFail = 0xFE117C,
        ElravoCore_Fs_CopyFail = 0xFE117D,
        ElravoCore_Fs_CreateDirectoryFail = 0xFE117E,
        ElravoCore_Fs_DecodingBinaryInvalid = 0xFE117F,
        ElravoCore_Fs_DeleteFail = 0xFE1180,
        ElravoCore_Fs_DiskFull = 0xFE1181,
        ElravoCore_Fs_FileSizeInvalid = 0xFE1182,
        ElravoCore_Fs_InitFail = 0xFE1183,
        ElravoCore_Fs_InvalidFormat = 0xFE1184,
        ElravoCore_Fs_InvalidPath = 0xFE1185,
        ElravoCore_Fs_LoadFail = 0xFE1186,
        ElravoCore_Fs_MoveFail = 0xFE1187,
        ElravoCore_Fs_RenameFail = 0xFE1188,
        ElravoCore_Gps_DiffDeviceProviderTime_1_Min = 0xFE1189,
        ElravoCore_Gps_DiffDeviceTime_1_Min = 0xFE118A,
        ElravoCore_Gps_DiffGpsgpsTime_5_Min = 0xFE118B,
        ElravoCore_Gps_DiffGpsServerTime_1_Min = 0xFE118C,
        ElravoCore_Gps_DiffProviderGpsTime_10_Min = 0xFE118D,
        ElravoCore_Gps_DiffProviderGpsTime_5_Min = 0xFE118E,
        ElravoCore_Gps_DiffProviderServerTime_10_Min = 0xFE118F,
        ElravoCore_Gps_DiffProviderTimer_1_Min = 0xFE1190,
        ElravoCore_Gps_DiffServerTime_10_Min = 0xFE1191,
        ElravoCore_Gps_DiffTimeout_10_Min = 0xFE1192,
        ElravoCore_Gps_DiffTimer_1_Min = 0xFE1193,
        ElravoCore_Gps_GpsDisconnected = 0xFE1194,
        ElravoCore_Gps_LocationProviderDisable = 0xFE1195,
        ElravoCore_Gps_LocationProviderError = 0xFE1196,
        ElravoCore_Mas_MA_LicenseExpired = 0xFE1197,
        ElravoCore_Mas_MASession_QueueFull = 0xFE1198,
        ElravoCore_Mas_MASession_ReceiveRequestFail = 0xFE1199,
        ElravoCore_Mas_MASessionSocket_ConnectFail = 0xFE119A,
        ElravoCore_Mas_MASessionSocket_CreateFail = 0xFE119B,
        ElravoCore_Mas_MASessionSocket_OpenFail = 0xFE119C,
        ElravoCore_Mas_MasterSetDone = 0xFE119D,
        ElravoCore_Mas_MDMConfig_EmptyPacketData = 0xFE119E,
        ElravoCore_Mas_MDMConfig_InitFail = 0xFE119F,
        ElravoCore_Mas_MDMConfig_LoadFromDB = 0xFE11A0,
        ElravoCore_Mas_MDMConfig_OtaSpace = 0xFE11A1,
        ElravoCore_Mas_MDMConfig_ParserFail = 0xFE11A2,
        ElravoCore_Mas_MDMLic_LockedByAnotherProcess = 0xFE11A3,
        ElravoCore_Mas_MDMLic_ParserFail = 0xFE11A4,
        ElravoCore_MAS_Module_Restoring_Backup = 0xFE11A5,
        ElravoCore_MAS_Module_Restoring_Main = 0xFE11A6,
        ElravoCore_Mcm_AhnCloseSuccessTimeout = 0xFE11A7,
        ElravoCore_Mcm_AhnOpenSuccessTimeout = 0xFE11A8,
        ElravoCore_Mcm_AppRunningStatusError = 0xFE11A9,
        ElravoCore_Mcm_CloseAppBlockFailNotCloseStatus = 0xFE11AA,
        ElravoCore_Mcm_CloseAppFailStatusError = 0xFE11AB,
        ElravoCore_Mcm_CloseAppFailTimeout = 0xFE11AC,
        ElravoCore_Mcm_CloseAppSuccessTimeout = 0xFE11AD,
        ElravoCore_Mcm_ControlDependsIsInvalid = 0xFE11AE,
        ElravoCore_Mcm_FileDownloadSuccessTimeout = 0xFE11AF,
        ElravoCore_Mcm_FileUploadFail = 0xFE11B0,
        ElravoCore_Mcm_FileUploadSuccessTimeout = 0xFE11B1,
        ElravoCore_Mcm_NeedInstallDriver = 0xFE11B2,
        ElravoCore_Mcm_OpenAppFailStatusError = 0xFE11B3,
        ElravoCore_Mcm_OpenAppFailTimeout = 0xFE11B4,
        ElravoCore_Mcm_OpenAppSuccessTimeout = 0xFE11B5,
        ElravoCore_Mcm_PathIsEmptyWhenScreeshot = 0xFE11B6,
        ElravoCore_Mcm_ResizeBlockFailSizeOver = 0xFE11B7,
        ElravoCore_Mdm_ConnectFail = 0xFE11B8,
        ElravoCore_Mdm_HashCheckFail = 0xFE11B9,
        ElravoCore_Mdm_InitFail = 0xFE11BA,
        ElravoCore_Mdm_InvalidParameter = 0xFE11BB,
        ElravoCore_Mdm_InvalidPath = 0xFE11BC,
        ElravoCore_Mdm_RequestFail = 0xFE11BD,
        ElravoCore_Mdm_ResponseTimeout = 0xFE11BE,
        ElravoCore_Mdm_UnknownError = 0xFE11BF,
        ElravoCore_MetaData_DesignChart = 0xFE11C0,
        ElravoCore_MetaData_Device = 0xFE11C1,
        ElravoCore_MetaData_Empty = 0xFE11C2,
        ElravoCore_MetaData_NetworkChange = 0xFE11C3,
        ElravoCore_Mma_AlreadyEnabled = 0xFE11C4,
        ElravoCore_Mma_EnableGetPortNumberFail = 0xFE11C5,
        ElravoCore_Mml_Coordinate = 0xFE11C6,
        ElravoCore_Mml_DeviceOperating = 0xFE11C7,
        ElravoCore_Mml_DevStatusCookieError = 0xFE11C8,
        ElravoCore_Mml_FileListReturnNull = 0xFE11C9,
        ElravoCore_Mml_FileLoadCompleteTimeout = 0xFE11CA,
        ElravoCore_Mml_FileLoading_Busy = 0xFE11CB,
        ElravoCore_Mml_FileLoadStartFail = 0xFE11CC,
        ElravoCore_Mml_FileSendAlreadyStarted = 0xFE11CD,
        ElravoCore_Mml_GalleryFileListChanged = 0xFE11CE,
        ElravoCore_Mml_GetHistoryFileInfoFail = 0xFE11CF,
        ElravoCore_Mml_GetIpAddressFail = 0xFE11D0,
        ElravoCore_Mml_HistoryFileUploadAlreadyStarted = 0xFE11D1,
        ElravoCore_Mml_HistoryFileUploadCompleteTimeout = 0xFE11D2,
        ElravoCore_Mml_HistoryFileUploading_Busy = 0xFE11D3,
        ElravoCore_Mml_HistoryFileUploadStartFail = 0xFE11D4,
        ElravoCore_Mml_InternalDisk_Full = 0xFE11D5,
        ElravoCore_Mml_InvalidParameter = 0xFE11D6,
        ElravoCore_Mml_InvalidScreenshotPath = 0xFE11D7,
        ElravoCore_Mml_MdmAuthIdAuthFail = 0xFE11D8,
        ElravoCore_Mml_MdmAuthIdAuthFail_AuthInfoNone = 0xFE11D9,
        ElravoCore_Mml_MdmAuthIdAuthFail_DigestError = 0xFE11DA,
        ElravoCore_Mml_MdmAuthIdAuthFail_NonceError = 0xFE11DB,
        ElravoCore_Mml_MdmAuthIdAuthFail_SessionError = 0xFE11DC,
        ElravoCore_Mml_MdmAuthIdAuthFail_StatusError = 0xFE11DD,
        ElravoCore_Mml_MdmAuthIdAuthFail_UserNameError = 0xFE11DE,
        ElravoCore_Mml_MdmSessionInfoIsNull = 0xFE11DF,
        ElravoCore_Mml_MirroringAlreadyStarted = 0xFE11E0,
        ElravoCore_Mml_MirroringEndFail = 0xFE11E1,
        ElravoCore_Mml_MirroringInit_Busy = 0xFE11E2,
        ElravoCore_Mml_MirroringSendingAudio_Busy = 0xFE11E3,
        ElravoCore_Mml_MirroringSessionId_Busy = 0xFE11E4,
        ElravoCore_Mml_MirroringStartFail = 0xFE11E5,
        ElravoCore_Mml_MirroringType_Busy = 0xFE11E6,
        ElravoCore_Mml_NetworkDisconnect_Ethernet = 0xFE11E7,
        ElravoCore_Mml_NetworkDisconnect_Wifi = 0xFE11E8,
        ElravoCore_Mml_NetworkInvalidIpAddress = 0xFE11E9,
        ElravoCore_Mml_NetworkRequestFail = 0xFE11EA,
        ElravoCore_Mml_NetworkRequestFail_AuthFailed = 0xFE11EB,
        ElravoCore_Mml_NetworkRequestFail_ChangeSession = 0xFE11EC,
        ElravoCore_Mml_NetworkSwitching_Busy = 0xFE11ED,
        ElravoCore_Mml_NetworkSwitchingCompleteTimeout_Ethernet = 0xFE11EE,
        ElravoCore_Mml_NetworkSwitchingCompleteTimeout_Wifi = 0xFE11EF,
        ElravoCore_Mml_NetworkSwitchingStartFail_Ethernet = 0xFE11F0,
        ElravoCore_Mml_NetworkSwitchingStartFail_Wifi = 0xFE11F1,
        ElravoCore_Mml_NoConnectionToNetwork = 0xFE11F2,
        ElravoCore_Mml_NotSendMdmStatusFromMnc = 0xFE11F3,
        ElravoCore_Mml_Screenshot_Busy = 0xFE11F4,
        ElravoCore_Mml_ScreenshotCompleteTimeout = 0xFE11F5,
        ElravoCore_Mml_ScreenshotFail = 0xFE11F6,
        ElravoCore_Mml_SkipNetworkChange_Ethernet = 0xFE11F7,
        ElravoCore_Mml_SwitchingNetworkStatus_Busy = 0xFE11F8,
        ElravoCore_Mml_SwitchingStartFail_Dongle = 0xFE11F9,
        ElravoCore_Mml_SwitchingStatus_Busy = 0xFE11FA,
        ElravoCore_Mml_SwitchToLte_Timeout = 0xFE11FB,
        ElravoCore_Mml_TimeoutMdmStatusFromMnc = 0xFE11FC,
        ElravoCore_Mos_SequenceIdIsEmpty = 0xFE11FD,
        ElravoCore_OmaDM_Package_Empty = 0xFE11FE,
        ElravoCore_OmaDM_Package_ErrorNotFoundElement = 0xFE11FF,
        ElravoCore_OmaDM_Session_Status_NOTFOUND = 0xFE1200,
        ElravoCore_Pfs_BlockHashCheckFail = 0xFE1201,
        ElravoCore_Pfs_DecodingBinaryInvalid = 0xFE1202,
        ElravoCore_Pfs_EncryptedFileLoadFail = 0xFE1203,
        ElravoCore_Pfs_FileNotFound = 0xFE1204,
        ElravoCore_Pfs_FileSizeInvalid = 0xFE1205,
        ElravoCore_Pfs_InvalidPath = 0xFE1206,
        ElravoCore_Pfs_OpenStreamFail = 0xFE1207,
        ElravoCore_Pfs_PatchFail = 0xFE1208,
        ElravoCore_Pfs_ReadFail = 0xFE1209,
        ElravoCore_Pfs_StreamReadFail = 0xFE120A,
        ElravoCore_Pfs_StreamWriteFail = 0xFE120B,
        ElravoCore_Pfs_WriteFail = 0xFE120C,
        ElravoCore_QOS_CannotStart = 0xFE120D,
        ElravoCore_QOS_InvalidApi = 0xFE120E,
        ElravoCore_QOS_MappingDevieTime = 0xFE120F,
        ElravoCore_QOS_Pending = 0xFE1210,
        ElravoCore_QOS_Request_BadRequest = 0xFE1211,
        ElravoCore_QOS_Request_CacheControl_preCheckInvalid = 0xFE1212,
        ElravoCore_QOS_Request_NetWorkError = 0xFE1213,
        ElravoCore_QOS_Request_SameRequest = 0xFE1214,
        ElravoCore_QOS_Request_Timeout = 0xFE1215,
        ElravoCore_QOS_Request_unknownError = 0xFE1216,
        ElravoCore_QOS_ResponseData_AndroidModel_Null = 0xFE1217,
        ElravoCore_QOS_ResponseData_AreaStatus_Not = 0xFE1218,
        ElravoCore_QOS_ResponseData_DefaultBoard_Null = 0xFE1219,
        ElravoCore_QOS_ResponseData_ElapsTime_Not = 0xFE121A,
        ElravoCore_QOS_ResponseData_Etc_DataFail = 0xFE121B,
        ElravoCore_QOS_ResponseData_Main_DataFail = 0xFE121C,
        ElravoCore_QOS_ResponseData_Null = 0xFE121D,
        ElravoCore_QOS_ResponseData_Null_ETC_Null = 0xFE121E,
        ElravoCore_QOS_UnknownError = 0xFE121F,
        ElravoCore_Report_AutoDelay = 0xFE1220,
        ElravoCore_Report_DROffset = 0xFE1221,
        ElravoCore_Report_EndOfA = 0xFE1222,
        ElravoCore_Report_EndOfW = 0xFE1223,
        ElravoCore_Report_InvalidFormatID = 0xFE1224,
        ElravoCore_Report_InvalidHMSTime = 0xFE1225,
        ElravoCore_Report_InvalidID = 0xFE1226,
        ElravoCore_Report_InvalidIDData = 0xFE1227,
        ElravoCore_Report_InvalidLength = 0xFE1228,
        ElravoCore_Report_InvalidLID = 0xFE1229,
        ElravoCore_Report_InvalidLineNumber = 0xFE122A,
        ElravoCore_Report_InvalidMode = 0xFE122B,
        ElravoCore_Report_InvalidName = 0xFE122C,
        ElravoCore_Report_InvalidOffset = 0xFE122D,
        ElravoCore_Report_InvalidPacket = 0xFE122E,
        ElravoCore_Report_InvalidPacketSize = 0xFE122F,
        ElravoCore_Report_InvalidParameter = 0xFE1230,
        ElravoCore_Report_InvalidPosition = 0xFE1231,
        ElravoCore_Report_InvalidPositionID = 0xFE1232,
        ElravoCore_Report_LIDZero = 0xFE1233,
        ElravoCore_Report_LineProtocolPacketNull = 0xFE1234,
        ElravoCore_Report_OutOfRange = 0xFE1235,
        ElravoCore_Report_STIDZero = 0xFE1236,
        ElravoCore_Report_UnknownError = 0xFE1237,
        ElravoCore_Rest_BadRequest = 0xFE1238,
        ElravoCore_Rest_DecodingSemanticFail = 0xFE1239,
        ElravoCore_Rest_DecodingSyntaxFail = 0xFE123A,
        ElravoCore_Rest_DoneDownloadFail = 0xFE123B,
        ElravoCore_Rest_DoneUploadLogNotRunning = 0xFE123C,
        ElravoCore_Rest_DoneUploadProcessError = 0xFE123D,
        ElravoCore_Rest_EncodingFail = 0xFE123E,
        ElravoCore_Rest_FileBodyEncodingFail = 0xFE123F,
        ElravoCore_Rest_FileBodyPutRequestBadRequest = 0xFE1240,
        ElravoCore_Rest_FileBodyPutRequestBadRequest_SessionExpired = 0xFE1241,
        ElravoCore_Rest_FileBodyPutRequestBufferflowFail = 0xFE1242,
        ElravoCore_Rest_FileBodyPutRequestError = 0xFE1243,
        ElravoCore_Rest_FileBodyPutRequestError_Cancel = 0xFE1244,
        ElravoCore_Rest_FileBodyPutRequestError_InvalidRange = 0xFE1245,
        ElravoCore_Rest_FileBodyPutRequestFail = 0xFE1246,
        ElravoCore_Rest_FileBodyPutRequestRunningTimeout = 0xFE1247,
        ElravoCore_Rest_FileBodyPutRequestTypeInvalid = 0xFE1248,
        ElravoCore_Rest_GetRequestS3findIPAddDNSFail = 0xFE1249,
        ElravoCore_Rest_GetRequestS3IpExpireFail = 0xFE124A,
        ElravoCore_Rest_InvalidApplicationVersion = 0xFE124B,
        ElravoCore_Rest_InvalidAppPackage = 0xFE124C,
        ElravoCore_Rest_InvalidParameter = 0xFE124D,
        ElravoCore_Rest_InvalidUpdateScenario = 0xFE124E,
        ElravoCore_Rest_InvalidValue_Checksum = 0xFE124F,
        ElravoCore_Rest_InvalidValue_Checksum_File = 0xFE1250,
        ElravoCore_Rest_InvalidValue_Checksum_Md5 = 0xFE1251,
        ElravoCore_Rest_InvalidValue_ContentLength = 0xFE1252,
        ElravoCore_Rest_InvalidValue_ContentRange = 0xFE1253,
        ElravoCore_Rest_InvalidValue_DeviceKey = 0xFE1254,
        ElravoCore_Rest_InvalidValue_DeviceKeyEncryption = 0xFE1255,
        ElravoCore_Rest_InvalidValue_DeviceKeyLength = 0xFE1256,
        ElravoCore_Rest_InvalidValue_DeviceKeyType = 0xFE1257,
        ElravoCore_Rest_InvalidValue_FileType = 0xFE1258,
        ElravoCore_Rest_InvalidValue_Token = 0xFE1259,
        ElravoCore_Rest_InvalidValue_TokenExpired = 0xFE125A,
        ElravoCore_Rest_MethodNotAllowed = 0xFE125B,
        ElravoCore_Rest_NotFound = 0xFE125C,
        ElravoCore_Rest_OtaConnectionError = 0xFE125D,
        ElravoCore_Rest_Processing = 0xFE125E,
        ElravoCore_Rest_ProcessingDone = 0xFE125F,
        ElravoCore_Rest_ProcessingEnqueuedDone = 0xFE1260,
        ElravoCore_Rest_ProcessingEnqueuedFail = 0xFE1261,
        ElravoCore_Rest_ProcessingEnqueuing = 0xFE1262,
        ElravoCore_Rest_ProcessingFail = 0xFE1263,
        ElravoCore_Rest_ProcessingMoving = 0xFE1264,
        ElravoCore_Rest_ProcessingReleasing = 0xFE1265,
        ElravoCore_Rest_UpdateApplicationFail_InvalidPackageSize = 0xFE1266,
        ElravoCore_Rest_UpdateApplicationFail_NotExistFile = 0xFE1267,
        ElravoCore_Rest_UpdateApplicationFail_ProcessError = 0xFE1268,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutRunning = 0xFE1269,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutScanning = 0xFE126A,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Fail = 0xFE126B,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_InstallFail = 0xFE126C,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Stop = 0xFE126D,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Uninstall = 0xFE126E,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_UpdateInfo = 0xFE126F,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Verifying = 0xFE1270,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUploading = 0xFE1271,
        ElravoCore_Rest_UpdateApplicationFail_UpdateFailed = 0xFE1272,
        ElravoCore_Rest_UpdateApplicationFail_UpdateFailed_FilesystemFull = 0xFE1273,
        ElravoCore_Rest_UpdateApplicationFail_UpdateFailed_TimeoutSrocessBusy = 0xFE1274,
        ElravoCore_Sow_Checksum = 0xFE1275,
        ElravoCore_Sow_Download_STAY = 0xFE1276,
        ElravoCore_Sow_InvalidDeliveryData = 0xFE1277,
        ElravoCore_Sow_InvalidUrl = 0xFE1278,
        ElravoCore_Sow_NetworkRoute_UnsupportFormat = 0xFE1279,
        ElravoCore_Sow_StorageError = 0xFE127A,
        ElravoCore_Sqlite_ExecuteSql = 0xFE127B,
        ElravoCore_Threading_ChildThreadRunning = 0xFE127C,
        ElravoCoreErrorCodeCancelOperation = 0xFE127D,
        ElravoCoreErrorCodeDriverBusy = 0xFE127E,
        ElravoCoreErrorCodeDriverFileNotFound = 0xFE127F,
        ElravoCoreErrorCodeDriverOperationException = 0xFE1280,
        ElravoCoreErrorCodeErrDocumentIsPrintAnabled = 0xFE1281,
        ElravoCoreErrorCodePrintQueueNameIsNull = 0xFE1282,
        ElravoCoreErrorCodeTimeOut = 0xFE1283,
        ElravoDeviceBusy = 0xFE1284,
        Email_Trace_Code = 0xFE1285,
        ENGINE_SCAN_ADF_SCANCANCELLED = 0xFE1286,
        ENGINE_SCAN_ADF_SCANRESCANPAGE = 0xFE1287,
        ENGINE_SCAN_PLUGIN_DISCOVERY_ERROR = 0xFE1288,
        ERR_ALL_BLANK = 0xFE1289,
        ERR_BASE_FILE_NOT_FOUND = 0xFE128A,
        ERR_BASE_NOT_PDF = 0xFE128B,
        ERR_BASE_NOT_SUPPORTED_FILE = 0xFE128C,
        ERR_BASE_NOT_UNLOCKED_PDF = 0xFE128D,
        ERR_COMMUNICATION_FAILED = 0xFE128E,
        ERR_DEVICE_BUSY = 0xFE128F,
        ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED = 0xFE1290,
        ERR_HID_INVALID_AUTHENTICATION_ANOTHERUSER = 0xFE1291,
        ERR_HID_INVALID_AUTHENTICATION_USERINFO = 0xFE1292,
        ERR_JAM_ERROR = 0xFE1293,
        ERR_LOGIC = 0xFE1294,
        ERR_MEMORY_OUT_FOR_JOB = 0xFE1295,
        ERR_MEMORY_OVERFLOW = 0xFE1296,
        ERR_METADATA_AREA_EXCEEDED_ALLOWABLE_NUMBER = 0xFE1297,
        ERR_METADATA_AREA_NOT_SPECIFIED = 0xFE1298,
        ERR_METADATA_CHANGE_CONFIRM = 0xFE1299,
        ERR_NO_DOCUMENT = 0xFE129A,
        ERR_NO_PAPER = 0xFE129B,
        ERR_NOT_EXIST_TARGET_DEVICE = 0xFE129C,
        ERR_OVERFLOW_PATH_SIZE = 0xFE129D,
        ERR_PRINT_JAM = 0xFE129E,
        ERR_PROCESS_TIMEOUT = 0xFE129F,
        ERR_PRT_DEVICE_BUSY = 0xFE12A0,
        ERR_PRT_NOT_EXIST_TARGET_DEVICE = 0xFE12A1,
        ERR_PRT_PROCESS_TIMEOUT = 0xFE12A2,
        ERR_PRT_USER_CANCELED = 0xFE12A3,
        ERR_SCAN_CANCELED = 0xFE12A4,
        ERR_UNAUTHORIZED_WRITE = 0xFE12A5,
        ERR_USER_AUTHENTICATION_CANCELED = 0xFE12A6,
        ERR_USER_AUTHENTICATION_FAILED = 0xFE12A7,
        ERR_USER_AUTHENTICATION_LOCKED = 0xFE12A8,
        ERR_USER_AUTHENTICATION_REQUIRED = 0xFE12A9,
        ERR_USER_CANCELED = 0xFE12AA,
        ErrAdkWrapperElravoInfoChangeFailure = 0xFE12AB,
        ErrAdkWrapperParamInvalid = 0xFE12AC,
        ErrCloudServiceUnknown = 0xFE12AD,
        ErrInitHttpBridgeInterface = 0xFE12AE,
        ErrInitializerNotInitialized = 0xFE12AF,
        Error = 0xFE12B0,
        ERROR_ADK_CANNOT_FIND_DEVICE_INFO = 0xFE12B1,
        ERROR_ADK_DATA_CONTROL_CAPABILITY = 0xFE12B2,
        ERROR_AUTHENTICATION = 0xFE12B3,
        ERROR_BUSY_CONNECTION_FAILURE = 0xFE12B4,
        ERROR_DEVICE_OUT_OF_MEMORY = 0xFE12B5,
        ERROR_DEVICE_PARAM = 0xFE12B6,
        ERROR_FAXPHONE_BUSY_CONNECTION_FAILURE = 0xFE12B7,
        ERROR_FIRST = 0xFE12B8,
        ERROR_INPUT_FILE_INVALID = 0xFE12B9,
        ERROR_INTERNAL_FAILURE = 0xFE12BA,
        ERROR_INTERNAL_OTHER = 0xFE12BB,
        ERROR_INTERNAL_OTHER_DETAIL = 0xFE12BC,
        ERROR_INVALID_USERDATA = 0xFE12BD,
        ERROR_JAM_CLEAR_FOLD = 0xFE12BE,
        ERROR_JAM_STACK1_EMPTY = 0xFE12BF,
        ERROR_JAM_STACK1U = 0xFE12C0,
        ERROR_JAM_STACK2_EMPTY = 0xFE12C1,
        ERROR_JAM_STACK2U = 0xFE12C2,
        ERROR_JAM_STACK3U = 0xFE12C3,
        ERROR_JAM_STACK4U = 0xFE12C4,
        ERROR_JAM_STACK_FULL = 0xFE12C5,
        ERROR_OPERATION_IMAGE_CONVERTER = 0xFE12C6,
        ERROR_OS_CANCELED = 0xFE12C7,
        ERROR_PASSWORD = 0xFE12C8,
        ERROR_PDF_OPEN = 0xFE12C9,
        ERROR_PDF_SETUP_ERROR = 0xFE12CA,
        ERROR_PDF_WRITE = 0xFE12CB,
        ERROR_SCAN_ACCESS_DENIED = 0xFE12CC,
        ERROR_SCAN_CANCELED = 0xFE12CD,
        ERROR_SCAN_CANCELED_BUSY = 0xFE12CE,
        ERROR_SCAN_JAM_CLEAR = 0xFE12CF,
        ERROR_SCAN_JAM_CLEAR_COVER = 0xFE12D0,
        ERROR_SCAN_JAM_CLEAR_DETACH = 0xFE12D1,
        ERROR_SCAN_JAM_COVER_OPEN = 0xFE12D2,
        ERROR_SCAN_JAM_DENOM = 0xFE12D3,
        ERROR_SCAN_JAM_DETACH_ADF = 0xFE12D4,
        ERROR_SCAN_JAM_DPOS = 0xFE12D5,
        ERROR_SCAN_JAM_FROM_ADF = 0xFE12D6,
        ERROR_SCAN_JAM_FROM_BYPASS = 0xFE12D7,
        ERROR_SCAN_JAM_FROM_INTRAY = 0xFE12D8,
        ERROR_SCAN_JAM_FROM_PASS = 0xFE12D9,
        ERROR_SCAN_JAM_FULL = 0xFE12DA,
        ERROR_SCAN_JAM_HOLDER = 0xFE12DB,
        ERROR_SCAN_JAM_MECH_OPEN = 0xFE12DC,
        ERROR_SCAN_JAM_PUNCH_NORMAL = 0xFE12DD,
        ERROR_SCAN_JAM_SFPS = 0xFE12DE,
        ERROR_SCAN_JAM_SLIDER = 0xFE12DF,
        ERROR_SCAN_JAM_STAPLE3_SETUP = 0xFE12E0,
        ERROR_SCAN_JAM_STAPLE4_SETUP = 0xFE12E1,
        ERROR_SCAN_JAM_STAPLE_ACTION = 0xFE12E2,
        ERROR_SCAN_JAM_STAPLE_ACTION_NORMAL = 0xFE12E3,
        ERROR_SCAN_JAM_STAPLE_ACTION_USER = 0xFE12E4,
        ERROR_SCAN_JAM_STAPLE_SETUP = 0xFE12E5,
        ERROR_SCAN_NO_US_ENTRY = 0xFE12E6,
        ERROR_SCAN_NVM = 0xFE12E7,
        ERROR_SCAN_SECURE = 0xFE12E8,
        ERROR_SCAN_THIN_INTRAY = 0xFE12E9,
        ERROR_SCAN_THIN_JAM_CLEAR = 0xFE12EA,
        ERROR_SCAN_THIN_ORIGIN_MODE = 0xFE12EB,
        ERROR_SCAN_UNAVAILABLE = 0xFE12EC,
        ERROR_SCANFUNC_PARAM = 0xFE12ED,
        ERROR_SCANTOFAX_PAPER = 0xFE12EE,
        ERROR_TNS = 0xFE12F0,
        ErrorInfoNotFind = 0xFE12F1,
        ErrorOccuredInCallbackFunc = 0xFE12F2,
        ErrServInstallRequiredBridge = 0xFE12F3,
        ErrValidFolderPath = 0xFE12F4,
        ETHC34_ADK_CONNECTION_SETTING_FAILED = 0xFE12F5,
        External_Application_Execute_Failed = 0xFE12F7,
        External_Application_Not_Exists = 0xFE12F8,
        ExternalApplicationError = 0xFE12F9,
        FailedToRequestWebAPI = 0xFE12FA,
        FAILURE = 0xFE12FB,
        Fax_Tx_FTX_Device_Locked = 0x31000,
        Fax_Tx_FTX_FatalError = 0x31001,
        Fax_Tx_FTX_T0_AccessDeniedError = 0x31002,
        Fax_Tx_FTX_T0_Another = 0x31003,
        Fax_Tx_FTX_T0_CallFailed = 0x31004,
        Fax_Tx_FTX_T0_CommunicationError = 0x31005,
        Fax_Tx_FTX_T0_FaxDataConversionError = 0x31006,
        Fax_Tx_FTX_T0_MemoryAcquisitionError = 0x31007,
        Fax_Tx_FTX_T0_OffLine = 0x31008,
        Fax_Tx_FTX_T0_RemoteError = 0x31009,
        Fax_Tx_FTX_T0_T30T35T37Error = 0x3100A,
        Fax_Tx_FTX_T0_TransmissionError = 0x3100B,
        FaxResultSend = 0x3100C,
        FaxTxNullArgument = 0x3100D,
        File_MainOperationIDNotDefined = 0xFE130A,
        fileAccessError = 0xFE130B,
        FileConvertFailed = 0xFE130C,
        fileFormatNotSupported = 0xFE130D,
        FileNotExistCopy = 0xFE130E,
        FileNotFound = 0xFE130F,
        filesizeLimitOver = 0xFE1310,
        FileSizeOver = 0xFE1311,
        FileSizeTooLargeError = 0xFE1312,
        FILESYSTEM_ERROR_ERROR_ACCESS_DENIED = 0xFE1313,
        FILESYSTEM_ERROR_ERROR_DISK_FULL = 0xFE1314,
        FILESYSTEM_ERROR_ERROR_FILE_NAME_TOO_LONG = 0xFE1315,
        FILESYSTEM_ERROR_ERROR_FILE_TOO_LARGE = 0xFE1316,
        FILESYSTEM_ERROR_ERROR_PATH_NOT_FOUND = 0xFE1317,
        FileTypeError = 0xFE1318,
        FileTypeNotSupported = 0xFE1319,
        Forbidden = 0xFE131A,
        ForceCanceled = 0xFE131B,
        FTP_OP_ERROR_23 = 0xFE131C,
        FTP_OP_ERROR_30 = 0xFE131D,
        FTP_OP_ERROR_31 = 0xFE131E,
        FTP_OP_ERROR_32 = 0xFE131F,
        FTP_OP_ERROR_CERTIFICATE = 0xFE1320,
        FTP_Trace_Code = 0xFE1321,
        FTPAuthenticationError = 0xFE1322,
        FTPCancelError = 0xFE1323,
        FTPConnectionFailed = 0xFE1324,
        FTPError = 0xFE1325,
        FTPFailed = 0xFE1326,
        FucnNotSupportOperationCancel = 0xFE1327,
        FullDuplexSettingError = 0xFE1328,
        FuncJob_AccessDenied = 0xFE1329,
        FuncJob_Output_OpenByApplication_ErrInProgress = 0xFE132A,
        FuncJob_Output_SaveFileToLocal_ErrInProgress = 0xFE132B,
        FuncJob_Output_SendEmail_ErrInProgress = 0xFE132C,
        FuncJob_Scan_ErrProgressExist = 0xFE132D,
        FuncJob_SecureOutputFolderAccessRefused = 0xFE132E,
        FuncJob_SecureOutputFolderNotExist = 0xFE132F,
        FuncJob_SecureOutputFolderRecognitionFailed = 0xFE1330,
        FUNCTION_INTERNAL_ERROR = 0xFE1331,
        FunctionFolderImportPathIllegalOperationException = 0xFE1332,
        FunctionFolderImportPathInvalidPath = 0xFE1333,
        FunctionIllegalInvocation = 0xFE1334,
        HTTP_FORBIDDEN = 0xFE1335,
        HTTP_METHOD_NOT_ALLOWED = 0xFE1336,
        HTTP_UNAUTHORIZED = 0xFE1337,
        httpSuccess = 0xFE1338,
        HttpToUsbBridge_Error = 0x281000,
        HttpToUsbBridge_NotFound = 0x281001,
        HttpToUsbBridge_Scan_DeviceNotFound = 0x281002,
        HttpToUsbBridge_Scan_Error = 0x281003,
        HttpToUsbBridge_Scan_Timeout = 0x281004,
        HttpToUsbBridge_Scan_Version_Error = 0x281005,
        HttpToUsbBridgeNotInstalled = 0x281006,
        ID_REFERENCE = 0xFE1340,
        ILLEGAL_ARGUMENT_EXCEPTION = 0xFE1341,
        ImageConvertCancelled = 0x101000,
        ImageConvertFailed = 0x101001,
        IncorrectPassword = 0xFE1344,
        InkLow = 0xFE1345,
        InkOut = 0xFE1346,
        InputFileNotFound = 0xFE1347,
        InsufficientMemory = 0xFE1348,
        InternalProgramError = 0xFE1349,
        INVALID_ARGS = 0xFE134A,
        Invalid_Input_Data = 0xFE134B,
        InvalidArgument = 0xFE134C,
        InvalidArgumentException = 0xFE134D,
        InvalidArguments = 0xFE134E,
        InvalidData = 0xFE134F,
        InvalidFileName = 0xFE1350,
        InvalidParam = 0xFE1351,
        InvalidPassword = 0xFE1352,
        InvalidRequestFile = 0xFE1353,
        InvalidToken = 0xFE1354,
        IoDirNotFound = 0xFE1355,
        JobErrorImagePtah = 0xFE1356,
        LoadSrcImageFailure = 0xFE1358,
        LoginCancel = 0xFE1359,
        LowMemory = 0xFE135A,
        MACIdle = 0xFE135B,
        MACOpen = 0xFE135C,
        MACPhaseA = 0xFE135D,
        MACPhaseBReceive = 0xFE135E,
        MACPhaseBTransmit = 0xFE135F,
        MACPhaseC = 0xFE1360,
        MACPhaseD = 0xFE1361,
        MACPhaseE = 0xFE1362,
        MACPrecheck = 0xFE1363,
        Maybe_Workflow_Delete_At_Server = 0xFE1364,
        MemoryAllocationFailed = 0xFE1365,
        MergeErrorOfPartOfPages = 0xFE1366,
        ModelName = 0xFE1367,
        MSOfficeFile_InvalidImageFileFormat = 0xFE1368,
        N_SHAREPOINTONLINE_CONNECTIONERROR = 0xFE1369,
        N_SHAREPOINTONLINE_INVALIDURL = 0xFE136A,
        NCAPIException = 0xFE136B,
        NETMAN_ERROR_AUTHORIZATION_CANCELLED = 0xFE136C,
        NETWORK_ERROR_AUTHENTICATE = 0xFE136D,
        NETWORK_ERROR_CLIENT = 0xFE136E,
        NETWORK_ERROR_CloudStorage_CLIENTTRAFFIC = 0xFE136F,
        NETWORK_ERROR_CloudStorage_CONNECTION = 0xFE1370,
        NETWORK_ERROR_PROXY_AUTH_FAILURE = 0xFE1371,
        NETWORK_ERROR_REQUEST_FAILED = 0xFE1372,
        NETWORK_ERROR_Sharepoint_AUTH = 0xFE1373,
        NETWORK_ERROR_Sharepoint_EMPTYURL = 0xFE1374,
        NETWORK_ERROR_Sharepoint_FILENAMEDUPLICATION = 0xFE1375,
        NETWORK_ERROR_Sharepoint_OVERFILESIZE = 0xFE1376,
        NETWORK_ERROR_Sharepoint_UPLOAD_OVERFILESIZE = 0xFE1377,
        NetworkConnectionFailedError = 0xFE1378,
        NetworkError = 0xFE1379,
        NetworkUnavailable = 0xFE137A,
        NetworkUnavailableError = 0xFE137B,
        NoBlankSeparatePageError = 0xFE137C,
        NoCardError = 0xFE137D,
        NoCopyError = 0xFE137E,
        NoPaperError = 0xFE1381,
        NoPermissionPrint = 0xFE1382,
        NormalEnd = 0xFE1385,
        NorvirexError = 0xFE1386,
        NOT_IMPLEMENTED = 0xFE1387,
        NOT_INIT = 0xFE1388,
        NOT_PRINT_PERMITTED = 0xFE1389,
        NotFound = 0xFE138A,
        NothingToHandle = 0xFE138B,
        NotInitialized = 0xFE138C,
        NotInitializedException = 0xFE138D,
        notReceiveAdkDataProblem = 0xFE138E,
        NullArgumentException = 0xFE138F,
        ObjectNotFoundError = 0xFE1390,
        OCConvert_Failure_AccessUnauthorizedDestA = 0xFE1391,
        OCConvert_Failure_lackOfMemory = 0xFE1392,
        OCConvert_Failure_LowDpi = 0xFE1393,
        OCConvert_Failure_NotFoundDirectoryDest = 0xFE1394,
        OCConvert_Failure_OtherApplicationAndProcess = 0xFE1395,
        OCConvert_Failure_PathTooLongDestException = 0xFE1396,
        OCConvert_Success_SaveSuccess = 0xFE1397,
        OneDrive_Delete_Fail = 0xFE1399,
        OneDrive_LoginTimeout = 0xFE139A,
        OneDrive_Logout = 0xFE139B,
        OnHook = 0xFE139C,
        OPEN_BY_APP_DIALOG_OPEN_TIMEOUT = 0xFE139D,
        OPEN_BY_APP_DIALOG_READ_PREF_FAILED = 0xFE139E,
        OpenByApplicationError = 0x171000,
        OpenCardTrayNotice = 0xFE13A0,
        OpenMemoryFullError = 0xFE13A1,
        OperationCanceled = 0xFE13A2,
        Other = 0xFE13A3,
        OtherError = 0xFE13A4,
        OutPutFileNumberOver = 0xFE13A5,
        P_PARAM_INVALID = 0xFE13A6,
        PageEdgeCodeChangedForBlankPageIsRead = 0xFE13A7,
        PaperJamError = 0xFE13A8,
        PaperJamErrorCard = 0xFE13A9,
        PaperJamErrorCardUsingOTG = 0xFE13AA,
        PaperJamErrorUsingOTG = 0xFE13AB,
        PaperJamErrorUsingOTGLowCurrent = 0xFE13AC,
        PaperUserLenSizeError = 0xFE13AD,
        ParamError = 0xFE13AE,
        ParameterInvalidNull = 0xFE13AF,
        ParameterRequired = 0xFE13B0,
        PartialOutputDirectory = 0xFE13B1,
        passwordInvalid = 0xFE13B2,
        PasswordLockedFile = 0xFE13B3,
        PathTooLong = 0xFE13B4,
        PathTooLongError = 0xFE13B5,
        PDFCloseError = 0xFE13B6,
        PDFConvertError = 0xFE13B7,
        PDFOpenError = 0xFE13B8,
        PDFPasswordSetupError = 0xFE13B9,
        PDFPathTooLong = 0xFE13BA,
        PdlRendering = 0xFE13BB,
        PermissionDenied = 0xFE13BC,
        PermissionDeniedPrint = 0xFE13BD,
        PG_001 = 0xFE13BE,
        PG_007 = 0xFE13BF,
        PlatformNotSupport = 0xFE13C0,
        PreservationError = 0xFE13C1,
        PRINT_ERROR = 0xFE13C2,
        PRINT_FAILURE = 0xFE13C3,
        PRINT_PERMITTED = 0xFE13C4,
        PrintCommunicationError = 0x11000,
        PrintConnectionError = 0x11001,
        PRINTDRIVER_ERROR = 0xFE13C7,
        printerBusy = 0xFE13C8,
        PrinterConnectErr = 0xFE13C9,
        printerNoSuchDate = 0xFE13CA,
        PrinterReadyIsFalse = 0xFE13CB,
        printerUnauthorizedAccess = 0xFE13CC,
        printerUnauthorizedUserError = 0xFE13CD,
        PrintingConnectionUnavailable = 0xFE13CE,
        PRINTLIBRARY_ERROR = 0xFE13CF,
        PrintMemoryFullError = 0x11002,
        PrintMergeApplicationNotFoundError = 0x11003,
        PrintNetworkUnavailableError = 0x11004,
        PrintNullArgument = 0x11005,
        PrintPaperJamError = 0x11006,
        ProcessAborted = 0xFE13D5,
        Processed = 0xFE13D6,
        ProhibitOperation = 0xFE13D7,
        ProviderParamIsNull = 0xFE13D8,
        ProxyError = 0xFE13D9,
        PUSH_SCAN_SAVE_APPLICATION_NOT_FOUND = 0xFE13DA,
        PUSH_SCAN_SAVE_FOLDER_ACCESS_FAILED = 0xFE13DB,
        PUSH_SCAN_SAVE_FOLDER_NOT_FOUNT = 0xFE13DC,
        PUSH_SCAN_SAVE_FOLDER_REQUIRE_AUTH = 0xFE13DD,
        QUERY_EMPTY_ACQUISITION_PARAMETER = 0xFE13DE,
        QUERY_INVALID_PARAMETER = 0xFE13DF,
        QUERY_IPP_CONNECTION_ERROR = 0xFE13E0,
        QUERY_UNSUPPORTED_ACQUISITION_PARAMETER = 0xFE13E1,
        RD_CORE_DISPLAY_STATUS_PANEL = 0xFE13E2,
        RD_CORE_ELRAVO_CLOUD_DEVICE_UPDATE_COMPLETED = 0xFE13E3,
        RD_CORE_HIDE_STATUS_PANEL = 0xFE13E4,
        RD_CORE_NORMAL_END = 0xFE13E5,
        RDMC_CORE_JOB_SDK_FILE_TYPE_NOT_SUPPORTED_BY_CSDK = 0xFE13E6,
        RODEMCORE_E_ACTOR_DEVICE_UNCONNECTED = 0xFE13E7,
        RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE = 0xFE13E8,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_FAILED = 0xFE13E9,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_INFO_INVALID = 0xFE13EA,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_LOCKED = 0xFE13EB,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_REQUIRED = 0xFE13EC,
        RODEMCORE_ERROR_AUTHENTICATION_FAILED = 0xFE13ED,
        RODEMCORE_ERROR_FIRMWARE_CAN_BE_UPDATE = 0xFE13EE,
        RODEMCORE_ERROR_NOT_MATCH_USER_WITH_DEVICE = 0xFE13EF,
        RODEMCORE_ERROR_USERPASSWORD_CHANGED = 0xFE13F0,
        RODEMCORE_INVALIDARG = 0xFE13F1,
        RODEMCORE_INVALIDPARAM = 0xFE13F2,
        RODEMCORE_PRINT_INVALIDARG = 0xFE13F4,
        RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION = 0xFE13F5,
        RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_PAGE = 0xFE13F6,
        RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_TWOINONE = 0xFE13F7,
        RODEML_INVALID_REQ = 0xFE13F8,
        S_INSUFFICIENT_RESOURCE = 0xFE13F9,
        SaveFileToCloud_Cancelled = 0x251000,
        SaveFileToCloud_MayConfirmTiming = 0x251001,
        SaveFileToEmailExecutorExternalFunctionError = 0x2E1000,
        SaveFileToEmailExecutorSendEmailFailed = 0x2E1001,
        SaveFileToEmailExecutorUserCanncel = 0x2E1002,
        SaveFileToEmailExecutorUserCanncelWhileExecute = 0x2E1003,
        SaveFileToFTPServerErrorFileExist = 0x2C1000,
        SaveSuccessed = 0xFE1407,
        SCAN_Authentication = 0xFE1408,
        SCAN_BasicAuthFail = 0xFE1409,
        SCAN_Cancel = 0xFE140A,
        SCAN_DeleteError = 0xFE140B,
        SCAN_DevicePowerOff = 0xFE140C,
        SCAN_DeviceStatusError = 0xFE140D,
        SCAN_DiskCapacityOver = 0xFE140E,
        SCAN_DocumentExists = 0xFE140F,
        SCAN_DocumentIsAbent = 0xFE1410,
        SCAN_DocumentIsNotAbent = 0xFE1411,
        SCAN_DoubleFeed = 0xFE1412,
        SCAN_Error = 0xFE1413,
        SCAN_JamError = 0xFE1414,
        SCAN_NewScanServiceError = 0xFE1415,
        SCAN_PaperSizeError = 0xFE1416,
        SCAN_PrinterNotFound = 0xFE1417,
        SCAN_ProductionPleaseManually = 0xFE1418,
        SCAN_ResourceMemoryFull = 0xFE1419,
        SCAN_SendingCountOver = 0xFE141A,
        SCAN_SendingRestriction = 0xFE141B,
        SCAN_SNMPError = 0xFE141C,
        SCAN_TransmitFileSizeOver = 0xFE141D,
        ScanAccessDenied = 0x21000,
        ScanAutotypeDetectionError = 0x21001,
        ScanAvailNumberLimit = 0x21002,
        ScanBookBinding = 0x21003,
        ScanCanceledByDevice = 0x21004,
        ScanCancelFromFax = 0x21005,
        ScanCanceling = 0x21006,
        ScanCannotMount = 0x21007,
        ScanCannotNull = 0x21008,
        ScanCannotSave = 0x21009,
        ScanCannotUse = 0x2100A,
        ScanClassNotAvailable = 0x2100B,
        ScanCommunicationError = 0x2100C,
        ScanCompleted = 0x2100D,
        ScanConflictAccess = 0x2100E,
        ScanDirectoryAccessDenied = 0x2100F,
        ScanDirMax = 0x21010,
        ScanDirRootMax = 0x21011,
        ScanDocumentEmpty = 0x21012,
        ScanDocumentJammed = 0x21013,
        ScanDocumentTooLong = 0x21014,
        ScanDocumentTooThick = 0x21015,
        ScanDocumentTooThin = 0x21016,
        ScanFailSavedOnInternalHddLockMode = 0x21017,
        ScanFeederDoorOpen = 0x21018,
        ScanFileMax = 0x21019,
        ScanFtpPasvError = 0x2101A,
        ScanFullwidthMismatch = 0x2101B,
        ScanIncorrectPathName = 0x2101C,
        ScanInsufficientMemory = 0x2101D,
        ScanInterlockError = 0x2101E,
        ScanInternalHddPreventedScanCloned = 0x2101F,
        ScanInvalidMountPath = 0x21020,
        ScanInvalidValueError = 0x21021,
        ScanLoginIncorrect = 0x21022,
        ScanMductInUse = 0x21023,
        SCANNER_FAILED_TO_CREATE_FOLDER = 0xFE1442,
        SCANNER_FAILED_TO_LINK_CLOUD_STORAGE_OVERFLOW = 0xFE1443,
        ScanNetworkAddressError = 0x21024,
        ScanNoDocument = 0x21025,
        ScanNoSupportError = 0x21026,
        ScanOutputFolderNotFound = 0x21027,
        ScanPacketLost = 0x21028,
        ScanPageMax = 0x21029,
        ScanPaperOrientationMismatch = 0x2102A,
        ScanPaperSizeMismatch = 0x2102B,
        ScanPingError = 0x2102C,
        ScanPowerSave = 0x2102D,
        ScanPullScanExecuting = 0x2102E,
        ScanRemoteFailure = 0x2102F,
        ScanSecurityError = 0x21030,
        ScanSideMismatch = 0x21031,
        SCANSYS_SUCCESS_BUT_NOT_FOUND_IMAGEFILE = 0xFE1452,
        ScanTimeoutError = 0x21032,
        ScanUnexpectedOfferErrorOccured = 0x21033,
        ScanUsbConnectionLost = 0x21034,
        ScanUsbUnSupportedDevice = 0x21035,
        SecureScan_TwoInOne_InvalidUserPassword = 0xFE1457,
        SecureScan_TwoInOne_UserInvalidPassword = 0xFE1458,
        SecureScan_TwoInOne_UserInvalidUserName = 0xFE1459,
        SEND_EMAIL_FAILED_CREATE_AES_KEY_FILE = 0xFE145A,
        SEND_EMAIL_MAX_ATTACHMENT_SIZE_UNACCEPTABLE = 0xFE145B,
        SendMailerError = 0xFE145C,
        ServerError = 0xFE145D,
        ServiceOrAPICopyError = 0xFE145E,
        ServiceUnavailable = 0xFE145F,
        SharePointConnectAddressIsEmpty = 0xFE1460,
        SharePointConnectionFailed = 0xFE1461,
        SharePointConnectSucceeded = 0xFE1462,
        SharePointServiceWrapperInstantiationError = 0xFE1463,
        SOCKET_ERROR = 0xFE1464,
        SourceConvertError = 0xFE1465,
        SP2010MOCardinalityCheckingFail = 0xFE1466,
        SP_CANCEL = 0xFE1467,
        SP_UPLOAD_DOCUMENT_SUCCEEDED = 0xFE1468,
        SslError = 0xFE1469,
        STATUS_USB_DEVICE_STOPPED_OR_INTERRUPTED = 0xFE146A,
        StorageFull = 0xFE146B,
        Succeeded = 0xFE146D,
        Success = 0xFFFF,
        SuccessCancel = 0xFE146E,
        The = 0xFE146F,
        TimeOut = 0xFE1470,
        TokenExpired = 0xFE1471,
        TooManyRequests = 0xFE1472,
        TransportFail = 0xFE1473,
        UIPanel = 0xFE1474,
        UNDEFINED = 0xFE1475,
        Unexpected = 0xFE1476,
        UnexpectedException = 0xFE1477,
        UNKNOW = 0xFE1478,
        UnknownError = 0xFE1479,
        UNSUPPORTED_OPE_EXCEPTION = 0xFE147A,
        UnsupportedConvertionTypeCC = 0xFE147B,
        UnsupportedConvertionTypeMP = 0xFE147C,
        UnSupportedFileType = 0xFE147D,
        UnsupportedFormat = 0xFE147E,
        UnSupportedImageSize = 0xFE147F,
        UnsupportedImageSizeError = 0xFE1480,
        UnsupportedPaperError = 0xFE1481,
        USER_CANCELED = 0xFE1482,
        UserOperationCanceled = 0xFE1483,
        WebStorageService_Error_AuthenticationError = 0x241000,
        WebStorageService_Error_CannotConnect = 0x241001,
        WebStorageService_Error_CannotGetAccessToken = 0x241002,
        WebStorageService_Error_CannotListenRedirect = 0x241003,
        WebStorageService_Error_InvalidAPIVersionDetected = 0x241004,
        WebStorageService_Error_InvalidParameterRequested = 0x241005,
        WebStorageService_Error_InvalidRedirect = 0x241006,
        WebStorageService_Error_ItemNotFound = 0x241007,
        WebStorageService_Error_NotOAuth2 = 0x241008,
        WebStorageService_Error_ProxyAuthenticationRequired = 0x241009,
        WebStorageService_Error_ServerError = 0x24100A,
        WebStorageService_Error_ServerErrorInsufficientSpace = 0x24100B,
        WebStorageService_Error_ServiceNotInitialized = 0x24100C,
        WebStorageService_Error_TimeoutHttpRequest = 0x24100D,
        WebStorageService_Error_TimeoutRedirect = 0x24100E,
        WebStorageService_Error_UseProxy = 0x24100F,
        WebStorageService_OAuthResult_FileSizeOver = 0x241010,
        WebStorageService_OAuthResult_ResponseTypeCancel = 0x241011,
        Windows_Scan_NTLM = 0xFE1496,
        Workflow_SendToEmail_NoEmailMe = 0xFE1497,
        WrnPreparingMultiToUsb = 0xFE1498,
        WrongMediaError = 0xFE1499,
        YoudouTrayCapacityOver = 0xFE149A,
        Job_SaveToFTP_Job_Is_Cancelled = 0xFE149B,
        Job_SaveToFTP_FunctionErrorForFTPServerNotSet = 0xFE149C,
        FILE_SENDMAIL_FAILED_TO_CREATE_MAIL_PROCEDURE = 0xFE149D,
        FUNCTION_CANCELED_BY_APPLICATION = 0xFE149E,
        FUNCTION_DEVICE_UNSUPPORTED_ERROR = 0xFE149F,
        FUNCTION_INVALID_ARGUMENTS = 0xFE14A0,
        FUNCTION_NOT_ENOUGH_MEMORY_ERROR = 0xFE14A1,
        FUNCTION_NOT_STARTED = 0xFE14A2,
        FUNCTION_UNKNOWN_ERROR = 0xFE14A3,
        FUNCTION_UNSUPPORTED_ERROR = 0xFE14A4,
        FAXTX_ERROR_CODE_BASE = 0xFE14A5,
        PRINTPROVIDER_PARAMETER_IS_ILLEGAL = 0xFE14A6,
        MODULE_STATUS_APPLICATION_IN_USE = 0xFE14A7,
        CANCELED_BY_OPERATOR = 0xFE14A8,
        STATUS_NETWORK_ERROR = 0xFE14A9,
        #endregion

        #region Other spellings of the codes above
        __CANCEL = Cancel,
        __SUCCESS = Success,
        FUNCTION_SUCCESS = Success,
        ADK_QUERY2_NO_ERR = Success,
        ADK_PRINT_ERROR = ADKPrintError,
        AppErrorNone = Success,
        BocProvider_Success = BocSuccess,
        COMMON_OK = Success,
        EditorSuccess = ImageEditorSuccess,
        ELRAVO_CIF_SUCCESS = Success,
        ELRAVO_CORE_E_SUCCESS = Success,
        ELRAVO_DEVICE_BUSY = ElravoDeviceBusy,
        ERROR_SUCCESS = Success,
        EwsProvider_UIProvider_CheckppUsbPortUsable_GetUrlSuccess = CONNECTION_OK,
        fileNotFound = FileNotFound,
        FTPSuccess = SaveFileToFTPServerSuccess,
        HttpToUsbBridge_NotInstalled = HttpToUsbBridgeNotInstalled,
        HttpToUsbBridge_Success = HttpToUsbBridgeSuccess,
        INVALID_PARAM = InvalidParam,
        LibrarySuccess = CONNECTION_OK,
        NoError = Success,
        None = Success,
        NOR = Success,
        NORMAL = Success,
        Normal = Success,
        NOT_INITIALIZED = NotInitialized,
        OK = Success,
        Ok = Success,
        RODEMCORE_OK = Success,
        SaveFileCreateIndexFileFailed = SaveFileToLocalIndexWriteFailure,
        SaveFileIONotExistTargetDirectory = SaveFileToLocalFolderNotFound,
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
        ERROR_SCAN_SUCCESS = ScanSuccess,
        ERROR_SCAN_DEVICE_NOT_REACHED = ScanDeviceUnreachable,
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
        MASHIFT = 32,
        FSHIFT = 16,
        MISHIFT = 0,
    }
}
