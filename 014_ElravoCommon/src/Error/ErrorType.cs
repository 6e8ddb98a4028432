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

        #region Codes named by callers
        __IN_PROGRESS = 0xFE0012,
        A_GENERAL = 0xFE0013,
        AbendException = 0xFE0014,
        AccessDeniedError = 0xFE0015,
        AccessUnauthorized = 0xFE0016,
        AccountLock = 0xFE0017,
        ACENGSCAN_SCAN_COMPLETE = 0xFE0018,
        AcquireFtpServerAccessRight = 0xFE0019,
        AcrobatPathGetFailed = 0xFE001A,
        ADF_NO_PAPERS = 0xFE001B,
        ADK_ARGUMENT_IS_NULL = 0xFE001C,
        ADK_AUTHENTICATION_ERROR = 0xFE001D,
        ADK_COMMUNICATION_ERROR = 0xFE001E,
        ADK_DATA_CONTROL_INVALID_ARGUMENT = 0xFE001F,
        ADK_DEVICE_INVALID_ARGUMENT = 0xFE0020,
        ADK_FAX_SEND_PARAM_IS_INVALID = 0xFE0021,
        ADK_FAX_TX_CANCEL = 0xFE0022,
        ADK_FAX_TX_INTERNAL_ERROR = 0xFE0023,
        ADK_FAX_TX_NO_ERROR = 0xFE0024,
        ADK_FAX_TX_PARAMETER_NULL = 0xFE0025,
        ADK_INTERNAL_PARAM_ERROR = 0xFE0026,
        ADK_INVALID_PARAM = 0xFE0027,
        ADK_PRINT_AQUISITION_FAILED = 0xFE0028,
        ADK_PRINT_AQUISITION_REFUSED = 0xFE0029,
        ADK_PRINT_CANCEL = 0xFE002A,
        ADK_PRINT_END_FAILURE = 0xFE002B,
        ADK_PRINT_IN_PROGRESS = 0xFE002C,
        ADK_PRINT_OPERATION_PROHIBITED = 0xFE002D,
        ADK_PRINT_PARAM_ERROR = 0xFE002E,
        ADK_PRINT_UNSUPPORTED_OPERATION = 0xFE002F,
        ADK_QUERY2_ERR_BUSY = 0xFE0030,
        ADK_QUERY2_ERR_OTHER = 0xFE0031,
        ADK_QUERY2_ERR_PARAM = 0xFE0032,
        ADK_QUERY2_ERR_SERVICECREATESTATE = 0xFE0033,
        ADK_QUERY2_ERR_TIMEOUT = 0xFE0034,
        ADK_QUERY2_ERR_UNSUPPORTED = 0xFE0035,
        ADK_QUERY2_NO_ERR = 0xFE0036,
        ADK_RESULT_IS_NULL = 0xFE0037,
        ADK_RInterCancel = 0xFE0038,
        ADK_RInterProhibitOperation = 0xFE0039,
        AdkAuthUserAuthFailure = 0xFE003A,
        AdkCallbackError = 0xFE003B,
        AdkDataFaxCodecOpenError = 0xFE003C,
        AdkDataFaxFileFormatError = 0xFE003D,
        AdkDataFaxImageTransformError = 0xFE003E,
        AdkDataFaxInvalidState = 0xFE003F,
        AdkDataFaxNow = 0xFE0040,
        AdkDataFaxParamError = 0xFE0041,
        AdkDataFaxServerBusy = 0xFE0042,
        AdkDataFaxServerError = 0xFE0043,
        AdkDataFaxTargetNotFound = 0xFE0044,
        AdkDataFaxUnexpected = 0xFE0045,
        AdkDataPersonalDialAccessFailure = 0xFE0046,
        ADKDeviceInfoNull = 0xFE0047,
        AdkDevieAccessErrorFailure = 0xFE0048,
        AdkDiscoverNetworkNotAvailable = 0xFE0049,
        AdkDiscoveryStart = 0xFE004A,
        ADKError = 0xFE004B,
        adkFailed = 0xFE004C,
        ADKKPutGetImageArguDefect = 0xFE004D,
        AdkLibreryInternalParameterError = 0xFE004E,
        ADKNoResultGiven = 0xFE004F,
        ADKNotImplemented = 0xFE0050,
        ADKNotSupportedOperation = 0xFE0051,
        ADKOperationCanceled = 0xFE0052,
        ADKParamInvalidError = 0xFE0053,
        ADKPrintArguNullError = 0xFE0054,
        ADKPrintCanceledByUser = 0xFE0055,
        ADKPrintCommunicationError = 0xFE0056,
        ADKPrintError = 0xFE0057,
        ADKPrintInternalError = 0xFE0058,
        ADKPrintJobCanceled = 0xFE0059,
        ADKPrintPreparationFailed = 0xFE005A,
        ADKPrintServiceBusy = 0xFE005B,
        ADKPrintServicePending = 0xFE005C,
        ADKPrintStartError = 0xFE005D,
        ADKPrintTimeoutError = 0xFE005E,
        ADKQuery2DeviceBusy_Uip = 0xFE005F,
        ADKQuery2NotCredatedServiceReference_Uip = 0xFE0060,
        ADKQuery2WaitTimeoutReached_Uip = 0xFE0061,
        ADKQueryServiceExCreaterServiceQueryNotSupported_Uip = 0xFE0062,
        ADS_DEVICE_COPY_ERROR_CARTRIDGE_FAILURE = 0xFE0063,
        ADS_DEVICE_COPY_ERROR_COLOR_PRINTING_FAILURE_IN_BLACK_ONLY = 0xFE0064,
        ADS_DEVICE_COPY_ERROR_DONT_USE_COLOR_WITH_COLOR_INK_EMPTY = 0xFE0065,
        ADS_DEVICE_COPY_ERROR_INK_LEVEL_EMPTY = 0xFE0066,
        ADS_DEVICE_COPY_ERROR_INVALID_CARTRIDGES = 0xFE0067,
        ADS_DEVICE_COPY_ERROR_LID_ACTIVE = 0xFE0068,
        ADS_DEVICE_COPY_ERROR_MISSING_OR_MISMATCHED_MEDIA = 0xFE0069,
        ADS_DEVICE_COPY_ERROR_NO_PAPER = 0xFE006A,
        ADS_DEVICE_COPY_ERROR_NO_ROOM_FOR_PRINT_PAGE = 0xFE006B,
        ADS_DEVICE_COPY_ERROR_PAPER_JAM = 0xFE006C,
        ADS_DEVICE_ERROR_LID_ACTIVE = 0xFE006D,
        ADS_DEVICE_ERROR_MEMORY_FULL = 0xFE006E,
        ADS_DEVICE_ERROR_PAPER_JAM = 0xFE006F,
        ADS_DEVICE_SCAN_ERROR_ALLBLANK = 0xFE0070,
        ADS_DEVICE_SCAN_ERROR_AUTO_CARD_NOT_SENSING = 0xFE0071,
        ADS_DEVICE_SCAN_ERROR_AUTO_NOT_SENSING = 0xFE0072,
        ADS_DEVICE_SCAN_ERROR_BULKPOW_INSUFFICIENT = 0xFE0073,
        ADS_DEVICE_SCAN_ERROR_CARD_JAM = 0xFE0074,
        ADS_DEVICE_SCAN_ERROR_CARD_JAM_WITH_BUS_POWER = 0xFE0075,
        ADS_DEVICE_SCAN_ERROR_CARD_TRAY_CLOSED = 0xFE0076,
        ADS_DEVICE_SCAN_ERROR_CARD_TRAY_OPENED = 0xFE0077,
        ADS_DEVICE_SCAN_ERROR_CARDDOC = 0xFE0078,
        ADS_DEVICE_SCAN_ERROR_CC_STACKER_FULL = 0xFE0079,
        ADS_DEVICE_SCAN_ERROR_CONNECTION_FAILED = 0xFE007A,
        ADS_DEVICE_SCAN_ERROR_DEVICE_BUSY = 0xFE007B,
        ADS_DEVICE_SCAN_ERROR_DEVICE_CONNECTION = 0xFE007C,
        ADS_DEVICE_SCAN_ERROR_GENERIC_IMAGE_ERROR = 0xFE007D,
        ADS_DEVICE_SCAN_ERROR_IMPROPER_DUPLEX_DOCSIZE = 0xFE007E,
        ADS_DEVICE_SCAN_ERROR_LID_ACTIVE = 0xFE007F,
        ADS_DEVICE_SCAN_ERROR_MEMORY_FULL = 0xFE0080,
        ADS_DEVICE_SCAN_ERROR_NO_PAPER = 0xFE0081,
        ADS_DEVICE_SCAN_ERROR_NO_RESPONSE = 0xFE0082,
        ADS_DEVICE_SCAN_ERROR_NOT_CARDDOC = 0xFE0083,
        ADS_DEVICE_SCAN_ERROR_PAPER_JAM = 0xFE0084,
        ADS_DEVICE_SCAN_ERROR_PAPER_JAM_WITH_BUS_POWER = 0xFE0085,
        ADS_DEVICE_SCAN_ERROR_SHORT_DOC = 0xFE0086,
        ADS_DEVICE_SCAN_ERROR_TIMEOUT = 0xFE0087,
        ADS_DEVICE_SCAN_ERROR_TOOMUCHDOC_IN_YOUDOU_TRAY = 0xFE0088,
        ADS_DEVICE_SCAN_ERROR_UNSUPPORTED_PARAMETER = 0xFE0089,
        AlreadyBeginningScanError = 0xFE008A,
        AlreadyBeginningScanJamError = 0xFE008B,
        AlreadyExists = 0xFE008C,
        APP_PARAM_ERROR = 0xFE008D,
        AppActionCanceledByUser = 0xFE008E,
        APPCONTROL_OPEN_BY_APP_ERROR_APP_NOT_EXISTS = 0xFE008F,
        AppErrorNone = 0xFE0090,
        AppGeneralInternalError = 0xFE0091,
        APPLICATION_DANE_NOT_INSTALLED = 0xFE0092,
        APPLICATION_DANE_READONLY_PASSWORD = 0xFE0093,
        APPLICATION_DANE_READONLY_PASSWORD_WRONG = 0xFE0094,
        APPLICATION_DANE_WORD_PASSWORD_WRONG = 0xFE0095,
        APPLICATION_VOLUME_COMPLETE = 0xFE0096,
        APPLICATION_VOLUME_NO_AVAILABLE_FILE_NAME = 0xFE0097,
        APPLICATION_VOLUME_NOW_IN_PROGRESS = 0xFE0098,
        APPLICATION_VOLUME_PAGE_LIMIT = 0xFE0099,
        APPLICATION_VOLUME_TRANSCODE_FAILURE = 0xFE009A,
        ApplicationNotExists = 0xFE009B,
        AppOpen_NoApp = 0xFE009C,
        ArgIsNull = 0xFE009D,
        AuthError = 0xFE009E,
        AutoSeparationWithoutDiscardBlankPage = 0xFE009F,
        AzureAuthenticationCancel = 0xFE00A0,
        AzureAuthenticationError = 0xFE00A1,
        AzureFileNameError = 0xFE00A2,
        AzureFileNotCreated = 0xFE00A3,
        AzureNotEnoughCapacityError = 0xFE00A4,
        AzureProxyAuthenticationError = 0xFE00A5,
        AzureRejected = 0xFE00A6,
        BadRequest = 0xFE00A7,
        BaseFuncFunctions_FailedAssociating = 0xFE00A8,
        BaseFuncFunctions_Inactivated = 0xFE00A9,
        BasicIsUnlocked = 0xFE00AA,
        BF_CANCEL_BEFORE_PRINT_ERR_CODE = 0xFE00AB,
        BF_CANCEL_ERR_CODE = 0xFE00AC,
        BFR_ERROR_CONNECT_AUTHENTICATIONN_TO_DEVICE_FAILER = 0xFE00AD,
        BFR_ERROR_SCANED_DOCUMENT_IS_INAPPROPRIATE = 0xFE00AE,
        BigDataError = 0xFE00AF,
        BlankPageAreNotImported = 0xFE00B0,
        BocProvider_Err_IntegratedAuthenticationUnavailable = 0xFE00B1,
        BocProvider_Err_NetworkFailed = 0xFE00B2,
        BocProvider_Err_UnknownInternal = 0xFE00B3,
        BocProvider_Success = 0xFE00B4,
        BocProvider_Unknown_Internal = 0xFE00B5,
        BocProvider_Unknown_NetworkFailed = 0xFE00B6,
        BothSettingError = 0xFE00B7,
        CA_RESULT_CONNECTION_FAILED_ERROR = 0xFE00B8,
        CA_RESULT_DEVICE_CONNECTION_ERROR = 0xFE00B9,
        CA_RESULT_NO_RESPONSE_ERROR = 0xFE00BA,
        CallerError = 0xFE00BB,
        CanBlackOnly = 0xFE00BC,
        Cancel = 0xFE00BD,
        Canceled = 0xFE00BE,
        CANCELLED_BY_USER = 0xFE00BF,
        CANNOT_CONNECT_TO_DESTINATION_HOST_NOT_FOUND = 0xFE00C0,
        CANNOTCONNECT_DESTINATION = 0xFE00C1,
        CannotDetectCartridge = 0xFE00C2,
        CannotDetectInk = 0xFE00C3,
        CanNotOpenExcel_PasswordProtected = 0xFE00C4,
        CanNotOpenExcel_PasswordRequired = 0xFE00C5,
        CanNotOpenExcelFile = 0xFE00C6,
        CannotOpenPasswordProtectFile = 0xFE00C7,
        CanNotOpenPdf_PasswordProtected = 0xFE00C8,
        CanNotOpenPdf_PasswordRequired = 0xFE00C9,
        CanNotOpenPdfFile = 0xFE00CA,
        CanNotPrintPdf_NotPermitted = 0xFE00CB,
        CannotSetOutputDirectory = 0xFE00CC,
        CantFindSerioJobStatus = 0xFE00CD,
        CAP_ERROR_GETTING_CAPABILITY_FOR_SCAN_CANNOT_RETRIEVE = 0xFE00CE,
        CcCounterToMuchCc = 0xFE00CF,
        CHECKFILENAME_ERROR = 0xFE00D0,
        CloseCardTrayNotice = 0xFE00D1,
        Cloud_Trace_Code = 0xFE00D2,
        CloudFileLoad = 0xFE00D3,
        Common = 0xFE00D4,
        COMMON_OK = 0xFE00D5,
        COMMON_OK_STILL_IN_PROGRESS = 0xFE00D6,
        CommunicationError = 0xFE00D7,
        Completed = 0xFE00D8,
        CompositeFileNotFound = 0xFE00D9,
        CONNECTION_ERR_AUTHENTICATION_FAILED = 0xFE00DA,
        CONNECTION_ERR_BRIDGE_CLIENT_ERR = 0xFE00DB,
        CONNECTION_ERR_BRIDGE_SERVER_ERR = 0xFE00DC,
        CONNECTION_ERR_NO_HIT = 0xFE00DD,
        CONNECTION_ERR_NOT_FOUND = 0xFE00DE,
        CONNECTION_ERR_TOKEN_NOT_FOUND = 0xFE00DF,
        CONNECTION_ERR_UNKNOWN = 0xFE00E0,
        CONNECTION_OK = 0xFE00E1,
        ConnectionDeviceConnectingGetPrintCapabilityParseError = 0xFE00E2,
        ConnectionError = 0xFE00E3,
        connectionLimitReached = 0xFE00E4,
        contentNotFound = 0xFE00E5,
        ConvertedFileInvalid = 0xFE00E6,
        ConvertFailed = 0xFE00E7,
        ConvertFileFailed = 0xFE00E8,
        ConvertFileOpenFolderSelectCancel = 0xFE00E9,
        ConvertingFailed = 0xFE00EA,
        Copy_DeviceRetryRequired = 0xFE00EB,
        Copy_GenericOffline = 0xFE00EC,
        Copy_JobRetMemoryOver = 0xFE00ED,
        Copy_MachineStatus_withBlackOnlyMode = 0xFE00EE,
        Copy_SessionClosedByOthers = 0xFE00EF,
        CopyCanceledDuringPrint = 0xFE00F0,
        CopyCannotComplete = 0xFE00F1,
        CopyCapabilityCreationFailed = 0xFE00F2,
        CopyCapabilityFailed = 0xFE00F3,
        CopyErrorOnFBServer = 0xFE00F4,
        CopyJobCanceled = 0xFE00F5,
        CopyMemoryFullError = 0xFE00F6,
        CopyNoError = 0xFE00F7,
        CopyNoPaperError = 0xFE00F8,
        CopyPaperJamError = 0xFE00F9,
        CopyRunningInVM = 0xFE00FA,
        CopyScanHardwareError = 0xFE00FB,
        CopyViewerIsRunning = 0xFE00FC,
        CORE_OPERATION_IS_CANCELLED = 0xFE00FD,
        CORE_SETUP_SEPARATION_SETTING = 0xFE00FE,
        CoreIllgalStatus = 0xFE00FF,
        CoreInvalidArgument = 0xFE0100,
        CoreInvalidDeviceData = 0xFE0101,
        CoreInvalidParameter = 0xFE0102,
        CoreNullReference = 0xFE0103,
        CoreSharePointServerProcessCanceled = 0xFE0104,
        CoverOpenError = 0xFE0105,
        CsdkConvertFailed = 0xFE0106,
        CSDKError = 0xFE0107,
        DATACONTROL_UNKNOWN = 0xFE0108,
        DataControlFunctions_Aborted = 0xFE0109,
        DataControlFunctions_None = 0xFE010A,
        DataControlFunctions_ProhibitOperation = 0xFE010B,
        DataControlNullArgument = 0xFE010C,
        dataControlPrinting = 0xFE010D,
        DataIsCorrupt = 0xFE010E,
        DEFAULT = 0xFE010F,
        DestinationSpaceNotEnough = 0xFE0110,
        DEV_AUTHENTICATION_ERROR_FROM_DEVICE = 0xFE0111,
        DEV_CONNECT_AUTHENTICATIONN_TO_DEVICE_FAILER = 0xFE0112,
        DEV_ERROR_NO_DOCUMENT = 0xFE0113,
        DEV_ERROR_NO_DOCUMENT_SUPPLIED_FROM_ADF_AND_ADF_NOT_TRIGGERED = 0xFE0114,
        DEV_WARNING_MULTIPLE_DOCUMENTS_SUPPLIED_FROM_ADF = 0xFE0115,
        DevelopCompleted = 0xFE0116,
        DEVICE_NOT_SUPPORT_SEPARATION = 0xFE0117,
        DEVICE_SEARCHER_PARAM_NULL = 0xFE0118,
        DEVICE_UPDATE_CAPABILITY_ERROR = 0xFE0119,
        DeviceFailure = 0xFE011A,
        DeviceFailureJammed = 0xFE011B,
        DeviceIsBusy = 0xFE011C,
        DeviceNullArgument = 0xFE011D,
        DeviceTimeoutFailure = 0xFE011E,
        DOCUMENT_SAVE_INTERRUPTED = 0xFE011F,
        DocumentConvert_EncryptFile = 0xFE0120,
        DocumentConvert_FileSizeExceedError = 0xFE0121,
        DocumentConvert_PageExceedError = 0xFE0122,
        DualInterfacePaperJamError = 0xFE0123,
        duplicatedOperation = 0xFE0124,
        E_SP_ADAL_ERROR = 0xFE0125,
        E_SP_AUTHENTICATION_MODE = 0xFE0126,
        E_SP_CANCEL_FAIL = 0xFE0127,
        E_SP_DIRECTORY_NOT_FOUND = 0xFE0128,
        E_SP_FORMDIGESTVALUE_EXPIRED = 0xFE0129,
        E_SP_HASH_CHECKSUM_FAIL = 0xFE012A,
        E_SP_INVALID_CREDENTIAL = 0xFE012B,
        E_SP_INVALID_SID = 0xFE012C,
        E_SP_INVALID_URL = 0xFE012D,
        E_SP_IO_ERROR = 0xFE012E,
        E_SP_LOCATION_NOT_VALID = 0xFE012F,
        E_SP_LOGIN_FAIL = 0xFE0130,
        E_SP_REQUEST_FAILURE = 0xFE0131,
        E_SP_SERVER_ERROR = 0xFE0132,
        E_SP_SERVER_FULL = 0xFE0133,
        E_SP_UNDEFINED = 0xFE0134,
        E_SP_UPLOAD_CANCEL = 0xFE0135,
        E_SP_UPLOAD_HASH_CHECKSUM_FAIL = 0xFE0136,
        EBS0048 = 0xFE0137,
        EBS0051 = 0xFE0138,
        EBS0063 = 0xFE0139,
        EDA0005 = 0xFE013A,
        EDA0006 = 0xFE013B,
        EDA0163 = 0xFE013C,
        EDA0164 = 0xFE013D,
        EDA0809 = 0xFE013E,
        EditorSuccess = 0xFE013F,
        Element = 0xFE0140,
        ELRAVO_ADK_INVALID_PARAM = 0xFE0141,
        ELRAVO_ADK_UNKNOWN_PARAM = 0xFE0142,
        ELRAVO_ADMINISTRATOR_PERMISSION_NONE = 0xFE0143,
        ELRAVO_CANCEL_ERROR_ADK_UNEXECUTED = 0xFE0144,
        ELRAVO_CANCEL_ERROR_PRN_OFFLINE = 0xFE0145,
        ELRAVO_CIF_DOCUMENT_ERR_DATE_CERTIFICATE = 0xFE0146,
        ELRAVO_CIF_DOCUMENT_ERR_INVALID_CERTIFICATE = 0xFE0147,
        ELRAVO_CIF_DOCUMENT_WARN_DRM = 0xFE0148,
        ELRAVO_CIF_SUCCESS = 0xFE0149,
        ELRAVO_CORE_E_ADK_DC_BUSY = 0xFE014A,
        ELRAVO_CORE_E_ADK_DC_DEVICE_DOOR_OPEN_ERROR = 0xFE014B,
        ELRAVO_CORE_E_ADK_DC_DEVICE_HOLD_ERROR = 0xFE014C,
        ELRAVO_CORE_E_ADK_DC_DEVICE_INACTIVE = 0xFE014D,
        ELRAVO_CORE_E_ADK_DC_DEVICE_JAM_ERROR = 0xFE014E,
        ELRAVO_CORE_E_ADK_DC_DEVICE_LOW_TONER_ERROR = 0xFE014F,
        ELRAVO_CORE_E_ADK_DC_DEVICE_OUTPUT_TRAY_ERROR = 0xFE0150,
        ELRAVO_CORE_E_ADK_DC_DEVICE_POWER_OFF_ERROR = 0xFE0151,
        ELRAVO_CORE_E_ADK_DC_DEVICE_SERVICE_CALL_ERROR = 0xFE0152,
        ELRAVO_CORE_E_ADK_DC_DEVICE_SUPPLY_TRAY_ERROR = 0xFE0153,
        ELRAVO_CORE_E_ADK_DC_INTERNAL_ERROR = 0xFE0154,
        ELRAVO_CORE_E_ADK_DC_NOT_EXIST_SCANNER = 0xFE0155,
        ELRAVO_CORE_E_ADK_DC_PARAMETER_ERROR = 0xFE0156,
        ELRAVO_CORE_E_SUCCESS = 0xFE0157,
        ELRAVO_CORE_NOT_AN_ERROR = 0xFE0158,
        ELRAVO_CORE_NOT_CALLED_WAITFORREADY = 0xFE0159,
        ELRAVO_DEVICE_INVALID_PASSWORD = 0xFE015A,
        ELRAVO_FIRMWARE_COMMON_ERROR = 0xFE015B,
        ELRAVO_FIRMWARE_CONNECTION_ERROR = 0xFE015C,
        ELRAVO_FIRMWARE_NO_INTERNET_CONNECTION = 0xFE015D,
        ELRAVO_INCOMPATIBLE_FUX = 0xFE015E,
        ELRAVO_INVALID_DEVICE_CERTIFICATE = 0xFE015F,
        ELRAVO_INVALID_DEVICE_SIGNATURE = 0xFE0160,
        ELRAVO_INVALID_SETUPDATA = 0xFE0161,
        ELRAVO_NEWER_FIRMWARE_VERSION_EXIST = 0xFE0162,
        ELRAVO_NO_DEVICE_CERTIFICATE = 0xFE0163,
        ELRAVO_NO_FIRMWARE_UPDATE_AVAILABLE = 0xFE0164,
        ELRAVO_OK = 0xFE0165,
        ELRAVO_OPERATION_FINISH_ABSOLUTE = 0xFE0166,
        ELRAVO_OTHER_ERROR = 0xFE0167,
        ElravoCore_Analysis_ErrorLog = 0xFE0168,
        ElravoCore_Analysis_InvalidExceptionCode = 0xFE0169,
        ElravoCore_BarcodeAnalyzer_NotValidBinary = 0xFE016A,
        ElravoCore_Closet_AbortStatus = 0xFE016B,
        ElravoCore_Closet_CheckSum = 0xFE016C,
        ElravoCore_Closet_Client = 0xFE016D,
        ElravoCore_Closet_Command = 0xFE016E,
        ElravoCore_Closet_Connect = 0xFE016F,
        ElravoCore_Closet_DeviceInfo = 0xFE0170,
        ElravoCore_Closet_ErrorCloseRequest = 0xFE0171,
        ElravoCore_Closet_Init = 0xFE0172,
        ElravoCore_Closet_InvalidFrame = 0xFE0173,
        ElravoCore_Closet_InvalidUrl = 0xFE0174,
        ElravoCore_Closet_JsonParsing = 0xFE0175,
        ElravoCore_Closet_ModelName = 0xFE0176,
        ElravoCore_Closet_NetworkRouting = 0xFE0177,
        ElravoCore_Closet_OpenDate = 0xFE0178,
        ElravoCore_Closet_OpenFail = 0xFE0179,
        ElravoCore_Closet_Request = 0xFE017A,
        ElravoCore_Closet_ResetFail = 0xFE017B,
        ElravoCore_Closet_Response = 0xFE017C,
        ElravoCore_Closet_Server = 0xFE017D,
        ElravoCore_Closet_UnknownError = 0xFE017E,
        ElravoCore_Common_ArgumentExceptionError = 0xFE017F,
        ElravoCore_Common_ArgumentNullExceptionError = 0xFE0180,
        ElravoCore_Common_NullExceptionError = 0xFE0181,
        ElravoCore_Common_NullReferenceError = 0xFE0182,
        ElravoCore_Common_ObjectDisposedExceptionError = 0xFE0183,
        ElravoCore_DataStraming_InvalidExceptionCode = 0xFE0184,
        ElravoCore_EventCoupon_InvalidCLKLID = 0xFE0185,
        ElravoCore_EventCoupon_InvalidFileInfo = 0xFE0186,
        ElravoCore_EventCoupon_LogicError_InvalidCLKLID = 0xFE0187,
        ElravoCore_EventCoupon_NullReferenceException = 0xFE0188,
        ElravoCore_EventHistory_FileLoadFail = 0xFE0189,
        ElravoCore_Fid_DownloadFail = 0xFE018A,
        ElravoCore_FileCommand_Error = 0xFE018B,
        ElravoCore_FileCommand_Invalid_FileSize = 0xFE018C,
        ElravoCore_FileCommand_OtaServer_Error = 0xFE018D,
        ElravoCore_FileCommand_Status_Error = 0xFE018E,
        ElravoCore_Fs_AccessDenied = 0xFE018F,
        ElravoCore_Fs_BlockHashCheckFail = 0xFE0190,
        ElravoCore_Fs_CopyFail = 0xFE0191,
        ElravoCore_Fs_CreateDirectoryFail = 0xFE0192,
        ElravoCore_Fs_DecodingBinaryInvalid = 0xFE0193,
        ElravoCore_Fs_DeleteFail = 0xFE0194,
        ElravoCore_Fs_DiskFull = 0xFE0195,
        ElravoCore_Fs_FileSizeInvalid = 0xFE0196,
        ElravoCore_Fs_InitFail = 0xFE0197,
        ElravoCore_Fs_InvalidFormat = 0xFE0198,
        ElravoCore_Fs_InvalidPath = 0xFE0199,
        ElravoCore_Fs_LoadFail = 0xFE019A,
        ElravoCore_Fs_MoveFail = 0xFE019B,
        ElravoCore_Fs_RenameFail = 0xFE019C,
        ElravoCore_Gps_DiffDeviceProviderTime_1_Min = 0xFE019D,
        ElravoCore_Gps_DiffDeviceTime_1_Min = 0xFE019E,
        ElravoCore_Gps_DiffGpsgpsTime_5_Min = 0xFE019F,
        ElravoCore_Gps_DiffGpsServerTime_1_Min = 0xFE01A0,
        ElravoCore_Gps_DiffProviderGpsTime_10_Min = 0xFE01A1,
        ElravoCore_Gps_DiffProviderGpsTime_5_Min = 0xFE01A2,
        ElravoCore_Gps_DiffProviderServerTime_10_Min = 0xFE01A3,
        ElravoCore_Gps_DiffProviderTimer_1_Min = 0xFE01A4,
        ElravoCore_Gps_DiffServerTime_10_Min = 0xFE01A5,
        ElravoCore_Gps_DiffTimeout_10_Min = 0xFE01A6,
        ElravoCore_Gps_DiffTimer_1_Min = 0xFE01A7,
        ElravoCore_Gps_GpsDisconnected = 0xFE01A8,
        ElravoCore_Gps_LocationProviderDisable = 0xFE01A9,
        ElravoCore_Gps_LocationProviderError = 0xFE01AA,
        ElravoCore_Mas_MA_LicenseExpired = 0xFE01AB,
        ElravoCore_Mas_MASession_QueueFull = 0xFE01AC,
        ElravoCore_Mas_MASession_ReceiveRequestFail = 0xFE01AD,
        ElravoCore_Mas_MASessionSocket_ConnectFail = 0xFE01AE,
        ElravoCore_Mas_MASessionSocket_CreateFail = 0xFE01AF,
        ElravoCore_Mas_MASessionSocket_OpenFail = 0xFE01B0,
        ElravoCore_Mas_MasterSetDone = 0xFE01B1,
        ElravoCore_Mas_MDMConfig_EmptyPacketData = 0xFE01B2,
        ElravoCore_Mas_MDMConfig_InitFail = 0xFE01B3,
        ElravoCore_Mas_MDMConfig_LoadFromDB = 0xFE01B4,
        ElravoCore_Mas_MDMConfig_OtaSpace = 0xFE01B5,
        ElravoCore_Mas_MDMConfig_ParserFail = 0xFE01B6,
        ElravoCore_Mas_MDMLic_LockedByAnotherProcess = 0xFE01B7,
        ElravoCore_Mas_MDMLic_ParserFail = 0xFE01B8,
        ElravoCore_MAS_Module_Restoring_Backup = 0xFE01B9,
        ElravoCore_MAS_Module_Restoring_Main = 0xFE01BA,
        ElravoCore_Mcm_AhnCloseSuccessTimeout = 0xFE01BB,
        ElravoCore_Mcm_AhnOpenSuccessTimeout = 0xFE01BC,
        ElravoCore_Mcm_AppRunningStatusError = 0xFE01BD,
        ElravoCore_Mcm_CloseAppBlockFailNotCloseStatus = 0xFE01BE,
        ElravoCore_Mcm_CloseAppFailStatusError = 0xFE01BF,
        ElravoCore_Mcm_CloseAppFailTimeout = 0xFE01C0,
        ElravoCore_Mcm_CloseAppSuccessTimeout = 0xFE01C1,
        ElravoCore_Mcm_ControlDependsIsInvalid = 0xFE01C2,
        ElravoCore_Mcm_FileDownloadSuccessTimeout = 0xFE01C3,
        ElravoCore_Mcm_FileUploadFail = 0xFE01C4,
        ElravoCore_Mcm_FileUploadSuccessTimeout = 0xFE01C5,
        ElravoCore_Mcm_NeedInstallDriver = 0xFE01C6,
        ElravoCore_Mcm_OpenAppFailStatusError = 0xFE01C7,
        ElravoCore_Mcm_OpenAppFailTimeout = 0xFE01C8,
        ElravoCore_Mcm_OpenAppSuccessTimeout = 0xFE01C9,
        ElravoCore_Mcm_PathIsEmptyWhenScreeshot = 0xFE01CA,
        ElravoCore_Mcm_ResizeBlockFailSizeOver = 0xFE01CB,
        ElravoCore_Mdm_ConnectFail = 0xFE01CC,
        ElravoCore_Mdm_HashCheckFail = 0xFE01CD,
        ElravoCore_Mdm_InitFail = 0xFE01CE,
        ElravoCore_Mdm_InvalidParameter = 0xFE01CF,
        ElravoCore_Mdm_InvalidPath = 0xFE01D0,
        ElravoCore_Mdm_RequestFail = 0xFE01D1,
        ElravoCore_Mdm_ResponseTimeout = 0xFE01D2,
        ElravoCore_Mdm_UnknownError = 0xFE01D3,
        ElravoCore_MetaData_DesignChart = 0xFE01D4,
        ElravoCore_MetaData_Device = 0xFE01D5,
        ElravoCore_MetaData_Empty = 0xFE01D6,
        ElravoCore_MetaData_NetworkChange = 0xFE01D7,
        ElravoCore_Mma_AlreadyEnabled = 0xFE01D8,
        ElravoCore_Mma_EnableGetPortNumberFail = 0xFE01D9,
        ElravoCore_Mml_Coordinate = 0xFE01DA,
        ElravoCore_Mml_DeviceOperating = 0xFE01DB,
        ElravoCore_Mml_DevStatusCookieError = 0xFE01DC,
        ElravoCore_Mml_FileListReturnNull = 0xFE01DD,
        ElravoCore_Mml_FileLoadCompleteTimeout = 0xFE01DE,
        ElravoCore_Mml_FileLoading_Busy = 0xFE01DF,
        ElravoCore_Mml_FileLoadStartFail = 0xFE01E0,
        ElravoCore_Mml_FileSendAlreadyStarted = 0xFE01E1,
        ElravoCore_Mml_GalleryFileListChanged = 0xFE01E2,
        ElravoCore_Mml_GetHistoryFileInfoFail = 0xFE01E3,
        ElravoCore_Mml_GetIpAddressFail = 0xFE01E4,
        ElravoCore_Mml_HistoryFileUploadAlreadyStarted = 0xFE01E5,
        ElravoCore_Mml_HistoryFileUploadCompleteTimeout = 0xFE01E6,
        ElravoCore_Mml_HistoryFileUploading_Busy = 0xFE01E7,
        ElravoCore_Mml_HistoryFileUploadStartFail = 0xFE01E8,
        ElravoCore_Mml_InternalDisk_Full = 0xFE01E9,
        ElravoCore_Mml_InvalidParameter = 0xFE01EA,
        ElravoCore_Mml_InvalidScreenshotPath = 0xFE01EB,
        ElravoCore_Mml_MdmAuthIdAuthFail = 0xFE01EC,
        ElravoCore_Mml_MdmAuthIdAuthFail_AuthInfoNone = 0xFE01ED,
        ElravoCore_Mml_MdmAuthIdAuthFail_DigestError = 0xFE01EE,
        ElravoCore_Mml_MdmAuthIdAuthFail_NonceError = 0xFE01EF,
        ElravoCore_Mml_MdmAuthIdAuthFail_SessionError = 0xFE01F0,
        ElravoCore_Mml_MdmAuthIdAuthFail_StatusError = 0xFE01F1,
        ElravoCore_Mml_MdmAuthIdAuthFail_UserNameError = 0xFE01F2,
        ElravoCore_Mml_MdmSessionInfoIsNull = 0xFE01F3,
        ElravoCore_Mml_MirroringAlreadyStarted = 0xFE01F4,
        ElravoCore_Mml_MirroringEndFail = 0xFE01F5,
        ElravoCore_Mml_MirroringInit_Busy = 0xFE01F6,
        ElravoCore_Mml_MirroringSendingAudio_Busy = 0xFE01F7,
        ElravoCore_Mml_MirroringSessionId_Busy = 0xFE01F8,
        ElravoCore_Mml_MirroringStartFail = 0xFE01F9,
        ElravoCore_Mml_MirroringType_Busy = 0xFE01FA,
        ElravoCore_Mml_NetworkDisconnect_Ethernet = 0xFE01FB,
        ElravoCore_Mml_NetworkDisconnect_Wifi = 0xFE01FC,
        ElravoCore_Mml_NetworkInvalidIpAddress = 0xFE01FD,
        ElravoCore_Mml_NetworkRequestFail = 0xFE01FE,
        ElravoCore_Mml_NetworkRequestFail_AuthFailed = 0xFE01FF,
        ElravoCore_Mml_NetworkRequestFail_ChangeSession = 0xFE0200,
        ElravoCore_Mml_NetworkSwitching_Busy = 0xFE0201,
        ElravoCore_Mml_NetworkSwitchingCompleteTimeout_Ethernet = 0xFE0202,
        ElravoCore_Mml_NetworkSwitchingCompleteTimeout_Wifi = 0xFE0203,
        ElravoCore_Mml_NetworkSwitchingStartFail_Ethernet = 0xFE0204,
        ElravoCore_Mml_NetworkSwitchingStartFail_Wifi = 0xFE0205,
        ElravoCore_Mml_NoConnectionToNetwork = 0xFE0206,
        ElravoCore_Mml_NotSendMdmStatusFromMnc = 0xFE0207,
        ElravoCore_Mml_Screenshot_Busy = 0xFE0208,
        ElravoCore_Mml_ScreenshotCompleteTimeout = 0xFE0209,
        ElravoCore_Mml_ScreenshotFail = 0xFE020A,
        ElravoCore_Mml_SkipNetworkChange_Ethernet = 0xFE020B,
        ElravoCore_Mml_SwitchingNetworkStatus_Busy = 0xFE020C,
        ElravoCore_Mml_SwitchingStartFail_Dongle = 0xFE020D,
        ElravoCore_Mml_SwitchingStatus_Busy = 0xFE020E,
        ElravoCore_Mml_SwitchToLte_Timeout = 0xFE020F,
        ElravoCore_Mml_TimeoutMdmStatusFromMnc = 0xFE0210,
        ElravoCore_Mos_SequenceIdIsEmpty = 0xFE0211,
        ElravoCore_OmaDM_Package_Empty = 0xFE0212,
        ElravoCore_OmaDM_Package_ErrorNotFoundElement = 0xFE0213,
        ElravoCore_OmaDM_Session_Status_NOTFOUND = 0xFE0214,
        ElravoCore_Pfs_BlockHashCheckFail = 0xFE0215,
        ElravoCore_Pfs_DecodingBinaryInvalid = 0xFE0216,
        ElravoCore_Pfs_EncryptedFileLoadFail = 0xFE0217,
        ElravoCore_Pfs_FileNotFound = 0xFE0218,
        ElravoCore_Pfs_FileSizeInvalid = 0xFE0219,
        ElravoCore_Pfs_InvalidPath = 0xFE021A,
        ElravoCore_Pfs_OpenStreamFail = 0xFE021B,
        ElravoCore_Pfs_PatchFail = 0xFE021C,
        ElravoCore_Pfs_ReadFail = 0xFE021D,
        ElravoCore_Pfs_StreamReadFail = 0xFE021E,
        ElravoCore_Pfs_StreamWriteFail = 0xFE021F,
        ElravoCore_Pfs_WriteFail = 0xFE0220,
        ElravoCore_QOS_CannotStart = 0xFE0221,
        ElravoCore_QOS_InvalidApi = 0xFE0222,
        ElravoCore_QOS_MappingDevieTime = 0xFE0223,
        ElravoCore_QOS_Pending = 0xFE0224,
        ElravoCore_QOS_Request_BadRequest = 0xFE0225,
        ElravoCore_QOS_Request_CacheControl_preCheckInvalid = 0xFE0226,
        ElravoCore_QOS_Request_NetWorkError = 0xFE0227,
        ElravoCore_QOS_Request_SameRequest = 0xFE0228,
        ElravoCore_QOS_Request_Timeout = 0xFE0229,
        ElravoCore_QOS_Request_unknownError = 0xFE022A,
        ElravoCore_QOS_ResponseData_AndroidModel_Null = 0xFE022B,
        ElravoCore_QOS_ResponseData_AreaStatus_Not = 0xFE022C,
        ElravoCore_QOS_ResponseData_DefaultBoard_Null = 0xFE022D,
        ElravoCore_QOS_ResponseData_ElapsTime_Not = 0xFE022E,
        ElravoCore_QOS_ResponseData_Etc_DataFail = 0xFE022F,
        ElravoCore_QOS_ResponseData_Main_DataFail = 0xFE0230,
        ElravoCore_QOS_ResponseData_Null = 0xFE0231,
        ElravoCore_QOS_ResponseData_Null_ETC_Null = 0xFE0232,
        ElravoCore_QOS_UnknownError = 0xFE0233,
        ElravoCore_Report_AutoDelay = 0xFE0234,
        ElravoCore_Report_DROffset = 0xFE0235,
        ElravoCore_Report_EndOfA = 0xFE0236,
        ElravoCore_Report_EndOfW = 0xFE0237,
        ElravoCore_Report_InvalidFormatID = 0xFE0238,
        ElravoCore_Report_InvalidHMSTime = 0xFE0239,
        ElravoCore_Report_InvalidID = 0xFE023A,
        ElravoCore_Report_InvalidIDData = 0xFE023B,
        ElravoCore_Report_InvalidLength = 0xFE023C,
        ElravoCore_Report_InvalidLID = 0xFE023D,
        ElravoCore_Report_InvalidLineNumber = 0xFE023E,
        ElravoCore_Report_InvalidMode = 0xFE023F,
        ElravoCore_Report_InvalidName = 0xFE0240,
        ElravoCore_Report_InvalidOffset = 0xFE0241,
        ElravoCore_Report_InvalidPacket = 0xFE0242,
        ElravoCore_Report_InvalidPacketSize = 0xFE0243,
        ElravoCore_Report_InvalidParameter = 0xFE0244,
        ElravoCore_Report_InvalidPosition = 0xFE0245,
        ElravoCore_Report_InvalidPositionID = 0xFE0246,
        ElravoCore_Report_LIDZero = 0xFE0247,
        ElravoCore_Report_LineProtocolPacketNull = 0xFE0248,
        ElravoCore_Report_OutOfRange = 0xFE0249,
        ElravoCore_Report_STIDZero = 0xFE024A,
        ElravoCore_Report_UnknownError = 0xFE024B,
        ElravoCore_Rest_BadRequest = 0xFE024C,
        ElravoCore_Rest_DecodingSemanticFail = 0xFE024D,
        ElravoCore_Rest_DecodingSyntaxFail = 0xFE024E,
        ElravoCore_Rest_DoneDownloadFail = 0xFE024F,
        ElravoCore_Rest_DoneUploadLogNotRunning = 0xFE0250,
        ElravoCore_Rest_DoneUploadProcessError = 0xFE0251,
        ElravoCore_Rest_EncodingFail = 0xFE0252,
        ElravoCore_Rest_FileBodyEncodingFail = 0xFE0253,
        ElravoCore_Rest_FileBodyPutRequestBadRequest = 0xFE0254,
        ElravoCore_Rest_FileBodyPutRequestBadRequest_SessionExpired = 0xFE0255,
        ElravoCore_Rest_FileBodyPutRequestBufferflowFail = 0xFE0256,
        ElravoCore_Rest_FileBodyPutRequestError = 0xFE0257,
        ElravoCore_Rest_FileBodyPutRequestError_Cancel = 0xFE0258,
        ElravoCore_Rest_FileBodyPutRequestError_InvalidRange = 0xFE0259,
        ElravoCore_Rest_FileBodyPutRequestFail = 0xFE025A,
        ElravoCore_Rest_FileBodyPutRequestRunningTimeout = 0xFE025B,
        ElravoCore_Rest_FileBodyPutRequestTypeInvalid = 0xFE025C,
        ElravoCore_Rest_GetRequestS3findIPAddDNSFail = 0xFE025D,
        ElravoCore_Rest_GetRequestS3IpExpireFail = 0xFE025E,
        ElravoCore_Rest_InvalidApplicationVersion = 0xFE025F,
        ElravoCore_Rest_InvalidAppPackage = 0xFE0260,
        ElravoCore_Rest_InvalidParameter = 0xFE0261,
        ElravoCore_Rest_InvalidUpdateScenario = 0xFE0262,
        ElravoCore_Rest_InvalidValue_Checksum = 0xFE0263,
        ElravoCore_Rest_InvalidValue_Checksum_File = 0xFE0264,
        ElravoCore_Rest_InvalidValue_Checksum_Md5 = 0xFE0265,
        ElravoCore_Rest_InvalidValue_ContentLength = 0xFE0266,
        ElravoCore_Rest_InvalidValue_ContentRange = 0xFE0267,
        ElravoCore_Rest_InvalidValue_DeviceKey = 0xFE0268,
        ElravoCore_Rest_InvalidValue_DeviceKeyEncryption = 0xFE0269,
        ElravoCore_Rest_InvalidValue_DeviceKeyLength = 0xFE026A,
        ElravoCore_Rest_InvalidValue_DeviceKeyType = 0xFE026B,
        ElravoCore_Rest_InvalidValue_FileType = 0xFE026C,
        ElravoCore_Rest_InvalidValue_Token = 0xFE026D,
        ElravoCore_Rest_InvalidValue_TokenExpired = 0xFE026E,
        ElravoCore_Rest_MethodNotAllowed = 0xFE026F,
        ElravoCore_Rest_NotFound = 0xFE0270,
        ElravoCore_Rest_OtaConnectionError = 0xFE0271,
        ElravoCore_Rest_Processing = 0xFE0272,
        ElravoCore_Rest_ProcessingDone = 0xFE0273,
        ElravoCore_Rest_ProcessingEnqueuedDone = 0xFE0274,
        ElravoCore_Rest_ProcessingEnqueuedFail = 0xFE0275,
        ElravoCore_Rest_ProcessingEnqueuing = 0xFE0276,
        ElravoCore_Rest_ProcessingFail = 0xFE0277,
        ElravoCore_Rest_ProcessingMoving = 0xFE0278,
        ElravoCore_Rest_ProcessingReleasing = 0xFE0279,
        ElravoCore_Rest_UpdateApplicationFail_InvalidPackageSize = 0xFE027A,
        ElravoCore_Rest_UpdateApplicationFail_NotExistFile = 0xFE027B,
        ElravoCore_Rest_UpdateApplicationFail_ProcessError = 0xFE027C,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutRunning = 0xFE027D,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutScanning = 0xFE027E,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Fail = 0xFE027F,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_InstallFail = 0xFE0280,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Stop = 0xFE0281,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Uninstall = 0xFE0282,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_UpdateInfo = 0xFE0283,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Verifying = 0xFE0284,
        ElravoCore_Rest_UpdateApplicationFail_TimeoutUploading = 0xFE0285,
        ElravoCore_Rest_UpdateApplicationFail_UpdateFailed = 0xFE0286,
        ElravoCore_Rest_UpdateApplicationFail_UpdateFailed_FilesystemFull = 0xFE0287,
        ElravoCore_Rest_UpdateApplicationFail_UpdateFailed_TimeoutSrocessBusy = 0xFE0288,
        ElravoCore_Sow_Checksum = 0xFE0289,
        ElravoCore_Sow_Download_STAY = 0xFE028A,
        ElravoCore_Sow_InvalidDeliveryData = 0xFE028B,
        ElravoCore_Sow_InvalidUrl = 0xFE028C,
        ElravoCore_Sow_NetworkRoute_UnsupportFormat = 0xFE028D,
        ElravoCore_Sow_StorageError = 0xFE028E,
        ElravoCore_Sqlite_ExecuteSql = 0xFE028F,
        ElravoCore_Threading_ChildThreadRunning = 0xFE0290,
        ElravoCoreErrorCodeCancelOperation = 0xFE0291,
        ElravoCoreErrorCodeDriverBusy = 0xFE0292,
        ElravoCoreErrorCodeDriverFileNotFound = 0xFE0293,
        ElravoCoreErrorCodeDriverOperationException = 0xFE0294,
        ElravoCoreErrorCodeErrDocumentIsPrintAnabled = 0xFE0295,
        ElravoCoreErrorCodePrintQueueNameIsNull = 0xFE0296,
        ElravoCoreErrorCodeTimeOut = 0xFE0297,
        ElravoDeviceBusy = 0xFE0298,
        Email_Trace_Code = 0xFE0299,
        ENGINE_SCAN_ADF_SCANCANCELLED = 0xFE029A,
        ENGINE_SCAN_ADF_SCANRESCANPAGE = 0xFE029B,
        ENGINE_SCAN_PLUGIN_DISCOVERY_ERROR = 0xFE029C,
        ERR_ALL_BLANK = 0xFE029D,
        ERR_BASE_FILE_NOT_FOUND = 0xFE029E,
        ERR_BASE_NOT_PDF = 0xFE029F,
        ERR_BASE_NOT_SUPPORTED_FILE = 0xFE02A0,
        ERR_BASE_NOT_UNLOCKED_PDF = 0xFE02A1,
        ERR_COMMUNICATION_FAILED = 0xFE02A2,
        ERR_DEVICE_BUSY = 0xFE02A3,
        ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED = 0xFE02A4,
        ERR_HID_INVALID_AUTHENTICATION_ANOTHERUSER = 0xFE02A5,
        ERR_HID_INVALID_AUTHENTICATION_USERINFO = 0xFE02A6,
        ERR_JAM_ERROR = 0xFE02A7,
        ERR_LOGIC = 0xFE02A8,
        ERR_MEMORY_OUT_FOR_JOB = 0xFE02A9,
        ERR_MEMORY_OVERFLOW = 0xFE02AA,
        ERR_METADATA_AREA_EXCEEDED_ALLOWABLE_NUMBER = 0xFE02AB,
        ERR_METADATA_AREA_NOT_SPECIFIED = 0xFE02AC,
        ERR_METADATA_CHANGE_CONFIRM = 0xFE02AD,
        ERR_NO_DOCUMENT = 0xFE02AE,
        ERR_NO_PAPER = 0xFE02AF,
        ERR_NOT_EXIST_TARGET_DEVICE = 0xFE02B0,
        ERR_OVERFLOW_PATH_SIZE = 0xFE02B1,
        ERR_PRINT_JAM = 0xFE02B2,
        ERR_PROCESS_TIMEOUT = 0xFE02B3,
        ERR_PRT_DEVICE_BUSY = 0xFE02B4,
        ERR_PRT_NOT_EXIST_TARGET_DEVICE = 0xFE02B5,
        ERR_PRT_PROCESS_TIMEOUT = 0xFE02B6,
        ERR_PRT_USER_CANCELED = 0xFE02B7,
        ERR_SCAN_CANCELED = 0xFE02B8,
        ERR_UNAUTHORIZED_WRITE = 0xFE02B9,
        ERR_USER_AUTHENTICATION_CANCELED = 0xFE02BA,
        ERR_USER_AUTHENTICATION_FAILED = 0xFE02BB,
        ERR_USER_AUTHENTICATION_LOCKED = 0xFE02BC,
        ERR_USER_AUTHENTICATION_REQUIRED = 0xFE02BD,
        ERR_USER_CANCELED = 0xFE02BE,
        ErrAdkWrapperElravoInfoChangeFailure = 0xFE02BF,
        ErrAdkWrapperParamInvalid = 0xFE02C0,
        ErrCloudServiceUnknown = 0xFE02C1,
        ErrInitHttpBridgeInterface = 0xFE02C2,
        ErrInitializerNotInitialized = 0xFE02C3,
        Error = 0xFE02C4,
        ERROR_ADK_CANNOT_FIND_DEVICE_INFO = 0xFE02C5,
        ERROR_ADK_DATA_CONTROL_CAPABILITY = 0xFE02C6,
        ERROR_AUTHENTICATION = 0xFE02C7,
        ERROR_BUSY_CONNECTION_FAILURE = 0xFE02C8,
        ERROR_DEVICE_OUT_OF_MEMORY = 0xFE02C9,
        ERROR_DEVICE_PARAM = 0xFE02CA,
        ERROR_FAXPHONE_BUSY_CONNECTION_FAILURE = 0xFE02CB,
        ERROR_FIRST = 0xFE02CC,
        ERROR_INPUT_FILE_INVALID = 0xFE02CD,
        ERROR_INTERNAL_FAILURE = 0xFE02CE,
        ERROR_INTERNAL_OTHER = 0xFE02CF,
        ERROR_INTERNAL_OTHER_DETAIL = 0xFE02D0,
        ERROR_INVALID_USERDATA = 0xFE02D1,
        ERROR_JAM_CLEAR_FOLD = 0xFE02D2,
        ERROR_JAM_STACK1_EMPTY = 0xFE02D3,
        ERROR_JAM_STACK1U = 0xFE02D4,
        ERROR_JAM_STACK2_EMPTY = 0xFE02D5,
        ERROR_JAM_STACK2U = 0xFE02D6,
        ERROR_JAM_STACK3U = 0xFE02D7,
        ERROR_JAM_STACK4U = 0xFE02D8,
        ERROR_JAM_STACK_FULL = 0xFE02D9,
        ERROR_OPERATION_IMAGE_CONVERTER = 0xFE02DA,
        ERROR_OS_CANCELED = 0xFE02DB,
        ERROR_PASSWORD = 0xFE02DC,
        ERROR_PDF_OPEN = 0xFE02DD,
        ERROR_PDF_SETUP_ERROR = 0xFE02DE,
        ERROR_PDF_WRITE = 0xFE02DF,
        ERROR_SCAN_ACCESS_DENIED = 0xFE02E0,
        ERROR_SCAN_CANCELED = 0xFE02E1,
        ERROR_SCAN_CANCELED_BUSY = 0xFE02E2,
        ERROR_SCAN_JAM_CLEAR = 0xFE02E3,
        ERROR_SCAN_JAM_CLEAR_COVER = 0xFE02E4,
        ERROR_SCAN_JAM_CLEAR_DETACH = 0xFE02E5,
        ERROR_SCAN_JAM_COVER_OPEN = 0xFE02E6,
        ERROR_SCAN_JAM_DENOM = 0xFE02E7,
        ERROR_SCAN_JAM_DETACH_ADF = 0xFE02E8,
        ERROR_SCAN_JAM_DPOS = 0xFE02E9,
        ERROR_SCAN_JAM_FROM_ADF = 0xFE02EA,
        ERROR_SCAN_JAM_FROM_BYPASS = 0xFE02EB,
        ERROR_SCAN_JAM_FROM_INTRAY = 0xFE02EC,
        ERROR_SCAN_JAM_FROM_PASS = 0xFE02ED,
        ERROR_SCAN_JAM_FULL = 0xFE02EE,
        ERROR_SCAN_JAM_HOLDER = 0xFE02EF,
        ERROR_SCAN_JAM_MECH_OPEN = 0xFE02F0,
        ERROR_SCAN_JAM_PUNCH_NORMAL = 0xFE02F1,
        ERROR_SCAN_JAM_SFPS = 0xFE02F2,
        ERROR_SCAN_JAM_SLIDER = 0xFE02F3,
        ERROR_SCAN_JAM_STAPLE3_SETUP = 0xFE02F4,
        ERROR_SCAN_JAM_STAPLE4_SETUP = 0xFE02F5,
        ERROR_SCAN_JAM_STAPLE_ACTION = 0xFE02F6,
        ERROR_SCAN_JAM_STAPLE_ACTION_NORMAL = 0xFE02F7,
        ERROR_SCAN_JAM_STAPLE_ACTION_USER = 0xFE02F8,
        ERROR_SCAN_JAM_STAPLE_SETUP = 0xFE02F9,
        ERROR_SCAN_NO_US_ENTRY = 0xFE02FA,
        ERROR_SCAN_NVM = 0xFE02FB,
        ERROR_SCAN_SECURE = 0xFE02FC,
        ERROR_SCAN_THIN_INTRAY = 0xFE02FD,
        ERROR_SCAN_THIN_JAM_CLEAR = 0xFE02FE,
        ERROR_SCAN_THIN_ORIGIN_MODE = 0xFE02FF,
        ERROR_SCAN_UNAVAILABLE = 0xFE0300,
        ERROR_SCANFUNC_PARAM = 0xFE0301,
        ERROR_SCANTOFAX_PAPER = 0xFE0302,
        ERROR_SUCCESS = 0xFE0303,
        ERROR_TNS = 0xFE0304,
        ErrorInfoNotFind = 0xFE0305,
        ErrorOccuredInCallbackFunc = 0xFE0306,
        ErrServInstallRequiredBridge = 0xFE0307,
        ErrValidFolderPath = 0xFE0308,
        ETHC34_ADK_CONNECTION_SETTING_FAILED = 0xFE0309,
        EwsProvider_UIProvider_CheckppUsbPortUsable_GetUrlSuccess = 0xFE030A,
        External_Application_Execute_Failed = 0xFE030B,
        External_Application_Not_Exists = 0xFE030C,
        ExternalApplicationError = 0xFE030D,
        FailedToRequestWebAPI = 0xFE030E,
        FAILURE = 0xFE030F,
        Fax_Tx_FTX_Device_Locked = 0xFE0310,
        Fax_Tx_FTX_FatalError = 0xFE0311,
        Fax_Tx_FTX_T0_AccessDeniedError = 0xFE0312,
        Fax_Tx_FTX_T0_Another = 0xFE0313,
        Fax_Tx_FTX_T0_CallFailed = 0xFE0314,
        Fax_Tx_FTX_T0_CommunicationError = 0xFE0315,
        Fax_Tx_FTX_T0_FaxDataConversionError = 0xFE0316,
        Fax_Tx_FTX_T0_MemoryAcquisitionError = 0xFE0317,
        Fax_Tx_FTX_T0_OffLine = 0xFE0318,
        Fax_Tx_FTX_T0_RemoteError = 0xFE0319,
        Fax_Tx_FTX_T0_T30T35T37Error = 0xFE031A,
        Fax_Tx_FTX_T0_TransmissionError = 0xFE031B,
        FaxResultSend = 0xFE031C,
        FaxTxNullArgument = 0xFE031D,
        File_MainOperationIDNotDefined = 0xFE031E,
        fileAccessError = 0xFE031F,
        FileConvertFailed = 0xFE0320,
        fileFormatNotSupported = 0xFE0321,
        FileNotExistCopy = 0xFE0322,
        FileNotFound = 0xFE0323,
        filesizeLimitOver = 0xFE0324,
        FileSizeOver = 0xFE0325,
        FileSizeTooLargeError = 0xFE0326,
        FILESYSTEM_ERROR_ERROR_ACCESS_DENIED = 0xFE0327,
        FILESYSTEM_ERROR_ERROR_DISK_FULL = 0xFE0328,
        FILESYSTEM_ERROR_ERROR_FILE_NAME_TOO_LONG = 0xFE0329,
        FILESYSTEM_ERROR_ERROR_FILE_TOO_LARGE = 0xFE032A,
        FILESYSTEM_ERROR_ERROR_PATH_NOT_FOUND = 0xFE032B,
        FileTypeError = 0xFE032C,
        FileTypeNotSupported = 0xFE032D,
        Forbidden = 0xFE032E,
        ForceCanceled = 0xFE032F,
        FTP_OP_ERROR_23 = 0xFE0330,
        FTP_OP_ERROR_30 = 0xFE0331,
        FTP_OP_ERROR_31 = 0xFE0332,
        FTP_OP_ERROR_32 = 0xFE0333,
        FTP_OP_ERROR_CERTIFICATE = 0xFE0334,
        FTP_Trace_Code = 0xFE0335,
        FTPAuthenticationError = 0xFE0336,
        FTPCancelError = 0xFE0337,
        FTPConnectionFailed = 0xFE0338,
        FTPError = 0xFE0339,
        FTPFailed = 0xFE033A,
        FTPSuccess = 0xFE033B,
        FucnNotSupportOperationCancel = 0xFE033C,
        FullDuplexSettingError = 0xFE033D,
        FuncJob_AccessDenied = 0xFE033E,
        FuncJob_Output_OpenByApplication_ErrInProgress = 0xFE033F,
        FuncJob_Output_SaveFileToLocal_ErrInProgress = 0xFE0340,
        FuncJob_Output_SendEmail_ErrInProgress = 0xFE0341,
        FuncJob_Scan_ErrProgressExist = 0xFE0342,
        FuncJob_SecureOutputFolderAccessRefused = 0xFE0343,
        FuncJob_SecureOutputFolderNotExist = 0xFE0344,
        FuncJob_SecureOutputFolderRecognitionFailed = 0xFE0345,
        FUNCTION_INTERNAL_ERROR = 0xFE0346,
        FunctionFolderImportPathIllegalOperationException = 0xFE0347,
        FunctionFolderImportPathInvalidPath = 0xFE0348,
        FunctionIllegalInvocation = 0xFE0349,
        HTTP_FORBIDDEN = 0xFE034A,
        HTTP_METHOD_NOT_ALLOWED = 0xFE034B,
        HTTP_UNAUTHORIZED = 0xFE034C,
        httpSuccess = 0xFE034D,
        HttpToUsbBridge_Error = 0xFE034E,
        HttpToUsbBridge_NotFound = 0xFE034F,
        HttpToUsbBridge_Scan_DeviceNotFound = 0xFE0350,
        HttpToUsbBridge_Scan_Error = 0xFE0351,
        HttpToUsbBridge_Scan_Timeout = 0xFE0352,
        HttpToUsbBridge_Scan_Version_Error = 0xFE0353,
        HttpToUsbBridgeNotInstalled = 0xFE0354,
        ID_REFERENCE = 0xFE0355,
        ILLEGAL_ARGUMENT_EXCEPTION = 0xFE0356,
        ImageConvertCancelled = 0xFE0357,
        ImageConvertFailed = 0xFE0358,
        IncorrectPassword = 0xFE0359,
        InkLow = 0xFE035A,
        InkOut = 0xFE035B,
        InputFileNotFound = 0xFE035C,
        InsufficientMemory = 0xFE035D,
        InternalProgramError = 0xFE035E,
        INVALID_ARGS = 0xFE035F,
        Invalid_Input_Data = 0xFE0360,
        InvalidArgument = 0xFE0361,
        InvalidArgumentException = 0xFE0362,
        InvalidArguments = 0xFE0363,
        InvalidData = 0xFE0364,
        InvalidFileName = 0xFE0365,
        InvalidParam = 0xFE0366,
        InvalidPassword = 0xFE0367,
        InvalidRequestFile = 0xFE0368,
        InvalidToken = 0xFE0369,
        IoDirNotFound = 0xFE036A,
        JobErrorImagePtah = 0xFE036B,
        LibrarySuccess = 0xFE036C,
        LoadSrcImageFailure = 0xFE036D,
        LoginCancel = 0xFE036E,
        LowMemory = 0xFE036F,
        MACIdle = 0xFE0370,
        MACOpen = 0xFE0371,
        MACPhaseA = 0xFE0372,
        MACPhaseBReceive = 0xFE0373,
        MACPhaseBTransmit = 0xFE0374,
        MACPhaseC = 0xFE0375,
        MACPhaseD = 0xFE0376,
        MACPhaseE = 0xFE0377,
        MACPrecheck = 0xFE0378,
        Maybe_Workflow_Delete_At_Server = 0xFE0379,
        MemoryAllocationFailed = 0xFE037A,
        MergeErrorOfPartOfPages = 0xFE037B,
        ModelName = 0xFE037C,
        MSOfficeFile_InvalidImageFileFormat = 0xFE037D,
        N_SHAREPOINTONLINE_CONNECTIONERROR = 0xFE037E,
        N_SHAREPOINTONLINE_INVALIDURL = 0xFE037F,
        NCAPIException = 0xFE0380,
        NETMAN_ERROR_AUTHORIZATION_CANCELLED = 0xFE0381,
        NETWORK_ERROR_AUTHENTICATE = 0xFE0382,
        NETWORK_ERROR_CLIENT = 0xFE0383,
        NETWORK_ERROR_CloudStorage_CLIENTTRAFFIC = 0xFE0384,
        NETWORK_ERROR_CloudStorage_CONNECTION = 0xFE0385,
        NETWORK_ERROR_PROXY_AUTH_FAILURE = 0xFE0386,
        NETWORK_ERROR_REQUEST_FAILED = 0xFE0387,
        NETWORK_ERROR_Sharepoint_AUTH = 0xFE0388,
        NETWORK_ERROR_Sharepoint_EMPTYURL = 0xFE0389,
        NETWORK_ERROR_Sharepoint_FILENAMEDUPLICATION = 0xFE038A,
        NETWORK_ERROR_Sharepoint_OVERFILESIZE = 0xFE038B,
        NETWORK_ERROR_Sharepoint_UPLOAD_OVERFILESIZE = 0xFE038C,
        NetworkConnectionFailedError = 0xFE038D,
        NetworkError = 0xFE038E,
        NetworkUnavailable = 0xFE038F,
        NetworkUnavailableError = 0xFE0390,
        NoBlankSeparatePageError = 0xFE0391,
        NoCardError = 0xFE0392,
        NoCopyError = 0xFE0393,
        NoError = 0xFE0394,
        None = 0xFE0395,
        NoPaperError = 0xFE0396,
        NoPermissionPrint = 0xFE0397,
        NOR = 0xFE0398,
        Normal = 0xFE0399,
        NormalEnd = 0xFE039A,
        NorvirexError = 0xFE039B,
        NOT_IMPLEMENTED = 0xFE039C,
        NOT_INIT = 0xFE039D,
        NOT_PRINT_PERMITTED = 0xFE039E,
        NotFound = 0xFE039F,
        NothingToHandle = 0xFE03A0,
        NotInitialized = 0xFE03A1,
        NotInitializedException = 0xFE03A2,
        notReceiveAdkDataProblem = 0xFE03A3,
        NullArgumentException = 0xFE03A4,
        ObjectNotFoundError = 0xFE03A5,
        OCConvert_Failure_AccessUnauthorizedDestA = 0xFE03A6,
        OCConvert_Failure_lackOfMemory = 0xFE03A7,
        OCConvert_Failure_LowDpi = 0xFE03A8,
        OCConvert_Failure_NotFoundDirectoryDest = 0xFE03A9,
        OCConvert_Failure_OtherApplicationAndProcess = 0xFE03AA,
        OCConvert_Failure_PathTooLongDestException = 0xFE03AB,
        OCConvert_Success_SaveSuccess = 0xFE03AC,
        Ok = 0xFE03AD,
        OneDrive_Delete_Fail = 0xFE03AE,
        OneDrive_LoginTimeout = 0xFE03AF,
        OneDrive_Logout = 0xFE03B0,
        OnHook = 0xFE03B1,
        OPEN_BY_APP_DIALOG_OPEN_TIMEOUT = 0xFE03B2,
        OPEN_BY_APP_DIALOG_READ_PREF_FAILED = 0xFE03B3,
        OpenByApplicationError = 0xFE03B4,
        OpenCardTrayNotice = 0xFE03B5,
        OpenMemoryFullError = 0xFE03B6,
        OperationCanceled = 0xFE03B7,
        Other = 0xFE03B8,
        OtherError = 0xFE03B9,
        OutPutFileNumberOver = 0xFE03BA,
        P_PARAM_INVALID = 0xFE03BB,
        PageEdgeCodeChangedForBlankPageIsRead = 0xFE03BC,
        PaperJamError = 0xFE03BD,
        PaperJamErrorCard = 0xFE03BE,
        PaperJamErrorCardUsingOTG = 0xFE03BF,
        PaperJamErrorUsingOTG = 0xFE03C0,
        PaperJamErrorUsingOTGLowCurrent = 0xFE03C1,
        PaperUserLenSizeError = 0xFE03C2,
        ParamError = 0xFE03C3,
        ParameterInvalidNull = 0xFE03C4,
        ParameterRequired = 0xFE03C5,
        PartialOutputDirectory = 0xFE03C6,
        passwordInvalid = 0xFE03C7,
        PasswordLockedFile = 0xFE03C8,
        PathTooLong = 0xFE03C9,
        PathTooLongError = 0xFE03CA,
        PDFCloseError = 0xFE03CB,
        PDFConvertError = 0xFE03CC,
        PDFOpenError = 0xFE03CD,
        PDFPasswordSetupError = 0xFE03CE,
        PDFPathTooLong = 0xFE03CF,
        PdlRendering = 0xFE03D0,
        PermissionDenied = 0xFE03D1,
        PermissionDeniedPrint = 0xFE03D2,
        PG_001 = 0xFE03D3,
        PG_007 = 0xFE03D4,
        PlatformNotSupport = 0xFE03D5,
        PreservationError = 0xFE03D6,
        PRINT_ERROR = 0xFE03D7,
        PRINT_FAILURE = 0xFE03D8,
        PRINT_PERMITTED = 0xFE03D9,
        PrintCommunicationError = 0xFE03DA,
        PrintConnectionError = 0xFE03DB,
        PRINTDRIVER_ERROR = 0xFE03DC,
        printerBusy = 0xFE03DD,
        PrinterConnectErr = 0xFE03DE,
        printerNoSuchDate = 0xFE03DF,
        PrinterReadyIsFalse = 0xFE03E0,
        printerUnauthorizedAccess = 0xFE03E1,
        printerUnauthorizedUserError = 0xFE03E2,
        PrintingConnectionUnavailable = 0xFE03E3,
        PRINTLIBRARY_ERROR = 0xFE03E4,
        PrintMemoryFullError = 0xFE03E5,
        PrintMergeApplicationNotFoundError = 0xFE03E6,
        PrintNetworkUnavailableError = 0xFE03E7,
        PrintNullArgument = 0xFE03E8,
        PrintPaperJamError = 0xFE03E9,
        ProcessAborted = 0xFE03EA,
        Processed = 0xFE03EB,
        ProhibitOperation = 0xFE03EC,
        ProviderParamIsNull = 0xFE03ED,
        ProxyError = 0xFE03EE,
        PUSH_SCAN_SAVE_APPLICATION_NOT_FOUND = 0xFE03EF,
        PUSH_SCAN_SAVE_FOLDER_ACCESS_FAILED = 0xFE03F0,
        PUSH_SCAN_SAVE_FOLDER_NOT_FOUNT = 0xFE03F1,
        PUSH_SCAN_SAVE_FOLDER_REQUIRE_AUTH = 0xFE03F2,
        QUERY_EMPTY_ACQUISITION_PARAMETER = 0xFE03F3,
        QUERY_INVALID_PARAMETER = 0xFE03F4,
        QUERY_IPP_CONNECTION_ERROR = 0xFE03F5,
        QUERY_UNSUPPORTED_ACQUISITION_PARAMETER = 0xFE03F6,
        RD_CORE_DISPLAY_STATUS_PANEL = 0xFE03F7,
        RD_CORE_ELRAVO_CLOUD_DEVICE_UPDATE_COMPLETED = 0xFE03F8,
        RD_CORE_HIDE_STATUS_PANEL = 0xFE03F9,
        RD_CORE_NORMAL_END = 0xFE03FA,
        RDMC_CORE_JOB_SDK_FILE_TYPE_NOT_SUPPORTED_BY_CSDK = 0xFE03FB,
        RODEMCORE_E_ACTOR_DEVICE_UNCONNECTED = 0xFE03FC,
        RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE = 0xFE03FD,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_FAILED = 0xFE03FE,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_INFO_INVALID = 0xFE03FF,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_LOCKED = 0xFE0400,
        RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_REQUIRED = 0xFE0401,
        RODEMCORE_ERROR_AUTHENTICATION_FAILED = 0xFE0402,
        RODEMCORE_ERROR_FIRMWARE_CAN_BE_UPDATE = 0xFE0403,
        RODEMCORE_ERROR_NOT_MATCH_USER_WITH_DEVICE = 0xFE0404,
        RODEMCORE_ERROR_USERPASSWORD_CHANGED = 0xFE0405,
        RODEMCORE_INVALIDARG = 0xFE0406,
        RODEMCORE_INVALIDPARAM = 0xFE0407,
        RODEMCORE_OK = 0xFE0408,
        RODEMCORE_PRINT_INVALIDARG = 0xFE0409,
        RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION = 0xFE040A,
        RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_PAGE = 0xFE040B,
        RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_TWOINONE = 0xFE040C,
        RODEML_INVALID_REQ = 0xFE040D,
        S_INSUFFICIENT_RESOURCE = 0xFE040E,
        SaveFileCreateIndexFileFailed = 0xFE040F,
        SaveFileCreateIndexFilePastOperationFailed = 0xFE0410,
        SaveFileIONotExistTargetDirectory = 0xFE0411,
        SaveFileNotSupportedSaveType = 0xFE0412,
        SaveFilePDFVersionNotSupportedCC = 0xFE0413,
        SaveFilePDFVersionNotSupportedMP = 0xFE0414,
        SaveFileToCloud_Cancelled = 0xFE0415,
        SaveFileToCloud_MayConfirmTiming = 0xFE0416,
        SaveFileToEmailExecutorExternalFunctionError = 0xFE0417,
        SaveFileToEmailExecutorSendEmailFailed = 0xFE0418,
        SaveFileToEmailExecutorUserCanncel = 0xFE0419,
        SaveFileToEmailExecutorUserCanncelWhileExecute = 0xFE041A,
        SaveFileToFTPServerErrorFileExist = 0xFE041B,
        SaveSuccessed = 0xFE041C,
        SCAN_Authentication = 0xFE041D,
        SCAN_BasicAuthFail = 0xFE041E,
        SCAN_Cancel = 0xFE041F,
        SCAN_DeleteError = 0xFE0420,
        SCAN_DevicePowerOff = 0xFE0421,
        SCAN_DeviceStatusError = 0xFE0422,
        SCAN_DiskCapacityOver = 0xFE0423,
        SCAN_DocumentExists = 0xFE0424,
        SCAN_DocumentIsAbent = 0xFE0425,
        SCAN_DocumentIsNotAbent = 0xFE0426,
        SCAN_DoubleFeed = 0xFE0427,
        SCAN_Error = 0xFE0428,
        SCAN_JamError = 0xFE0429,
        SCAN_NewScanServiceError = 0xFE042A,
        SCAN_PaperSizeError = 0xFE042B,
        SCAN_PrinterNotFound = 0xFE042C,
        SCAN_ProductionPleaseManually = 0xFE042D,
        SCAN_ResourceMemoryFull = 0xFE042E,
        SCAN_SendingCountOver = 0xFE042F,
        SCAN_SendingRestriction = 0xFE0430,
        SCAN_SNMPError = 0xFE0431,
        SCAN_TransmitFileSizeOver = 0xFE0432,
        ScanAccessDenied = 0xFE0433,
        ScanAutotypeDetectionError = 0xFE0434,
        ScanAvailNumberLimit = 0xFE0435,
        ScanBookBinding = 0xFE0436,
        ScanCanceledByDevice = 0xFE0437,
        ScanCancelFromFax = 0xFE0438,
        ScanCanceling = 0xFE0439,
        ScanCannotMount = 0xFE043A,
        ScanCannotNull = 0xFE043B,
        ScanCannotSave = 0xFE043C,
        ScanCannotUse = 0xFE043D,
        ScanClassNotAvailable = 0xFE043E,
        ScanCommunicationError = 0xFE043F,
        ScanCompleted = 0xFE0440,
        ScanConflictAccess = 0xFE0441,
        ScanDirectoryAccessDenied = 0xFE0442,
        ScanDirMax = 0xFE0443,
        ScanDirRootMax = 0xFE0444,
        ScanDocumentEmpty = 0xFE0445,
        ScanDocumentJammed = 0xFE0446,
        ScanDocumentTooLong = 0xFE0447,
        ScanDocumentTooThick = 0xFE0448,
        ScanDocumentTooThin = 0xFE0449,
        ScanFailSavedOnInternalHddLockMode = 0xFE044A,
        ScanFeederDoorOpen = 0xFE044B,
        ScanFileMax = 0xFE044C,
        ScanFtpPasvError = 0xFE044D,
        ScanFullwidthMismatch = 0xFE044E,
        ScanIncorrectPathName = 0xFE044F,
        ScanInsufficientMemory = 0xFE0450,
        ScanInterlockError = 0xFE0451,
        ScanInternalHddPreventedScanCloned = 0xFE0452,
        ScanInvalidMountPath = 0xFE0453,
        ScanInvalidValueError = 0xFE0454,
        ScanLoginIncorrect = 0xFE0455,
        ScanMductInUse = 0xFE0456,
        SCANNER_FAILED_TO_CREATE_FOLDER = 0xFE0457,
        SCANNER_FAILED_TO_LINK_CLOUD_STORAGE_OVERFLOW = 0xFE0458,
        ScanNetworkAddressError = 0xFE0459,
        ScanNoDocument = 0xFE045A,
        ScanNoSupportError = 0xFE045B,
        ScanOutputFolderNotFound = 0xFE045C,
        ScanPacketLost = 0xFE045D,
        ScanPageMax = 0xFE045E,
        ScanPaperOrientationMismatch = 0xFE045F,
        ScanPaperSizeMismatch = 0xFE0460,
        ScanPingError = 0xFE0461,
        ScanPowerSave = 0xFE0462,
        ScanPullScanExecuting = 0xFE0463,
        ScanRemoteFailure = 0xFE0464,
        ScanSecurityError = 0xFE0465,
        ScanSideMismatch = 0xFE0466,
        SCANSYS_SUCCESS_BUT_NOT_FOUND_IMAGEFILE = 0xFE0467,
        ScanTimeoutError = 0xFE0468,
        ScanUnexpectedOfferErrorOccured = 0xFE0469,
        ScanUsbConnectionLost = 0xFE046A,
        ScanUsbUnSupportedDevice = 0xFE046B,
        SecureScan_TwoInOne_InvalidUserPassword = 0xFE046C,
        SecureScan_TwoInOne_UserInvalidPassword = 0xFE046D,
        SecureScan_TwoInOne_UserInvalidUserName = 0xFE046E,
        SEND_EMAIL_FAILED_CREATE_AES_KEY_FILE = 0xFE046F,
        SEND_EMAIL_MAX_ATTACHMENT_SIZE_UNACCEPTABLE = 0xFE0470,
        SendMailerError = 0xFE0471,
        ServerError = 0xFE0472,
        ServiceOrAPICopyError = 0xFE0473,
        ServiceUnavailable = 0xFE0474,
        SharePointConnectAddressIsEmpty = 0xFE0475,
        SharePointConnectionFailed = 0xFE0476,
        SharePointConnectSucceeded = 0xFE0477,
        SharePointServiceWrapperInstantiationError = 0xFE0478,
        SOCKET_ERROR = 0xFE0479,
        SourceConvertError = 0xFE047A,
        SP2010MOCardinalityCheckingFail = 0xFE047B,
        SP_CANCEL = 0xFE047C,
        SP_UPLOAD_DOCUMENT_SUCCEEDED = 0xFE047D,
        SslError = 0xFE047E,
        STATUS_USB_DEVICE_STOPPED_OR_INTERRUPTED = 0xFE047F,
        StorageFull = 0xFE0480,
        SUCCEED = 0xFE0481,
        Succeeded = 0xFE0482,
        Success = 0xFE0483,
        SuccessCancel = 0xFE0484,
        The = 0xFE0485,
        TimeOut = 0xFE0486,
        TokenExpired = 0xFE0487,
        TooManyRequests = 0xFE0488,
        TransportFail = 0xFE0489,
        UIPanel = 0xFE048A,
        UNDEFINED = 0xFE048B,
        Unexpected = 0xFE048C,
        UnexpectedException = 0xFE048D,
        UNKNOW = 0xFE048E,
        UnknownError = 0xFE048F,
        UNSUPPORTED_OPE_EXCEPTION = 0xFE0490,
        UnsupportedConvertionTypeCC = 0xFE0491,
        UnsupportedConvertionTypeMP = 0xFE0492,
        UnSupportedFileType = 0xFE0493,
        UnsupportedFormat = 0xFE0494,
        UnSupportedImageSize = 0xFE0495,
        UnsupportedImageSizeError = 0xFE0496,
        UnsupportedPaperError = 0xFE0497,
        USER_CANCELED = 0xFE0498,
        UserOperationCanceled = 0xFE0499,
        WebStorageService_Error_AuthenticationError = 0xFE049A,
        WebStorageService_Error_CannotConnect = 0xFE049B,
        WebStorageService_Error_CannotGetAccessToken = 0xFE049C,
        WebStorageService_Error_CannotListenRedirect = 0xFE049D,
        WebStorageService_Error_InvalidAPIVersionDetected = 0xFE049E,
        WebStorageService_Error_InvalidParameterRequested = 0xFE049F,
        WebStorageService_Error_InvalidRedirect = 0xFE04A0,
        WebStorageService_Error_ItemNotFound = 0xFE04A1,
        WebStorageService_Error_NotOAuth2 = 0xFE04A2,
        WebStorageService_Error_ProxyAuthenticationRequired = 0xFE04A3,
        WebStorageService_Error_ServerError = 0xFE04A4,
        WebStorageService_Error_ServerErrorInsufficientSpace = 0xFE04A5,
        WebStorageService_Error_ServiceNotInitialized = 0xFE04A6,
        WebStorageService_Error_TimeoutHttpRequest = 0xFE04A7,
        WebStorageService_Error_TimeoutRedirect = 0xFE04A8,
        WebStorageService_Error_UseProxy = 0xFE04A9,
        WebStorageService_OAuthResult_FileSizeOver = 0xFE04AA,
        WebStorageService_OAuthResult_ResponseTypeCancel = 0xFE04AB,
        Windows_Scan_NTLM = 0xFE04AC,
        Workflow_SendToEmail_NoEmailMe = 0xFE04AD,
        WrnPreparingMultiToUsb = 0xFE04AE,
        WrongMediaError = 0xFE04AF,
        YoudouTrayCapacityOver = 0xFE04B0,
        #endregion

        #region Other spellings of the codes above
        __CANCEL = Cancel,
        __SUCCESS = Success,
        ADK_PRINT_ERROR = ADKPrintError,
        ELRAVO_DEVICE_BUSY = ElravoDeviceBusy,
        fileNotFound = FileNotFound,
        HttpToUsbBridge_NotInstalled = HttpToUsbBridgeNotInstalled,
        HttpToUsbBridge_Success = HttpToUsbBridgeSuccess,
        INVALID_PARAM = InvalidParam,
        NORMAL = Normal,
        NOT_INITIALIZED = NotInitialized,
        OK = Ok,
        SCAN_CoverOpen = ScanCoverOpen,
        SCAN_DeviceBusy = ScanDeviceBusy,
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
