using Norvirex.AppDevKit.Common;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Norvirex.Environment;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading;
using BrDevice = Norvirex.Common.Device;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// BASIC実装クラス
    /// </summary>
    internal class ScanCommandBasicScan : BasicScan
    {
        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="capabilities"></param>
        public ScanCommandBasicScan(DeviceInfo deviceInfo, ScanCapabilities capabilities = null)
            : base(deviceInfo, capabilities)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="capabilities"></param>
        public ScanCommandBasicScan(DeviceInfo deviceInfo, ScanCapabilities capabilities, string extraXmlData)
            : base(deviceInfo, capabilities)
        {
            // Restores the device configuration that CreateExtraDataInternal saved, so an instance
            // built from stored extra data can scan without first querying capabilities;
            // ScanInternal passes _config to CreateScanCommandContext, which reads it directly.
            NetworkBasicScanExtendedData extData = SerializableObject.DeserializeFrom<NetworkBasicScanExtendedData>(extraXmlData);
            _config = extData.DeviceConfiguration;
        }

        #endregion

        /// <summary>
        /// 拡張データを作成する
        /// </summary>
        /// <returns>デバイス構成情報を保持する拡張データ</returns>
        protected override object CreateExtraDataInternal()
        {
            // Wraps the current _config for serialization so the second constructor can rebuild it
            // later; _config is null here until GetCapabilitiesInternal or that constructor has
            // set it.
            return new NetworkBasicScanExtendedData() { DeviceConfiguration = _config };
        }

        /// <summary>
        /// ネットワーク接続判定用結果保持クラス
        /// </summary>
        [DataContract]
        internal class NetworkBasicScanExtendedData
        {
            /// <summary>
            /// デバイス構成情報
            /// </summary>
            [DataMember]
            public BrScanCommandDeviceConfiguration DeviceConfiguration { get; set; }
        }

        /// <summary>
        /// Slash-separated groups of two-letter region names for GetCurrentCulture, which tests
        /// them with string.Contains in the order US, EU, ASA, OCE, CN, ESA, JP and takes the
        /// country spec of the first group that matches.
        /// </summary>
        const string US = "US/CA/AR/BR/BO/CL/PR/PE/PY/UY/CR/KY/BM/BZ/BB/BS/MX";
        const string EU = "GE/DE/FR/BE/AT/LU/IT/UK/GB/DK/ES/PT/CH/SE/NO/IE/SM/NL/MC/MA/RU/FI/VA/IL";
        const string ASA = "ZA/TR/VN/ID/IN/PH/SA/MY/AF";
        const string OCE = "AU/NZ/FJ/PG/WS/VU";
        const string CN = "CN";
        const string ESA = "HK/TW/KR";
        const string JP = "JP";

        /// <summary>
        /// 非接続判定処理
        /// </summary>
        /// <param name="deviceInfo">The device information.</param>
        /// <param name="address">Device's address if Device is connected.</param>
        /// <returns>The pair of connection result and Capability parameter.</returns>
        private Tuple<bool, Tuple<ScanCapabilities, ScanServiceResult>> ConnectionAvailableChecker(DeviceInfo deviceInfo, out string address)
        {
            // Wraps IsDeviceConnected for GetCapabilitiesInternal: Item1 tells the caller whether
            // to go on, and Item2 is a ready-made failure tuple (null capabilities plus an error
            // result) that the caller returns unchanged when Item1 is false. Any status other than
            // DeviceNotFound and UnexpectedFailure counts as connected and leaves Item2 null; the
            // address comes back through the out parameter either way.
            bool isConnected = true;
            Tuple<ScanCapabilities, ScanServiceResult> returnValue = null;
            DeviceConnectionChecker.DeviceValidationStatus validationState = IsDeviceConnected(deviceInfo, out address);
            if (validationState == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
            {
                isConnected = false;
                returnValue = new Tuple<ScanCapabilities, ScanServiceResult>(null,
                    new ScanServiceResult()
                    {
                        State = ScanState.ErrorDeviceIsNotFound,
                        Detail = "The selected device could not be found.",
                        ErrorLocation = new StackTrace(),
                    });
            }
            else if (validationState == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
            {
                isConnected = false;
                returnValue = new Tuple<ScanCapabilities, ScanServiceResult>(null,
                    new ScanServiceResult()
                    {
                        State = ScanState.ErrorSystemInterfaceAccessFailure,
                        Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.",
                        ErrorLocation = new StackTrace(),
                    });
            }
            return new Tuple<bool, Tuple<ScanCapabilities, ScanServiceResult>>(isConnected, returnValue);
        }

        /// <summary>
        /// BrColorProcessing → Color変換
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private ScanColor convertScanColorFromBrColorProcessing(BrDevice.BrColorProcessing color)
        {
            // Maps the color-processing values of a stored scanner spec onto ScanColor for
            // UpdateCapabilityFromScanenrSpec; kDither becomes TrueGray, and any value not listed
            // falls back to BlackAndWhite rather than failing.
            switch (color)
            {
                case BrDevice.BrColorProcessing.kBinary:
                    return ScanColor.BlackAndWhite;
                case BrDevice.BrColorProcessing.kColor:
                    return ScanColor.Color24bit;
                case BrDevice.BrColorProcessing.kDither:
                    return ScanColor.TrueGray;
                default:
                    return ScanColor.BlackAndWhite;
            }
        }

        /// <summary>
        /// 光学解像度から対応する解像度のリストを生成する
        /// </summary>
        /// <param name="OpticalResolution"></param>
        /// <returns></returns>
        private List<Resolution> CreateResolutions(Resolution OpticalResolution)
        {
            // Builds the fixed ladder 100, 200, 300, 400, 600 dpi and keeps each step that does
            // not exceed the larger optical axis. For an optical 300 x 600 the maximum is 600 and
            // all five steps are returned; for 250 x 250 only 100 and 200 are; below 100 the list
            // is empty.
            List<Resolution> resolutionList = new List<Resolution>();
            // Only the larger axis matters, and every entry is square (X equals Y) even when the
            // optical resolution is not, e.g. 300 x 600 still yields a 400 x 400 entry.
            int opticalDpi = Math.Max(OpticalResolution.XDpi, OpticalResolution.YDpi);
            int supportedDpi = 100;
            if (opticalDpi >= supportedDpi)
            {
                resolutionList.Add(new Resolution()
                {
                    XDpi = supportedDpi,
                    YDpi = supportedDpi
                });
            }

            supportedDpi = 200;
            if (opticalDpi >= supportedDpi)
            {
                resolutionList.Add(new Resolution()
                {
                    XDpi = supportedDpi,
                    YDpi = supportedDpi
                });
            }

            supportedDpi = 300;
            if (opticalDpi >= supportedDpi)
            {
                resolutionList.Add(new Resolution()
                {
                    XDpi = supportedDpi,
                    YDpi = supportedDpi
                });
            }

            supportedDpi = 400;
            if (opticalDpi >= supportedDpi)
            {
                resolutionList.Add(new Resolution()
                {
                    XDpi = supportedDpi,
                    YDpi = supportedDpi
                });
            }

            supportedDpi = 600;
            if (opticalDpi >= supportedDpi)
            {
                resolutionList.Add(new Resolution()
                {
                    XDpi = supportedDpi,
                    YDpi = supportedDpi
                });
            }
            return resolutionList;
        }

        /// <summary>
        /// 接続確認処理
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        private DeviceConnectionChecker.DeviceValidationStatus IsDeviceConnected(DeviceInfo deviceInfo, out string address)
        {
            // Chooses the validation route by interface and also produces the address that the
            // later Connect calls use; for network devices the checker supplies that address
            // through its own out parameter.
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                return DeviceConnectionChecker.IsNetworkDeviceConnected(deviceInfo, out address);
            }
            else if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
            {
                // USB devices are addressed by vendor ID, product ID and serial number joined with
                // semicolons, the same format GetDeviceConfiguration builds; the address is set
                // before validation, so the caller has it whatever status comes back.
                address = $"{deviceInfo.ConnectionInfo.VendorID};{deviceInfo.ConnectionInfo.ProductID};{deviceInfo.SerialNumber}";
                return DeviceConnectionChecker.IsUsbDeviceConnected(deviceInfo);
            }
            else
            {
                // Any other interface yields a null address and UnexpectedFailure, which the
                // callers turn into ErrorSystemInterfaceAccessFailure before any client is created
                // or Connect attempted.
                address = null;
                return DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure;
            }
        }


        /// <summary>
        /// スキャナとの通信にて取得できるデバイス構成情報を取得する。
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="bADFSupported">自動給紙装置が認識できていればTrue</param>
        /// <param name="bFBSupported">フラットベッドが認識できていればTrue</param>
        /// <returns></returns>
        public static BrScanCommandDeviceConfiguration GetDeviceConfiguration(DeviceInfo deviceInfo, out bool bADFSupported, out bool bFBSupported)
        {
            // Both flags start false, so each early null return leaves them reporting that neither
            // paper source was recognised.
            bADFSupported = false;
            bFBSupported = false;
            string address;
            // Unlike IsDeviceConnected, this static path does not validate the device first; it
            // takes the network address straight from ConnectionInfo.IPAddress.
            if (ConnectionType.Network == deviceInfo.ConnectionInfo.Interface)
            {
                address = deviceInfo.ConnectionInfo.IPAddress;
            }
            else if (ConnectionType.USB == deviceInfo.ConnectionInfo.Interface)
            {
                address = $"{deviceInfo.ConnectionInfo.VendorID};{deviceInfo.ConnectionInfo.ProductID};{deviceInfo.SerialNumber}";
            }
            else
            {
                // Unsupported interfaces return null before any client is created, since
                // WrappedScanCommandClient would throw NotSupportedException for them.
                address = string.Empty;
                return null;
            }

            // Being static, this method constructs the concrete client directly instead of going
            // through the overridable CreateWrappedScanCommandClient. The timer fires once after
            // CONNECTION_TIMEOUT (period Infinite) and cancels the client; it stays armed for the
            // whole block, so the query and both probes must finish within that time, and leaving
            // the block disposes the timer first and then the client.
            using (IWrappedScanCommandClient scanClient = new WrappedScanCommandClient(deviceInfo))
            using (var timer = new Timer(obj =>
            {
                if (scanClient != null)
                    scanClient.Cancel();
            }, null, CONNECTION_TIMEOUT, System.Threading.Timeout.Infinite))
            {
                if (!scanClient.Connect(address))
                {
                    return null;
                }

                var queryDeviceConfigCommand = new BrScanCommandQueryDeviceConfiguration();
                var commandResult = scanClient.RequestCommand(queryDeviceConfigCommand);
                string message = "";
                // Any status other than StatusOk from the configuration query aborts with null;
                // the message filled in by AnalyzeScanError is not used here.
                if (AnalyzeScanError(commandResult, ref message) != ScanState.Success)
                {
                    return null;
                }

                // ADF認識確認
                var selectADFCommand = new BrScanCommandSelectPaperSource(BrScanCommandParameters.BrScanPaperSource.ADF);
                // The paper-source probes run after the query, and each flag is set only when its
                // select command returns StatusOk; a failure on the ADF probe does not stop the
                // flatbed probe.
                if (scanClient.RequestCommand(selectADFCommand) == BrScanState.StatusOk)
                {
                    bADFSupported = true;
                }

                // FB認識確認
                var selectFBCommand = new BrScanCommandSelectPaperSource(BrScanCommandParameters.BrScanPaperSource.F_B);
                if (scanClient.RequestCommand(selectFBCommand) == BrScanState.StatusOk)
                {
                    bFBSupported = true;
                }

                // Returns the configuration parsed by the earlier query command; the probe
                // outcomes reach the caller only through the out parameters.
                return queryDeviceConfigCommand.getResult();
            }
        }

        /// <summary>
        /// Retrieves the capabilities.
        /// </summary>
        /// <param name="deviceInfo">The device information.</param>
        /// <returns>
        /// The result object of operation.
        /// The retrieved capabilities if success.
        /// </returns>
        protected override Tuple<ScanCapabilities, ScanServiceResult> GetCapabilitiesInternal(DeviceInfo deviceInfo)
        {
            // Builds capabilities in stages: the SNMP, configuration and probe stages each fill a
            // paper source only when an earlier stage has not validated it, and the stored spec
            // can then override the result. Any exception, including those OIDsValueGetter throws
            // when SNMP fails, is caught below and reported as ErrorOthers, so this method returns
            // a tuple rather than throwing.
            try
            {
                string address;
                var connectionCheckResult = ConnectionAvailableChecker(deviceInfo, out address);
                // When the device is not found or its interface cannot be used, the prepared error
                // tuple is returned before any SNMP or scan traffic.
                if (!connectionCheckResult.Item1)
                {
                    return connectionCheckResult.Item2;
                }
                // The dictionary below tracks per paper source whether its sizes have been decided
                // (Validated) and whether the source is usable (ValidPaperSource). ScanSizeInfo
                // must be a reference type, because its properties are assigned through the
                // dictionary indexer, so every edit lands on the stored object.
                ScanCapabilities capability = new ScanCapabilities();

                // 給紙装置ごとのスキャン可能最大サイズを保持する
                Dictionary<ScanPaperSource, ScanSizeInfo> paperSourceSupportedList = new Dictionary<ScanPaperSource, ScanSizeInfo>()
                {
                    {ScanPaperSource.ADF, new ScanSizeInfo()},
                    {ScanPaperSource.FB, new ScanSizeInfo()},
                    {ScanPaperSource.Auto, new ScanSizeInfo()},
                    {ScanPaperSource.ADFDuplex, new ScanSizeInfo()},
                };

                // Models on the wrong-duplex list are handled in three places: an unusable ADF
                // reading from SNMP is left undecided, the non-EBi branch fills ADF defaults for
                // them, and DuplexSupport is forced off at the end.
                var isWrongDuplexCapabilityModel = BrDeviceSpec.IsWrongDuplexCapabilityModel(deviceInfo.ModelName);
                if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
                {
                    // SNMP is queried only for network devices, so USB devices start with all four
                    // entries undecided. The getter comes from the overridable factory, and
                    // ExecuteGettingOidsValues throws if it cannot connect or if any of the eight
                    // values is not evaluated, which ends the method through the catch block.
                    IOIDsValueGetter util = CreateOIDsValueGetter();
                    util.ExecuteGettingOidsValues(address);

                    // 取得したOID結果を格納
                    capability.DuplexSupport = util.OidScanDuplex == true;
                    // Comparing the nullable readings with true treats a missing value as not
                    // supported, both for duplex above and for copy-quality scanning here.
                    if (util.OidCopyQualityScanSupported == true)
                    {
                        capability.AdvancedFunctions.Add(AdvancedFunction.ApplyCopyColor);
                    }
                    var fbHeightMax = util.OidFBHeightMax;
                    var fbWidthMax = util.OidFBWidthMax;
                    var adfHeightMin = util.OidADFHeightMin;
                    var adfWidthMin = util.OidADFWidthMin;
                    var adfHeightMax = util.OidADFHeightMax;
                    var adfWidthMax = util.OidADFWidthMax;

                    // A flatbed counts as decided once both maximums were read, even if they are
                    // zero, and is marked usable only when both are positive. A6 is assumed for
                    // any usable flatbed, while A3 and Legal come from the thresholds: a 3000 x
                    // 4200 maximum passes IsA3Support (needs 2910 and 4140), while 2200 x 3600
                    // fails it but passes IsLegalSupport (needs 2099 and 3496).
                    if (fbHeightMax != null && fbWidthMax != null)
                    {
                        paperSourceSupportedList[ScanPaperSource.FB].Validated = true;
                        if (fbHeightMax > 0 && fbWidthMax > 0)
                        {
                            paperSourceSupportedList[ScanPaperSource.FB].ValidPaperSource = true;
                            paperSourceSupportedList[ScanPaperSource.FB].A6Support = true;
                            paperSourceSupportedList[ScanPaperSource.FB].A3Support = IsA3Support(fbWidthMax.Value, fbHeightMax.Value);
                            paperSourceSupportedList[ScanPaperSource.FB].LegalSupport = IsLegalSupport(fbWidthMax.Value, fbHeightMax.Value);
                        }
                    }

                    // The ADF is decided only when all four SNMP dimensions were read. Its A6 flag
                    // comes from the minimums through IsA6Support, and A3 and Legal come from the
                    // maximums.
                    if (adfHeightMin != null && adfWidthMin != null && adfHeightMax != null && adfWidthMax != null)
                    {
                        paperSourceSupportedList[ScanPaperSource.ADF].Validated = true;
                        if (adfHeightMin > 0 && adfWidthMin > 0 && adfHeightMax > 0 && adfWidthMax > 0)
                        {
                            paperSourceSupportedList[ScanPaperSource.ADF].ValidPaperSource = true;
                            paperSourceSupportedList[ScanPaperSource.ADF].A6Support = IsA6Support(adfWidthMin.Value, adfHeightMin.Value);
                            paperSourceSupportedList[ScanPaperSource.ADF].A3Support = IsA3Support(adfWidthMax.Value, adfHeightMax.Value);
                            paperSourceSupportedList[ScanPaperSource.ADF].LegalSupport = IsLegalSupport(adfWidthMax.Value, adfHeightMax.Value);
                        }
                        else
                        {
                            // ADFが認識できないのに、Duplex性能を持つ機種
                            if (isWrongDuplexCapabilityModel)
                            {
                                // Clearing Validated lets the later EBi, ADF-category or
                                // wrong-duplex branches fill the ADF entry instead of leaving it
                                // marked as decided but unusable.
                                paperSourceSupportedList[ScanPaperSource.ADF].Validated = false;
                            }
                        }
                    }
                }

                // Scannerと通信
                using (var scanClient = CreateWrappedScanCommandClient(deviceInfo))
                using (var timer = new Timer(obj =>
                 {
                     if (scanClient != null)
                         scanClient.Cancel();
                 }, null, CONNECTION_TIMEOUT, System.Threading.Timeout.Infinite))
                {
                    // The one-shot timer above cancels the client once CONNECTION_TIMEOUT elapses
                    // and stays armed for the whole block, so the configuration query and any
                    // probes using scanClient must finish within that time.
                    if (!scanClient.Connect(address))
                    {
                        return new Tuple<ScanCapabilities, ScanServiceResult>(null,
                            new ScanServiceResult()
                            {
                                State = ScanState.ErrorConnectionFailure,
                                Detail = "The network connection for selected device could not be established.",
                                ErrorLocation = new StackTrace(),
                            });
                    }

                    // デバイスのコンフィグを取得
                    var queryDeviceConfigCommand = new BrScanCommandQueryDeviceConfiguration();
                    // The configuration query is the only command here whose failure ends the
                    // method; its status is mapped only to produce the message, and the returned
                    // state is ErrorConnectionFailure whatever the status was.
                    var commandResult = scanClient.RequestCommand(queryDeviceConfigCommand);
                    string message = "";
                    ScanState resultDetail = AnalyzeScanError(commandResult, ref message);
                    if (resultDetail != ScanState.Success)
                    {
                        return new Tuple<ScanCapabilities, ScanServiceResult>(null,
                            new ScanServiceResult()
                            {
                                State = ScanState.ErrorConnectionFailure,
                                Detail = message,
                                ErrorLocation = new StackTrace(),
                            });
                    }
                    // Stores the configuration in the shared field; ScanInternal and
                    // CreateExtraDataInternal later read it without querying the device again.
                    _config = queryDeviceConfigCommand.getResult();

                    // カラー情報を追加
                    capability.Colors = new List<ScanColor>();
                    // Each device scan mode is mapped back through ColorTable; an Auto result and
                    // repeats are skipped, so each color appears once in the order the device
                    // reports them.
                    foreach (var mode in _config.ScanModes)
                    {
                        var scanColor = ScanUtil.ConvertBack<ScanColor, BrScanCommandParameters.BrScanMode>(mode, ColorTable);
                        if (scanColor != ScanColor.Auto && !capability.Colors.Contains(scanColor))
                        {
                            capability.Colors.Add(scanColor);
                        }
                    }

                    // Special modes reported by the device add AutoSize, ApplyCopyColor and
                    // ApplyLabelCopyColor; a null special-mode list is skipped rather than
                    // dereferenced.
                    if (_config.SpecialScanModes != null)
                    {
                        if (_config.SpecialScanModes.Contains(BrScanCommandParameters.BrScanSpecialMode.Auto))
                        {
                            capability.AdvancedFunctions.Add(AdvancedFunction.AutoSize);
                        }
                        if (_config.SpecialScanModes.Contains(BrScanCommandParameters.BrScanSpecialMode.Copy))
                        {
                            capability.AdvancedFunctions.Add(AdvancedFunction.ApplyCopyColor);
                        }
                        if (_config.SpecialScanModes.Contains(BrScanCommandParameters.BrScanSpecialMode.LabelCopy))
                        {
                            capability.AdvancedFunctions.Add(AdvancedFunction.ApplyLabelCopyColor);
                        }
                    }
                    // AutoSize is also granted when the configuration reports automatic document
                    // size support, and the Contains check keeps it from being listed twice.
                    if (!capability.AdvancedFunctions.Contains(AdvancedFunction.AutoSize) && _config.AutoDocumentSizeScanSupport)
                    {
                        capability.AdvancedFunctions.Add(AdvancedFunction.AutoSize);
                    }

                    // Double-feed detection is offered only when the device lists it among its
                    // error detects; a null list counts as not offered.
                    if (_config.ErrorDetects != null && _config.ErrorDetects.Contains(BrScanCommandParameters.BrScanErrorDetect.DoubleFeed))
                    {
                        capability.AdvancedFunctions.Add(AdvancedFunction.DoubleFeedDetection);
                    }
                    // Rotation, brightness and contrast adjustment are offered for every device
                    // whose configuration query succeeded.
                    capability.AdvancedFunctions.Add(AdvancedFunction.RotateImage);
                    capability.AdvancedFunctions.Add(AdvancedFunction.AdjustBrightness);
                    capability.AdvancedFunctions.Add(AdvancedFunction.AdjustContrast);

                    // Duplex可能解像度は'ADF Duplex maximum scan height'を見れば良いのか謎。以下サンプル通りそれぞれの存在確認
                    if (_config.ScanProtocol >= BrScanCommandParameters.BrScanProtocolGeneration.EBi)
                    {
                        // From the EBi protocol generation onward (the enum comparison uses
                        // underlying values), the configuration carries real dimensions: duplex is
                        // declared when both ADF-duplex maximums are positive, and the FB and ADF
                        // entries are filled from them only if SNMP left them undecided.
                        // IsB4Support is applied only on this path.
                        if (_config.ADFDuplexMaxScanWidth > 0 && _config.ADFDuplexMaxScanHeight > 0)
                        {
                            capability.DuplexSupport = true;
                        }

                        if (!paperSourceSupportedList[ScanPaperSource.FB].Validated)
                        {
                            paperSourceSupportedList[ScanPaperSource.FB].Validated = true;
                            if (_config.FBMaxScanHeight > 0 && _config.FBMaxScanWidth > 0)
                            {
                                paperSourceSupportedList[ScanPaperSource.FB].ValidPaperSource = true;
                                paperSourceSupportedList[ScanPaperSource.FB].A6Support = true;
                                paperSourceSupportedList[ScanPaperSource.FB].A3Support = IsA3Support(_config.FBMaxScanWidth, _config.FBMaxScanHeight);
                                paperSourceSupportedList[ScanPaperSource.FB].B4Support = IsB4Support(_config.FBMaxScanWidth, _config.FBMaxScanHeight);
                                paperSourceSupportedList[ScanPaperSource.FB].LegalSupport = IsLegalSupport(_config.FBMaxScanWidth, _config.FBMaxScanHeight);
                            }
                        }

                        // The ADF entry becomes usable only with all four simplex dimensions
                        // positive; otherwise it is still marked decided, so no later branch
                        // revisits it.
                        if (!paperSourceSupportedList[ScanPaperSource.ADF].Validated)
                        {
                            paperSourceSupportedList[ScanPaperSource.ADF].Validated = true;
                            if (_config.ADFSimplexMaxScanHeight > 0 && _config.ADFSimplexMaxScanWidth > 0 &&
                                _config.ADFSimplexMinScanHeight > 0 && _config.ADFSimplexMinScanWidth > 0)
                            {
                                paperSourceSupportedList[ScanPaperSource.ADF].ValidPaperSource = true;
                                paperSourceSupportedList[ScanPaperSource.ADF].A6Support = IsA6Support(_config.ADFSimplexMinScanWidth, _config.ADFSimplexMinScanHeight);
                                paperSourceSupportedList[ScanPaperSource.ADF].A3Support = IsA3Support(_config.ADFSimplexMaxScanWidth, _config.ADFSimplexMaxScanHeight);
                                paperSourceSupportedList[ScanPaperSource.ADF].B4Support = IsB4Support(_config.ADFSimplexMaxScanWidth, _config.ADFSimplexMaxScanHeight);
                                paperSourceSupportedList[ScanPaperSource.ADF].LegalSupport = IsLegalSupport(_config.ADFSimplexMaxScanWidth, _config.ADFSimplexMaxScanHeight);
                            }
                        }
                    }
                    else if (deviceInfo.Category == DeviceCategory.ADFDevice)
                    {
                        // スペックファイルが着弾していない新機種の場合の対処
                        if (!paperSourceSupportedList[ScanPaperSource.ADF].Validated)
                        {
                            // Without EBi dimensions, an ADF-category device with an undecided ADF
                            // entry gets defaults from the model size: A6 and Legal are assumed,
                            // A3 follows modelSize == A4Series and B4 follows modelSize ==
                            // B4Series.
                            paperSourceSupportedList[ScanPaperSource.ADF].Validated = true;
                            paperSourceSupportedList[ScanPaperSource.ADF].ValidPaperSource = true;
                            paperSourceSupportedList[ScanPaperSource.ADF].A6Support = true;
                            paperSourceSupportedList[ScanPaperSource.ADF].A3Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.A4Series;
                            paperSourceSupportedList[ScanPaperSource.ADF].B4Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.B4Series;
                            paperSourceSupportedList[ScanPaperSource.ADF].LegalSupport = true;
                        }
                    }
                    else
                    {
                        // For other devices with neither entry decided, the sources are probed by
                        // selecting each one; a StatusOk response marks that source available, and
                        // any error status counts as unavailable rather than stopping the method.
                        if (!paperSourceSupportedList[ScanPaperSource.FB].Validated && !paperSourceSupportedList[ScanPaperSource.ADF].Validated)
                        {
                            // FlatbedとADFの一方が対応サイズをもてない場合があるのがややこしい。サンプルではADFを取得しようとしてError 18、FBの場合はError 33。以下幅広く捕捉する方針。
                            bool wasAdfAvailable = false;
                            bool wasFbAvailable = false;
                            BrScanCommandParameters.BrScanPaperSource adfSource = BrScanCommandParameters.BrScanPaperSource.ADF;
                            var selectADFCommand = new BrScanCommandSelectPaperSource(
                                adfSource);
                            if (scanClient.RequestCommand(selectADFCommand) == BrScanState.StatusOk)
                            {
                                wasAdfAvailable = true;
                            }
                            BrScanCommandParameters.BrScanPaperSource fbSource = BrScanCommandParameters.BrScanPaperSource.F_B;
                            var selectFBCommand = new BrScanCommandSelectPaperSource(
                                fbSource);
                            if (scanClient.RequestCommand(selectFBCommand) == BrScanState.StatusOk)
                            {
                                wasFbAvailable = true;
                            }

                            // A selectable flatbed gets model-size defaults, with Legal granted
                            // for either the A4Series or the B4Series model size.
                            if (wasFbAvailable)
                            {
                                paperSourceSupportedList[ScanPaperSource.FB].Validated = true;
                                paperSourceSupportedList[ScanPaperSource.FB].ValidPaperSource = true;
                                paperSourceSupportedList[ScanPaperSource.FB].A6Support = true;
                                paperSourceSupportedList[ScanPaperSource.FB].A3Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.A4Series;
                                paperSourceSupportedList[ScanPaperSource.FB].B4Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.B4Series;
                                paperSourceSupportedList[ScanPaperSource.FB].LegalSupport = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.A4Series || _config.modelSize == BrScanCommandParameters.BrScannerModelSize.B4Series;
                            }

                            // A selectable ADF gets the same model-size defaults except that A6 is
                            // denied and Legal is always granted.
                            if (wasAdfAvailable)
                            {
                                paperSourceSupportedList[ScanPaperSource.ADF].Validated = true;
                                paperSourceSupportedList[ScanPaperSource.ADF].ValidPaperSource = true;
                                paperSourceSupportedList[ScanPaperSource.ADF].A6Support = false;
                                paperSourceSupportedList[ScanPaperSource.ADF].A3Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.A4Series;
                                paperSourceSupportedList[ScanPaperSource.ADF].B4Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.B4Series;
                                paperSourceSupportedList[ScanPaperSource.ADF].LegalSupport = true;
                            }

                            // When neither source could be selected, only the Auto entry is made
                            // usable, so the capabilities still list document sizes under Auto.
                            if (!wasFbAvailable && !wasAdfAvailable)
                            {
                                paperSourceSupportedList[ScanPaperSource.Auto].Validated = true;
                                paperSourceSupportedList[ScanPaperSource.Auto].ValidPaperSource = true;
                                paperSourceSupportedList[ScanPaperSource.Auto].A6Support = true;
                                paperSourceSupportedList[ScanPaperSource.Auto].A3Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.A4Series;
                                paperSourceSupportedList[ScanPaperSource.Auto].B4Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.B4Series;
                                paperSourceSupportedList[ScanPaperSource.Auto].LegalSupport = true;
                            }
                        }
                        else if (isWrongDuplexCapabilityModel)
                        {
                            // 今までの応急処置に対する重複対策
                            if (!paperSourceSupportedList[ScanPaperSource.ADF].Validated)
                            {
                                // Wrong-duplex models that already have the flatbed decided get
                                // the ADF defaults here, but only if no earlier stage decided the
                                // ADF entry.
                                paperSourceSupportedList[ScanPaperSource.ADF].Validated = true;
                                paperSourceSupportedList[ScanPaperSource.ADF].ValidPaperSource = true;
                                paperSourceSupportedList[ScanPaperSource.ADF].A6Support = false;
                                paperSourceSupportedList[ScanPaperSource.ADF].A3Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.A4Series;
                                paperSourceSupportedList[ScanPaperSource.ADF].B4Support = _config.modelSize == BrScanCommandParameters.BrScannerModelSize.B4Series;
                                paperSourceSupportedList[ScanPaperSource.ADF].LegalSupport = true;
                            }
                        }
                    }

                    // Each source is rounded up to a multiple of 100 and the larger of FB and ADF
                    // is kept: for FB 599 and ADF 300, (599 + 99) / 100 * 100 = 600 and (300 + 99)
                    // / 100 * 100 = 300, giving 600; an exact 600 stays 600 and 0 stays 0 under
                    // integer division.
                    var width = Math.Max((_config.FBOpticalResolutionWidth + 99) / 100 * 100, (_config.ADFSimplexOpticalResolutionWidth + 99) / 100 * 100);
                    var height = Math.Max((_config.FBOpticalResolutionHeight + 99) / 100 * 100, (_config.ADFSimplexOpticalResolutionHeight + 99) / 100 * 100);
                    // A zero on either axis leaves OpticalResolution null, which
                    // UpdateCapabilityFromScanenrSpec can later fill from the stored spec.
                    if (width > 0 && height > 0)
                    {
                        capability.OpticalResolution = new Resolution() { XDpi = width, YDpi = height };
                    }

                    // The DPI type selects a fixed list or derives one from the optical resolution
                    // just computed; a DPI type not listed here leaves Resolutions untouched.
                    switch (_config.DPIType)
                    {
                        case BrScanCommandParameters.BrScanDPIType.DpiType100_200_300:
                            capability.Resolutions = new List<Resolution>()
                            {
                                new Resolution{ XDpi = 100, YDpi = 100},
                                new Resolution{ XDpi = 200, YDpi = 200},
                                new Resolution{ XDpi = 300, YDpi = 300},
                            };
                            break;
                        case BrScanCommandParameters.BrScanDPIType.DpiType200:
                            capability.Resolutions = new List<Resolution>()
                            {
                                new Resolution{ XDpi = 200, YDpi = 200},
                            };
                            break;
                        case BrScanCommandParameters.BrScanDPIType.DpiType200_300:
                            capability.Resolutions = new List<Resolution>()
                            {
                                new Resolution{ XDpi = 200, YDpi = 200},
                                new Resolution{ XDpi = 300, YDpi = 300},
                            };
                            break;
                        case BrScanCommandParameters.BrScanDPIType.UseOpticalResolution:
                            capability.Resolutions = CalculateResolutionsFromOpticalResolution(capability.OpticalResolution);
                            break;
                    }
                }

                if (capability.DuplexSupport && isWrongDuplexCapabilityModel)
                {
                    // OIDではローラー対応ありになるが本来のスペックではADF Duplex対応でないのをかんがみての補正。
                    capability.DuplexSupport = false;
                }
                // With duplex supported, ADFDuplex receives the very same ScanSizeInfo object as
                // ADF, so both sources report identical sizes.
                if (capability.DuplexSupport && paperSourceSupportedList.ContainsKey(ScanPaperSource.ADF))
                {
                    paperSourceSupportedList[ScanPaperSource.ADFDuplex] = paperSourceSupportedList[ScanPaperSource.ADF];
                }

                // Document sizes are built from the dictionary, and only ADF and Auto, when they
                // have entries there, are offered for the paper-presence check.
                capability.DocumentSizes = BasicScan.CreateScanDocumentSizes(paperSourceSupportedList);
                capability.AvailableCheckDocumentPaperSources = new List<ScanPaperSource>();
                if (capability.DocumentSizes.ContainsKey(ScanPaperSource.ADF)) capability.AvailableCheckDocumentPaperSources.Add(ScanPaperSource.ADF);
                if (capability.DocumentSizes.ContainsKey(ScanPaperSource.Auto)) capability.AvailableCheckDocumentPaperSources.Add(ScanPaperSource.Auto);
                // Transfer modes and file types are fixed lists, independent of anything the
                // device reported.
                capability.DataTransferModes = new List<DataTransferMode>()
                {
                    DataTransferMode.File,
                    DataTransferMode.Native,
                };
                capability.SaveFileTypes = new List<FileType>()
                {   // ライブラリのドキュメントでは"JPG"と定義しているが、実態は"JPEG"となる。
                    FileType.Jpeg,
                    FileType.Png,
                    FileType.Bmp,
                    FileType.Pdf
                };

                // ライブラリ保持のスペック情報を元に最後の保証整備処理
                capability = UpdateCapabilityFromScanenrSpec(capability);

                // Success is reported as a ScanServiceResult with no properties set, the same form
                // the other methods here return on success; the spec adjustment just before may
                // have replaced duplex support, document sizes and other fields.
                return new Tuple<ScanCapabilities, ScanServiceResult>(capability, new ScanServiceResult());
            }
            catch (Exception ex)
            {
                // Any exception, such as the SNMP failures thrown by OIDsValueGetter, becomes
                // ErrorOthers carrying the exception message and a stack trace built from that
                // exception.
                return new Tuple<ScanCapabilities, ScanServiceResult>(null, new ScanServiceResult()
                {
                    State = ScanState.ErrorOthers,
                    Detail = ex.Message,
                    ErrorLocation = new StackTrace(ex),
                });
            }
        }

        /// <summary>
        /// Checks if the document is seated in the device.
        /// </summary>
        /// <param name="deviceInfo">Determine the device object</param>
        /// <param name="paperSource">Determine the document source.</param>
        /// <param name="exists">Indicates wheather the document exists.</param>
        /// <returns>The result of checking.</returns>
        protected override ScanServiceResult CheckDocumentExistInternal(DeviceInfo deviceInfo, ScanPaperSource paperSource, out bool exists)
        {
            // exists starts true and only turns false after the device answers ErrorNoPapers; on
            // every error return it stays true, so callers must read the result state before
            // trusting it.
            exists = true;
            string address;
            // Validation mirrors ScanInternal: a device that is not found or an unusable interface
            // returns before any client is created.
            var isDeviceConnected = IsDeviceConnected(deviceInfo, out address);
            if (isDeviceConnected == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
            {
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorDeviceIsNotFound,
                    Detail = "The selected device could not be found.",
                    ErrorLocation = new StackTrace(),
                };
            }
            else if (isDeviceConnected == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
            {
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorSystemInterfaceAccessFailure,
                    Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.",
                    ErrorLocation = new StackTrace(),
                };
            }

            // Create connection object
            using (var scanClient = CreateWrappedScanCommandClient(deviceInfo))
            using (var timer = new Timer(obj =>
            {
                if (scanClient != null)
                    scanClient.Cancel();
            }, null, CONNECTION_TIMEOUT, System.Threading.Timeout.Infinite))
            {
                // As elsewhere, the timer cancels the client after CONNECTION_TIMEOUT, which also
                // bounds the check-document command sent below.
                if (!scanClient.Connect(address))
                {
                    return new ScanServiceResult()
                    {
                        State = ScanState.ErrorConnectionFailure,
                        Detail = "The network connection for selected device could not be established.",
                        ErrorLocation = new System.Diagnostics.StackTrace(),
                    };
                }

                // Create Command
                var checkDocumentcommand = new BrScanCommandCheckDocument(ConvertToLibPaperSource(paperSource));

                // Execute Command
                var result = scanClient.RequestCommand(checkDocumentcommand);

                // The requested source is converted first, so Auto checks the device's default
                // source. ErrorNoPapers is an ordinary answer meaning no document, StatusOk means
                // one is present, and any other status is mapped to an error state.
                if (result == BrScanState.ErrorNoPapers)
                {
                    exists = false;
                }
                else if (result == BrScanState.StatusOk)
                {
                    exists = true;
                }
                else
                {
                    string message = "";
                    ScanState resultState = AnalyzeScanError(result, ref message);
                    return new ScanServiceResult()
                    {
                        State = resultState,
                        Detail = message,
                        ErrorLocation = new StackTrace(),
                    };
                }
            }
            return new ScanServiceResult();
        }

        /// <summary>
        /// The scanning job for each device is executed while mapping the input to the library.
        /// </summary>
        /// <param name="deviceInfo">The device information.</param>
        /// <param name="orgTicket">The scan ticket information.</param>
        /// <param name="callback">The callback delegate.</param>
        /// <param name="cancelToken">The cancellation token.</param>
        /// <returns>
        /// The result of this scan execution.
        /// </returns>
        protected override ScanServiceResult ScanInternal(DeviceInfo deviceInfo, ScanTicket orgTicket, BasicScanService.ScanResultCallbackInternal callback, CancellationToken cancelToken)
        {
            // Validates the device, then runs the command sequence inside TryFinally, whose second
            // delegate takes the body's result for cleanup; the two not-found cases return before
            // that, so no cleanup delegate is involved for them.
            string address;
            var isDeviceConnected = IsDeviceConnected(deviceInfo, out address);
            if (isDeviceConnected == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
            {
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorDeviceIsNotFound,
                    Detail = "The selected device could not be found.",
                    ErrorLocation = new StackTrace(),
                };
            }
            else if (isDeviceConnected == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
            {
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorSystemInterfaceAccessFailure,
                    Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.",
                    ErrorLocation = new StackTrace(),
                };
            }

            // These locals are captured by both delegates: the body fills them during a push scan
            // and the cleanup delegate copies them onto the final result, so they keep their
            // defaults if the body ends before the K command.
            ScanResultProcessor scanProcessor = null;
            ScanTicket ticket = new ScanTicket(orgTicket);
            PushScanInfo.OutputFileSettings fileSettings = null;
            var bScanWithDeviceParameter = false;
            var bParameterUpdated = false;

            // The using block disposes the client when the body leaves, and the cleanup delegate
            // then clears _scanClient; while the body runs, _scanClient is the object
            // CancelInternal acts on.
            return TryFinally(() =>
            {
                // Create connection object
                using (_scanClient = CreateWrappedScanCommandClient(deviceInfo))
                {
                    // Create context
                    MarkScanExecutionState(ScanExecutionState.DeviceConnectionEstablishing);
                    // Marking DeviceConnectionEstablishing tells CancelInternal that no command is
                    // in flight, so a plain cancel goes straight to the client. A connect that
                    // fails after cancellation was requested is reported as ErrorCancel rather
                    // than as a connection failure.
                    if (!_scanClient.Connect(address))
                    {
                        if (cancelToken.IsCancellationRequested)
                        {
                            return new ScanServiceResult()
                            {
                                State = ScanState.ErrorCancel,
                                Detail = "Cancellation has been called by external process.",
                                ErrorLocation = new StackTrace(),
                            };
                        }
                        else
                        {
                            return new ScanServiceResult()
                            {
                                State = ScanState.ErrorConnectionFailure,
                                Detail = "The network connection for selected device could not be established.",
                                ErrorLocation = new StackTrace(),
                            };
                        }
                    }

                    // Cancellation is polled between steps, and each check returns ErrorCancel
                    // before the next command is sent.
                    if (cancelToken.IsCancellationRequested)
                    {
                        return new ScanServiceResult()
                        {
                            State = ScanState.ErrorCancel,
                            Detail = "Cancellation has been called by external process.",
                            ErrorLocation = new StackTrace(),
                        };
                    }

                    // The context is built from the local ticket and _config, which must already
                    // be set by GetCapabilitiesInternal or the extra-data constructor because
                    // CreateScanCommandContext reads its fields directly.
                    BrScanCommandContext context = CreateScanCommandContext(ticket, deviceInfo, _config);

                    // Pushスキャンの場合のみキー情報取得を行う
                    BrScanState result = BrScanState.StatusUnknown;
                    // Push scans first ask the device for its key settings with the K command;
                    // other scans go straight to selecting the paper source with result still
                    // StatusUnknown.
                    if (ticket.IsPushScan)
                    {
                        // Create ticket (for push scan only)
                        ScanTicket pushTicket = new ScanTicket(ticket);

                        // Create Command
                        MarkScanExecutionState(ScanExecutionState.KCommandRequesting);
                        var keyInformationCommand = new BrScanCommandGetScanKeyInformation();

                        // Execute Command
                        result = _scanClient.RequestCommand(keyInformationCommand);
                        // A failed K command does not end the scan: it continues with the ticket's
                        // own settings, and only the push-scan information is published.
                        if (result == BrScanState.StatusOk)
                        {
                            var keyInformation = keyInformationCommand.getResult();
                            // When the device asks to use its own parameters, the context is
                            // updated from the key information first, and pushTicket is then
                            // rewritten from that context so the rest of the scan and the result
                            // processor follow the device's choices.
                            if (keyInformation.UseDeviceParameter == true)
                            {
                                fileSettings = new PushScanInfo.OutputFileSettings();

                                bScanWithDeviceParameter = keyInformation.UseDeviceParameter;
                                context.UpdateWithScanKeyInformation(keyInformation, _config);
                                if (keyInformation.DocumentSize == BrMediaSize.LongPaper ||
                                    keyInformation.DocumentSize == BrMediaSize.JPostcard2 ||
                                    keyInformation.DocumentSize == BrMediaSize.Index5x8 ||
                                    keyInformation.DocumentSize == BrMediaSize.BCardRotated ||
                                    keyInformation.DocumentSize == BrMediaSize.Chou3 ||
                                    keyInformation.DocumentSize == BrMediaSize.You4
                                    )
                                {
                                    // Personalized size.
                                    // The size is specified as custom size in milli-inches.
                                    Paper checkSize = DocumentSizeDataTable[keyInformation.DocumentSize];
                                    // Paper holds inches, so LongPaper's 8.5 inch width becomes
                                    // 8500 stored with Unit Inch; CreateScanDocumentSizeInfo
                                    // divides by 1000 again when it reads the custom size back.
                                    pushTicket.DocumentSize.SizeType = DocumentSize.Custom;
                                    pushTicket.DocumentSize.CustomSize = new RectSize()
                                    {
                                        Width = (int)(checkSize.Width * INCH_PER_MILLIINCH),
                                        Height = (int)(checkSize.Height * INCH_PER_MILLIINCH),
                                        Unit = MeasurementUnit.Inch,
                                    };
                                }
                                else
                                {
                                    pushTicket.DocumentSize.SizeType = ScanUtil.ConvertBack<DocumentSize, BrMediaSize>(
                                        context.documentSize, DocumentSizeTable);
                                }
                                // Duplex, auto size and resolution all follow the updated context;
                                // auto size is set when the context either estimates the size
                                // itself or uses the device's Auto special mode.
                                pushTicket.ScanDuplex = ScanUtil.ConvertBack<Duplex, BrDevice.BrDuplex>(context.duplex, DuplexTable);
                                if (context.AutoDocumentSizeScan || (context.Special == BrScanCommandParameters.BrScanSpecialMode.Auto))
                                {
                                    if (pushTicket.AdvancedSetting == null)
                                    {
                                        pushTicket.AdvancedSetting = new ScanTicket.AdvancedOption();
                                    }
                                    pushTicket.AdvancedSetting.AutoSize = true;
                                }
                                // Device-parameter push scans always deliver files, whatever
                                // transfer mode the ticket requested.
                                pushTicket.TransferMode = DataTransferMode.File;
                                pushTicket.ScanResolution = new Resolution()
                                {
                                    XDpi = context.resolution.Width,
                                    YDpi = context.resolution.Height,
                                };
                                if (pushTicket.FileTransferSetting == null)
                                {
                                    pushTicket.FileTransferSetting = new FileTransfer();
                                }

                                // Each device file type sets both the ticket file type and the
                                // file settings reported to the caller; PDF also sets
                                // PDFOption.Image and disables splitting, and multipage TIFF
                                // disables splitting. A file type not listed leaves
                                // fileSettings.FileType at its default.
                                switch (keyInformation.FileType)
                                {
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.BMP:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.Bmp;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.Bitmap;
                                        break;
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.JPG:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.Jpeg;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.Jpeg;
                                        break;
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.PNG:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.Png;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.Png;
                                        break;
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.TIFF:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.Tiff;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.Tiff;
                                        break;
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.PDF:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.Pdf;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.PDF;
                                        fileSettings.PDFOption = new PushScanInfo.PDFOption() { Image = true };
                                        fileSettings.SplitOption = new PushScanInfo.FileSplitOption() { FileSplit = PushScanInfo.FileSplitType.NoSplit };
                                        break;
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.MultipageTIFF:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.Mtiff;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.Tiff;
                                        fileSettings.SplitOption = new PushScanInfo.FileSplitOption() { FileSplit = PushScanInfo.FileSplitType.NoSplit };
                                        break;
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.HTML:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.Html;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.HTML;
                                        break;
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.RTF:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.Rtf;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.RTF;
                                        break;
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.TXT:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.WordProcessorText;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.Txt;
                                        break;
                                    case BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.XPS:
                                        pushTicket.FileTransferSetting.TransferFileType = FileType.Xps;
                                        fileSettings.FileType = PushScanInfo.OutputFileType.XPS;
                                        break;
                                }

                                // The item which the ScanTicket doesn't have.
                                if (keyInformation.BlankPageRemoval == true ||
                                    keyInformation.AutoCrop == true ||
                                    keyInformation.BackNoiseRemoval == true ||
                                    keyInformation.DocumentOrientation == BrScanCommandParameters.BrScanKeyInformation.BrScanKeyPaperOrientation.Portrait ||
                                    // Long paper size (processing separately from setting information)
                                    keyInformation.DocumentSize == BrMediaSize.LongPaper)
                                {
                                    // bParameterUpdated is what the caller later sees as
                                    // HasUnsupportedParameters.
                                    bParameterUpdated = true;
                                }

                                // The local ticket is replaced by pushTicket, and file types are
                                // narrowed for the scan: multipage TIFF becomes TIFF and PDF,
                                // HTML, RTF, text and XPS become JPEG, each flagging unsupported
                                // parameters. The file type the device asked for then survives
                                // only in fileSettings.
                                ticket = new ScanTicket(pushTicket);
                                switch (ticket.FileTransferSetting.TransferFileType)
                                {
                                    case FileType.Mtiff:
                                        ticket.FileTransferSetting.TransferFileType = FileType.Tiff;
                                        bParameterUpdated = true;
                                        break;
                                    case FileType.Pdf:
                                    case FileType.Html:
                                    case FileType.Rtf:
                                    case FileType.WordProcessorText:
                                    case FileType.Xps:
                                        ticket.FileTransferSetting.TransferFileType = FileType.Jpeg;
                                        bParameterUpdated = true;
                                        break;
                                }
                            }
                        }
                        // The push information is published on the callback here, with null file
                        // settings when device parameters were not used, and the cleanup delegate
                        // later attaches the same values to the final result.
                        callback.PushScanInformation = new PushScanInfo()
                        {
                            ScanWithDeviceParameters = bScanWithDeviceParameter,
                            HasUnsupportedParameters = bParameterUpdated,
                            FileSettings = fileSettings
                        };
                    }

                    // Create Command
                    MarkScanExecutionState(ScanExecutionState.SCommandRequesting);
                    // The S command selects the context's paper source; marking SCommandRequesting
                    // first makes CancelInternal wait for this command to return before cancelling
                    // the client.
                    var selectPaperSourceCommand = new BrScanCommandSelectPaperSource(context.paperSource);

                    // Execute Command
                    result = _scanClient.RequestCommand(selectPaperSourceCommand);
                    if (result != BrScanState.StatusOk)
                    {
                        string message = "";
                        ScanState resultState = AnalyzeScanError(result, ref message);
                        return new ScanServiceResult()
                        {
                            State = resultState,
                            Detail = message,
                            ErrorLocation = new StackTrace(),
                        };
                    }

                    // Cancel to stop communication device
                    if (cancelToken.IsCancellationRequested)
                    {
                        return new ScanServiceResult()
                        {
                            State = ScanState.ErrorCancel,
                            Detail = "Cancellation has been called by external process.",
                            ErrorLocation = new StackTrace(),
                        };
                    }

                    // Create Command
                    MarkScanExecutionState(ScanExecutionState.ICommandRequesting);
                    var getScannerInformationCommand = new BrScanCommandGetScannerInformation(context);

                    // Execute Command
                    result = _scanClient.RequestCommand(getScannerInformationCommand);
                    if (result != BrScanState.StatusOk)
                    {
                        string message = "";
                        ScanState resultState = AnalyzeScanError(result, ref message);
                        return new ScanServiceResult()
                        {
                            State = resultState,
                            Detail = message,
                            ErrorLocation = new StackTrace(),
                        };
                    }
                    BrScanCommandParameters.BrScannerInformation scannerInformation = getScannerInformationCommand.getResult();
                    context.resolution = scannerInformation.mResolution;
                    // A Default paper source, as an Auto ticket produces, is resolved from the
                    // device's answer, with AutoSelect treated as ADF, so the later size and area
                    // calculations know which source is used.
                    if (context.paperSource == BrScanCommandParameters.BrScanPaperSource.Default)
                    {
                        context.paperSource = scannerInformation.mSource == BrScanCommandParameters.BrScanPaperSource.AutoSelect ? BrScanCommandParameters.BrScanPaperSource.ADF : scannerInformation.mSource;
                    }
                    if (context.scanProtocol == BrScanCommandParameters.BrScanProtocolGeneration.EBi && context.modelType == BrScannerModelType.ADF)
                    {
                        // ADF機種では、最大幅(ピクセル)をmm換算した値が最大幅(mm)より3mm以上大きい場合、最大幅(mm)から最大幅(ピクセル)を算出し直す。
                        // 1 inch = 25.4 mm
                        if ((scannerInformation.mMaxWidthPixel * MM_PER_INCH / scannerInformation.mResolution.Width - scannerInformation.mMaxWidthMM) >= 3)
                        {
                            // At 300 dpi a reported 2600 px is 2600 * 25.4 / 300, about 220.1 mm;
                            // against a reported 216 mm the difference 4.1 is at least 3, so the
                            // width becomes floor(216 * 300 / 25.4) = floor(2551.2) = 2551 px, and
                            // this corrected value feeds the scan-area calculation below.
                            scannerInformation.mMaxWidthPixel = (int)Math.Floor(scannerInformation.mMaxWidthMM * scannerInformation.mResolution.Width / MM_PER_INCH);
                        }
                    }

                    // Cancel to stop communication device
                    if (cancelToken.IsCancellationRequested)
                    {
                        return new ScanServiceResult()
                        {
                            State = ScanState.ErrorCancel,
                            Detail = "Cancellation has been called by external process.",
                            ErrorLocation = new StackTrace(),
                        };
                    }

                    ScanDocument documentSize = null;
                    // Size estimation with the E command runs only when the context asked for it,
                    // which CreateScanCommandContext does for non-ADF models with AutoSize;
                    // otherwise the ticket's own size is used.
                    if (context.AutoDocumentSizeScan)
                    {
                        // Create Command
                        MarkScanExecutionState(ScanExecutionState.ECommandRequesting);
                        var estimateDocumentSizeCommand = new BrScanCommandEstimateDocumentSize(context);

                        // Execute Command
                        result = _scanClient.RequestCommand(estimateDocumentSizeCommand);
                        if (result != BrScanState.StatusOk)
                        {
                            string message = "";
                            ScanState resultState = AnalyzeScanError(result, ref message);
                            return new ScanServiceResult()
                            {
                                State = resultState,
                                Detail = message,
                                ErrorLocation = new StackTrace(),
                            };
                        }
                        // The estimated media size is mapped back to a ticket DocumentSize and
                        // wrapped in a new ScanDocument without custom dimensions.
                        var estimateDocumentSize = ScanUtil.ConvertBack<DocumentSize, BrMediaSize>(estimateDocumentSizeCommand.getResult(), DocumentSizeTable);
                        documentSize = new ScanDocument()
                        {
                            SizeType = estimateDocumentSize,
                        };
                    }
                    else
                    {
                        documentSize = ticket.DocumentSize;
                    }

                    // Converts the chosen size into pixels at the device-reported resolution less
                    // the side margins; a null result (unknown size, or a missing resolution or
                    // margin) is reported as StatusUnknown, which AnalyzeScanError maps to
                    // ErrorUnknown.
                    var documentSizeInfo = CreateScanDocumentSizeInfo(documentSize, context.resolution, context.sideMargin, context.paperSource);
                    if (documentSizeInfo == null)
                    {
                        string message = "";
                        ScanState resultState = AnalyzeScanError(BrScanState.StatusUnknown, ref message);
                        return new ScanServiceResult()
                        {
                            State = resultState,
                            Detail = message,
                            ErrorLocation = new StackTrace(),
                        };
                    }
                    // The context keeps the library media size, which is Custom for ticket custom
                    // sizes.
                    context.documentSize = documentSizeInfo.Item1;

                    // Once determine the size and determine the final area
                    var documentSizeArea = BrScanCommandContext.CalculateFinalScanInfo(AdjustScanArea(BrScanCommandContext.CalculateScanArea(context, documentSizeInfo.Item2, scannerInformation), ticket.Area, ticket.ScanResolution));
                    // The area comes from three steps: the library computes a base area from the
                    // context, size and scanner information, AdjustScanArea offsets and clips it
                    // by the ticket's area, and CalculateFinalScanInfo yields the real size and
                    // final area stored here. The ticket area is converted with the ticket's
                    // resolution, not the device-reported one in context.resolution.
                    context.realScanSize = documentSizeArea.Item1;
                    context.Area = documentSizeArea.Item2;

                    // Scan image from device
                    scanProcessor = new ScanResultProcessor(ticket, callback);
                    // The result processor is started before the X command, whose callback hands
                    // it images through the handlers below; progress is forwarded as InProcessing
                    // and the processor is restarted when the device reports all pages sent.
                    scanProcessor.Start();

                    // Create Callback
                    ScanImageCallback imageCallback = new ScanImageCallback();
                    imageCallback.ScanImageRead += (s, e) =>
                    {
                        // The null check matters because scanProcessor is a captured local that
                        // TerminateScanResultProcessor can replace through its ref parameter.
                        if (scanProcessor != null)
                        {
                            scanProcessor.AddImage(e.Image);
                        }
                    };

                    imageCallback.ScanProcessProgress += (s, p) =>
                    {
                        callback.ScanPageProgressCallback(new ScanServiceResult() { State = ScanState.InProcessing }, p.Progress, p.Page);
                    };

                    imageCallback.ScanAllPageEnd += (sender, e) =>
                    {
                        scanProcessor.Restart();
                    };

                    if (cancelToken.IsCancellationRequested)
                    {
                        return new ScanServiceResult()
                        {
                            State = ScanState.ErrorCancel,
                            Detail = "Cancellation has been called by external process.",
                            ErrorLocation = new StackTrace(),
                        };
                    }

                    // Create Command
                    MarkScanExecutionState(ScanExecutionState.XCommandRequesting);
                    // The X command carries the context, the image callback and the ticket's cache
                    // directory; marking XCommandRequesting first makes CancelInternal send a
                    // cancel command rather than only cancelling the client.
                    var executeScanCommand = new BrScanCommandExecuteScan(context, imageCallback, Norvirex.Environment.Current.FileSystem.CreateBrDirectoryInfo(ticket.CacheDir));

                    // Execute Command
                    result = _scanClient.RequestCommand(executeScanCommand);
                    if (result != BrScanState.StatusOk)
                    {
                        // Wait for the image remaining processing to be completed before terminating the processing thread.
                        scanProcessor.NotifyErrorOccurred();

                        // When cancellation has been requested, the result of X command may be "BrScanState.ErrorIO".
                        // In that case it is converted to "BrScanState.Canceled" so that the result becomes "ScanState.ErrorCancel".
                        if (result == BrScanState.ErrorIO && IsCancelRequested())
                        {
                            result = BrScanState.Canceled;
                        }

                        string message = "";
                        ScanState resultState = AnalyzeScanError(result, ref message);
                        return new ScanServiceResult()
                        {
                            State = resultState,
                            Detail = message,
                            ErrorLocation = new StackTrace(),
                        };
                    }
                    // Success is reported only after the X command returns StatusOk, and the
                    // cleanup delegate receives this result like any other.
                    return new ScanServiceResult();

                }
            }, (result) =>
            {
                // Mark "Ready" Within the final processing of the lock, ・"ScanState.Success / Successful Completion" • "ErrorScanFailure / Execute Processing Failed" • "ErrorCancel / Canceled" •
                // Shift to "ErrorConnectionFailure / Communication Failure" or "ErrorOthers / Others". This is to ensure that the cancel process does not resend well.
                MarkScanExecutionState(ScanExecutionState.Ready);

                // TerminateScanResultProcessor may rewrite the result through its ref parameter;
                // clearing _scanClient afterwards makes a later non-forced CancelInternal do
                // nothing.
                TerminateScanResultProcessor(ref scanProcessor, ref result);
                _scanClient = null;
                GC.Collect();

                // The original ticket decides this, so the push flags reach the result even when
                // the body ended before the K command.
                if (orgTicket.IsPushScan)
                {
                    result.PushScanInformation = new PushScanInfo()
                    {
                        ScanWithDeviceParameters = bScanWithDeviceParameter,
                        HasUnsupportedParameters = bParameterUpdated,
                        FileSettings = fileSettings
                    };
                }

                // Must run before _forceCancelled is reset, since a forced cancel skips the
                // reconnect wait; the flag is then cleared for the next operation.
                WaitDeviceReadyIfCancelled(deviceInfo, result);

                _forceCancelled = false;
            });
        }

        /// <summary>
        /// Cancel current opearion internally.
        /// </summary>
        /// <param name="force">Indicates whether selected device is forceibly stopped or not.</param>
        protected override void CancelInternal(bool force = false)
        {
            // Chooses how to stop from the state ScanInternal last marked. A forced cancel sets
            // the flag that skips the post-cancel reconnect wait and cancels the client
            // immediately.
            if (force)
            {
                _forceCancelled = true;
                _scanClient.Cancel();
            }
            else if (_scanClient != null)
            {
                // During the X command a cancel command goes to the device on a background task,
                // after switching to CancelRequesting so that an I/O error from the X command is
                // reported as a cancellation; if the cancel command is not acknowledged, the
                // client is cancelled one second later. Exceptions on that task are swallowed.
                if (NeedCommandRequestForCancellation())
                {
                    MarkScanExecutionState(ScanExecutionState.CancelRequesting);
                    System.Threading.Tasks.Task.Run(async () =>
                    {
                        try
                        {
                            if (_scanClient.RequestCommand(new BrScanCommandCancelScan()) != BrScanState.StatusOk)
                            {
                                await System.Threading.Tasks.Task.Delay(1000);
                                _scanClient.Cancel();
                            }
                        }
                        catch (Exception)
                        {
                            /* ignore */
                        }
                    });
                }
                else if (NeedWaitingCommandResponse())
                {
                    // waiting for finished requesting command within 1 second.
                    System.Threading.Tasks.Task.Run(async () =>
                    {
                            int tryCount = 0;
                            while (_scanClient.IsRequestingCommand && tryCount++ < 10)
                            {
                                await System.Threading.Tasks.Task.Delay(100);
                            }
                            _scanClient.Cancel();
                    });
                }
                else
                {
                    // In any other state, such as connecting, the K command or a cancel already
                    // requested, the client is cancelled directly.
                    _scanClient.Cancel();
                }
            }
        }

        #region methods
        /// <summary>
        /// Add safe guard process with ScanSpec file.
        /// </summary>
        /// <param name="cap"></param>
        /// <returns></returns>
        private ScanCapabilities UpdateCapabilityFromScanenrSpec(ScanCapabilities cap)
        {
            // Applies the stored scanner spec for this model, when one exists, on top of the
            // capabilities gathered from the device; with no spec, cap is returned unchanged.
            // Duplex support and document sizes are then replaced by spec values, while colors,
            // optical resolution, resolutions, transfer modes and file types are filled only when
            // empty or missing.
            var deviceSpec = BrDeviceSpec.StoredDeviceInfo(_deviceInfo.ModelName);
            if (deviceSpec?.ScannerSpec != null)
            {
                var scannerSpec = deviceSpec.ScannerSpec;

                // 給紙装置ごとのスキャン可能最大サイズを保持する
                Dictionary<ScanPaperSource, ScanSizeInfo> paperSourceSupportedList = new Dictionary<ScanPaperSource, ScanSizeInfo>()
                {
                    {ScanPaperSource.ADF, new ScanSizeInfo()
                    }
                    ,
                    { ScanPaperSource.FB,
                        new ScanSizeInfo()},
                    { ScanPaperSource.Auto,
                        new ScanSizeInfo()},
                    { ScanPaperSource.ADFDuplex,
                        new ScanSizeInfo()},
                };

                // The spec's duplex flag replaces whatever SNMP, the configuration or the
                // wrong-duplex correction decided earlier.
                cap.DuplexSupport = scannerSpec.ScanDuplexSupport;
                var fbHeightMax = scannerSpec.MaxFBArea?.Height;
                var fbWidthMax = scannerSpec.MaxFBArea?.Width;
                var adfHeightMin = scannerSpec.MinADFArea?.Height;
                var adfWidthMin = scannerSpec.MinADFArea?.Width;
                var adfHeightMax = scannerSpec.MaxADFArea?.Height;
                var adfWidthMax = scannerSpec.MaxADFArea?.Width;

                // FB and ADF follow the same rules as the SNMP stage, starting from a fresh
                // dictionary; B4 support is never set here.
                if (fbHeightMax != null && fbWidthMax != null)
                {
                    paperSourceSupportedList[ScanPaperSource.FB].Validated = true;
                    if (fbHeightMax > 0 && fbWidthMax > 0)
                    {
                        paperSourceSupportedList[ScanPaperSource.FB].ValidPaperSource = true;
                        paperSourceSupportedList[ScanPaperSource.FB].A6Support = true;
                        paperSourceSupportedList[ScanPaperSource.FB].A3Support = IsA3Support(fbWidthMax.Value, fbHeightMax.Value);
                        paperSourceSupportedList[ScanPaperSource.FB].LegalSupport = IsLegalSupport(fbWidthMax.Value, fbHeightMax.Value);
                    }
                }

                if (adfHeightMin != null && adfWidthMin != null && adfHeightMax != null && adfWidthMax != null)
                {
                    paperSourceSupportedList[ScanPaperSource.ADF].Validated = true;
                    if (adfHeightMin > 0 && adfWidthMin > 0 && adfHeightMax > 0 && adfWidthMax > 0)
                    {
                        paperSourceSupportedList[ScanPaperSource.ADF].ValidPaperSource = true;
                        paperSourceSupportedList[ScanPaperSource.ADF].A6Support = IsA6Support(adfWidthMin.Value, adfHeightMin.Value);
                        paperSourceSupportedList[ScanPaperSource.ADF].A3Support = IsA3Support(adfWidthMax.Value, adfHeightMax.Value);
                        paperSourceSupportedList[ScanPaperSource.ADF].LegalSupport = IsLegalSupport(adfWidthMax.Value, adfHeightMax.Value);
                    }
                    // ADFDuplex gets its own entry filled from the ADF limits, except that A3 is
                    // also denied unless IsDuplexLimitedForLargeDocument is false; when duplex is
                    // off the ADFDuplex entry stays undecided.
                    if (cap.DuplexSupport)
                    {
                        paperSourceSupportedList[ScanPaperSource.ADFDuplex].Validated = true;
                        if (adfHeightMin > 0 && adfWidthMin > 0 && adfHeightMax > 0 && adfWidthMax > 0)
                        {
                            paperSourceSupportedList[ScanPaperSource.ADFDuplex].ValidPaperSource = true;
                            paperSourceSupportedList[ScanPaperSource.ADFDuplex].A6Support = IsA6Support(adfWidthMin.Value, adfHeightMin.Value);
                            paperSourceSupportedList[ScanPaperSource.ADFDuplex].A3Support =
                                scannerSpec.IsDuplexLimitedForLargeDocument == false && IsA3Support(adfWidthMax.Value, adfHeightMax.Value);
                            paperSourceSupportedList[ScanPaperSource.ADFDuplex].LegalSupport = IsLegalSupport(adfWidthMax.Value, adfHeightMax.Value);
                        }
                    }
                }

                // Colors come from the spec only when the device reported none; the spec values
                // are mapped through convertScanColorFromBrColorProcessing and de-duplicated.
                if (cap.Colors.Count == 0)
                {
                    cap.Colors = new List<ScanColor>();
                    foreach (var mode in scannerSpec.SupportScanColor)
                    {
                        var scanColor = convertScanColorFromBrColorProcessing(mode);
                        if (!cap.Colors.Contains(scanColor))
                        {
                            cap.Colors.Add(scanColor);
                        }
                    }
                }

                // Optical resolution comes from the spec only when the device stage left it null,
                // and only if both axes are present and positive.
                if (cap.OpticalResolution == null)
                {
                    int? optXDpi = scannerSpec.OpticalResolution.Xdpi;
                    int? optYDpi = scannerSpec.OpticalResolution.Ydpi;
                    if (optXDpi != null && optYDpi != null)
                    {
                        if (optXDpi > 0 && optYDpi > 0)
                        {
                            cap.OpticalResolution = new Resolution() { XDpi = (int)optXDpi, YDpi = (int)optYDpi };
                        }
                    }
                }

                // Resolutions are rebuilt from the optical resolution only for an existing empty
                // list; a null list gives null?.Count, which is not equal to 0, so it stays null.
                // The transfer-mode and file-type fallbacks below follow the same rule.
                if (cap.Resolutions?.Count == 0)
                {
                    cap.Resolutions = CreateResolutions(cap.OpticalResolution);
                }

                // Document sizes always come from the spec dictionary here, discarding those
                // computed from the device.
                cap.DocumentSizes = BasicScan.CreateScanDocumentSizes(paperSourceSupportedList);

                if (cap.DataTransferModes?.Count == 0)
                {
                    cap.DataTransferModes = new List<DataTransferMode>()
                    {
                        DataTransferMode.File,
                        DataTransferMode.Native,
                    };
                }

                if (cap.SaveFileTypes?.Count == 0)
                {
                    cap.SaveFileTypes = new List<FileType>()
                    {   // ライブラリのドキュメントでは"JPG"と定義しているが、実態は"JPEG"となる。
                        FileType.Jpeg,
                        FileType.Bmp,
                    };
                }
            }
            return cap;
        }

        /// <summary>
        /// Cancel操作後にデバイスが切断されている場合があるため、
        /// Cancel処理で失敗したらデバイスの再接続確認を行い再接続ができる場合は待機し、処理の終了を行う。
        /// </summary>
        private void WaitDeviceReadyIfCancelled(DeviceInfo deviceInfo, ScanServiceResult result)
        {
            // A forced cancel skips the wait entirely; ScanInternal's cleanup clears the flag only
            // after this method returns.
            if (_forceCancelled)
            {
                return;
            }

            // Only cancellations of a still-validated device wait: up to five fresh sessions each
            // try to connect and answer a configuration query, the first success ends the loop,
            // and every failure is followed by a one-second pause, so a device that never answers
            // costs five timed attempts plus five seconds.
            if (result != null && (result.State == ScanState.ErrorCancel || result.State == ScanState.ErrorDeviceCancel))
            {
                string address;
                var validationState = IsDeviceConnected(deviceInfo, out address);
                if (validationState == DeviceConnectionChecker.DeviceValidationStatus.Validated)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        bool isConnected = false;
                        try
                        {
                            // Each attempt gets its own client and one-shot timeout timer, and any
                            // exception is swallowed, so a failed attempt only counts as not
                            // connected.
                            using (var client = CreateWrappedScanCommandClient(deviceInfo))
                            using (var timer = new Timer(obj =>
                            {
                                if (client != null)
                                    client.Cancel();
                            }, null, CONNECTION_TIMEOUT, System.Threading.Timeout.Infinite))
                            {
                                if (client.Connect(address))
                                {
                                    var queryDeviceConfigCommand = new BrScanCommandQueryDeviceConfiguration();
                                    var commandResult = client.RequestCommand(queryDeviceConfigCommand);
                                    if (commandResult == BrScanState.StatusOk)
                                    {
                                        isConnected = true;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            /*ignore*/
                        }

                        if (isConnected)
                        {
                            break;
                        }
                        System.Threading.Tasks.Task.Delay(1000).Wait();
                    }
                }
            }
        }

        /// <summary>
        /// Markes current straight Requesting e command.
        /// </summary>
        private void MarkScanExecutionState(ScanExecutionState state)
        {
            // _executionState is written by the scan path and read by CancelInternal through
            // NeedCommandRequestForCancellation, NeedWaitingCommandResponse and IsCancelRequested,
            // all under _lockObj so each read sees a complete update.
            lock (_lockObj)
            {
                _executionState = state;
            }
        }

        /// <summary>
        /// Determines whether requesting cancel command should be necessary or not.
        /// </summary>
        private bool NeedCommandRequestForCancellation()
        {
            lock (_lockObj)
            {
                // Only the X command state calls for sending a cancel command to the device.
                return _executionState == ScanExecutionState.XCommandRequesting;
            }
        }

        /// <summary>
        /// Determines whether waiting for response should be necessary or not.
        /// </summary>
        private bool NeedWaitingCommandResponse()
        {
            lock (_lockObj)
            {
                return _executionState == ScanExecutionState.ECommandRequesting
                    || _executionState == ScanExecutionState.ICommandRequesting
                    || _executionState == ScanExecutionState.SCommandRequesting;
            }
        }

        /// <summary>
        /// Determines whether cancel request should be set.
        /// </summary>
        private bool IsCancelRequested()
        {
            lock (_lockObj)
            {
                // Set by CancelInternal just before it sends the cancel command; ScanInternal uses
                // it to report an I/O failure of the X command as a cancellation.
                return _executionState == ScanExecutionState.CancelRequesting;
            }
        }

        /// <summary>
        /// 要求されたOIDの値、Value
        /// </summary>
        protected interface IOIDsValueGetter
        {
            /// <summary>
            /// ネットワークプロトコルで通信し、対象値を取得する
            /// </summary>
            /// <param name="hostname"></param>
            void ExecuteGettingOidsValues(string hostname);

            /// <summary>
            /// 自動両面スキャン可能かどうか。MIB Parameter上の呼称は"Scan duplex"
            /// </summary>
            bool? OidScanDuplex { get; }

            /// <summary>
            /// FlatBed最大高さ、MIBParameter：'Scan flatbed height max'に対応する値。
            /// </summary>
            int? OidFBHeightMax { get; }

            /// <summary>
            /// FlatBed最大幅、MIBParameter：'Scan flatbed width max'に対応する値。
            /// </summary>
            int? OidFBWidthMax { get; }

            /// <summary>
            /// ADF紙送り装置最小高さ。MIBParameter：'Scan ADF front height min'に対応する値。
            /// </summary>
            int? OidADFHeightMin { get; }

            /// <summary>
            /// ADF紙送り装置最小幅。MIBParameter：'Scan ADF front width min'に対応する値。
            /// </summary>
            int? OidADFWidthMin { get; }

            /// <summary>
            /// ADF紙送り装置最大高さ。MIBParameter：'Scan ADF front height max'に対応する値。
            /// </summary>
            int? OidADFHeightMax { get; }

            /// <summary>
            /// ADF紙送り装置最大幅。MIBParameter：'Scan ADF front width max'に対応する値。
            /// </summary>
            int? OidADFWidthMax { get; }

            /// <summary>
            /// ネットワークプロトコル：'Scan copy scan support'に対応する値。
            /// </summary>
            bool? OidCopyQualityScanSupported { get; }
        }

        /// <summary>
        /// 要求されたOIDの値、Value
        /// </summary>
        private class OIDsValueGetter : IOIDsValueGetter
        {
            /// <summary>
            /// Readings stay null until ExecuteGettingOidsValues succeeds; they are exposed only
            /// through explicit IOIDsValueGetter properties, so callers must hold the interface
            /// type to read them.
            /// </summary>
            private bool? scanDuplex;
            private int? fbHeightMax;
            private int? fbWidthMax;
            private int? adfHeightMin;
            private int? adfWidthMin;
            private int? adfHeightMax;
            private int? adfWidthMax;
            private bool? copyQualitySupport;

            /// <summary>
            /// ネットワークプロトコルで通信し、対象値を取得する
            /// </summary>
            /// <param name="hostname"></param>
            public void ExecuteGettingOidsValues(string hostname)
            {
                // Opens an SNMP session to the device and evaluates all eight MIB objects in one
                // call; a failed connection or any object left unevaluated throws, so no field is
                // assigned unless every object was evaluated.
                using (BrNetworkSnmpClient client = new BrNetworkSnmpClient())
                {
                    if (!client.Connect(hostname))
                    {
                        throw new Exception("The network connection for selected device could not be validated.");
                    }

                    BrOID.OID_ScanDuplex oidScanDuplex = new BrOID.OID_ScanDuplex();
                    BrOID.OID_ScanFlatbedHeightMax oidScanFlatbedHeightMax = new BrOID.OID_ScanFlatbedHeightMax();
                    BrOID.OID_ScanFlatbedWidthMax oidScanFlatbedWidthMax = new BrOID.OID_ScanFlatbedWidthMax();
                    BrOID.OID_ScanADFFrontHeightMin oidScanADFFrontHeightMin = new BrOID.OID_ScanADFFrontHeightMin();
                    BrOID.OID_ScanADFFrontWidthMin oidScanADFFrontWidthMin = new BrOID.OID_ScanADFFrontWidthMin();
                    BrOID.OID_ScanADFFrontHeightMax oidScanADFFrontHeightMax = new BrOID.OID_ScanADFFrontHeightMax();
                    BrOID.OID_ScanADFFrontWidthMax oidScanADFFrontWidthMax = new BrOID.OID_ScanADFFrontWidthMax();
                    BrOID.OID_ScanCopyScanSupport oidScanCopyScanSupport = new BrOID.OID_ScanCopyScanSupport();

                    var oidList = new List<BrOID.MIBQueryObject>()
                    {
                        oidScanDuplex,
                        oidScanFlatbedHeightMax,
                        oidScanFlatbedWidthMax,
                        oidScanADFFrontHeightMin,
                        oidScanADFFrontWidthMin,
                        oidScanADFFrontHeightMax,
                        oidScanADFFrontWidthMax,
                        oidScanCopyScanSupport
                    };

                    // 取得したOIDのvalueを判定材料に使用する。当該OIDを含む分岐が多いため、先にこちらを取得する。
                    var catcher = new BrOID(client);
                    catcher.EvaluateOIDs(oidList, 1000, 3);

                    // OID を取得できなかった場合の処理
                    if (!oidScanDuplex.IsEvaluated())
                    {
                        throw new Exception("API has failed to evaluate MIB parameter.");
                    }

                    // 通常のDeviceではADF/Flatbed両方のOIDが通知される。
                    if (!oidScanADFFrontHeightMin.IsEvaluated()
                        || !oidScanADFFrontWidthMin.IsEvaluated()
                        || !oidScanADFFrontHeightMax.IsEvaluated()
                        || !oidScanADFFrontWidthMax.IsEvaluated()
                        || !oidScanFlatbedHeightMax.IsEvaluated()
                        || !oidScanFlatbedWidthMax.IsEvaluated()
                        || !oidScanCopyScanSupport.IsEvaluated())
                    {
                        throw new Exception("API has failed to evaluate MIB parameter.");
                    }

                    // Values are stored as read; zero or negative sizes are not rejected here,
                    // because GetCapabilitiesInternal checks for positive values itself.
                    scanDuplex = oidScanDuplex.GetValue();
                    fbHeightMax = oidScanFlatbedHeightMax.GetValue();
                    fbWidthMax = oidScanFlatbedWidthMax.GetValue();
                    adfHeightMin = oidScanADFFrontHeightMin.GetValue();
                    adfWidthMin = oidScanADFFrontWidthMin.GetValue();
                    adfHeightMax = oidScanADFFrontHeightMax.GetValue();
                    adfWidthMax = oidScanADFFrontWidthMax.GetValue();
                    copyQualitySupport = oidScanCopyScanSupport.GetValue();
                }
            }
            bool? IOIDsValueGetter.OidScanDuplex
            {
                get
                {
                    return scanDuplex;
                }
            }

            int? IOIDsValueGetter.OidFBHeightMax
            {
                get
                {
                    return fbHeightMax;
                }
            }

            int? IOIDsValueGetter.OidFBWidthMax
            {
                get
                {
                    return fbWidthMax;
                }
            }

            int? IOIDsValueGetter.OidADFHeightMin
            {
                get
                {
                    return adfHeightMin;
                }
            }

            int? IOIDsValueGetter.OidADFWidthMin
            {
                get
                {
                    return adfWidthMin;
                }
            }

            int? IOIDsValueGetter.OidADFHeightMax
            {
                get
                {
                    return adfHeightMax;
                }
            }

            int? IOIDsValueGetter.OidADFWidthMax
            {
                get
                {
                    return adfWidthMax;
                }
            }

            bool? IOIDsValueGetter.OidCopyQualityScanSupported
            {
                get
                {
                    return copyQualitySupport;
                }
            }
        }

        /// <summary>
        /// Returns whether A3 size could be scanned or Not.
        /// </summary>
        private static bool IsA3Support(int width, int height)
        {
            // Both dimensions must reach the thresholds: 2910 x 4140 passes, while 2909 x 5000
            // fails on width. The values are compared as given, whether they come from SNMP, the
            // device configuration or the stored spec.
            if (width < 2910 || height < 4140)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns whether A6 size could be scanned or Not.
        /// </summary>
        private static bool IsA6Support(int width, int height)
        {
            // Takes a minimum size rather than a maximum and returns true when it is positive and
            // within A6_WIDTH_10MM by A6_HEIGHT_10MM (1050 x 1480): 900 x 1300 passes, while 1100
            // x 1300 and 0 x 1300 fail.
            if (width <= 0 || height <= 0 || width > A6_WIDTH_10MM || height > A6_HEIGHT_10MM)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns whether B4 size could be scanned or Not.
        /// </summary>
        private static bool IsB4Support(int width, int height)
        {
            // Needs at least 2510 wide and 3580 high; it is applied only to configuration maximums
            // on EBi devices.
            if (width < 2510 || height < 3580)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns whether LEGAL size could be scanned or Not.
        /// </summary>
        private static bool IsLegalSupport(int width, int height)
        {
            // Needs at least 2099 wide and 3496 high: a 2100 x 3500 maximum passes, while 2100 x
            // 3400 fails on height.
            if (width < 2099 || height < 3496)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ドキュメントサイズを作成する
        /// </summary>
        /// <param name="documentSize"></param>
        /// <param name="resolution"></param>
        /// <param name="margin"></param>
        /// <returns></returns>
        private static Tuple<BrMediaSize, BrScanCommandParameters.BrScanSize> CreateScanDocumentSizeInfo(ScanDocument documentSize, BrScanCommandParameters.BrScanResolution resolution, BrScanCommandParameters.BrScanDocumentSideMargin margin, BrScanCommandParameters.BrScanPaperSource paperSource)
        {
            // Resolves the paper size in inches: known ticket sizes through DocumentSizeTable and
            // DocumentSizeDataTable, custom sizes from CustomSize; any other size leaves paper
            // null and the method returns null, which ScanInternal reports as ErrorUnknown.
            Paper paper = null;
            BrMediaSize libSize = BrMediaSize.Custom;
            if (DocumentSizeTable.ContainsKey(documentSize.SizeType))
            {
                libSize = DocumentSizeTable[documentSize.SizeType];
                paper = DocumentSizeDataTable[libSize];
            }
            else if (documentSize.SizeType == DocumentSize.Custom && documentSize.CustomSize != null)
            {
                // Custom sizes are read with Unit switched to Inch and divided by
                // INCH_PER_MILLIINCH, matching the push path that stores inches times 1000; the
                // caller's unit is put back afterwards so the ticket keeps its unit setting.
                var tmpUnit = documentSize.CustomSize.Unit;
                documentSize.CustomSize.Unit = MeasurementUnit.Inch;
                paper = new Paper(documentSize.CustomSize.Width / INCH_PER_MILLIINCH, documentSize.CustomSize.Height / INCH_PER_MILLIINCH);
                documentSize.CustomSize.Unit = tmpUnit;
            }

            if (paper != null && resolution != null && margin != null)
            {
                // Pixels are the paper length in inches less both margins (millimetres divided by
                // 25.4), times the dpi, truncated: for A4 width at 300 dpi with a 3 mm margin,
                // (8.268 - 6 / 25.4) * 300 = 8.031 * 300, about 2409.
                int width = (int)((paper.Width - 2.0 * margin.Width / MM_PER_INCH) * resolution.Width);
                int height = (int)((paper.Height - 2.0 * margin.Height / MM_PER_INCH) * resolution.Height);

                // Only the business-card size on the flatbed is swapped; the ADF keeps the table's
                // orientation.
                if (libSize == BrMediaSize.BCard && paperSource == BrScanCommandParameters.BrScanPaperSource.F_B)
                {
                    // FBで名刺サイズ指定なら、幅と高さを入れ替える
                    int tmp = width;
                    width = height;
                    height = tmp;
                }

                return new Tuple<BrMediaSize, BrScanCommandParameters.BrScanSize>
                    (libSize, new BrScanCommandParameters.BrScanSize() { Width = width, Height = height });
            }

            return null;
        }

        /// <summary>
        /// Adjust the cutoff area
        /// </summary>
        private static BrScanCommandParameters.BrScanArea AdjustScanArea(BrScanCommandParameters.BrScanArea libScanArea, ScanArea adkScanArea, Resolution resolution)
        {
            // Starts from a new area with the library values, so the input object is not modified,
            // then applies the ticket's area, if any, as a pixel offset and size.
            BrScanCommandParameters.BrScanArea scanArea = new BrScanCommandParameters.BrScanArea()
            {
                XStart = libScanArea.XStart,
                XEnd = libScanArea.XEnd,
                YStart = libScanArea.YStart,
                YEnd = libScanArea.YEnd
            };

            if (adkScanArea != null)
            {
                int x, y, width, height;
                var unit = adkScanArea.Unit;
                if (unit == ScanArea.ScanUnit.MilliInch)
                {
                    // Milli-inches convert as value * dpi / 1000: X = 500 at 300 dpi gives 150 px.
                    x = (int)(adkScanArea.X * resolution.XDpi / 1000.0f);
                    y = (int)(adkScanArea.Y * resolution.YDpi / 1000.0f);
                    width = (int)(adkScanArea.Width * resolution.XDpi / 1000.0f);
                    height = (int)(adkScanArea.Height * resolution.YDpi / 1000.0f);
                }
                else if (unit == ScanArea.ScanUnit.Millimeter)
                {
                    // Millimetres convert as value * dpi / 25.4: X = 10 at 300 dpi gives
                    // (int)118.1 = 118 px.
                    x = (int)(adkScanArea.X * resolution.XDpi / 25.4f);
                    y = (int)(adkScanArea.Y * resolution.YDpi / 25.4f);
                    width = (int)(adkScanArea.Width * resolution.XDpi / 25.4f);
                    height = (int)(adkScanArea.Height * resolution.YDpi / 25.4f);
                }
                else
                {
                    // Any other unit is taken as pixels unchanged.
                    x = adkScanArea.X;
                    y = adkScanArea.Y;
                    width = adkScanArea.Width;
                    height = adkScanArea.Height;
                }

                // The start moves by the offset and the end is only pulled in, never pushed out:
                // with XStart 10, XEnd 2400, x 300 and width 600, XStart becomes 310 and XEnd
                // min(2400, 910) = 910.
                scanArea.XStart += x;
                scanArea.YStart += y;
                if (scanArea.XEnd > width + scanArea.XStart)
                {
                    scanArea.XEnd = width + scanArea.XStart;
                }
                if (scanArea.YEnd > height + scanArea.YStart)
                {
                    scanArea.YEnd = height + scanArea.YStart;
                }
            }

            return scanArea;
        }

        /// <summary>
        /// Get Culture
        /// </summary>
        private static BrDevice.BrCountrySpec GetCurrentCulture(CultureInfo culture)
        {
            // The region name taken from the given culture is tested against each slash-separated
            // group in turn; the first group that contains it decides the country spec, and a name
            // found in no group gets WorldwideEnglish.
            var ret = BrRegionInfoUtil.GetCurrentRegionTwoLetterISORegionName(culture);
            if (US.Contains(ret)) return BrDevice.BrCountrySpec.US_Canada_CentralAmerica;
            if (EU.Contains(ret)) return BrDevice.BrCountrySpec.Europe;
            if (ASA.Contains(ret)) return BrDevice.BrCountrySpec.Asia_MiddleEast_Africa;
            if (OCE.Contains(ret)) return BrDevice.BrCountrySpec.SouthernHemisphereOCEANIA;
            if (CN.Contains(ret)) return BrDevice.BrCountrySpec.China;
            if (ESA.Contains(ret)) return BrDevice.BrCountrySpec.EastSouthEastAsia;
            if (JP.Contains(ret)) return BrDevice.BrCountrySpec.Japan;
            return BrDevice.BrCountrySpec.WorldwideEnglish;
        }

        /// <summary>
        /// Convert Model type.
        /// </summary>
        private static BrScannerModelType ConvertToLibModelType(DeviceCategory category)
        {
            // Only ADFDevice maps to ADF; every other category is treated as a flatbed device.
            BrScannerModelType ret = BrScannerModelType.FlatbedDevice;
            if (category == DeviceCategory.ADFDevice)
            {
                ret = BrScannerModelType.ADF;
            }
            return ret;
        }

        /// <summary>
        /// Convert Paper source.
        /// </summary>
        private static BrScanCommandParameters.BrScanPaperSource ConvertToLibPaperSource(ScanPaperSource paperSource)
        {
            // ADF and ADFDuplex both select the ADF, FB selects the flatbed, and Auto or any other
            // value maps to Default, leaving the choice to the device.
            BrScanCommandParameters.BrScanPaperSource ret = BrScanCommandParameters.BrScanPaperSource.Default;
            switch (paperSource)
            {
                case ScanPaperSource.FB:
                    ret = BrScanCommandParameters.BrScanPaperSource.F_B;
                    break;
                case ScanPaperSource.ADF:
                case ScanPaperSource.ADFDuplex:
                    ret = BrScanCommandParameters.BrScanPaperSource.ADF;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Analyze Scan error
        /// </summary>
        private static ScanState AnalyzeScanError(BrScanState state, ref string detail)
        {
            // Converts a library status into the kit's ScanState and always sets detail to the
            // status name from ToString; statuses not listed map to ErrorOthers. Both Canceled and
            // a top cover opened while scanning count as ErrorCancel, and ErrorIO maps to
            // ErrorConnectionFailure.
            ScanState ret = ScanState.ErrorOthers;
            detail = state.ToString();

            switch (state)
            {
                case BrScanState.StatusOk:
                    ret = ScanState.Success;
                    break;
                case BrScanState.ErrorUnsupported:
                case BrScanState.ErrorNotInitialized:
                    ret = ScanState.ErrorUnavailableFunction;
                    break;
                case BrScanState.ErrorIllegalParameter:
                    ret = ScanState.ErrorInvalidParam;
                    break;
                case BrScanState.ErrorIO:
                    ret = ScanState.ErrorConnectionFailure;
                    break;
                case BrScanState.ErrorDeviceCancel:
                    ret = ScanState.ErrorDeviceCancel;
                    break;
                case BrScanState.ErrorTopCoverOpenWhileScanning:
                case BrScanState.Canceled:
                    ret = ScanState.ErrorCancel;
                    break;
                case BrScanState.ErrorPaperJam:
                    ret = ScanState.ErrorPaperJam;
                    break;
                case BrScanState.ErrorPaperJamInCardSlot:
                    ret = ScanState.ErrorJamInCardSlot;
                    break;
                case BrScanState.NotEnoughMemory:
                    ret = ScanState.ErrorLowMemory;
                    break;
                case BrScanState.ErrorOffline:
                    ret = ScanState.ErrorDeviceOffline;
                    break;
                case BrScanState.ErrorPaperDoubleFeed:
                    ret = ScanState.ErrorPaperDoubleFeed;
                    break;
                case BrScanState.ErrorNoPapers:
                    ret = ScanState.ErrorNoPapers;
                    break;
                case BrScanState.ErrorSensorError:
                    ret = ScanState.ErrorSensorErr;
                    break;
                case BrScanState.SecureLocked:
                    ret = ScanState.ErrorSecureLock;
                    break;
                case BrScanState.DeviceBusy:
                    ret = ScanState.ErrorScannerBusy;
                    break;
                case BrScanState.NoCardInCardSlot:
                    ret = ScanState.ErrorNoCardInCardSlot;
                    break;
                case BrScanState.ErrorAutoDocDup:
                    ret = ScanState.ErrorInvalidAutoScanDuplexRequest;
                    break;
                case BrScanState.ErrorADFBusinessCardScan:
                    ret = ScanState.ErrorInvalidADFBusinessCardScanRequest;
                    break;
                case BrScanState.ErrorSizeDoubleFeed:
                    ret = ScanState.ErrorDuplexSizeTooLarge;
                    break;
                case BrScanState.ErrorTopCoverOpenWhileCardSlotScanning:
                    ret = ScanState.ErrorTopCoverOpenDuringCardSlotScanning;
                    break;
                case BrScanState.ErrorTopCoverOpenBeforeCardSlotScanning:
                    ret = ScanState.ErrorTopCoverOpenBeforeCardSlotScanning;
                    break;
                case BrScanState.ErrorCoverDupOpen:
                    ret = ScanState.ErrorFBCoverOpen;
                    break;
                case BrScanState.ErrorCoverOpen:
                    ret = ScanState.ErrorCoverOpen;
                    break;
                case BrScanState.ErrorADFCoverOpen:
                    ret = ScanState.ErrorADFCoverOpen;
                    break;
                case BrScanState.ErrorCardTrayOpen:
                    ret = ScanState.ErrorCardTrayOpen;
                    break;
                case BrScanState.ErrorCardTrayClose:
                    ret = ScanState.ErrorCardTrayClose;
                    break;
                case BrScanState.ErrorCardInsertedWhileADFScanning:
                    ret = ScanState.ErrorCardInsertDuringADFScanning;
                    break;
                case BrScanState.ErrorSelectedSizeIsTooLarge:
                    ret = ScanState.ErrorSelectedSizeIsTooLarge;
                    break;
                case BrScanState.ErrorDontMatchSector:
                    ret = ScanState.ErrorWrongSwitch;
                    break;
                case BrScanState.ErrorCrashedSector:
                    ret = ScanState.ErrorInsertPaperIntoBoth;
                    break;
                case BrScanState.ErrorJustSensedSector:
                    ret = ScanState.ErrorAutoStartScanMode;
                    break;
                case BrScanState.StatusUnknown:
                    ret = ScanState.ErrorUnknown;
                    break;
            }

            return ret;
        }


        /// <summary>
        /// Convert to Duplex
        /// </summary>
        private static BrDevice.BrDuplex ConvertToLibDuplex(Norvirex.AppDevKit.Common.Duplex duplex)
        {
            // OneSided and any value not listed fall back to Simplex.
            BrDevice.BrDuplex ret = BrDevice.BrDuplex.Simplex;
            switch (duplex)
            {
                case Duplex.TwoSidedPortrait:
                    ret = BrDevice.BrDuplex.TwoSidedPortrait;
                    break;
                case Duplex.TwoSidedLandscape:
                    ret = BrDevice.BrDuplex.TwoSidedLandscape;
                    break;
                case Duplex.OneSided:
                default:
                    break;
            }
            return ret;
        }
        #endregion

        #region Member fields

        private static Dictionary<ScanPaperSource, BrScanCommandParameters.BrScanPaperSource> PaperSourceTable = new Dictionary<ScanPaperSource, BrScanCommandParameters.BrScanPaperSource>()
        {
            { ScanPaperSource.Auto, BrScanCommandParameters.BrScanPaperSource.Default },
            { ScanPaperSource.ADF, BrScanCommandParameters.BrScanPaperSource.ADF },
            { ScanPaperSource.FB, BrScanCommandParameters.BrScanPaperSource.F_B },
        };

        /// <summary>
        /// Used in both directions: Convert builds the context duplex, and ConvertBack turns the
        /// device-chosen duplex back into the push ticket.
        /// </summary>
        private static Dictionary<Duplex, BrDevice.BrDuplex> DuplexTable = new Dictionary<Duplex, BrDevice.BrDuplex>()
        {
            { Duplex.OneSided, BrDevice.BrDuplex.Simplex },
            { Duplex.TwoSidedLandscape, BrDevice.BrDuplex.TwoSidedLandscape },
            { Duplex.TwoSidedPortrait, BrDevice.BrDuplex.TwoSidedPortrait },
        };

        /// <summary>
        /// ScanColor to scan-mode mapping: CreateScanCommandContext uses it forward for the context
        /// mode, and GetCapabilitiesInternal uses it in reverse to list the device's colors;
        /// TrueGray maps to Dither.
        /// </summary>
        private static Dictionary<ScanColor, BrScanCommandParameters.BrScanMode> ColorTable = new Dictionary<ScanColor, BrScanCommandParameters.BrScanMode>()
        {
            { ScanColor.BlackAndWhite, BrScanCommandParameters.BrScanMode.Binarization },
            { ScanColor.Color24bit, BrScanCommandParameters.BrScanMode.Color24bit },
            { ScanColor.Gray, BrScanCommandParameters.BrScanMode.Gray },
            { ScanColor.TrueGray, BrScanCommandParameters.BrScanMode.Dither },
        };

        /// <summary>
        /// Physical paper sizes in inches, used to turn media sizes into pixels and push-scan sizes
        /// into custom sizes; metric sizes are millimetres divided by 25.4, e.g. A4 is 210 / 25.4,
        /// about 8.27, by 297 / 25.4, about 11.69. BCardRotated is BCard with width and height
        /// swapped.
        /// </summary>
        internal static Dictionary<BrMediaSize, Paper> DocumentSizeDataTable = new Dictionary<BrMediaSize, Paper>(){
            {BrMediaSize.A3, new Paper(297 / MM_PER_INCH, 420 / MM_PER_INCH)},
            {BrMediaSize.A4, new Paper(210 / MM_PER_INCH, 297 / MM_PER_INCH)},
            {BrMediaSize.A5, new Paper(148 / MM_PER_INCH, 210 / MM_PER_INCH)},
            {BrMediaSize.A6, new Paper(105 / MM_PER_INCH, 148 / MM_PER_INCH)},
            {BrMediaSize.B4, new Paper(250 / MM_PER_INCH, 353 / MM_PER_INCH)},
            {BrMediaSize.B5, new Paper(176 / MM_PER_INCH, 250 / MM_PER_INCH)},
            {BrMediaSize.B6, new Paper(125 / MM_PER_INCH, 176 / MM_PER_INCH)},
            {BrMediaSize.BCard, new Paper(60 / MM_PER_INCH , 90 / MM_PER_INCH)},
            {BrMediaSize.BCardRotated, new Paper(90 / MM_PER_INCH , 60 / MM_PER_INCH)},
            {BrMediaSize.C6, new Paper(8.27, 13)},
            {BrMediaSize.JPostcard1, new Paper(100 / MM_PER_INCH, 148 / MM_PER_INCH)},
            {BrMediaSize.JPostcard2, new Paper(200 / MM_PER_INCH, 148 / MM_PER_INCH)},
            {BrMediaSize.Chou3, new Paper(120 / MM_PER_INCH, 235 / MM_PER_INCH)},
            {BrMediaSize.You4, new Paper(105 / MM_PER_INCH, 235 / MM_PER_INCH)},
            {BrMediaSize.C5, new Paper(162 / MM_PER_INCH, 229 / MM_PER_INCH)},
            {BrMediaSize.JISB4, new Paper(257 / MM_PER_INCH, 364 / MM_PER_INCH)},
            {BrMediaSize.JISB5, new Paper(182 / MM_PER_INCH, 257 / MM_PER_INCH)},
            {BrMediaSize.JISB6, new Paper(128 / MM_PER_INCH, 182 / MM_PER_INCH)},
            {BrMediaSize.Executive, new Paper(7.25, 10.5)},
            {BrMediaSize.Index4x6, new Paper(4, 6)},
            {BrMediaSize.Index5x8, new Paper(5, 8)},
            {BrMediaSize.Ledger, new Paper(11, 17)},
            {BrMediaSize.Legal, new Paper(8.5, 14)},
            {BrMediaSize.Letter, new Paper(8.5, 11)},
            {BrMediaSize.DecCertificatePostcard1, new Paper(5, 7)},
            {BrMediaSize.DecCertificatePostcard2, new Paper(3.5, 5)},
            {BrMediaSize.LongPaper, new Paper(8.5, 862 / MM_PER_INCH)},
        };
        #endregion

        #region private fields
        /// <summary>
        /// MM_PER_INCH is the 25.4 millimetres in an inch used for every metric conversion here;
        /// INCH_PER_MILLIINCH scales inches to and from thousandths of an inch for custom sizes.
        /// </summary>
        private const double MM_PER_INCH = 25.4;
        private const double INCH_PER_MILLIINCH = 1000.0;
        private const int SCAN_MARGIN_10MM = 60;
        private const int A3_WIDTH_10MM = 2970;
        private const int A3_HEIGHT_10MM = 4200;
        private const int A6_WIDTH_10MM = 1050;
        private const int A6_HEIGHT_10MM = 1480;
        private const int B4_WIDTH_10MM = 2570;
        private const int B4_HEIGHT_10MM = 3640;
        private const int LEGAL_WIDTH_10MM = 2159; /* 8.50 inch */
        private const int LEGAL_HEIGHT_10MM = 3556; /* 14.00 inch */
        private const int MAX_SCANCOMMAND_CONTRAST = 100;
        private const int MIN_SCANCOMMAND_CONTRAST = 0;
        private const int MAX_SCANCOMMAND_BRIGHTNESS = 100;
        private const int MIN_SCANCOMMAND_BRIGHTNESS = 0;

        /// <summary>
        /// Scan Execution（Xコマンド/Eコマンド/Iコマンド/Sコマンド送信）Process Status as
        /// </summary>
        enum ScanExecutionState
        {
            /// <summary>
            /// To enable other processing（insufficient execution/stopped/read processing completed/cancel completed）
            /// </summary>
            Ready,
            
            /// <summary>
            /// 接続確立中
            /// </summary>
            DeviceConnectionEstablishing,

            /// <summary>
            /// While requesting an S command
            /// </summary>
            SCommandRequesting,

            /// <summary>
            /// While requesting K command
            /// </summary>
            KCommandRequesting,

            /// <summary>
            /// I Command Request
            /// </summary>
            ICommandRequesting,

            /// <summary>
            /// E Command Request
            /// </summary>
            ECommandRequesting,

            /// <summary>
            /// While requesting X command. Cancellation processing requires issuance of Ｘコマンド.
            /// </summary>
            XCommandRequesting,

            /// <summary>
            /// While requesting cancel command. Still cancel process has not been completed.
            /// </summary>
            CancelRequesting,
        }

        /// <summary>
        /// Object used for locking with separate thread.
        /// </summary>
        private object _lockObj = new object();

        /// <summary>
        /// Communication client wrapper which executes BrLibrary API.
        /// </summary>
        IWrappedScanCommandClient _scanClient;

        /// <summary>
        /// Device configuration object.
        /// </summary>
        BrScanCommandDeviceConfiguration _config;

        /// <summary>
        /// Current scan execution state.
        /// </summary>
        private ScanExecutionState _executionState = ScanExecutionState.Ready;

        /// <summary>
        /// This is set to true if force cancellation is triggered.
        /// This is neccessary to avoid conducting "wait for device ready" procedure.
        /// </summary>
        private bool _forceCancelled = false;
        #endregion

        /// <summary>
        /// The ScanImageCallback class.
        /// </summary>
        private class ScanImageCallback : BrScanCommandCallback
        {
            /// <summary>
            /// The ScanImageRead event.
            /// </summary>
            public event EventHandler<ScanImageEventArgs> ScanImageRead;

            /// <summary>
            /// The ScanImage event arguments.
            /// </summary>
            public class ScanImageEventArgs : EventArgs
            {
                /// <summary>
                /// Gets or sets the image.
                /// </summary>
                public BrScanImage Image { get; set; }
            }

            /// <summary>
            /// The ScanProcessProgress event.
            /// </summary>
            public event EventHandler<ScanProcessProgressEventArgs> ScanProcessProgress;

            /// <summary>
            /// The ScanProcessProgress event argument.
            /// </summary>
            public class ScanProcessProgressEventArgs : EventArgs
            {
                /// <summary>
                /// Gets or sets the page.
                /// </summary>
                public int Page { get; set; }

                /// <summary>
                /// Gets or sets the progress.
                /// </summary>
                public int Progress { get; set; }
            }

            /// <summary>
            /// The ScanAllPageEnd event.
            /// </summary>
            public event EventHandler<ScanAllPageEndEventArgs> ScanAllPageEnd;

            /// <summary>
            /// The ScanAllPageEnd event arguments.
            /// </summary>
            public class ScanAllPageEndEventArgs : EventArgs
            {
                /// <summary>
                /// Gets or sets the number of total page.
                /// </summary>
                public int TotalPages { get; set; }
            }

            /// <summary>
            /// Update process progress. page is required in case the getting mode is EVENT
            /// </summary>
            /// <param name="progress">The progress rate.</param>
            /// <param name="page">The page. 0 as default.</param>
            public override void OnUpdateProcessProgress(int progress, int page = 0)
            {
                // Adapts the library's scan callback overrides into .NET events for ScanInternal's
                // handlers; each raise uses ?.Invoke, so an event without subscribers is ignored,
                // and alive notifications are dropped.
                ScanProcessProgress?.Invoke(this, new ScanProcessProgressEventArgs() { Page = page, Progress = progress });
            }

            /// <summary>
            /// Notifies that the processes is still alive and under execution.
            /// </summary>
            public override void OnNotifyProcessAlive()
            {
                // do nothing.
            }

            /// <summary>
            /// Scan image read.
            /// </summary>
            /// <param name="image">The Image.</param>
            public override void OnScanImageRead(BrScanImage image)
            {
                ScanImageRead?.Invoke(this, new ScanImageEventArgs() { Image = image });
            }

            /// <summary>
            /// Notifies that the all pages are sent from the device.
            /// </summary>
            /// <param name="totalPages">The number of total pages.</param>
            public override void OnScanAllPagesEnd(int totalPages)
            {
                ScanAllPageEnd?.Invoke(this, new ScanAllPageEndEventArgs() { TotalPages = totalPages });
            }
        }

        /// <summary>
        /// The scanning client connection wrapper for either network or USB.
        /// </summary>
        protected interface IWrappedScanCommandClient : IDisposable
        {
            /// <summary>
            /// Gets a value indicating whether requesting a command.
            /// </summary>
            bool IsRequestingCommand { get; }

            /// <summary>
            /// Connects the specified address.
            /// </summary>
            /// <param name="address">The target address.</param>
            /// <returns>If true, the connection succeeds.</returns>
            bool Connect(string address);

            /// <summary>
            /// Requests the specified command.
            /// </summary>
            /// <param name="command">The scan command.</param>
            /// <returns>The result of command. State is another. This conversion is performed in the caller.</returns>
            BrScanState RequestCommand(BrScanCommand command);

            /// <summary>
            /// Cancels the current operation.
            /// </summary>
            void Cancel();
        }

        /// <summary>
        /// The scan client wrapper implementation.
        /// </summary>
        private class WrappedScanCommandClient : IWrappedScanCommandClient
        {
            /// <summary>
            /// The client.
            /// </summary>
            private BrScanCommandClient _client;

            /// <summary>
            /// Indicates whether a command is being requested.
            /// </summary>
            private bool _isRequesting;

            /// <summary>
            /// Gets a value indicating whether requesting a command.
            /// </summary>
            public bool IsRequestingCommand { get { return _isRequesting; } }

            /// <summary>
            /// Initializes a new instance of the <see cref="WrappedScanCommandClient"/> class.
            /// </summary>
            /// <param name="devInfo">The device information.</param>
            public WrappedScanCommandClient(DeviceInfo devInfo)
            {
                // Picks the library client by interface at construction: network and USB each get
                // their own client, and any other interface throws NotSupportedException before a
                // connection is tried.
                if (devInfo.ConnectionInfo.Interface == ConnectionType.Network)
                {
                    _client = new BrNetworkScanCommandClient();
                }
                else if (devInfo.ConnectionInfo.Interface == ConnectionType.USB)
                {
                    _client = new UsbScanClient();
                }
                else
                {
                    throw new NotSupportedException();
                }
            }

            /// <summary>
            /// Connects the specified address.
            /// </summary>
            /// <param name="address">The target address.</param>
            /// <returns>If true, the connection succeeds.</returns>
            public bool Connect(string address)
            {
                return _client.Connect(address);
            }

            /// <summary>
            /// Requests the specified command.
            /// </summary>
            /// <param name="command">The scan command.</param>
            /// <returns>The result of command. State is another. This conversion is performed in the caller.</returns>
            public BrScanState RequestCommand(BrScanCommand command)
            {
                _isRequesting = true;
                try
                {
                    return _client.RequestCommand(command);
                }
                finally
                {
                    _isRequesting = false;
                }
            }

            /// <summary>
            /// Cancels the current operation.
            /// </summary>
            public void Cancel()
            {
                _client.Cancel(false);
            }

            /// <summary>
            /// Releases all resources used by this instance.
            /// Also, release the socket connection.
            /// </summary>
            public void Dispose()
            {
                _client.Dispose();
            }
        }

        /// <summary>
        /// 包括的なOID取得用ユーティリティクラス
        /// </summary>
        protected virtual IOIDsValueGetter CreateOIDsValueGetter()
        {
            // Virtual so a derived class can supply a different SNMP reader;
            // GetCapabilitiesInternal obtains its getter only through this method.
            return new OIDsValueGetter();
        }
        /// <summary>
        /// 通信クライアント作成プロセス
        /// </summary>
        protected virtual IWrappedScanCommandClient CreateWrappedScanCommandClient(DeviceInfo devInfo)
        {
            // Client factory used by the instance methods, overridable by a derived class; the
            // static GetDeviceConfiguration cannot use it and builds the client directly.
            return new WrappedScanCommandClient(devInfo);
        }

        /// <summary>
        /// Create CommandContext.
        /// </summary>
        private static BrScanCommandContext CreateScanCommandContext(ScanTicket ticket, DeviceInfo deviceInfo, BrScanCommandDeviceConfiguration config)
        {
            // Builds the library context from the ticket and the stored configuration, then lets
            // config.validate return the context actually used, so any setting below may still be
            // adjusted there. Protocol, model size and FB and ADF alignment come from the
            // configuration, the region from the current culture, and contrast is fixed at 50.
            BrScanCommandContext context = new BrScanCommandContext();
            context.scanProtocol = config.ScanProtocol;
            context.Region = GetCurrentCulture(CultureInfo.CurrentCulture);
            context.modelSize = config.modelSize;
            context.modelType = ConvertToLibModelType(deviceInfo.Category);
            context.hFBAlignment = config.FB_H;
            context.vFBAlignment = config.FB_V;
            context.hADFAlignment = config.ADF_H;
            context.vADFAlignment = config.ADF_V;
            context.contrast = 50;

            // Brightness is derived only for black-and-white and TrueGray: the ticket threshold is
            // inverted onto 0 to 100 in unsigned integer arithmetic, so 0 gives 100, 128 gives 127
            // * 100 / 255 = 49, 255 gives 0, and anything above 255 is clamped to 0. Other color
            // types use 50.
            ScanColor mode = ticket.ColorType;
            if (mode == ScanColor.BlackAndWhite || mode == ScanColor.TrueGray)
            {
                uint thresholdDevice = ticket.ImageQualitySetting.BWThreashold;
                if (thresholdDevice > 255)
                {
                    context.brightness = 0;
                }
                else
                {
                    context.brightness = (int)((255 - thresholdDevice) * 100 / 255);
                }
            }
            else
            {
                context.brightness = 50;
            }
            context.duplex = ScanUtil.Convert<Duplex, BrDevice.BrDuplex>(ticket.ScanDuplex, DuplexTable);
            context.paperSource = ScanUtil.Convert<ScanPaperSource, BrScanCommandParameters.BrScanPaperSource>(ticket.PaperSource, PaperSourceTable);
            context.resolution = new BrScanCommandParameters.BrScanResolution(ticket.ScanResolution.XDpi, ticket.ScanResolution.YDpi);
            context.Mode = ScanUtil.Convert<ScanColor, BrScanCommandParameters.BrScanMode>(ticket.ColorType, ColorTable);
           
            // DataCompression and JpegQuality to set only than colors , other Bmp and Gray scale.
            mode = ticket.ColorType;
            // Only 24-bit color gets JPEG compression at Fine quality; black-and-white, TrueGray
            // and Gray are sent uncompressed, and any other color type leaves compression unset.
            if (mode == ScanColor.Color24bit)
            {
                context.Compression = BrScanCommandParameters.BrScanDataCompression.Jpeg;
                context.Jpeg = BrScanCommandParameters.BrScanJpegQuality.Fine;
            }
            else if (mode == ScanColor.BlackAndWhite || mode == ScanColor.TrueGray || mode == ScanColor.Gray)
            {
                context.Compression = BrScanCommandParameters.BrScanDataCompression.NoCompression;
            }

            if (ticket.AdvancedSetting != null)
            {
                // Special mode is assigned in order and the last applicable setting wins: label
                // copy overrides copy, and AutoSize on an ADF model overrides both with Auto.
                if (ticket.AdvancedSetting.CopyColorScan)
                {
                    context.Special = BrScanCommandParameters.BrScanSpecialMode.Copy;
                }

                if (ticket.AdvancedSetting.LabelCopyColorScan)
                {
                    context.Special = BrScanCommandParameters.BrScanSpecialMode.LabelCopy;
                }

                if (ticket.AdvancedSetting.AutoSize)
                {
                    // On ADF models auto size is left to the device's Auto special mode, which
                    // also turns Gray and Binarization into Dither; other models instead have
                    // ScanInternal request a size estimate with the E command.
                    if (context.modelType == BrScannerModelType.ADF)
                    {
                        context.AutoDocumentSizeScan = false;
                        context.Special = BrScanCommandParameters.BrScanSpecialMode.Auto;
                        if (context.Mode == BrScanCommandParameters.BrScanMode.Gray || context.Mode == BrScanCommandParameters.BrScanMode.Binarization)
                        {
                            context.Mode = BrScanCommandParameters.BrScanMode.Dither;
                        }
                    }
                    else
                    {
                        context.AutoDocumentSizeScan = true;
                    }
                }

                // Any double-feed setting other than None enables the library's double-feed
                // detection as the only entry in the detect list.
                if (ticket.AdvancedSetting.DoubleFeedDetection != ScanDoubleFeedDetection.None)
                {
                    context.detectErrors = new List<BrScanCommandParameters.BrScanErrorDetect>()
                    {
                        BrScanCommandParameters.BrScanErrorDetect.DoubleFeed,
                    };
                }
            }

            context = config.validate(context);
            return context;
        }
    }
}
