/*
 * Runs scans through a ScanCoreApi instance held in a static field, so every service object in the
 * process shares one core. The static currentDeviceUniqueId records which device that core was
 * last pointed at, and several methods re-select their own device on the core when the IDs differ.
 * Start drives Scan, which polls the core's status on a worker thread, hands each ready page to
 * ReadImage to write an image file, and reports pages and the final outcome through the callbacks.
 * Core failures become ScanState values via ConvertErrorCode, and Abort shares cancelLockObj with
 * Scan to stop a running job.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using CsScanCore;
using Norvirex.AppDevKit.Common;


namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    ///     <see cref="ScanService"/>を継承し、各スキャン処理にScanCoreを利用した<see cref="ScanService"/>の実装。
    /// </summary>
    public class ScanCoreService : ScanService
    {
        /// <summary>
        /// One core for the whole process. The constructor disposes and recreates it only when a
        /// service for a different device UniqueID is created, so services for the same device
        /// reuse the same instance.
        /// </summary>
        private static ScanCoreApi _core;
        /// <summary>
        /// UniqueID of the device last handed to SetSelectedDeviceInfo. Methods compare it with
        /// their own _deviceInfo and re-select the device on the core when it differs; an empty
        /// value means no device is recorded.
        /// </summary>
        private static string currentDeviceUniqueId = string.Empty;
        /// <summary>
        /// Exists only while Scan is running: Scan creates it before the worker starts and disposes
        /// and nulls it in its finally, so Abort treats a null value as no scan in progress.
        /// </summary>
        private CancellationTokenSource _cancelToken;
        /// <summary>
        /// Ceiling of the progress percentage reported while data is being received; ReadImage then
        /// reports this value, 90 after the ICC profiles and 100 once the file is written.
        /// </summary>
        private const int dataTxPercentage = 80;
        /// <summary>
        /// Guards _cancelToken between the scan worker thread and Abort, which run on different
        /// threads.
        /// </summary>
        private object cancelLockObj = new object();

        /// <summary>
        /// Writes each received raster to an image file in ReadImage.
        /// </summary>
        private ScanCoreDataSaveAs _saveAs = new ScanCoreDataSaveAs();

        /// <summary>
        /// Maps the top byte of a ScanCore status code (code &amp; 0xFF000000) to a ScanState.
        /// ConvertErrorCode handles the device-error byte 0x50 and the cancel byte 0x01 before it
        /// looks here, and any byte missing from this table becomes ErrorOthers.
        /// </summary>
        private static readonly Dictionary<uint, ScanState> ScanCoreToScanServiceErrorDictionary = new Dictionary<uint, ScanState>()
        {
            //デバイスエラー
            {0x50000000u, ScanState.ErrorDeviceOperation},
            //予期しないエラー
            {0xA0000000u,ScanState.ErrorOthers},
            //変換エラー
            {0x90000000u,ScanState.ErrorConvert},
            //ハードウェアエラー
            {0x60000000u,ScanState.ErrorOthers},
            //引数エラー
            {0x70000000u,ScanState.ErrorInvalidParam},
            //予期せぬエラー
            {0x80000000u,ScanState.ErrorOthers},
            //メモリエラー
            {0x30000000u,ScanState.ErrorLowMemory},
            //通信エラー
            {0x40000000u,ScanState.ErrorConnectionFailure},
            //リソースエラー
            {0x20000000u,ScanState.ErrorOthers},
            //関数エラー
            {0x10000000u,ScanState.ErrorOthers},
            //デバイス設定エラー
            {0xB0000000u,ScanState.ErrorOthers},
            //片面サイズ超過エラー
            {0xD0000000u,ScanState.ErrorTooLargeDocumentForDuplex},
            //成功
            {0x00000000u,ScanState.Success},
            //キャンセル
            {0x01000000u,ScanState.ErrorCancel},
            //未定義
            {0x02000000u,ScanState.ErrorOthers},
        };

        /// <summary>
        /// Maps the low 24 bits of a device-error status (top byte 0x50) to a specific ScanState.
        /// For example, 0x500000A3 looks up 0xA3 and yields ErrorADFCoverOpen, while an unlisted
        /// value falls back to ErrorOthers in ConvertErrorCode.
        /// </summary>
        private static readonly Dictionary<uint, ScanState> DeviceErrorToScanServiceErrorDictionary =
            new Dictionary<uint, ScanState>()
            {
                //フィーダカバーオープン
                {0xA3u, ScanState.ErrorADFCoverOpen},
                //一般エラー
                {0x94u,ScanState.ErrorOthers},
                //デバイスビジー
                {0xB0u,ScanState.ErrorDeviceBusy},
                //カードフィーダ排出トレイ行地
                {0xA5u,ScanState.ErrorCardTrayClose},
                //カードトレイ閉状態
                {0xA7u,ScanState.ErrorCardTrayClose},
                //カードトレイ開状態
                {0xA4u,ScanState.ErrorCardTrayOpen},
                //カードトレイ開状態
                {0xA6u,ScanState.ErrorCardTrayOpen},
                //カバーオープン
                {0xA0u,ScanState.ErrorCoverOpen},
                //両面サイズ超過
                {0x92u,ScanState.ErrorDuplexSizeTooLarge},
                //FBカバーオープン
                {0xA2u,ScanState.ErrorFBCoverOpen},
                //カードフィーダ連動（フィーダスキャン中にカード挿入）
                {0x95u,ScanState.ErrorCardInsertDuringADFScanning},
                //メモリ不足
                {0xB1u ,ScanState.ErrorLowMemory},
                //二重原稿
                {0x93u  ,ScanState.ErrorPaperDoubleFeed},
                //正常終了
                {0x00u   ,ScanState.Success},
                //用紙切れ
                {0x90u,ScanState.ErrorNoPapers},
                //未挿入（カードフィーダはブランク画像）
                {0x96u ,ScanState.ErrorNoCardInCardSlot},
                //紙ジャム
                {0x91u ,ScanState.ErrorPaperJam},
                //エラー
                {0x97u ,ScanState.ErrorJamInCardSlot},
                //カードフィーダ連動（ステータス取得できない時）
                {0xB2u ,ScanState.ErrorOthers},
                //カードスロットスキャン中にデバイスにアクセスしている、主電源ONで起動中など
                {0x86u  ,ScanState.ErrorDeviceBusy},
                //カードスロットでのスキャン開始後、デバイスにアクセスした場合
                {0x84u ,ScanState.ErrorSecureLock},
                //カードスロットスキャン中にトップカバーが開いている
                {0xA8u ,ScanState.ErrorTopCoverOpenDuringCardSlotScanning},
                //カードスロットスキャン開始前にトップカバーが開いている
                {0xA9u ,ScanState.ErrorTopCoverOpenBeforeCardSlotScanning},
                //カードスロットでスキャン不可サイズ指定
                {0x87u ,ScanState.ErrorSelectedSizeIsTooLarge},
                //カードスキャンモードスタンバイ中
                {0x88u,ScanState.ErrorAutoStartScanMode},
                //誤挿入（SDカードに誤った面を挿入検出）
                {0x98u  ,ScanState.ErrorWrongSwitch},
                //誤挿入（同等面誤挿入）
                {0x99u   ,ScanState.ErrorInsertPaperIntoBoth},
                //バッテリー（残量なし/バッテリーエラー含む
                {0xB3u   ,ScanState.ErrorLowBatteryState},
                //オーバーロードエラー
                {0x9Au ,ScanState.ErrorOverLoaded},
                //未定義
                {0xFFu ,ScanState.ErrorOthers},

            };


        /// <summary>
        /// Because _core is static, a service for another device first disposes the current core.
        /// The null check after that creates a fresh core and selects this device, whereas a
        /// service for the same device leaves the existing core and its selection untouched.
        /// </summary>
        internal ScanCoreService(DeviceInfo deviceInfo) : base(deviceInfo)
        {
            //同一デバイスを指定する場合には再生成しない
            if (_core != null && !currentDeviceUniqueId.Equals(deviceInfo.UniqueID))
            {
                // Clearing the field and the ID lets the next block treat the core as absent and
                // rebuild it for the new device.
                _core.Dispose();
                _core = null;
                currentDeviceUniqueId = string.Empty;
            }
            if (_core == null)
            {
                _core = ScanCoreApi.CreateInstance("bundleID", false);
                _core?.SetSelectedDeviceInfo(deviceInfo);
                currentDeviceUniqueId = deviceInfo.UniqueID;
            }
        }




        /// <summary>
        /// Rebuilds a service from capabilities obtained earlier, using the device persistent info
        /// that GetScanCapabilities stored in SerializedData. Capabilities without that data, or
        /// with an empty persistent info string, raise InvalidOperationException. Through the
        /// constructor, a device matching the current core reuses that core.
        /// </summary>
        internal static ScanCoreService RestoreServiceInternal(ScanCapabilities capabilities)
        {
            ScanSerializableObject serializedObject = capabilities.SerializedData;
            if (serializedObject == null || string.IsNullOrEmpty(serializedObject.DevicePersistentInfo))
            {
                throw new InvalidOperationException("ScanCapabilities must be restored for appropriate SerializableObject, or which had been generated for DeviceInfo.");
            }

            var service = new ScanCoreService(new DeviceInfo(serializedObject.DevicePersistentInfo));

            return service;
        }

        /// <summary>
        ///     スキャナデバイスの機能情報を取得するメソッド。
        /// </summary>
        /// <param name="capabilities">スキャナデバイスの機能情報。</param>
        public override ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities)
        {
            // With no core there is nothing to query, so the method throws instead of returning an
            // error result.
            if (_core == null)
            {
                capabilities = null;
                throw new ArgumentNullException();
            }

            ScanServiceResult result;
            string address;
            // Reachability is checked first, so a missing device or a failed system interface
            // returns a specific state without touching the core.
            var deviceStatus = IsDeviceConnected(_deviceInfo, out address);
            if (deviceStatus == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
            {
                capabilities = null;
                result = new ScanServiceResult()
                {
                    State = ScanState.ErrorDeviceIsNotFound,
                    Detail = $"The selected device could not be found.",
                    ErrorLocation = new StackTrace()
                };
                return result;
            }
            else if (deviceStatus == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
            {
                capabilities = null;
                result = new ScanServiceResult()
                {
                    State = ScanState.ErrorSystemInterfaceAccessFailure,
                    Detail = $"System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.",
                    ErrorLocation = new StackTrace()
                };
                return result;
            }
            else if (deviceStatus == DeviceConnectionChecker.DeviceValidationStatus.Success)
            {
                // When the checker returns an address, the core is pointed at a copy of the
                // persisted device info carrying that address, and _deviceInfo itself stays
                // unchanged. For USB, IsDeviceConnected returns the vendor;product;serial string
                // here, which is placed in IPAddress the same way.
                if (address != null)
                {
                    var newDeviceInfo = new DeviceInfo(_deviceInfo.GetPersistentInfo());
                    newDeviceInfo.ConnectionInfo.IPAddress = address;

                    _core.SetSelectedDeviceInfo(newDeviceInfo);
                    // The ID is recorded as this device's even though the copy was selected, so
                    // later methods see no mismatch and do not re-select the original info.
                    currentDeviceUniqueId = _deviceInfo.UniqueID;
                }
            }


            result = new ScanServiceResult();
            // On failure only the communication category (top byte 0x40) gets its own state. Every
            // other non-zero status, e.g. 0x500000A3, becomes ErrorOthers without going through
            // ConvertErrorCode.
            uint status = _core.QueryDeviceCapabilities(out capabilities);

         
            if (status != 0u)
            {
                capabilities = null;
                result.ErrorLocation = new StackTrace();
                if ((status & 0xFF000000u) == 0x40000000u)
                {
                    // 通信エラーの場合
                    result.State = ScanState.ErrorConnectionFailure;
                }
                else
                {
                    result.State = ScanState.ErrorOthers;
                }

                return result;
            }

            // This embedded persisted device info is what RestoreServiceInternal later reads back.
            capabilities.SerializedData = new ScanSerializableObject(_deviceInfo, capabilities);



            return new ScanServiceResult(); //正常終了の場合は空の再生成情報を戻り値として渡す

        }



        /// <summary>
        ///     デバイスの存在確認を行う処理
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="address">IPアドレス</param>
        /// <returns>デバイスの確認ステータス値</returns>
        private DeviceConnectionChecker.DeviceValidationStatus IsDeviceConnected(DeviceInfo deviceInfo,
            out string address)
        {
            // address stays null for any interface other than Network or USB, and that case
            // reports UnexpectedFailure.
            address = null;
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                return DeviceConnectionChecker.IsNetworkDeviceConnected(deviceInfo, out address);
            }
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Usb)
            {
      
                //USBの場合
                var vendorId = deviceInfo.ConnectionInfo.VendorID;
                var productId = deviceInfo.ConnectionInfo.ProductID;
                var serialNo = deviceInfo.SerialNumber;
                // A USB device has no IP, so the out value is composed from its identifiers,
                // separated by semicolons, while the connection check itself uses deviceInfo.
                address = $"{vendorId};{productId};{serialNo}";

                return DeviceConnectionChecker.IsUsbDeviceConnected(deviceInfo);
            }
            return DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure;
        }

        /// <summary>
        ///     デバイスのフィーダ内原稿の有無を確認するメソッド。
        /// </summary>
        /// <param name="paperSource">給紙方法の選択。</param>
        /// <param name="adfState"><paramref name="paperSource"/>で設定した給紙方法に対応する原稿有無情報。</param>
        public override ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out ScanAdfState adfState)
        {
            // Re-selects this service's device on the shared core when another service last
            // selected a different one, then asks for the feeder state. The returned result
            // carries no error information.
            if (!currentDeviceUniqueId.Equals(_deviceInfo.UniqueID))
            {
                _core.SetSelectedDeviceInfo(_deviceInfo);
                currentDeviceUniqueId = _deviceInfo.UniqueID;
            }
            adfState = _core.QueryAdfState();
            return new ScanServiceResult();
       
        }

        /// <summary>
        ///     スキャンを開始するメソッド (非同期スキャン処理)。
        ///     <para>スキャン結果は<paramref name="callback"/>の処理で受取る。</para>
        /// </summary>
        /// <param name="ticket">スキャンに必要とされる情報を設定するインスタンス。</param>
        /// <param name="callback">スキャン処理フローの終端で呼び出す(処理を委譲する)コールバック。</param>
        /// <param name="progressCallback">スキャン時の画像情報取得進捗中に呼び出されるコールバック。</param>
        public override async Task Start(ScanTicket ticket, ScanResultCallback callback,
             ScanPageProgressCallback progressCallback = null , ContinuousScanRemainingWaitTimeCallBack waitTimeCallback = null)
        {
            // Both are required because every outcome, including failures, is delivered through
            // the callback.
            if (ticket == null || callback == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }

            try
            {
                // Scan has already sent each page and, at AllEnd, the Success result to the
                // callback, so only non-success outcomes are reported from here.
                ScanServiceResult result = await Scan(ticket, callback, progressCallback , waitTimeCallback).ConfigureAwait(false);
                // A generic or connection failure triggers one re-check of the device. If the
                // device is gone or the system interface fails, that specific state is reported
                // instead; if it is reachable, the core is re-pointed at any returned address and
                // the scan runs once more.
                if (result.State == ScanState.ErrorOthers ||
                    result.State == ScanState.ErrorConnectionFailure)
                {
                    string address;
                    var deviceStatus = IsDeviceConnected(_deviceInfo, out address);
                    if (deviceStatus == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
                    {
                        result = new ScanServiceResult()
                        {
                            State = ScanState.ErrorDeviceIsNotFound,
                            Detail = $"The selected device could not be found.",
                            ErrorLocation = new StackTrace()
                        };
                        callback.ScanResultCallback(result, null);
                    }
                    else if (deviceStatus == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
                    {
                        result = new ScanServiceResult()
                        {
                            State = ScanState.ErrorSystemInterfaceAccessFailure,
                            Detail = $"System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.",
                            ErrorLocation = new StackTrace()
                        };
                        callback.ScanResultCallback(result, null);
                    }
                    else if (deviceStatus == DeviceConnectionChecker.DeviceValidationStatus.Success)
                    {
                        if (address != null)
                        {
                            var newDeviceInfo = new DeviceInfo(_deviceInfo.GetPersistentInfo());
                            newDeviceInfo.ConnectionInfo.IPAddress = address;

                            _core.SetSelectedDeviceInfo(newDeviceInfo);
                        }


                        if (_cancelToken != null)
                        {
                            _cancelToken.Token.ThrowIfCancellationRequested();
                        }
                        // The second attempt is not retried, and any non-success state it returns
                        // goes to the callback.
                        result = await Scan(ticket, callback, progressCallback, waitTimeCallback).ConfigureAwait(false);
                        if (result.State != ScanState.Success)
                        {
                            callback.ScanResultCallback(result, null);
                        }
                    }

   


                }
                else if (result.State != ScanState.Success)
                {
                    callback.ScanResultCallback(result, null);
                }
            }
            finally
            {
                // MarkTask(false) runs however Start ends, including when Scan or a callback
                // throws.
                MarkTask(false);
            }
        }

        /// <summary>
        ///     ScanCoreのエラー値をAppDevKitのエラー値に変換する。
        /// </summary>
        /// <param name="bsrslt">ScanCoreのエラー値。</param>
        /// <returns><paramref name="bsrslt"/>に対応するAppDevKitのエラー値。</returns>
        private ScanState ConvertErrorCode(uint bsrslt)
        {
            ScanState convertedErrorState;
            // Classifies by the top byte first. Example: 0x40000012 masks to 0x40000000 and yields
            // ErrorConnectionFailure, while 0x500000B0 is a device error, so its low bits 0xB0
            // give ErrorDeviceBusy.
            uint masked = bsrslt & 0xFF000000u;
            if (masked == 0x50000000u)
            {
                if (!DeviceErrorToScanServiceErrorDictionary.TryGetValue(bsrslt & 0x00FFFFFFu, out convertedErrorState))
                {
                    convertedErrorState = ScanState.ErrorOthers;
                }

                return convertedErrorState;
            }
            // Within the cancel category only 0x01000010 becomes ErrorDeviceCancel; 0x01000001,
            // 0x01000002 and every other 0x01xxxxxx code stay ErrorCancel.
            if (masked == 0x01000000u)
            {
                convertedErrorState = ScanState.ErrorCancel;

                //これらケース全てにマッチングさせてしまうと誤変換されてしまうため条件付けでエラー変換する
                if (bsrslt != 0x01000001u &&
                    bsrslt != 0x01000002u &&
                    bsrslt == 0x01000010u)
                {
                    convertedErrorState = ScanState.ErrorDeviceCancel;
                } 
                return convertedErrorState;
            }
            // Any top byte missing from the table, such as 0xC0000000, ends as ErrorOthers.
            if (ScanCoreToScanServiceErrorDictionary.TryGetValue(masked, out convertedErrorState))
            {
                return convertedErrorState;
            }

            return ScanState.ErrorOthers;
        }

        /// <summary>
        ///     非同期スキャン処理で呼び出すスキャン処理の実行メソッド。
        /// </summary>
        /// <param name="ticket">スキャンに必要とされる情報を設定するインスタンス。</param>
        /// <param name="callback">スキャン処理フローの終端で呼び出す(処理を委譲する)コールバック。</param>
        /// <param name="pageProgressCallback">スキャン時の画像情報取得進捗中に呼び出されるコールバック。</param>
        /// <returns>スキャン結果情報が格納された<see cref="ScanServiceResult"/>インスタンス。</returns>
        private async Task<ScanServiceResult> Scan(ScanTicket ticket, ScanResultCallback callback,
            ScanPageProgressCallback pageProgressCallback , ContinuousScanRemainingWaitTimeCallBack waitTimeCallback
            )
        {
            // Each scan gets a fresh token, created before Task.Run so that an Abort arriving
            // while the worker is still starting finds a token to cancel.
            lock (cancelLockObj)
            {
                _cancelToken = new CancellationTokenSource();
            }

            return
                await
                    Task.Run(() =>
                    {
                        try
                        {

                            // A cancellation requested before the core started stops here, before
                            // StartScanning is called.
                            lock (cancelLockObj)
                            {
                                if (_cancelToken != null)
                                {
                                    _cancelToken.Token.ThrowIfCancellationRequested();
                                }
                                
                            }


                            // the core may have been given another device's selection since this service was made
                            if (!currentDeviceUniqueId.Equals(_deviceInfo.UniqueID))
                            {
                                _core.SetSelectedDeviceInfo(_deviceInfo);
                                currentDeviceUniqueId = _deviceInfo.UniqueID;
                            }
                            PushScanInfo cPushScanInfo;
                            // The cPushScanInfo filled by the core is attached to every page
                            // result and to the final result.
                            _core.StartScanning(ticket, out cPushScanInfo);

                            // index counts pages handed to the callback and is the zero-based page
                            // number passed to ReadImage; progress reports use index + 1 as the
                            // page number.
                            int index = 0;

                            //取得進捗のために用いるためのもの
                            int percent = 0;

                            // Holds the previous poll's state so the loop can detect a change from
                            // WaitingDocumentInsertion to WaitingNextPage.
                            ScanApiStatus status = ScanApiStatus.WaitingNextPage;
                            // Polls the core until AllEnd returns or an exception leaves the loop,
                            // checking for cancellation after each poll.
                            while (true)
                            {
                                var poolStatus = _core.GetScanStatus();

                                switch (poolStatus)
                                {
                                    case ScanApiStatus.XferReady:
                                        var result = new ScanServiceResult()
                                        {
                                            PushScanInformation = cPushScanInfo,
                                            State = ScanState.InProcessing
                                        };
                                        
                                        // Each ready page is read and saved on this thread before
                                        // the next poll, then delivered as InProcessing. percent
                                        // is reset so the next page's receive progress starts at
                                        // 0.
                                        callback.ScanResultCallback(result, ReadImage(index, ticket.ImageQualitySetting.ColorProfile,
                                            ticket.CacheDir.FullName, pageProgressCallback
                                            , ticket?.AdvancedSetting?.LetterLegalMixMode ?? false));
                                        percent = 0;
                                        index++;
                                        break;
                                    case ScanApiStatus.AllEnd:
                                        var terminateResult = new ScanServiceResult()
                                        {
                                            PushScanInformation = cPushScanInfo,
                                            State = ScanState.Success
                                        };
                                        // The final Success result goes to the callback here and
                                        // is also returned, so Start does not report it again.
                                        callback.ScanResultCallback(terminateResult, null);
                                        return terminateResult;
                                    //次原稿待ち
                                    case ScanApiStatus.WaitingNextPage:
                                        // Progress drops back to 0 for the next page only when the
                                        // previous poll was waiting for a document to be inserted.
                                        if (status == ScanApiStatus.WaitingDocumentInsertion)
                                        {
                                            pageProgressCallback?.ScanPageProgressCallback(new ScanServiceResult()
                                            {
                                                State = ScanState.InProcessing
                                            }, 0, index);
                                        }
                                        break;
                                    case ScanApiStatus.Receiving:
                                        // The post-increment reports the value before raising it:
                                        // successive Receiving polls report 0, 1, 2 and so on
                                        // until percent reaches 80, after which every poll reports
                                        // 80.
                                        pageProgressCallback?.ScanPageProgressCallback(new ScanServiceResult()
                                        {
                                            State = ScanState.InProcessing
                                        }, percent >= dataTxPercentage ? dataTxPercentage : percent++, index + 1);
                                        break;
                                    case ScanApiStatus.WaitingDocumentInsertion:
                                        // The remaining wait time is forwarded on each poll in
                                        // this state.
                                        waitTimeCallback?.ContinuousScanRemainingWaitTimeCallBack(_core.GetRemainingWaitTime());
                                        break;
                                    case ScanApiStatus.StandBy:
                                        break;
                                    default:
                                        // An unknown state becomes a core exception with code
                                        // 0x10000000, which ConvertErrorCode maps to ErrorOthers
                                        // through the top-byte table.
                                        throw new ScanCoreApi.ScanCoreException(0x10000000u);
                                }

                                // A cancellation made by Abort during the poll ends the loop here.
                                lock (cancelLockObj)
                                {
                                    if (_cancelToken != null)
                                    {
                                        _cancelToken.Token.ThrowIfCancellationRequested();
                                    }
                                }

                                status = poolStatus;
                            }
                        }
                        catch (OperationCanceledException ex)
                        {
                            // Cancellation from Abort, or one requested before the start, becomes
                            // ErrorCancel with the exception message.
                            var cancelResult = new ScanServiceResult()
                            {
                                State = ScanState.ErrorCancel,
                                Detail = ex.Message
                            };
                            return cancelResult;
                        }
                        catch (ScanCoreApi.ScanCoreException ex)
                        {
                            // Core failures carry a numeric code translated by ConvertErrorCode,
                            // and the exception's own diagnostic stack trace becomes the error
                            // location.
                            var errorState = ConvertErrorCode(ex.ScanCoreErrroCode);

                            var convError = new ScanServiceResult()
                            {
                                State = errorState,
                                Detail = ex.Message,
                                ErrorLocation = ex.DiagnosticsStackTrace
                            };
                            return convError;
                        }
                        catch (OutOfMemoryException ex)
                        {
                            var memError = new ScanServiceResult()
                            {
                                State = ScanState.ErrorLowMemory,
                                Detail = ex.Message
                            };
                            return memError;
                        }
                        catch (Exception ex)
                        {
                            // Any other exception, including one thrown from a callback, ends the
                            // scan as ErrorOthers instead of propagating.
                            var otherError= new ScanServiceResult()
                            {
                                State = ScanState.ErrorOthers,
                                Detail = ex.Message
                            };
                            return otherError;
                        }
                        finally
                        {

                            // This cleanup runs under the lock so Abort cannot use the token while
                            // it is being disposed. When the ticket asks for auto continuous
                            // scanning, that mode is finished on the core; the token is then
                            // disposed and nulled, which tells Abort that no scan is running.
                            lock (cancelLockObj)
                            {
                                if (ticket.AdvancedSetting.AutoContinuousScanExecute)
                                    _core.FinishAutoContinuousScan();

                                //後始末
                                _cancelToken.Dispose();
                                _cancelToken = null;
                            }
                            
                        }
                    }).ConfigureAwait(false);

        }

        /// <summary>
        ///     スキャンコアから画像データを受信して画像データファイルとして保存する処理。
        /// </summary>
        /// <param name="page">スキャンした画像データのページ番号。</param>
        /// <param name="getColorProfile">画像データに対応するプロファイルデータを取得するかどうか</param>
        /// <param name="pageProgressCallback">スキャン時の画像情報取得進捗中に呼び出されるコールバック。</param>
        /// <returns>受信した画像データを保存した場所の情報を格納した<see cref="ScannedImage" />情報。</returns>
        private ScannedImage ReadImage(int page, bool getColorProfile, string cacheFolder = null, ScanPageProgressCallback pageProgressCallback = null , bool letterLegalMixMode = false)
        {
           // Progress starts at dataTxPercentage (80) for this page, rises to 90 after the
           // profiles and reaches 100 once the file is written.
           pageProgressCallback?.ScanPageProgressCallback(new ScanServiceResult()
            {
                State = ScanState.InProcessing
            }, dataTxPercentage, page + 1);


            ScannedImage scannedImage = _core.ReadImageData(page);
            // A blank page is returned with a null ImagePath, no file is written and no further
            // progress is reported for it.
            if (scannedImage.IsBlank)
            {
                scannedImage.ImagePath = null;
                return scannedImage;
            }
            //カラーのResourceデータの取得
            byte[] colorProfile = null;
            byte[] grayProfile = null;
            // Each profile gets its own 200,000-byte unmanaged buffer. Only the size the core
            // returns is copied, and only when the call reports 0; otherwise that profile stays
            // null. The buffer is freed either way.
            if (getColorProfile)
            {
                {
                    var colorProfilePointer = Marshal.AllocCoTaskMem(200_000);
                    var colorRtnSize = 0;
                    if (_core.GetIccProfile(colorProfilePointer, ref colorRtnSize,
                            IccProfileType.Color) == 0u)
                    {
                        colorProfile = new byte[colorRtnSize];
                        Marshal.Copy(colorProfilePointer, colorProfile, 0, colorRtnSize);
                    }

                    Marshal.FreeCoTaskMem(colorProfilePointer);
                }
                {
                    var grayProfilePointer = Marshal.AllocCoTaskMem(200_000);
                    var grayRtnSize = 0;
                    if (_core.GetIccProfile(grayProfilePointer, ref grayRtnSize, IccProfileType.Gray) ==
                        0u)
                    {
                        grayProfile = new byte[grayRtnSize];
                        Marshal.Copy(grayProfilePointer, grayProfile, 0, grayRtnSize);
                    }

                    Marshal.FreeCoTaskMem(grayProfilePointer);
                }
            }

            pageProgressCallback?.ScanPageProgressCallback(new ScanServiceResult()
            {
                State = ScanState.InProcessing
            }, 90, page + 1);

  
         



            //スキャンされた画像は情報が画像データのみであるためファイルにする
            var filePath = string.Empty;
            // 1-bit images are written as TIFF and every other bit depth as JPEG. The file gets a
            // random name with the matching extension, in cacheFolder or in the temp folder when
            // cacheFolder is null.
            var convertFileType = FileType.JPEG;
            
            //白黒の場合にはtiff に設定する。
            if (scannedImage.OriginalMemory.BitDepth == 1)
            {
                convertFileType = FileType.TIFF;
            } 

            switch (convertFileType)
            {
                case FileType.BMP:
                    filePath = Path.Combine(cacheFolder ?? Path.GetTempPath(),
                        Path.ChangeExtension(Path.GetRandomFileName(), ".bmp"));
                    _saveAs.Bmp(scannedImage.OriginalMemory.Data,
                        scannedImage.OriginalMemory.WidthPixel,
                        scannedImage.OriginalMemory.HeightPixel,
                        scannedImage.OriginalMemory.BitDepth, filePath,
                        scannedImage.OriginalMemory.XResolution, scannedImage.OriginalMemory.YResolution,
                        colorProfile, grayProfile,
                        letterLegalMixMode);
                    break;
                case FileType.JPEG:
                    filePath = Path.Combine(cacheFolder ?? Path.GetTempPath(),
                        Path.ChangeExtension(Path.GetRandomFileName(), ".jpg"));
                    _saveAs.Jpeg(scannedImage.OriginalMemory.Data,
                        scannedImage.OriginalMemory.WidthPixel,
                        scannedImage.OriginalMemory.HeightPixel,
                        scannedImage.OriginalMemory.BitDepth, filePath,
                        scannedImage.OriginalMemory.XResolution, scannedImage.OriginalMemory.YResolution,
                        colorProfile, grayProfile , letterLegalMixMode);
                    break;
                case FileType.PNG:
                    filePath = Path.Combine(cacheFolder ?? Path.GetTempPath(),
                        Path.ChangeExtension(Path.GetRandomFileName(), ".png"));
                    _saveAs.Png(scannedImage.OriginalMemory.Data, scannedImage.OriginalMemory.WidthPixel,
                        scannedImage.OriginalMemory.HeightPixel,
                        scannedImage.OriginalMemory.BitDepth, filePath,
                        scannedImage.OriginalMemory.XResolution, scannedImage.OriginalMemory.YResolution,
                        colorProfile, grayProfile,
                        letterLegalMixMode);
                    break;
                case FileType.TIFF:
                    filePath = Path.Combine(cacheFolder ?? Path.GetTempPath(),
                        Path.ChangeExtension(Path.GetRandomFileName(), ".tif"));
                    _saveAs.Tiff(scannedImage.OriginalMemory.Data,
                        scannedImage.OriginalMemory.WidthPixel,
                        scannedImage.OriginalMemory.HeightPixel,
                        scannedImage.OriginalMemory.BitDepth, filePath,
                        scannedImage.OriginalMemory.XResolution, scannedImage.OriginalMemory.YResolution,
                        colorProfile, grayProfile,
                        letterLegalMixMode);
                    break;
            }

            scannedImage.ImagePath = new FileInfo(filePath);
            
            pageProgressCallback?.ScanPageProgressCallback(new ScanServiceResult()
            {
                State = ScanState.InProcessing
            }, 100, page + 1);

            return scannedImage;
        }

        /// <summary>
        ///     スキャンを中断・停止する処理。
        /// </summary>
        public override void Abort(bool force = false)
        {
            //ロックを実装しないとレースコンディションで派手に凡庸する。
            lock (cancelLockObj)
            {
                // Nothing happens when no scan is running. The core is asked to abort first; only
                // when it refuses is the token cancelled, so the polling loop throws
                // OperationCanceledException at its next check and Scan returns ErrorCancel.
                if (_cancelToken != null)
                {
                    if (!_core.AbortScanning())
                    {
                        _cancelToken.Cancel();
                    }
                }
            }

        }
    }
}
