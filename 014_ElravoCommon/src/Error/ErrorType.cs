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
