namespace Elravo.Common.Error
{
    /// <summary>
    /// MinorCode.
    /// </summary>
    public enum MinorCode : ulong
    {
        /// <summary>
        /// Apart from Success, values are implicit and consecutive from 0 (PaperJam is 5), so
        /// inserting or reordering a member renumbers every one after it. Success is 0xffff, not 0.
        /// Undefined is the zero value and does not mean success. Every value must stay below
        /// 0x10000 to fit under FunctionCode.
        /// </summary>
        Undefined = 0,
        SystemIOError,
        InsufficientInjection,
        NotInitialized,
        InvalidFilePath,
        PaperJam,
        PaperJamWithBusPowerDevice,                           ///< 給電のないデバイスを利用している場合に発生するエラー
        PaperDoubleFeed,
        FileAlreadyExist,
        DeviceOffline,
        ConvertFailure,
        // 204(HTTPステータスコードで処理中を示す)の追加
        InPreparing,
        InIdling,
        InProcessing,
        // 上記以外の引っかかり
        LowMemory,
        ExclusiveAccess,
        DeviceBusy,
        Canceled,
        CanceledByOther,
        UnsupportedDevice,
        ConnectionFailure,
        UnavailableFunction,
        /// <summary>
        /// パラメータ不正
        /// </summary>
        InvalidParam,
        /// <summary>
        /// ファイル書き込み失敗
        /// </summary>
        FileWriteFailure,
        /// <summary>
        /// その他の不明エラー
        /// </summary>
        OtherError,
        TimeOut,
        ArgumentNull,
        FileOpenFailure,
        NoPaper,                                              ///< 給紙中に起こった用紙切れエラー
        UnsupportedFileType,
        UnsupportedFormat,
        ProhibitOperation,
        OfficeNotInstalled,
        AcrobatNotInstalled,
        IncompatibleOfficeInstalled,
        FileNotFound,                                         ///< ファイルなし
        InvalidPassword,                                      ///< オープンパスワード付きファイル入力
        PasswordLocked,                                       ///< 読み込み制限付きファイル読み込み不可（印刷ライブラリ使用時）
        PermissionDenied,                                     ///< 印刷権限なし（印刷ライブラリ使用時）
        PrintRestricted,                                      ///< ファイルに印刷禁止属性付加（サイズフォーマット非対応など。Windows/iOS）
        NetworkUnavailable,
        OccueredInCallback,
        UndefinedComError,
        PathTooLong,
        AssociationFailed,
        CanceledAtUac,
        DeviceUnreachable,
        AssociationCanceled,
        CancelNotAllowedAtThisStage,
        FunctionNotReady,
        MonitoringCanceled,
        MonitoringSameDevice,
        InternalSystemError,
        ImageProcessingFailed,
        CSDKInternalError, 
        UnsupportedDeviceParamPassed,///| | BRDeviceInfoPrintCtrl.dll内部で発生
        ADFCoverOpen,                ///< - 原稿送り装置のカバー開放
        FBCoverOpen,                 ///< - フィーダー台のカバー開放
        DeviceOperation,             ///< - 故障 ( 詳細: 使用エラー )
        AllPagesBlank,
        NoSession,
        AuthenticationFailure,
        ProcessingHasSomeIssues,
        FolderNotFound,
        NotSupportedImageSize,
        NoTextInImageWarning,
        NotSameModel,
        FenveNiaerNotFound,
        BatteryEmpty,
        CommunicationError,
        HighVoltageAdapter,
        ChangeCassette,
        FeedOrCassetteEmpty,
        NoCassette,
        WrongCassetteDirect,
        CreateSocketFailed,
        ConnectSocketFailed,
        GetOutputStreamFailed,
        GetInputStreamFailed,
        CloseSocketFailed,
        SetOverMargin,
        NoSDCard,
        EvaluationTimeup,
        WrongCustomInfo,
        NoAddress,                                            ///< - アドレス帳機能を未設定 ( 一覧から選択不可)
        NotMatchAddress,                                      ///< - SDカードからのアドレス取得の際に
                                                              ///     ラベルタイプと
                                                              ///     SDカードのデータが以下の場合
                                                              ///      ・The Type of the Addresses does not match the Label Type
        TemplateFileNotMatchModel,
        TemplateNotTransModel,
        CoverOpen,
        WrongLabel,
        PortNotSupported,
        WrongTemplateKey,
        TemplateNotPrintModel,
        PrinterSettingNotSupported,
        InternalError,                                        ///< - 内部エラー ( 詳細: 送信エラー )
        TemplateNotControlModel,
        TemplateNotExist,
        BufferFull,
        TubeEmpty,
        TubeRibbonEmpty,
        UpdateFirmNotSupported,
        OSVersionNotSupported,
        ResolutionMode,
        PowerCableUnplugin,
        BatteryTrouble,
        UnsupportedMedia,
        TubeCutter,
        UnsupportedTwoColor,
        UnsupportedMonoColor,
        EvernoteItemNotFound,
        EvernoteInvalidParameterRequested,
        EvernoteInvalidAPIVersionDetected,
        NotOAuth2,
        CannotListenRedirect,
        TimeoutRedirect,
        InvalidRedirect,
        TimeoutHttpRequest,                 ///< HTTP送信タイムアウト
        CannotGetAccessToken,
        CannotConnect,
        UseProxy,
        ProxyAuthenticationRequired,
        ServerError,
        AuthenticationError,
        AuthenticationCancel,
        FileSizeError,
        PageNumberError,
        NoPageToProcess,
        InputRequired,
        NoService,
        UpperLimitOverOfUploadedFileSize,
        InvalidConvertId,
        UpperLimitOverOfSeparatedDataSize,
        OfficeFileSizeCapabilityError,
        OfficePageNumberCapabilityError,
        ServerInternalError,
        ServerCanNotOpenFile,
        InvalidFileId,
        ReadProtected,
        AuthorizationFailed,
        ServerWarning,
        ServerEngineBootFailure,
        InvalidPageSetting,
        HistoryDataIsDeleted,
        ConvertedFileDoesNotExist,
        EndOfData,
        ServerForSorry,
        UploadedFileRegistered,
        OfficeToJpegError,
        ServerOtherError,
        ServerErrorInsufficientSpace,
        SensorErr,
        SecureLock,
        ScannerBusy,
        NoCardInCardSlot,
        InvalidAutoScanDuplexRequest,
        InvalidADFBusinessCardScanRequest,
        DuplexSizeTooLarge,
        TopCoverOpenDuringCardSlotScanning,
        TopCoverOpenBeforeCardSlotScanning,
        CardTrayOpen,
        CardTrayClose,
        CardInsertDuringADFScanning,
        /// <summary>
        /// Unknown, OtherError, UnknownErrorInternal and UnknownErrorNetworkFailed are separate
        /// values, as are TimeOut, TimeoutRedirect and TimeoutHttpRequest. A comparison must name
        /// the exact one it means.
        /// </summary>
        Unknown,
        JamInCardSlot,
        JamInCardSlotWithBusPowerDevice,
        BadRequest,                     ///< http 400 - BadRequest
        InvalidToken,                   ///< http 401 - Invalid Token
        SelectedSizeIsTooLarge,
        WrongSwitch,
        InsertPaperIntoBoth,
        DeviceInAutoStartScanMode,
        UnknownErrorNetworkFailed,
        UnknownErrorInternal,
        FileSizeTooLarge,
        UrlIsNotForSharePoint,
        SharePointVersionNotSupported,
        UpperLimitOverOfFileNumber,
        FileNameIsTooLong,
        UrlIsRequired,
        FileNotSpecified,
        TooLargeDocumentForDuplex,
        LowBatteryState,
        WrongPaperSize,
        CoolingDown,
        InkAbsorberPadFull,
        MachineError,
        CannotLaunch,
        NotExist,
        ApiPortNumOutOfRange,
        BrowserPortNumOutOfRange,
        BridgeHasProblem,
        OverLoaded,
        InkEmpty,
        NoInkCartridge,
        CantDetectInkCartridge,
        CantDetectRemainInk,
        BlackOnly,
        ScanMissPick,
        IncorrectUserInfo,
        LockUserAuthentication,
        LoginAnotherUser,
        UnsupportedOS,
        /// <summary>
        /// These firmware-update codes are ordinary minor codes, each different from Success.
        /// </summary>
        NewFirmwareUpdateAvailable,
        FirmwareIsUpToDate,
        FirmwareUpdateIsDisabled,
        SnmpError,
        ServerConnectionFailure,
        SerialNumberMismatch,
        InitialPassword,
        CheckIfAreaHasData,
        LimitExceeded,
        CheckIfMetadataOrOCRLanguageChanged,
        BlankPageOptionDisabled,
        DiscardBlankPageEnabled,
        AllPageDeletedByseparation,
        PagesDeletedByseparation,
        DetectedValueIsBlank,
        UploadFailed,
        IndexFileWriteError,
        /// <summary>
        /// New codes go after AllFileWriteError, so no existing value shifts.
        /// </summary>
        AllFileWriteError,
        ADKADKErrorCode276,
        ADKADKErrorCode295,
        ADKADKErrorCode311,
        ADKADKErrorCode312,
        ADKADKErrorCode314,
        ADKADKErrorCode386,
        ADKPrintGetJobStatus,
        ArgumentTooLong,
        CancelProcess,
        ConditionNotMatched,
        ConvertFileFailed,
        CouldNotReadFile,
        DocumentConversion,
        DoesNotExistPath,
        ELRAVO_MIN_NONE,
        ErrorLevel,
        Exception,
        FileNameCharInvalid,
        Generic,
        InitializeFailed,
        InputJobCanceled,
        Invalid,
        NoError,
        None,
        Nothing,
        OutOfResources,
        P05,
        PCancelComplete,
        PrintCancel,
        PROTOCOL_NOT_SUPPORTED,
        TargetNotFound,
        TooLongPath,
        UnknownException,
        UsbDevice_ConnectNoConnectionAvailable,





        // ** SUCCESS: success code DO NOT add after this.
        Success = 0xffff,
        _Nothing = Nothing,
        NONE = None,
        UnDefined = Undefined,
    }
}
