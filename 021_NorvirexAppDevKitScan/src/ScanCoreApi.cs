/*
 * Wraps the scan core's _dll functions in one object and converts between the kit's types
 * (DeviceInfo, ScanTicket, ScanCapabilities, ScannedImage, PushScanInfo) and the core's BS_
 * structures. The usual order of calls is: CreateInstance initializes the core and records the
 * bundle ID and STI flag; SetSelectedDeviceInfo picks a device; QueryDeviceCapabilities reads and
 * converts capabilities, then re-initializes the core and selects the same device again;
 * StartScanning builds scan parameters from a ticket and, for push scans, overlays the device's
 * own settings; ReadImageData copies each page into managed memory and frees the core's buffer.
 * Several helpers query capabilities again on their own rather than keeping a cached copy.
 * Disposal uninitializes the core once, and only if the first initialization succeeded.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.Util;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// スキャンコアのAPIラッパー
	/// </summary>
	public class ScanCoreApi : ScanCoreApiDll, IDisposable
	{
		/// <summary>
		/// Guards Dispose(bool) so that its body runs once, whether it is reached from Dispose() or
		/// from the finalizer.
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// Set only in CreateInstance, when Initialize_dll returns 0. Dispose(bool) reads it to
		/// decide whether UnInitialize_dll must be called. The UnInitialize/Initialize pair run by
		/// QueryDeviceCapabilities leaves it unchanged.
		/// </summary>
		private bool initialized = false;
		/// <summary>
		/// Kept so that Initialize() can call Initialize_dll again with the same arguments. It is
		/// assigned only when the first initialization succeeds, so after a failure it keeps its
		/// default of null.
		/// </summary>
		private string bundleID;
		/// <summary>
		/// Holds the STI access flag for the same re-initialization as bundleID. Like bundleID, it
		/// is stored only on a successful initialization and otherwise stays false.
		/// </summary>
		private bool isStiSccess = false;

		/// <summary>
		/// The finalizer passes false, but Dispose(bool) does not branch on that argument. An
		/// instance that is never disposed therefore still calls UnInitialize_dll from the
		/// finalizer thread, provided it was initialized.
		/// </summary>
		~ScanCoreApi() { Dispose(false); }

		/// <summary>
		/// Upper bound of the range that ConvertBackgroundRemovalLevel maps push-scan levels into
		/// before it subtracts its offset of 50. With the lower bound of 20, the range spans 60
		/// steps.
		/// </summary>
		const int smoothingMaxLevel = 80;
		const int smoothingMinLevel = 20;
		
		/// <summary>
		/// スキャンコアAPIのインスタンス生成メソッド
		/// </summary>
		/// <param name="bundleID">`AppXManifest.xmlで指定したパッケージデータのアプリケーションID</param>
		public static ScanCoreApi CreateInstance(string bundleID = null, bool isStiAccess = false)
		{
			// The instance is returned even if initialization fails. Callers must check
			// IsInitialized before relying on the core.
			ScanCoreApi api = new ScanCoreApi();
			// A result of 0 counts as success here, and only then are the arguments stored for
			// later re-initialization. A null bundleID, the default, is passed to the core
			// unchanged.
			if (0 == Initialize_dll(bundleID, isStiAccess))
			{
				api.initialized = true;
				api.bundleID = bundleID;
				api.isStiSccess = isStiAccess;
			}
			return api;
		}

		/// <summary>
		/// Standard dispose pattern: it releases the core and then suppresses the finalizer, so
		/// UnInitialize_dll is not attempted a second time.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// ライブラリの初期化状態
		/// </summary>
		/// <returns>初期化されているか</returns>
		public bool IsInitialized() { return this.initialized; }

		/// <summary>
		/// スキャンコアの非初期化処理
		/// </summary>
		private void UnInitialize()
		{
			// Calls the core directly and leaves the initialized flag alone. Its only caller is
			// the re-initialization sequence in QueryDeviceCapabilities, which must be followed by
			// Initialize().
			UnInitialize_dll();
		}

		/// <summary>
		/// スキャンコアの初期化処理
		/// </summary>
		private uint Initialize()
		{
			// Re-runs initialization with the arguments stored by CreateInstance. The caller in
			// QueryDeviceCapabilities ignores the returned result.
			return Initialize_dll(bundleID, isStiSccess);
		}

		/// <summary>
		/// 機種設定
		/// </summary>
		/// <param name="selectedDeviceInfo">スキャン対象デバイスの情報</param>
		/// <returns>処理結果</returns>
		public uint SetSelectedDeviceInfo(DeviceInfo selectedDeviceInfo)
		{
			// ConvertDeviceInfo picks the TCP/IP or the USB form from the connection interface.
			// The struct is passed by ref, and the core's result is returned to the caller without
			// being checked here.
			BS_SELECT_DEVICE_INFO ScanCoreDeviceInfo = ConvertDeviceInfo(selectedDeviceInfo);
			return SelectDevice_dll(ref ScanCoreDeviceInfo);
		}

		/// <summary>
		/// デバイス情報を取得する
		/// </summary>
		/// <returns>デバイス情報</returns>
		/// <exception cref="ScanCoreException">処理に失敗した場合</exception>
		public DeviceInfo GetSelectedDeviceInfo()
		{
			// The empty struct is filled by the core through ref. It is converted only when the
			// result is BS_RESULT_OK; any other result is thrown as ScanCoreException carrying the
			// core's code.
			BS_SELECT_DEVICE_INFO info = new BS_SELECT_DEVICE_INFO();
			uint res = GetSelectedDevInfo_dll(ref info);
			if (res != Constants.BS_RESULT_OK)
			{
				throw new ScanCoreException(res);
			}
			return ConvertDeviceInfo(info);
		}

		/// <summary>
		/// 通信可能かどうか
		/// </summary>
		/// <returns>通信可能ならTrue</returns>
		public bool CheckConnection()
		{
			// Any nonzero value from the core counts as connectable; 0 means no connection.
			return (0 != CheckConnection_dll());
		}

		/// <summary>
		/// スキャン機機能情報取得
		/// </summary>
		/// <param name="capability">スキャン機機能情報</param>
		/// <returns>処理結果</returns>
		public uint QueryDeviceCapabilities(out ScanCapabilities capability)
		{
			// Receives the raw capability structure from the core. On any result other than
			// BS_RESULT_OK, the out parameter is set to null and the core's code is returned
			// without conversion or re-initialization.
			BS_SCANNER_CAPABILITY bskCapability = new BS_SCANNER_CAPABILITY();
			uint res = QueryDeviceCapabilities_dll(ref bskCapability);
			if (Constants.BS_RESULT_OK != res)
			{
				capability = null;
				return res;
			}
			// Logs the raw core structure before conversion, so the log shows what the device
			// reported rather than the kit's mapped view.
			ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.NONE,
				"BS_SCANNER_CAPABILITY", new object[] { bskCapability });
			
			// The conversion runs before the re-initialization below, while the capability data
			// just read is still current.
			capability = ConvertScannerCapability(bskCapability);
			// ケーブル接続されており、USB接続から変更した場合QueryDeviceCapabilities_dllのみだと情報取得できないためInitialize_dllで再度スコープ上のSelectDevice_dllに指定されたデバイス情報を適応させる
			var deviceInfo = GetSelectedDeviceInfo();

			// UnInitialize and Initialize run in that order, then the saved device is selected
			// again. None of the three results is checked, so res still reports only the
			// capability query.
			UnInitialize();
			Initialize();
			
			// For a USB device, this goes through ConvertDeviceInfo(DeviceInfo) again. With no
			// vendor name set, the model name returned by the core is passed through unchanged.
			SetSelectedDeviceInfo(deviceInfo);
			
			return res;
		}

		/// <summary>
		/// プッシュスキャンパラメータを取得する
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ScanCoreException">処理に失敗した場合</exception>
		public BS_PUSHSCAN_PARAMETERS GetPushScanParameter()
		{
			// Filled by the core through ref. A failing result is thrown as ScanCoreException, so
			// StartScanning's push path can throw from here.
			BS_PUSHSCAN_PARAMETERS bskPushScanParameters = new BS_PUSHSCAN_PARAMETERS();
			uint res = GetPushScanParameter_dll(ref bskPushScanParameters);
			if (res != Constants.BS_RESULT_OK)
			{
				throw new ScanCoreException(res);
			}
			return bskPushScanParameters;
		}

		/// <summary>
		/// ADFの状態を確認
		/// </summary>
		/// <returns></returns>
		public ScanAdfState QueryAdfState()
		{
			BS_SCANNER_CAPABILITY bskCapability = new BS_SCANNER_CAPABILITY();
			QueryDeviceCapabilities_dll(ref bskCapability);

			AdfState res = QueryAdfState_dll();

			// Translates the core's ADF state one-to-one into the kit's enum. ConnectionError and
			// any value not listed both become ScanAdfState.ConnectionError.
			switch (res)
			{
				case AdfState.DeviceError:
					return ScanAdfState.DeviceError;
				case AdfState.Exists:
					return ScanAdfState.Exists;
				case AdfState.NotExists:
					return ScanAdfState.NotExists;
				case AdfState.NoADF:
					return ScanAdfState.NoADF;
				case AdfState.Cancel:
					return ScanAdfState.Cancel;
				case AdfState.NonSeparableMode:
					return ScanAdfState.NonSeparableMode;
				case AdfState.ConnectionError:
				default:
					return ScanAdfState.ConnectionError;
			}
		}

		/// <summary>
		/// カラープロファイルの取得
		/// </summary>
		/// <returns></returns>
		public uint GetIccProfile(IntPtr pProfile, ref int pSize, IccProfileType type = IccProfileType.Scan)
		{
			// Pass-through to the core. The caller owns the buffer behind pProfile, and pSize is
			// passed by ref, so the core can update it. The profile type defaults to Scan.
			return GetIccProfile_dll(pProfile, ref pSize, type);
		}
		/// <summary>
		/// スキャン開始
		/// </summary>
		/// <param name="ticket"></param>
		/// <returns></returns>
		/// <exception cref="ScanCoreException">処理に失敗した場合</exception>
		public uint StartScanning(ScanTicket ticket,out PushScanInfo pushScanInfo)
		{
			// Stays null for scans that are not push scans. It is replaced only on the push path
			// below.
			pushScanInfo = null;

			// Converts the ticket first. This conversion queries capabilities itself through
			// GetAdvancedParameters and throws ScanCoreException if that query fails, before any
			// scan starts.
			BS_SCANNER_PARAMETERS bskParameters = ConvertScannerParameters(ticket);
			// For push scans, the device's settings are read and laid over the ticket-based
			// parameters. Only fields the device marks as changed are overwritten, so the ticket
			// supplies everything else.
			if (ticket.IsPushScan)
			{
				//プッシュスキャン設定をスキャンコアに問い合わせて
				BS_PUSHSCAN_PARAMETERS bskPushScanParameters = GetPushScanParameter();
				//BS_SCANNER_PARAMETERS上書き
				UpdateScannerParameters(bskPushScanParameters, ref bskParameters);

				ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.NONE,
				"BS_PUSHSCAN_PARAMETERS", new object[] { bskPushScanParameters });
				
				//BS_PUSHSCAN_PARAMETERSをPushScanInfoに変換
				pushScanInfo = ConvertPushScanParameter(bskPushScanParameters);
			}
			// Logs the final merged parameters, including any push-scan overrides, just before
			// they are handed to the core.
			ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.NONE,
				"BS_SCAN_PARAMETERS", new object[] { bskParameters });
			
			// The core's result is returned unchecked; callers must compare it with BS_RESULT_OK
			// themselves.
			return StartScanning_dll(ref bskParameters);
		}

		/// <summary>
		/// イメージデータを読み込む
		/// </summary>
		/// <exception cref="ScanCoreException">処理に失敗した場合</exception>
		public ScannedImage ReadImageData(int pageNo)
		{
			// Filled by the core. pageNo is passed by ref, so the core can change it, and the
			// possibly updated number is used as PageIndex and for freeing the page.
			BS_SCAN_IMAGEDATA bsImageData = new BS_SCAN_IMAGEDATA();
			uint res = ReadImageData_dll(ref bsImageData, ref pageNo);

			// The blank-page flag is tested before the result code. A page the core marks blank
			// returns a marker with IsBlank set and no image data, and never throws, whatever the
			// result was.
			if (true == bsImageData.isBlankPage)
			{
				return new ScannedImage() { IsBlank = true, PageIndex = pageNo };
			}
			// A non-blank page with a failing result throws ScanCoreException with the core's
			// code.
			if (res != Constants.BS_RESULT_OK)
			{
				throw new ScanCoreException(res);
			}

			// ConvertImage copies the pixels into managed memory and frees the core's buffer for
			// this page.
			return ConvertImage(bsImageData, pageNo);
		}

		/// <summary>
		/// イメージデータ取得後の待ち時間を取得する
		/// </summary>
		/// <returns>待ち時間[ms]</returns>
		public ushort GetRemainingWaitTime()
		{
			// Pass-through; the core reports the remaining wait in milliseconds after image data
			// is read.
			return GetRemainingWaitTime_dll();
		}

		/// <summary>
		/// 連続スキャンを終了する
		/// </summary>
		/// <returns></returns>
		public ushort FinishAutoContinuousScan()
		{
			// Pass-through that ends an automatic continuous scan; the core's ushort result is
			// returned unchanged.
			return FinishAutoContinuousScan_dll();
		}

		/// <summary>
		/// スキャンを中止する
		/// </summary>
		/// <returns>成功するならtrue</returns>
		public bool AbortScanning()
		{
			// Any nonzero result from the core counts as a successful abort.
			return (0 != AbortScanning_dll());
		}

		/// <summary>
		/// スキャンコアで確保したイメージデータを解放する。
		/// </summary>
		public void FreeImageData(int pageNo)
		{
			// Frees the core-side buffer for one page. ConvertImage already calls this for each
			// page it converts, so the data pointer of that page must not be used afterwards.
			FreeImageData_dll(pageNo);
		}

		/// <summary>
		/// スキャンステータスを取得
		/// </summary>
		/// <returns>スキャンステータス</returns>
		public ScanApiStatus GetScanStatus()
		{
			// Reads the core's status and maps it with ConvertScanStatus; values not listed there
			// come back as StandBy.
			return ConvertScanStatus(GetScanStatus_dll());
		}

		/// <summary>
		/// 取得したライン数を取得
		/// </summary>
		/// <param name="pageNo">取得済みイメージデータが存在するページ番号が格納</param>
		/// <returns>取得済みのイメージデータが存在するか</returns>
		public int GetCurrentReceivedLines(int pageNo)
		{
			// Pass-through to the core for the given page number; its integer result is returned
			// unchanged.
			return GetCurrentReceivedLines_dll(pageNo);
		}

		/// <summary>
		/// スキャンした画像データ情報を取得
		/// </summary>
		/// <returns></returns>
		public BS_SCANBMPINFO GetScanBitmapImageInfo()
		{
			// Pass-through returning the core's bitmap information struct as is.
			return GetScanBitmapImageInfo_dll();
		}

		#region Convert 系メソッド
		/// <summary>
		/// Wifi devices become TCPIP entries addressed by IP, with an OS-type ID. Every other
		/// interface is treated as USB through STI, identified by vendor and product IDs.
		/// </summary>
		private BS_SELECT_DEVICE_INFO ConvertDeviceInfo(DeviceInfo devinfo)
		{
			if (devinfo.ConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.Wifi)
			{
				return new BS_SELECT_DEVICE_INFO()
				{
					typeDeviceIf = devif_type.TCPIP,
					typeDeviceId = devid_type.OS,
					nameDevice = devinfo.ModelName,
					addrNetwork = devinfo.ConnectionInfo.IPAddress
				};
			}
			// The casts to ushort keep only the low 16 bits of any wider integer value, since C#
			// casts are unchecked by default.
			UsbId usbId = new UsbId()
			{
				idVendor = (ushort)devinfo.ConnectionInfo.VendorID,
				idProduct = (ushort)devinfo.ConnectionInfo.ProductID
			};
			// The vendor name is prefixed unless the model name already starts with it, compared
			// case-insensitively. For example, vendor "ABC" with model "X1" gives "ABC X1", while
			// model "abc X1" stays unchanged. ModelName must be non-null whenever VendorName is
			// set, because StartsWith is called on it.
			string modelName = devinfo.ModelName;
			if (devinfo.VendorName != null && !devinfo.ModelName.StartsWith(devinfo.VendorName, StringComparison.InvariantCultureIgnoreCase)) {
				modelName = devinfo.VendorName + " " + devinfo.ModelName;
			}
			// For USB, the unique ID is carried in addrNetwork, and the location ID is fixed at 0.
			return new BS_SELECT_DEVICE_INFO()
			{
				typeDeviceIf = devif_type.USB,
				typeDeviceId = devid_type.STI,
				nameDevice = modelName,
				usbId = usbId,
				addrNetwork = devinfo.UniqueID, 
				idLocation = 0
			};
		}

		/// <summary>
		/// Reverse mapping for devices read back from the core. USB keeps the vendor and product
		/// IDs, and TCPIP keeps the address. Any other interface leaves the connection info at its
		/// defaults, and only the model name is copied besides.
		/// </summary>
		private DeviceInfo ConvertDeviceInfo(BS_SELECT_DEVICE_INFO devinfo)
		{
			DeviceConnectionInfo connction = new DeviceConnectionInfo();
			switch (devinfo.typeDeviceIf)
			{
				case devif_type.USB:
					connction.Interface = Norvirex.AppDevKit.Common.ConnectionType.Usb;
					connction.ProductID = devinfo.usbId.idProduct;
					connction.VendorID = devinfo.usbId.idVendor;
					break;
				case devif_type.TCPIP:
					connction.Interface = Norvirex.AppDevKit.Common.ConnectionType.Wifi;
					connction.IPAddress = devinfo.addrNetwork;
					break;
			}
			return new DeviceInfo()
			{
				ModelName = devinfo.nameDevice,
				ConnectionInfo = connction
			};
		}

		private ScanCapabilities ConvertScannerCapability(BS_SCANNER_CAPABILITY caps)
		{
			// Most fields map directly or through the small helpers below. SaveFileTypes is a
			// fixed list of Jpeg, PDF and Tiff rather than read from caps. The optional parameter
			// ranges are filled in after construction, each only when its cap flag is set.
			var scannerCapability = new ScanCapabilities() {
				CommandVersion = caps.commandVersion,
				ModelName = caps.modelName,
				DeviceCategory = ConvertDeviceCategory(caps.deviceCategory),
				PowerSource = GetPowerSource(caps.powerSource),
				SKeyType = GetSKeyType(caps.pushEvent),
				DocumentSizes = GetDocumentSizesDirectory(caps.paperTypeList, (int)caps.paperNum),
				// 解像度によって使えない用紙サイズを取得
				UnavailableResolutionsForEachDocumentSize = GetUnavailableResolutionsForEachDocumentSize(ref caps),
				MaxCustomDocumentSize = GetCustomMaxSize(caps.supportDocSizeMax),
				OpticalResolution = GetOpticalResolution(caps.resolutionOptical),
				Resolutions = GetResolutionList(caps.resolutionList),
				Colors = GetColorList(caps.colorType),
				DuplexSupport = caps.paperSourceSpec.supportPaperSource.adfDuplex,
				DocumentSizesNotSupportedDuplex = GetDocumentSizesNotSupportedDuplex(ref caps),
				SaveFileTypes = new List<FileType>()
				{
					FileType.Jpeg,
					FileType.PDF,
					FileType.Tiff
				},
				// 連続スキャン対応
				ScanPagesSpecifySupport = caps.xferCount != XFERCOUNTSYSTEM.XFERCOUNTSYSTEM_NOTSUPPORT,
				AvailableCheckDocumentPaperSources = GetPaperSourceList(caps.paperSourceSpec.supportPaperSource),
				AdvancedFunctions = GetAdvancedFunctionList(ref caps),
				// 機能で使用できない解像度
				UnavailableResolutionsForEachFunction = GetUnavailableResolutions(ref caps),
				// 機能で使用できない原稿サイズ
				UnavailableDocumentSizesForEachFunction = GetUnavailableDocumentSizes(ref caps),
				// 使用できない機能同時
				UnavailableFunctionsForEachFunction = GetUnavailableFunctions(ref caps),
				// 両面スキャン非対応の機能
				FunctionsNotSupportedDuplex = GetFunctionsNotSupportedDuplex(ref caps),
				PaperSettingPosition = GetScanPaperSettingPosition(caps.paperPosition)
			};
			// Color-tone defaults are read per mode. The enum's integer value indexes colorDef, so
			// every mode except the ColorToneModeNum sentinel must be a valid index into that
			// array. Disabled modes are skipped, and all enabled modes share the same min and max
			// ranges while keeping their own defaults.
			if (caps.colorTone.cap)
			{
				// 色調整
				foreach (ColorToneMode mode in Enum.GetValues(typeof(ColorToneMode)))
				{
					if (mode == ColorToneMode.ColorToneModeNum) { continue; }
					COLORTONEDEFAULT def = caps.colorTone.colorDef[(int)mode];
					if (!def.isEnabled) { continue; }
					scannerCapability.ColorToneContainer.Add(
						ConvertColorToneMode(mode), 
						new ColorToneParameter(
							new ParameterRange(caps.colorTone.range.brightness.min, caps.colorTone.range.brightness.max, def.brightness),
							new ParameterRange(caps.colorTone.range.contrast.min, caps.colorTone.range.contrast.max, def.contrast), 
							new ParameterRange(caps.colorTone.range.shadow.min, caps.colorTone.range.shadow.max, def.shadow), 
							new ParameterRange(caps.colorTone.range.highlight.min, caps.colorTone.range.highlight.max, def.highlight), 
							new ParameterRange(caps.colorTone.range.gamma.min, caps.colorTone.range.gamma.max, def.gamma)));
				}
				// Same walk over trueGrayDef, filling the true-gray container. It uses the shared
				// ranges with the true-gray defaults.
				foreach (ColorToneMode mode in Enum.GetValues(typeof(ColorToneMode)))
				{
					if (mode == ColorToneMode.ColorToneModeNum) { continue; }
					var def = caps.colorTone.trueGrayDef[(int)mode];
					if (!def.isEnabled) { continue; }
					scannerCapability.TrueGrayColorToneContainer.Add(
						ConvertColorToneMode(mode),
						new ColorToneParameter(
							new ParameterRange(caps.colorTone.range.brightness.min, caps.colorTone.range.brightness.max, def.brightness),
							new ParameterRange(caps.colorTone.range.contrast.min, caps.colorTone.range.contrast.max, def.contrast),
							new ParameterRange(caps.colorTone.range.shadow.min, caps.colorTone.range.shadow.max, def.shadow),
							new ParameterRange(caps.colorTone.range.highlight.min, caps.colorTone.range.highlight.max, def.highlight),
							new ParameterRange(caps.colorTone.range.gamma.min, caps.colorTone.range.gamma.max, def.gamma)));
				}
			}
			// Each optional range below is built only when its cap flag is set; otherwise the
			// container keeps whatever ScanCapabilities starts with.
			if (caps.monoThreshold.cap)
			{
				// 白黒スレッショルド
				scannerCapability.MonoThresholdContainer =
					new ParameterRange(caps.monoThreshold.min, caps.monoThreshold.max, caps.monoThreshold.def);
			}
			// Error diffusion exposes separate brightness and contrast ranges, each built from its
			// own min, max and default.
			if (caps.diffusionTone.cap)
			{
				// グレー調整
				scannerCapability.ErrorDiffusionBrightnessContainer =
					new ParameterRange(caps.diffusionTone.brightness.min, caps.diffusionTone.brightness.max, caps.diffusionTone.brightness.def);
				scannerCapability.ErrorDiffusionContrastContainer =
					new ParameterRange(caps.diffusionTone.contrast.min, caps.diffusionTone.contrast.max, caps.diffusionTone.contrast.def);
			}
			// Edge cut adds four margin ranges, a flag for the sign convention of the device
			// panel, and the paper sources on which edge cut is allowed.
			if (caps.edgeCut.cap)
			{
				// 余白追加
				scannerCapability.EdgeCutParameter = new EdgeCutParameter(
					new ParameterRange(caps.edgeCut.leftMm.min, caps.edgeCut.leftMm.max, caps.edgeCut.leftMm.def),
					new ParameterRange(caps.edgeCut.rightMm.min, caps.edgeCut.rightMm.max, caps.edgeCut.rightMm.def),
					new ParameterRange(caps.edgeCut.topMm.min, caps.edgeCut.topMm.max, caps.edgeCut.topMm.def),
					new ParameterRange(caps.edgeCut.bottomMm.min, caps.edgeCut.bottomMm.max, caps.edgeCut.bottomMm.def),
					caps.edgeCut.isReversedSignOfDevicePanel,
					GetPaperSourceList(caps.edgeCut.paperSourcesCap));
			}
			// Moire filter has a single level range with min, max and default.
			if (caps.moireFilter.cap)
			{
				// モアレフィルター
				scannerCapability.MoireFilterContainer =
					new ParameterRange(caps.moireFilter.min, caps.moireFilter.max, caps.moireFilter.def);
			}
			if (caps.lowSpeedMode.cap)
			{
				// Low-speed mode carries the delay limits and step taken straight from the core.
				scannerCapability.LowSpeedModeParameter = new LowSpeedModeParameter(
						caps.lowSpeedMode.delayTimeMin,
						caps.lowSpeedMode.delayTimeMax,
						caps.lowSpeedMode.delayTimeInterval
					);
			}
			
			return scannerCapability;
		}

		/// <summary>
		/// デバイスカテゴリーを変換
		/// </summary>
		/// <param name="deviceCategory">公開スキャンコアのデバイスカテゴリー</param>
		/// <returns>ADMデバイスカテゴリー</returns>
		private Norvirex.AppDevKit.Common.DeviceCategory ConvertDeviceCategory(DEVICECATEGORY deviceCategory)
		{
			// AUTO is reported as Color, the same as COLOR. Any category not listed becomes
			// Unknown.
			switch (deviceCategory)
			{
				case DEVICECATEGORY.BLACK:
					return Norvirex.AppDevKit.Common.DeviceCategory.Monochrome;
				case DEVICECATEGORY.COLOR:
					return Norvirex.AppDevKit.Common.DeviceCategory.Color;
				case DEVICECATEGORY.AUTO:
					return Norvirex.AppDevKit.Common.DeviceCategory.Color;
				case DEVICECATEGORY.AUTODOC:
					return Norvirex.AppDevKit.Common.DeviceCategory.AutoDocument;
				default:
					return DeviceCategory.Unknown;
			}
		}

		/// <summary>
		/// 電力供給方式を変換
		/// </summary>
		/// <param name="powerSource"></param>
		/// <returns></returns>
		private List<PowerSource> GetPowerSource(SUPPORTPOWERSOURCE powerSource)
		{
			// One entry is added per set flag, in the fixed order AC, bus power, bus power with
			// capacitor, battery; with no flag set, the list is empty.
			List<PowerSource> psConv = new List<PowerSource>();
			if (powerSource.ac)
			{
				psConv.Add(PowerSource.AC);
			}
			if (powerSource.usb)
			{
				psConv.Add(PowerSource.BusPower);
			}
			if (powerSource.usbWithCapacitor)
			{
				psConv.Add(PowerSource.BusPowerWithCapacity);
			}
			if (powerSource.battery)
			{
				psConv.Add(PowerSource.Battery);
			}
			return psConv;
		}

		/// <summary>
		/// Sキーの種類
		/// </summary>
		/// <param name="pushEvent"></param>
		/// <returns></returns>
		private List<ScanSKeyType> GetSKeyType(SUPPORTSCANEVENT pushEvent)
		{
			// One entry is added per supported push event. A device without push events yields an
			// empty list.
			var sKeyType = new List<Norvirex.AppDevKit.Scan.ScanSKeyType>();
			if (pushEvent.scanToImage)
			{
				sKeyType.Add(Norvirex.AppDevKit.Scan.ScanSKeyType.ScanToImage);
			}
			if (pushEvent.scanToOCR)
			{
				sKeyType.Add(Norvirex.AppDevKit.Scan.ScanSKeyType.ScanToOcr);
			}
			if (pushEvent.scanToEmail)
			{
				sKeyType.Add(Norvirex.AppDevKit.Scan.ScanSKeyType.ScanToEmail);
			}
			if (pushEvent.scanToFile)
			{
				sKeyType.Add(Norvirex.AppDevKit.Scan.ScanSKeyType.ScanToFile);
			}
			return sKeyType;
		}

		/// <summary>
		/// サポートされているスキャン用紙
		/// </summary>
		/// <param name="types">PAPERTYPE配列</param>
		/// <param name="size">配列の長さ</param>
		/// <returns></returns>
		private Dictionary<ScanPaperSource, List<Norvirex.AppDevKit.Common.DocumentSize>> GetDocumentSizesDirectory(PAPERTYPE[] types, int size)
		{
			// Only the first size entries of the array are valid. Each entry is converted, any
			// whose result has underlying value 0 is dropped, and the rest are sorted by enum
			// value. The same list instance is stored under all four paper sources, so a change
			// through one key shows under every key.
			var sizes = types.Take(size).Select(i => ConvertDocumentType(i)).Where(i => (uint)i != 0).ToList();
			sizes.Sort();
			return new Dictionary<ScanPaperSource, List<Norvirex.AppDevKit.Common.DocumentSize>>()
			{
				{ ScanPaperSource.FB, sizes },
				{ ScanPaperSource.ADF, sizes },
				{ ScanPaperSource.CardSlot, sizes },
				{ ScanPaperSource.Auto, sizes },
			};
		}
		private Dictionary<Norvirex.AppDevKit.Common.DocumentSize, List<Norvirex.AppDevKit.Common.Resolution>> GetUnavailableResolutionsForEachDocumentSize(ref BS_SCANNER_CAPABILITY caps)
		{
			// Long-paper resolution limits apply only when a user-defined paper type appears
			// anywhere in paperTypeList and the core reports a nonzero maximum. For example, with
			// a maximum of 300 and listed resolutions 150, 300 and 600, only 600 is banned. The
			// same list is stored under both long-paper sizes.
			var dic = new Dictionary<Norvirex.AppDevKit.Common.DocumentSize, List<Norvirex.AppDevKit.Common.Resolution>>();
			if (caps.paperTypeList.Contains(PAPERTYPE.USER_DEFINED_RIGHT) ||
				caps.paperTypeList.Contains(PAPERTYPE.USER_DEFINED_LEFT))
			{
				if (caps.longPaper.maxResolution != 0)
				{
					uint maxResolution = caps.longPaper.maxResolution;
					var bans = GetResolutionList(caps.resolutionList).Where(x => x.XDpi > maxResolution || x.YDpi > maxResolution).ToList();
					dic.Add(Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxWidth, bans);
					dic.Add(Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxHeight, bans);
				}
			}
			return dic;
		}
		/// <summary>
		/// COLORTONE_MODEをConvert
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		private ScanColorToneMode ConvertColorToneMode(ColorToneMode mode)
		{
			// Maps the two tone modes and the sentinel. Any other value falls back to
			// DocumentTone.
			switch (mode)
			{
				case ColorToneMode.COLORTONE_MODE_DOCTONE:
					return ScanColorToneMode.DocumentTone;
				case ColorToneMode.COLORTONE_MODE_PHOTOTONE:
					return ScanColorToneMode.PhotoTone;
				case ColorToneMode.ColorToneModeNum:
					return ScanColorToneMode.ColorToneModeNum;
				default:
					return ScanColorToneMode.DocumentTone;
			}
		}

		/// <summary>
		/// PAPERTYPEをBS_PAPER_TYPEに変換する
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private Norvirex.AppDevKit.Common.DocumentSize ConvertDocumentType(PAPERTYPE type)
        {
            // Core paper types map one-to-one to kit document sizes, with the user-defined types
            // becoming the two long-paper sizes. PAPER_AUTO and anything not listed become
            // DocumentSize.Auto.
            switch (type)
            {
				case PAPERTYPE.A3:
					return Norvirex.AppDevKit.Common.DocumentSize.A3;
				case PAPERTYPE.A4:
					return Norvirex.AppDevKit.Common.DocumentSize.A4;
				case PAPERTYPE.A5:
					return Norvirex.AppDevKit.Common.DocumentSize.A5;
				case PAPERTYPE.A6:
					return Norvirex.AppDevKit.Common.DocumentSize.A6;
                case PAPERTYPE.B4:
					return Norvirex.AppDevKit.Common.DocumentSize.B4;
                case PAPERTYPE.B5:
					return Norvirex.AppDevKit.Common.DocumentSize.B5;
                case PAPERTYPE.B6:
					return Norvirex.AppDevKit.Common.DocumentSize.B6;
                case PAPERTYPE.LETTER:
					return Norvirex.AppDevKit.Common.DocumentSize.Letter;
				case PAPERTYPE.LEGAL:
					return Norvirex.AppDevKit.Common.DocumentSize.Legal;
				case PAPERTYPE.EXECUTIVE:
					return Norvirex.AppDevKit.Common.DocumentSize.Executive;
				case PAPERTYPE.L_LETTER:
					return Norvirex.AppDevKit.Common.DocumentSize.L_Letter;
                case PAPERTYPE.DNAGAKI:
					return Norvirex.AppDevKit.Common.DocumentSize.Nagagata4Size;
                case PAPERTYPE.B7:
					return Norvirex.AppDevKit.Common.DocumentSize.B7;
                case PAPERTYPE.FOOLSCAP:
					return Norvirex.AppDevKit.Common.DocumentSize.FoolsCap;
                case PAPERTYPE.P16K:
					return Norvirex.AppDevKit.Common.DocumentSize.NoneISOStandard16K;
				case PAPERTYPE.P8K:
					return Norvirex.AppDevKit.Common.DocumentSize.NoneISOStandard8K;
				case PAPERTYPE.P32K:
					return Norvirex.AppDevKit.Common.DocumentSize.Business32K;
				case PAPERTYPE.POSTCARD:
					return Norvirex.AppDevKit.Common.DocumentSize.Postcard;
				case PAPERTYPE.DPOSTCARD:
					return Norvirex.AppDevKit.Common.DocumentSize.DoublePostcard;
				case PAPERTYPE.CHOUKEI3GOU:
					return Norvirex.AppDevKit.Common.DocumentSize.CHOUKEI3GOU;
				case PAPERTYPE.CHOUKEI4GOU:
					return Norvirex.AppDevKit.Common.DocumentSize.CHOUKEI4GOU;
                case PAPERTYPE.PHOTO1:
					return Norvirex.AppDevKit.Common.DocumentSize.PHOTO1;
                case PAPERTYPE.PHOTO2:
					return Norvirex.AppDevKit.Common.DocumentSize.PHOTO2;
                case PAPERTYPE.USER_DEFINED_RIGHT:
					return Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxWidth;
                case PAPERTYPE.USER_DEFINED_LEFT:
					return Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxHeight;
				case PAPERTYPE.CUSTOM:
					return Norvirex.AppDevKit.Common.DocumentSize.CustomInputSize;
				default:
					return Norvirex.AppDevKit.Common.DocumentSize.Auto;
            }
        }

		/// <summary>
		/// スキャンコアのCustomMaxSizeをConvert
		/// </summary>
		/// <param name="size">スキャンコアのリファレンス</param>
		/// <returns>ADKのリファレンス</returns>
		private Norvirex.AppDevKit.Common.RectSize GetCustomMaxSize(DEVICESCANSIZES size)
		{
			// Takes the larger of simplex and flatbed for each axis. In the millimetre case the
			// core value is divided by 100 and truncated, so 21590 becomes 215. Any other unit is
			// reported as MilliInch with no scaling.
			if (size.unit == UNITTYPE.UNITTYPE_MM)
			{
				return new Norvirex.AppDevKit.Common.RectSize()
				{
					Unit = Norvirex.AppDevKit.Common.MeasurementUnit.Millimeter,
					Width = (int)(Math.Max(size.simplex.x, size.flatbed.x) / 100),
					Height = (int)(Math.Max(size.simplex.y, size.flatbed.y) / 100)
				};
			}
			else
			{
				return new Norvirex.AppDevKit.Common.RectSize()
				{
					Unit = Norvirex.AppDevKit.Common.MeasurementUnit.MilliInch,
					Width = (int)Math.Max(size.simplex.x, size.flatbed.x),
					Height = (int)Math.Max(size.simplex.y, size.flatbed.y)
				};
			}
		}

		/// <summary>
		/// スキャンコアの光学解像度をConvert
		/// </summary>
		/// <param name="reso">スキャンコアのリファレンス</param>
		/// <returns>ADKのリファレンス</returns>
		private Norvirex.AppDevKit.Common.Resolution GetOpticalResolution(OPTICALRESOLUTIONS reso)
		{
			// Reports the higher of the ADF simplex and flatbed optical resolutions, separately
			// for X and Y.
			return new Norvirex.AppDevKit.Common.Resolution()
			{
				XDpi = (int)(Math.Max(reso.adfSimplex.x, reso.flatbed.x)),
				YDpi = (int)(Math.Max(reso.adfSimplex.y, reso.flatbed.y))
			};
		}

		/// <summary>
		/// スキャンコアのResolutionListをConvert
		/// </summary>
		/// <param name="list">スキャンコアのリファレンス</param>
		/// <returns>ADKのリファレンス</returns>
		private List<Norvirex.AppDevKit.Common.Resolution> GetResolutionList(uint[] list)
		{
			// Each nonzero entry becomes a square resolution with XDpi equal to YDpi; zero entries
			// are skipped.
			List<Norvirex.AppDevKit.Common.Resolution> reso = new List<Norvirex.AppDevKit.Common.Resolution>();
			foreach (uint val in list)
			{
				if (val != 0)
				{
					reso.Add(new Norvirex.AppDevKit.Common.Resolution()
					{
						XDpi = (int)val,
						YDpi = (int)val
					});
				}
			}
			return reso;
		}

		/// <summary>
		/// ColorTypeをスキャンコアのSCAN_COLORTYPEのリストにConvert
		/// </summary>
		/// <param name="colors">スキャンコアのリファレンス</param>
		/// <returns>BS_SCAN_COLORTYPEのリスト</returns>
		private List<ScanColor> GetColorList(SUPPORTCOLORTYPES colors)
		{
			// Error diffusion is exposed as ScanColor.Gray and true gray as TrueGray. One entry is
			// added per supported type, in a fixed order.
			List<ScanColor> list = new List<ScanColor>();
			if (colors.blackAndWhite)
			{
				list.Add(ScanColor.BlackAndWhite);
			}
			if (colors.errorDiffusion)
			{
				list.Add(ScanColor.Gray);
			}
			if (colors.trueGray)
			{
				list.Add(ScanColor.TrueGray);
			}
			if (colors.color24bit)
			{
				list.Add(ScanColor.Color24bit);
			}
			if (colors.autoColor) {
				list.Add(ScanColor.Auto);
			}

			return list;
		}

		/// <summary>
		/// 両面スキャン非対応の原稿サイズ
		/// </summary>
		/// <returns></returns>
		private List<Norvirex.AppDevKit.Common.DocumentSize> GetDocumentSizesNotSupportedDuplex(ref BS_SCANNER_CAPABILITY caps)
		{
			// Both long-paper sizes are marked as unsupported for duplex when a user-defined paper
			// type is listed and the core reports a duplex maximum length of 0.
			List<Norvirex.AppDevKit.Common.DocumentSize> docs = new List<Norvirex.AppDevKit.Common.DocumentSize>();
			if (caps.paperTypeList.Contains(PAPERTYPE.USER_DEFINED_RIGHT) ||
				caps.paperTypeList.Contains(PAPERTYPE.USER_DEFINED_LEFT))
			{
				if (caps.longPaper.duplexMaxLength == 0)
				{
					docs.Add(Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxWidth);
					docs.Add(Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxHeight);
				}
			}
			return docs;
		}

		/// <summary>
		/// 給紙元のリストを取得
		/// </summary>
		/// <param name="sources">スキャンコアの給紙元</param>
		/// <returns> ADK給紙元リスト</returns>
		private List<ScanPaperSource> GetPaperSourceList(SUPPORTPAPERSOURCES sources)
		{
			// Auto is always present and first. ADF is added if either simplex or duplex ADF is
			// supported, then flatbed and card slot follow.
			List<ScanPaperSource> prs = new List<ScanPaperSource>() { ScanPaperSource.Auto };
			if (sources.adfSimplex || sources.adfDuplex)
			{
				prs.Add(ScanPaperSource.ADF);
			}
			if (sources.flatbed)
			{
				prs.Add(ScanPaperSource.FB);
			}
			if (sources.cardslot)
			{
				prs.Add(ScanPaperSource.CardSlot);
			}
			return prs;
		}

		/// <summary>
		/// 原稿位置を変換する
		/// </summary>
		/// <param name="potisions"></param>
		/// <returns></returns>
		private ScanPaperSettingPosition GetScanPaperSettingPosition(PAPERSETTINGPOSITIONS potisions)
		{
			// Each axis of each paper source is translated with ConvertScanPaperPotision.
			return new ScanPaperSettingPosition()
			{
				FlatbedX = ConvertScanPaperPotision(potisions.flatbedX),
				FlatbedY = ConvertScanPaperPotision(potisions.flatbedY),
				AdfX = ConvertScanPaperPotision(potisions.adfX),
				AdfY = ConvertScanPaperPotision(potisions.adfY),
				CardslotX = ConvertScanPaperPotision(potisions.cardslotX),
				CardslotY = ConvertScanPaperPotision(potisions.cardslotY),
			};
		}

		/// <summary>
		/// POSITIONの変換
		/// </summary>
		/// <param name="position"></param>
		private ScanPaperSettingPosition.ScanPaperPotision ConvertScanPaperPotision(POSITION position)
		{
			// Maps each position value directly. Any value not listed falls back to LEFT.
			switch (position)
			{
				case POSITION.LEFT:
					return ScanPaperSettingPosition.ScanPaperPotision.LEFT;
				case POSITION.CENTER:
					return ScanPaperSettingPosition.ScanPaperPotision.CENTER;
				case POSITION.RIGHT:
					return ScanPaperSettingPosition.ScanPaperPotision.RIGHT;
				case POSITION.TOP:
					return ScanPaperSettingPosition.ScanPaperPotision.TOP;
				case POSITION.BOTTOM:
					return ScanPaperSettingPosition.ScanPaperPotision.BOTTOM;
				default:
					return ScanPaperSettingPosition.ScanPaperPotision.LEFT;
			}
		}

		/// <summary>
		/// スキャン機がサポートする拡張スキャン機能のリスト
		/// </summary>
		/// <param name="caps">BS_SCANNER_CAPABILITY</param>
		/// <returns>ADK拡張機能リスト</returns>
		private List<AdvancedFunction> GetAdvancedFunctionList(ref BS_SCANNER_CAPABILITY caps)
		{
			// Brightness and contrast adjustment are listed for every device; the functions below
			// are added only when their capability flags are set.
			List<AdvancedFunction> ret = new List<AdvancedFunction>() {
				 AdvancedFunction.AdjustBrightness,
				 AdvancedFunction.AdjustContrast,
			};

			// AutoSize counts only if PAPER_AUTO appears within the first paperNum entries, the
			// same valid range used for the document size list.
			if (caps.paperTypeList.Take((int)caps.paperNum).Contains(PAPERTYPE.PAPER_AUTO))
			{
				ret.Add(AdvancedFunction.AutoSize);
			}

			if (caps.autoCrop)
			{
				ret.Add(AdvancedFunction.AutoCrop);
			}
			if (caps.deskew.cap)
			{
				ret.Add(AdvancedFunction.AutoDeskew);
			}

			if (caps.detectEndOfPage)
			{
				ret.Add(AdvancedFunction.DetectPageEnd);
			}

			if (caps.rotateImage)
			{
				ret.Add(AdvancedFunction.RotateImage);
			}

			if (caps.monoThreshold.cap)
			{
				ret.Add(AdvancedFunction.AdjustBlackAndWhiteThreshold);
			}

			if (caps.diffusionTone.cap)
			{
				ret.Add(AdvancedFunction.AdjustGrayTone);
			}

			// One color-tone flag unlocks shadow, highlight, gamma and automatic color tone, the
			// latter added in the next block.
			if (caps.colorTone.cap)
			{
				ret.Add(AdvancedFunction.AdjustShadow);
				ret.Add(AdvancedFunction.AdjustHighlight);
				ret.Add(AdvancedFunction.AdjustGamma);
			}

			if (caps.colorTone.cap)
			{
				ret.Add(AdvancedFunction.AutoAdjustColorTone);
			}

			// The device's own per-color background removal is offered only when smoothing-based
			// removal is not supported. When it is supported, BackGroundRemoval is added below
			// instead, so a device reports one family or the other.
			if (!caps.smoothing.removeBackgroundCap)
			{
				if (caps.backgroundRemoval.blackAndWhite.cap)
				{
					ret.Add(AdvancedFunction.DeviceBackGroundRemoval_BW);
				}
				if (caps.backgroundRemoval.errorDiffusion.cap)
				{
					ret.Add(AdvancedFunction.DeviceBackGroundRemoval_ED);
				}
				if (caps.backgroundRemoval.trueGray.cap)
				{
					ret.Add(AdvancedFunction.DeviceBackGroundRemoval_TG);
				}
				if (caps.backgroundRemoval.color24bit.cap)
				{
					ret.Add(AdvancedFunction.DeviceBackGroundRemoval_CL);
				}
			}
			if (caps.smoothing.bleedThroughCap)
			{
				ret.Add(AdvancedFunction.BleedThroughRemoval);
			}
			if (caps.smoothing.removeBackgroundCap)
			{
				ret.Add(AdvancedFunction.BackGroundRemoval);
			}

			if (caps.colorDrop.cap)
			{
				ret.Add(AdvancedFunction.SpecifyDropOutColor);
			}
			if (caps.thickText.cap)
			{
				ret.Add(AdvancedFunction.ThickText);
			}
			if (caps.dotTextCombine)
			{
				ret.Add(AdvancedFunction.DotTextCombine);
			}
			if (caps.edgeEnhance.cap)
			{
				ret.Add(AdvancedFunction.EdgeEnhance);
			}
			if (caps.moireRemoval.cap)
			{
				ret.Add(AdvancedFunction.MoireRemoval);
			}
			if (caps.moireFilter.cap)
			{
				ret.Add(AdvancedFunction.MoireFilter);
			}
			// Both reduceNoise and dustRemoval map to ReduceNoise, so the list holds it twice when
			// a device sets both flags.
			if (caps.reduceNoise)
			{
				ret.Add(AdvancedFunction.ReduceNoise);
			}
			if (caps.dustRemoval.cap)
			{
				ret.Add(AdvancedFunction.ReduceNoise);
			}
			if (caps.lineRemove.cap)
			{
				ret.Add(AdvancedFunction.LineRemoval);
			}
			if (caps.punchHoleRemove.cap)
			{
				ret.Add(AdvancedFunction.PunchHoleRemoval);
			}
			if (caps.carrierSheet)
			{
				ret.Add(AdvancedFunction.CarrierSheetMode);
			}

			// cardMode is one value, so at most one of the three plastic-card functions is added.
			if (caps.cardMode == CardModeType.BS_CARDMODE_AUTOSIZE_IN_ADF)
			{
				ret.Add(AdvancedFunction.PlasticCardModeAutoSizeInADF);
			}
			if (caps.cardMode == CardModeType.BS_CARDMODE_AUTOSIZE_IN_SLOT)
			{
				ret.Add(AdvancedFunction.PlasticCardModeAutoSizeInSlot);
			}
			if (caps.cardMode == CardModeType.BS_CARDMODE_AUTOSIZE_600DPI_IN_ADF)
			{
				ret.Add(AdvancedFunction.PlasticCardModeAutoSize600dpiInADF);
			}
			if (caps.edgeCut.cap)
			{
				ret.Add(AdvancedFunction.EdgeCut);
			}
			if (caps.edgeFill.cap)
			{
				ret.Add(AdvancedFunction.EdgeFill);
			}
			if (caps.blankRemoval.cap)
			{
				ret.Add(AdvancedFunction.AutoDiscardBlank);
			}
			// Any transfer-count system other than NOTSUPPORT enables SingleScan. The same test
			// sets ScanPagesSpecifySupport in ConvertScannerCapability.
			if (caps.xferCount != XFERCOUNTSYSTEM.XFERCOUNTSYSTEM_NOTSUPPORT)
			{
				ret.Add(AdvancedFunction.SingleScan);
			}
			if (caps.autoContinuousScan.support == AUTOCONTINUOUSSCANDEVICESUPPORT.SUPPORTED)
			{
				ret.Add(AdvancedFunction.ContinuousScan);
			}
			if (caps.multifeedDetect)
			{
				ret.Add(AdvancedFunction.DoubleFeedDetection);
			}
			if (caps.imageMerge)
			{
				ret.Add(AdvancedFunction.Completion2in1);
			}
			if (caps.colorProfile)
			{
				ret.Add(AdvancedFunction.GetColorProfile);
			}
			if (caps.barcodeUtilitySolution)
			{
				ret.Add(AdvancedFunction.BarcodeUtilitySupport);
			}
			if (caps.lowSpeedMode.cap)
			{
				ret.Add(AdvancedFunction.LowSpeedMode);
			}

			return ret;
		}

		/// <summary>
		/// 機能毎に使えない解像度を取得する
		/// </summary>
		/// <param name="caps"></param>
		/// <returns></returns>
		private Dictionary<Norvirex.AppDevKit.Scan.AdvancedFunction, List<Norvirex.AppDevKit.Common.Resolution>> GetUnavailableResolutions(ref BS_SCANNER_CAPABILITY caps)
		{
			// For each function, a core maximum of 0 means no limit and adds no entry. Otherwise
			// every listed resolution above the maximum on either axis is banned. For example, a
			// deskew maximum of 400 with a list of 300 and 600 bans only 600.
			var dic = new Dictionary<Norvirex.AppDevKit.Scan.AdvancedFunction, List<Norvirex.AppDevKit.Common.Resolution>>();
			if (caps.autoSizeMaxResolution != 0)
			{
				uint maxResolution = caps.autoSizeMaxResolution;
				var bans = GetResolutionList(caps.resolutionList).Where(x => x.XDpi > maxResolution || x.YDpi > maxResolution).ToList();
				dic.Add(Norvirex.AppDevKit.Scan.AdvancedFunction.AutoSize, bans);
			}
			if (caps.deskew.maxResolution != 0)
			{
				uint maxResolution = caps.deskew.maxResolution;
				var bans = GetResolutionList(caps.resolutionList).Where(x => x.XDpi > maxResolution || x.YDpi > maxResolution).ToList();
				dic.Add(Norvirex.AppDevKit.Scan.AdvancedFunction.AutoDeskew, bans);
			}
			if (caps.moireRemoval.maxResolution != 0)
			{
				uint maxResolution = caps.moireRemoval.maxResolution;
				var bans = GetResolutionList(caps.resolutionList).Where(x => x.XDpi > maxResolution || x.YDpi > maxResolution).ToList();
				dic.Add(Norvirex.AppDevKit.Scan.AdvancedFunction.MoireRemoval, bans);
			}
			if (caps.moireFilter.maxResolution != 0)
			{
				uint maxResolution = caps.moireFilter.maxResolution;
				var bans = GetResolutionList(caps.resolutionList).Where(x => x.XDpi > maxResolution || x.YDpi > maxResolution).ToList();
				dic.Add(Norvirex.AppDevKit.Scan.AdvancedFunction.MoireFilter, bans);
			}
			return dic;
		}

		/// <summary>
		/// 機能毎に取得できない原稿サイズを取得する
		/// </summary>
		/// <param name="caps"></param>
		/// <returns></returns>
		private Dictionary<AdvancedFunction, List<Norvirex.AppDevKit.Common.DocumentSize>> GetUnavailableDocumentSizes(ref BS_SCANNER_CAPABILITY caps)
		{
			// If edge cut works only with automatic size, every fixed size the device lists is
			// banned for it, filtered and sorted the same way as the document size list. Otherwise
			// only the restricted sizes are collected, and an empty list adds no entry.
			var dic = new Dictionary<AdvancedFunction, List<Norvirex.AppDevKit.Common.DocumentSize>>();
			var list = new List<Norvirex.AppDevKit.Common.DocumentSize>();
			if (caps.edgeCut.cap && caps.edgeCut.autoSizeOnly)
			{
				var bans = caps.paperTypeList.Take((int)caps.paperNum).Select(i => ConvertDocumentType(i)).Where(i => (uint)i != 0).ToList();
				list.AddRange(bans);
				list.Sort();
				dic.Add(AdvancedFunction.EdgeCut, list);
			}
			else if (caps.edgeCut.cap)
			{
				// A fixed-size restriction bans this set of small sizes as a group.
				if (caps.edgeCutRestrict.edgeCutRestrictPaperSize.fixedSize)
				{
					list.Add(Norvirex.AppDevKit.Common.DocumentSize.A5);
					list.Add(Norvirex.AppDevKit.Common.DocumentSize.Postcard);
					list.Add(Norvirex.AppDevKit.Common.DocumentSize.DoublePostcard);
					list.Add(Norvirex.AppDevKit.Common.DocumentSize.B7);
					list.Add(Norvirex.AppDevKit.Common.DocumentSize.PHOTO1);
					list.Add(Norvirex.AppDevKit.Common.DocumentSize.PHOTO2);
				}
				if (caps.edgeCutRestrict.edgeCutImpossiblePaperSize.longPaper)
				{
					list.Add(Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxWidth);
					list.Add(Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxHeight);
				}
				if (caps.edgeCutRestrict.edgeCutImpossiblePaperSize.custom)
				{
					list.Add(Norvirex.AppDevKit.Common.DocumentSize.CustomInputSize);
				}
				list.Sort();
				if (list.Count > 0)
				{
					dic.Add(AdvancedFunction.EdgeCut, list);
				}
			}
			return dic;
		}

		/// <summary>
		/// 拡張機能単位で使用できない拡張機能を取得する
		/// </summary>
		/// <param name="caps"></param>
		/// <returns></returns>
		private Dictionary<AdvancedFunction, List<AdvancedFunction>> GetUnavailableFunctions(ref BS_SCANNER_CAPABILITY caps)
		{
			var dic = new Dictionary<AdvancedFunction, List<AdvancedFunction>>();
			// When edge cut cannot be combined with automatic size, AutoSize is recorded as
			// unavailable while EdgeCut is in use.
			if (caps.edgeCut.cap && caps.edgeCutRestrict.edgeCutImpossiblePaperSize.autoSize)
			{
				var bans = new List<AdvancedFunction>() { AdvancedFunction.AutoSize };
				dic.Add(AdvancedFunction.EdgeCut, bans);
			}
			if (caps.carrierSheet)
			{
				// 搬送キャリアシートモードを有効にした場合、一部機能を制御
				if (caps.commandVersion == 258 || caps.commandVersion == 267 || caps.commandVersion == 268)
				{
					// MC232P-A, GS330-B_D, GS340-C (ScanCoreVer2 rev.1.11 , 3(b)及び7-2(a))
					var bans = new List<AdvancedFunction>() { AdvancedFunction.AutoSize, AdvancedFunction.AutoDeskew};
					dic.Add(AdvancedFunction.CarrierSheetMode, bans);
				}
				else if (caps.commandVersion == 272)
				{
					// PH102H-C-H, PH102V-C-H, MC251W-A (ScanCoreVer2 rev.1.14, 3(b))
					var bans = new List<AdvancedFunction>() { AdvancedFunction.EdgeCut };
					dic.Add(AdvancedFunction.CarrierSheetMode, bans);
				}
			}
			return dic;
		}

		/// <summary>
		/// 両面ADFスキャンの場合、機能が使用できない場合のChecklist
		/// </summary>
		/// <returns></returns>
		private List<AdvancedFunction> GetFunctionsNotSupportedDuplex(ref BS_SCANNER_CAPABILITY caps)
		{
			var list = new List<AdvancedFunction>();
			// AutoSize is reported as unusable in duplex only when all four conditions hold: A4
			// appears in the paper list, the ADF supports duplex, the ADF has no document
			// detection sensor, and PAPER_AUTO is among the first paperNum entries.
			if (caps.paperTypeList.Contains(PAPERTYPE.A4)
				&& caps.paperSourceSpec.supportPaperSource.adfDuplex
				&& !caps.adfDocDetectSensor
				&& caps.paperTypeList.Take((int)caps.paperNum).Contains(PAPERTYPE.PAPER_AUTO))
			{
				list.Add(AdvancedFunction.AutoSize);
			}
			return list;
		}

		/// <summary>
		/// BS_SCANNER_PARAMETERS生成
		/// </summary>
		/// <param name="ticket">スキャン指示情報</param>
		/// <returns>BS_SCANNER_PARAMETERS</returns>
		private BS_SCANNER_PARAMETERS ConvertScannerParameters(ScanTicket ticket)
		{
			// Builds the core parameters from the ticket. The enhanced block comes from
			// GetAdvancedParameters, which queries the device and may throw. Brightness and
			// contrast appear both here and in the manual color-tone fields, and the core decides
			// which of them applies.
			BS_SCANNER_PARAMETERS param = new BS_SCANNER_PARAMETERS()
			{
				resolutionX = (uint)ticket.ScanResolution.XDpi,
				resolutionY = (uint)ticket.ScanResolution.YDpi,
				colortype = ConvertColorType(ticket.ColorType),
				scanAreaInfo = GetScanAreaInfo(ticket.DocumentSize, ticket.Area, ticket.AdvancedSetting.AutoSize),
				brightness = ticket.ImageQualitySetting.Brightness,
				contrast = ticket.ImageQualitySetting.Contrast,
				duplextype = ticket.ScanDuplex,
				paperSource = ConvertPaperSource(ticket.PaperSource),
				enhanced = GetAdvancedParameters(ticket)
			};
			return param;
		}

		/// <summary>
		/// ADKのカラータイプをConvert
		/// </summary>
		/// <param name="color">ADKのリファレンス</param>
		/// <returns>スキャンコアのリファレンス</returns>
		private COLORTYPE ConvertColorType(ScanColor color)
		{
			// Maps each kit color to the core value. Auto and anything not listed become
			// COLORTYPE_AUTO.
			switch (color)
			{
				case ScanColor.BlackAndWhite:
					return COLORTYPE.COLORTYPE_MONO;
				case ScanColor.Gray:
					return COLORTYPE.COLORTYPE_GRAY;
				case ScanColor.TrueGray:
					return COLORTYPE.COLORTYPE_TRUE_GRAY;
				case ScanColor.Color24bit:
					return COLORTYPE.COLORTYPE_COLOR_24BIT;
				case ScanColor.Auto:
				default:
					return COLORTYPE.COLORTYPE_AUTO;
			}
		}

		/// <summary>
		/// 選択領域情報取得
		/// </summary>
		/// <param name="docs">原稿サイズ</param>
		/// <param name="area">読み取り領域</param>
		/// <returns>スキャンコアのリファレンス</returns>
		private SCANAREAINFO GetScanAreaInfo(ScanDocument docs, ScanArea area, bool auto)
		{
			// When auto size is requested, the method returns at once with PAPER_AUTO, ignoring
			// both the selection area and any custom size. areaSelected starts false and becomes
			// true only when a custom size is given.
			var res = new SCANAREAINFO()
			{
				papertype = ConvertPaperType(docs.SizeType),
				areaSelected = false
			};

			if (auto)
			{
				res.papertype = PAPERTYPE.PAPER_AUTO;
				return res;
			}

			if (area != null)
			{
				// The area's numbers are copied unscaled, and only the unit tag differs: MilliInch
				// becomes UNITTYPE_INCH. An area in any other unit leaves selectArea at its
				// defaults.
				switch (area.Unit)
				{
					case ScanArea.ScanUnit.Millimeter:
						res.selectArea.width = area.Width;
						res.selectArea.height = area.Height;
						res.selectArea.offsetX = area.X;
						res.selectArea.offsetY = area.Y;
						res.selectArea.unit = UNITTYPE.UNITTYPE_MM;
						break;
					case ScanArea.ScanUnit.MilliInch:
						res.selectArea.width = area.Width;
						res.selectArea.height = area.Height;
						res.selectArea.offsetX = area.X;
						res.selectArea.offsetY = area.Y;
						res.selectArea.unit = UNITTYPE.UNITTYPE_INCH;
						break;
					case ScanArea.ScanUnit.Pixel:
						res.selectArea.width = area.Width;
						res.selectArea.height = area.Height;
						res.selectArea.offsetX = area.X;
						res.selectArea.offsetY = area.Y;
						res.selectArea.unit = UNITTYPE.UNITTYPE_PIXEL;
						break;
				}
			}
			// A custom size sets areaSelected even when its unit is neither millimetre nor
			// milli-inch. In that case the size stays zero. The width and height are cast to uint.
			if (docs.CustomSize != null)
			{
				res.areaSelected = true;
				switch (docs.CustomSize.Unit)
				{
					case Norvirex.AppDevKit.Common.MeasurementUnit.Millimeter:
						res.customPaperSize.size.x = (uint)docs.CustomSize.Width;
						res.customPaperSize.size.y = (uint)docs.CustomSize.Height;
						res.customPaperSize.unit = UNITTYPE.UNITTYPE_MM;
						break;
					case Norvirex.AppDevKit.Common.MeasurementUnit.MilliInch:
						res.customPaperSize.size.x = (uint)docs.CustomSize.Width;
						res.customPaperSize.size.y = (uint)docs.CustomSize.Height;
						res.customPaperSize.unit = UNITTYPE.UNITTYPE_INCH;
						break;
				}
			}
			return res;
		}

		/// <summary>
		/// ドキュメントサイズをPAPERTYPE に変換する
		/// </summary>
		/// <param name="document">ADKのリファレンス</param>
		/// <returns>PAPERTYPE のリファレンス</returns>
		private PAPERTYPE ConvertPaperType(Norvirex.AppDevKit.Common.DocumentSize document)
		{
			// Inverse of ConvertDocumentType, with Auto mapping to PAPER_AUTO. Any size not listed
			// becomes PAPER_UNKNOWN.
			switch (document)
			{
				case Norvirex.AppDevKit.Common.DocumentSize.Auto:
					return PAPERTYPE.PAPER_AUTO;
				case Norvirex.AppDevKit.Common.DocumentSize.A3:
					return PAPERTYPE.A3;
				case Norvirex.AppDevKit.Common.DocumentSize.A4:
					return PAPERTYPE.A4;
				case Norvirex.AppDevKit.Common.DocumentSize.A5:
					return PAPERTYPE.A5;
				case Norvirex.AppDevKit.Common.DocumentSize.A6:
					return PAPERTYPE.A6;
				case Norvirex.AppDevKit.Common.DocumentSize.L_Letter:
					return PAPERTYPE.L_LETTER;
				case Norvirex.AppDevKit.Common.DocumentSize.CHOUKEI3GOU:
					return PAPERTYPE.CHOUKEI3GOU;
				case Norvirex.AppDevKit.Common.DocumentSize.CHOUKEI4GOU:
					return PAPERTYPE.CHOUKEI4GOU;
				case Norvirex.AppDevKit.Common.DocumentSize.PHOTO1:
					return PAPERTYPE.PHOTO1;
				case Norvirex.AppDevKit.Common.DocumentSize.PHOTO2:
					return PAPERTYPE.PHOTO2;
				case Norvirex.AppDevKit.Common.DocumentSize.CustomInputSize:
					return PAPERTYPE.CUSTOM;
                case Norvirex.AppDevKit.Common.DocumentSize.B4:
					return PAPERTYPE.B4;
                case Norvirex.AppDevKit.Common.DocumentSize.B5:
					return PAPERTYPE.B5;
                case Norvirex.AppDevKit.Common.DocumentSize.B6:
					return PAPERTYPE.B6;
                case Norvirex.AppDevKit.Common.DocumentSize.Letter:
					return PAPERTYPE.LETTER;
                case Norvirex.AppDevKit.Common.DocumentSize.Legal:
					return PAPERTYPE.LEGAL;
                case Norvirex.AppDevKit.Common.DocumentSize.Executive:
					return PAPERTYPE.EXECUTIVE;
                case Norvirex.AppDevKit.Common.DocumentSize.Nagagata4Size:
					return PAPERTYPE.DNAGAKI;
                case Norvirex.AppDevKit.Common.DocumentSize.B7:
					return PAPERTYPE.B7;
                case Norvirex.AppDevKit.Common.DocumentSize.FoolsCap:
					return PAPERTYPE.FOOLSCAP;
                case Norvirex.AppDevKit.Common.DocumentSize.NoneISOStandard16K:
					return PAPERTYPE.P16K;
                case Norvirex.AppDevKit.Common.DocumentSize.NoneISOStandard8K:
					return PAPERTYPE.P8K;
                case Norvirex.AppDevKit.Common.DocumentSize.Business32K:
					return PAPERTYPE.P32K;
                case Norvirex.AppDevKit.Common.DocumentSize.Postcard:
					return PAPERTYPE.POSTCARD;
                case Norvirex.AppDevKit.Common.DocumentSize.DoublePostcard:
					return PAPERTYPE.DPOSTCARD;
                case Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxWidth:
					return PAPERTYPE.USER_DEFINED_RIGHT;
                case Norvirex.AppDevKit.Common.DocumentSize.LongPaperMaxHeight:
					return PAPERTYPE.USER_DEFINED_LEFT;
                default:
					return PAPERTYPE.PAPER_UNKNOWN;
            }
        }

		/// <summary>
		/// ScanPaperSourceをスキャンコアのPAPERSOURCESELECTにConvert
		/// </summary>
		/// <param name="source">ADKのリファレンス</param>
		/// <returns>スキャンコアのリファレンス</returns>
		private PAPERSOURCESELECT ConvertPaperSource(ScanPaperSource source)
		{
			// Only Auto, ADF and flatbed have core values; CardSlot and anything else fall back to
			// AUTO.
			switch (source)
			{
				case ScanPaperSource.Auto:
					return PAPERSOURCESELECT.PAPERSOURCESELECT_AUTO;
				case ScanPaperSource.ADF:
					return PAPERSOURCESELECT.PAPERSOURCESELECT_ADF;
				case ScanPaperSource.FB:
					return PAPERSOURCESELECT.PAPERSOURCESELECT_FB;
				default:
					return PAPERSOURCESELECT.PAPERSOURCESELECT_AUTO;
			}
		}

		/// <summary>
		/// 拡張機能パラメータ設定
		/// </summary>
		/// <param name="ticket">スキャン指示情報</param>
		/// <returns>スキャンコアのリファレンス</returns>
		private BS_ADVANCEDSCAN GetAdvancedParameters(ScanTicket ticket)
		{
			//機器のサポート状況を先に取得
			BS_SCANNER_CAPABILITY caps = new BS_SCANNER_CAPABILITY();
			// Capabilities are read fresh for every ticket conversion. A failing query throws
			// ScanCoreException, and the throw propagates out of StartScanning.
			uint res = QueryDeviceCapabilities_dll(ref caps);
			if (Constants.BS_RESULT_OK != res)
			{
				throw new ScanCoreException(res);
			}

			BS_ADVANCEDSCAN param = new BS_ADVANCEDSCAN();
			//白黒閾値調整
			if (caps.monoThreshold.cap)
			{
				// The threshold is sent only when the device supports it; otherwise the field
				// keeps the struct's default.
				param.monoThreshold = (int)(ticket.ImageQualitySetting.BWThreashold);
			}
			//色調調整
			if (ticket.ImageQualitySetting.AutoColorTone)
			{ 
				//自動調整
				param.colorTone.method = ColorToneAdjustmentMethod.ColorToneAdjustmentMethod_Auto;
			}
			else
			{ 
				// Manual is the starting point, and it is downgraded to None when the device lacks
				// color-tone support, so unsupported manual values are never sent. Gamma is scaled
				// by 100 and truncated, so 2.5 becomes 250.
				param.colorTone.method = ColorToneAdjustmentMethod.ColorToneAdjustmentMethod_Manual;

				if (caps.colorTone.cap)
				{
					//手動調整
					param.colorTone.manualBrightness = ticket.ImageQualitySetting.Brightness;
					param.colorTone.manualContrast = ticket.ImageQualitySetting.Contrast;
					param.colorTone.manualShadow = ticket.ImageQualitySetting.Shadow;
					param.colorTone.manualHighlight = ticket.ImageQualitySetting.Highlight;
					param.colorTone.manualGamma = (int)(ticket.ImageQualitySetting.Gamma * 100);
				}
				else
				{
					param.colorTone.method = ColorToneAdjustmentMethod.ColorToneAdjustmentMethod_None;
				}
			}
			//自動カラー検出の調整
			param.autoColorLevel.monoColorDetectLevel = ticket.ImageQualitySetting.AutoColor_MonoColorDetectLevel;
			// The automatic color detection levels are copied on every conversion, whatever color
			// type the ticket selects.
			param.autoColorLevel.monoGrayDetectLevel = ticket.ImageQualitySetting.AutoColor_MonoGrayDetectLevel;
			//特定の色をドロップアウトさせる
			if (ticket.AdvancedSetting.DropOutColor != ScanDropColor.Unknown && 
				ticket.AdvancedSetting.DropOutColor != ScanDropColor.None)
			{
				// A drop color is applied unless it is Unknown or None. The comparisons set
				// exactly one of the five flags for a recognised color, while the custom color
				// values are copied even when Custom is not the selection.
				param.colorDrop.drop = true;
				param.colorDrop.dropRed = ticket.AdvancedSetting.DropOutColor == ScanDropColor.Red;
				param.colorDrop.dropGreen = ticket.AdvancedSetting.DropOutColor == ScanDropColor.Green;
				param.colorDrop.dropBlue = ticket.AdvancedSetting.DropOutColor == ScanDropColor.Blue;
				param.colorDrop.chromaticColor = ticket.AdvancedSetting.DropOutColor == ScanDropColor.Chromatic;
				param.colorDrop.custom = ticket.AdvancedSetting.DropOutColor == ScanDropColor.Custom;

				param.colorDrop.customColor.redVal = ticket.AdvancedSetting.DropOutCustomColor.Red;
				param.colorDrop.customColor.blueVal = ticket.AdvancedSetting.DropOutCustomColor.Blue;
				param.colorDrop.customColor.greenVal = ticket.AdvancedSetting.DropOutCustomColor.Green;
				param.colorDrop.customColor.level = ticket.AdvancedSetting.DropOutCustomColor.Level;
				param.colorDrop.customColor.keepDarkColor = ticket.AdvancedSetting.DropOutCustomColor.KeepDarkColor;
			}
			//スムージング
			if (ticket.AdvancedSetting.Smoothing.execute)
			{
				// Only the two listed smoothing types set flags; any other type leaves both false,
				// but the level is still copied.
				switch (ticket.AdvancedSetting.Smoothing.type)
				{
					case ScanSmoothingType.BleedThroughRemoval:
						param.smoothing.bleedThrough = true;
						param.smoothing.backgroundRemoval = false;
						break;
					case ScanSmoothingType.BackgroundandBleedThroughRemoval:
						param.smoothing.bleedThrough = true;
						param.smoothing.backgroundRemoval = true;
						break;
				}
				param.smoothing.level = ticket.AdvancedSetting.Smoothing.level;
			}
			//背景除去
			if (ticket.AdvancedSetting.DeviceBackGroundRemoval.execute)
			{
				param.backgroundRemoval.execute = true;
				param.backgroundRemoval.level = ticket.AdvancedSetting.DeviceBackGroundRemoval.level;
			}
			//細文字化
			if (ticket.AdvancedSetting.ThickText.execute)
			{
				param.thickText.execute = true;
				param.thickText.level = ticket.AdvancedSetting.ThickText.level;
			}
			//黒文字を黒一点として出力
			param.dotTextCombine = ticket.AdvancedSetting.DotTextCombine;
			//エッジ強調
			if (ticket.AdvancedSetting.EdgeEnhance.execute)
			{
				param.edgeEnhance.execute = true;
				param.edgeEnhance.level = ticket.AdvancedSetting.EdgeEnhance.level;
			}
			//ノイズ軽減
			if (ticket.AdvancedSetting.ReduceNoise.execute)
			{
				// The noise reduction setting turns on both the reduceNoise flag and dust removal,
				// and the level goes to dust removal.
				param.reduceNoise = true;
				param.dustRemoval.execute = true;
				param.dustRemoval.level = ticket.AdvancedSetting.ReduceNoise.level;
			}
			//モアレ軽減
			param.moireRemoval = ticket.AdvancedSetting.MoireRemoval;
			//モアレフィルタ
			if (ticket.AdvancedSetting.MoireFilter.execute)
			{
				param.moireFilter.execute = true;
				param.moireFilter.level = ticket.AdvancedSetting.MoireFilter.level;
			}
			//自動傾き補正
			param.deskew = ticket.AdvancedSetting.AutoDeskew;
			//自動回転
			param.autoRotate = ticket.AdvancedSetting.AutoRotate;
			//自動回転の言語ID
			param.autoRotateLangId = ticket.AdvancedSetting.AutoRotateId;
			//原稿端検出
			param.detectEndOfPage = ticket.AdvancedSetting.DetectPageEnd;
			//余白追加
			if (ticket.AdvancedSetting.EdgeCut.execute)
			{
				// adjust is set first. A margin unit other than millimetre or milli-inch leaves
				// the unit and rectangle at their defaults while adjust stays true.
				param.edgeCut.adjust = true;
				if (ticket.AdvancedSetting.EdgeCut.edge.unit  == Norvirex.AppDevKit.Common.MeasurementUnit.Millimeter)
				{
					param.edgeCut.unit = UNITTYPE.UNITTYPE_MM;
					param.edgeCut.rect.top = ticket.AdvancedSetting.EdgeCut.edge.top;
					param.edgeCut.rect.bottom = ticket.AdvancedSetting.EdgeCut.edge.bottom;
					param.edgeCut.rect.left = ticket.AdvancedSetting.EdgeCut.edge.left;
					param.edgeCut.rect.right = ticket.AdvancedSetting.EdgeCut.edge.right;
				}
				else if (ticket.AdvancedSetting.EdgeCut.edge.unit  == Norvirex.AppDevKit.Common.MeasurementUnit.MilliInch)
				{
					param.edgeCut.unit = UNITTYPE.UNITTYPE_INCH;
					param.edgeCut.rect.top = ticket.AdvancedSetting.EdgeCut.edge.top;
					param.edgeCut.rect.bottom = ticket.AdvancedSetting.EdgeCut.edge.bottom;
					param.edgeCut.rect.left = ticket.AdvancedSetting.EdgeCut.edge.left;
					param.edgeCut.rect.right = ticket.AdvancedSetting.EdgeCut.edge.right;
				}
			}
			//余白埋め
			if (ticket.AdvancedSetting.EdgeFill.execute)
			{
				// Same unit handling as edge cut. A fill color not listed leaves the core color at
				// its default.
				param.edgeFill.specifiedArea = true;
				if (ticket.AdvancedSetting.EdgeFill.edge.unit  == Norvirex.AppDevKit.Common.MeasurementUnit.Millimeter)
				{
					param.edgeFill.margin.unit = UNITTYPE.UNITTYPE_MM;
					param.edgeFill.margin.top = ticket.AdvancedSetting.EdgeFill.edge.top;
					param.edgeFill.margin.bottom = ticket.AdvancedSetting.EdgeFill.edge.bottom;
					param.edgeFill.margin.left = ticket.AdvancedSetting.EdgeFill.edge.left;
					param.edgeFill.margin.right = ticket.AdvancedSetting.EdgeFill.edge.right;
				}
				else if (ticket.AdvancedSetting.EdgeFill.edge.unit  == Norvirex.AppDevKit.Common.MeasurementUnit.MilliInch)
				{
					param.edgeFill.margin.unit = UNITTYPE.UNITTYPE_INCH;
					param.edgeFill.margin.top = ticket.AdvancedSetting.EdgeFill.edge.top;
					param.edgeFill.margin.bottom = ticket.AdvancedSetting.EdgeFill.edge.bottom;
					param.edgeFill.margin.left = ticket.AdvancedSetting.EdgeFill.edge.left;
					param.edgeFill.margin.right = ticket.AdvancedSetting.EdgeFill.edge.right;
				}

				switch (ticket.AdvancedSetting.EdgeFill.color)
				{
					case ScanFillColor.White:
						param.edgeFill.color = SELECTCOLOR.SELECTCOLOR_WHITE;
						break;
					case ScanFillColor.Black:
						param.edgeFill.color = SELECTCOLOR.SELECTCOLOR_BLACK;
						break;
					case ScanFillColor.NearByColor:
						param.edgeFill.color = SELECTCOLOR.SELECTCOLOR_NEARCOLOR;
						break;
				}
			}
			// 低速モード
			if (ticket.AdvancedSetting.LowSpeedMode.execute)
			{
				// Delay time is copied only when low-speed mode is on, so it keeps the struct's
				// default otherwise.
				param.lowSpeedMode.execute = ticket.AdvancedSetting.LowSpeedMode.execute;
				param.lowSpeedMode.delayTime = ticket.AdvancedSetting.LowSpeedMode.delayTime;
			}
			//ブランク除去
			param.blankRemoval.execute = ticket.AdvancedSetting.AutoDiscardBlank;
			param.blankRemoval.level = ticket.AdvancedSetting.AutoDiscardBlankLevel;
			//画像情報回転
			 param.rotateImageAngle = ConvertRotateDegree(ticket.AdvancedSetting.Degree);
			//マルチフィード検知
			switch (ticket.AdvancedSetting.DoubleFeedDetection)
			{
				// Only ultrasonic detection enables multifeed detection; every other setting,
				// including unknown ones, disables it.
				case ScanDoubleFeedDetection.UltraSonic:
					param.multifeedDetect = true;
					break;
				default:
					param.multifeedDetect = false;
					break;
			}
			//画像統合(2in1)
			param.imageMerge = ticket.AdvancedSetting.Completion2in1;
			//搬送キャリアシートモード
			param.carriersheet = ticket.AdvancedSetting.CarrierSheetMode;
			//プラスチックカードモード
			param.cardMode.execute = ticket.AdvancedSetting.PlasticCardMode.execute;
			// Card mode gets its own merge type and rotation. Then, if card mode is on, the
			// general rotation and merge are reset to none, so they are expressed only through the
			// card-mode fields.
			param.cardMode.invertBack = ticket.AdvancedSetting.PlasticCardMode.invertBack;
			param.cardMode.margeType = ticket.AdvancedSetting.Completion2in1;
			param.cardMode.rotationAngle = ConvertRotateDegree(ticket.AdvancedSetting.Degree);
			if (param.cardMode.execute) {
				param.rotateImageAngle = IMAGEORIENTATION.IMAGEORIENTATION_NONE;
				param.imageMerge = IMAGEMERGETYPE.IMAGEMERGETYPE_NONE;
			}
			//自動裁行
			param.autocrop = ticket.AdvancedSetting.AutoCrop;
			//連続スキャン
			param.autoContinuousScan.execute = ticket.AdvancedSetting.AutoContinuousScanExecute;
			// Continuous scan timeout and feed delay are copied even when execution is off.
			param.autoContinuousScan.timeout = ticket.AdvancedSetting.AutoContinuousScanTimeOut;
			param.autoContinuousScan.feedDelay = ticket.AdvancedSetting.AutoContinuousScanFeedDelay;
			//ICCプロファイル
			param.iccProfile = ticket.ImageQualitySetting.ColorProfile;
			return param;
		}

		/// <summary>
		///  スキャン状態のEuequip
		/// </summary>
		/// <param name="scanStatus">スキャンコアのリファレンス</param>
		/// <returns>ADKのリファレンス</returns>
		private ScanApiStatus ConvertScanStatus(SCANAPISTATUS scanStatus)
		{
			// Maps each core scan state to the kit's status. Any value not listed reads as
			// StandBy.
			switch (scanStatus)
			{
				case SCANAPISTATUS.SCANAPISTATUS_SCAN_STANDBY:
					return ScanApiStatus.StandBy;
				case SCANAPISTATUS.SCANAPISTATUS_WAIT_NEXT_PAGE:
					return ScanApiStatus.WaitingNextPage;
				case SCANAPISTATUS.SCANAPISTATUS_RECEIVING:
					return ScanApiStatus.Receiving;
				case SCANAPISTATUS.SCANAPISTATUS_XFER_READY:
					return ScanApiStatus.XferReady;
				case SCANAPISTATUS.SCANAPISTATUS_WAIT_DOCUMSET:
					return ScanApiStatus.WaitingDocumentInsertion;
				case SCANAPISTATUS.SCANAPISTATUS_ALL_END:
					return ScanApiStatus.AllEnd;
				default:
					return ScanApiStatus.StandBy;
			}
		}

		/// <summary>
		///  スキャンコアから取得した画像情報をConvert
		/// </summary>
		/// <param name="bsImageData">スキャンコアの公開構造体</param>
		/// <returns>ADK IMAGEDATA</returns>
		private ScannedImage ConvertImage(BS_SCAN_IMAGEDATA bsImageData, int page)
		{
			//画像情報長分バッファ作成
			byte[] imgData = new byte[bsImageData.dataSize];
			//コピー
			Marshal.Copy(bsImageData.pDataPtr, imgData, 0, (int)(bsImageData.dataSize));
			//スキャンコアのメモリ開放
			FreeImageData(page);

			// Offsets are fixed at 0 because the whole page buffer is returned; resolution and
			// geometry come straight from the core.
			return new ScannedImage()
			{
				OriginalMemory = new ScannedImage.ScanImageMemoryFormat()
				{
					BytesPerRow = bsImageData.widthbytes,
					WidthPixel = bsImageData.width,
					HeightPixel = bsImageData.height,
					BitDepth = bsImageData.bpp,
					XOffsetPixel = 0,
					YOffsetPixel = 0,
					XResolution = bsImageData.resolutionX,
					YResolution = bsImageData.resolutionY,
					Data = imgData
				},
				PageIndex = page
			};
		}

		/// <summary>
		/// プッシュスキャンパラメータでスキャンパラメータを上書きする
		/// </summary>
		/// <param name="pushScanParam">プッシュスキャンパラメータ</param>
		/// <param name="scanParam">上書き対象のスキャンパラメータ</param>
		private void UpdateScannerParameters(BS_PUSHSCAN_PARAMETERS pushScanParam, ref BS_SCANNER_PARAMETERS scanParam)
		{
			//カラータイプ
			if (pushScanParam.colorType.changed)
			{
				// Every block below applies only when the device marks the field as changed, so an
				// unchanged field keeps the ticket's value.
				scanParam.colortype = pushScanParam.colorType.colorType;
			}
			//自動裁断
			if (pushScanParam.autocrop.changed)
			{
				scanParam.enhanced.autocrop = pushScanParam.autocrop.switchState;
			}
			//背景除去
			if (pushScanParam.backgroundRemove.status.changed)
			{
				// Background removal consults fresh capabilities, which throws on failure. With
				// smoothing support and a scan that is not prescan timing, it drives both
				// smoothing flags and a converted level. Otherwise it uses device background
				// removal with the raw level and clears both smoothing flags.
				BS_SCANNER_CAPABILITY caps = GetScanCapabilities();
				if (caps.smoothing.removeBackgroundCap && !IsPrescanningPushScan(pushScanParam.scanTiming))
				{
					scanParam.enhanced.smoothing.bleedThrough = pushScanParam.backgroundRemove.status.switchState;
					scanParam.enhanced.smoothing.backgroundRemoval = pushScanParam.backgroundRemove.status.switchState;
					if (pushScanParam.backgroundRemove.level.changed)
					{
						scanParam.enhanced.smoothing.level = ConvertBackgroundRemovalLevel(caps.backgroundRemoval, scanParam.colortype, pushScanParam.backgroundRemove.level.value);
					}
				}
				else
				{
					scanParam.enhanced.backgroundRemoval.execute = pushScanParam.backgroundRemove.status.switchState;
					if (pushScanParam.backgroundRemove.level.changed)
					{
						scanParam.enhanced.backgroundRemoval.level = pushScanParam.backgroundRemove.level.value;
					}
					scanParam.enhanced.smoothing.bleedThrough = false;
					scanParam.enhanced.smoothing.backgroundRemoval = false;
				}
			}
			//ブランク除去
			if (pushScanParam.blankRemoval.status.changed)
			{
				// Blank removal's level is taken only if the level itself changed as well as the
				// status.
				scanParam.enhanced.blankRemoval.execute = pushScanParam.blankRemoval.status.switchState;
				if (pushScanParam.blankRemoval.level.changed)
				{
					scanParam.enhanced.blankRemoval.level = pushScanParam.blankRemoval.level.value;
				}
			}
			//裏写り除去
			if (pushScanParam.bleedThroughtRemove.changed)
			{
				// Runs after the background removal block, so a changed bleed-through setting
				// overrides the smoothing bleed-through flag set there.
				scanParam.enhanced.smoothing.bleedThrough = pushScanParam.bleedThroughtRemove.switchState;
			}
			//明るさ
			if (pushScanParam.brightness.changed)
			{
				BS_SCANNER_CAPABILITY caps = GetScanCapabilities();
				// For colors other than mono and error-diffusion gray, when the device supports
				// color tone, brightness goes into manual color tone and forces the method to
				// Manual, even if the ticket asked for automatic tone. Otherwise the top-level
				// brightness is used.
				if (!IsBinaryColorType(scanParam.colortype) && caps.colorTone.cap)
				{
					scanParam.enhanced.colorTone.method = ColorToneAdjustmentMethod.ColorToneAdjustmentMethod_Manual;
					scanParam.enhanced.colorTone.manualBrightness = pushScanParam.brightness.value;
				}
				else
				{
					scanParam.brightness = pushScanParam.brightness.value;
				}
			}
			//コントラスト
			if (pushScanParam.contrast.changed)
			{
				BS_SCANNER_CAPABILITY caps = GetScanCapabilities();
				// Contrast follows the same rule as brightness: manual color tone for non-binary
				// colors on devices with color-tone support, otherwise the top-level field.
				if (!IsBinaryColorType(scanParam.colortype) && caps.colorTone.cap)
				{
					scanParam.enhanced.colorTone.method = ColorToneAdjustmentMethod.ColorToneAdjustmentMethod_Manual;
					scanParam.enhanced.colorTone.manualContrast = pushScanParam.contrast.value;
				}
				else
				{
					scanParam.contrast = pushScanParam.contrast.value;
				}
			}
			//自動傾き補正
			if (pushScanParam.deskew.changed)
			{
				scanParam.enhanced.deskew = pushScanParam.deskew.switchState;
			}
			//両面
			if (pushScanParam.duplexType.changed)
			{
				scanParam.duplextype = pushScanParam.duplexType.duplexType;
			}
			//回転
			if (pushScanParam.orient.changed)
			{
				scanParam.enhanced.autoRotate = pushScanParam.orient.rotateParam.autoRotate;
				// Only exact degrees 0, 90, 180 and 270 change the angle; any other value keeps
				// the ticket's rotation, while autoRotate is still overwritten.
				switch (pushScanParam.orient.rotateParam.degree)
				{
					case 0:
						scanParam.enhanced.rotateImageAngle = IMAGEORIENTATION.IMAGEORIENTATION_NONE;
						break;
					case 90:
						scanParam.enhanced.rotateImageAngle = IMAGEORIENTATION.IMAGEORIENTATION_ROTATE90;
						break;
					case 180:
						scanParam.enhanced.rotateImageAngle = IMAGEORIENTATION.IMAGEORIENTATION_ROTATE180;
						break;
					case 270:
						scanParam.enhanced.rotateImageAngle = IMAGEORIENTATION.IMAGEORIENTATION_ROTATE270;
						break;
				}
			}
			//用紙サイズ
			if (pushScanParam.paperType.changed)
			{
				scanParam.scanAreaInfo.papertype = pushScanParam.paperType.paperType;
			}
			//解像度
			if (pushScanParam.resolution.changed.x && !pushScanParam.resolution.autoDpi.x)
			{
				scanParam.resolutionX = pushScanParam.resolution.dpi.x;
			}
			if (pushScanParam.resolution.changed.y && !pushScanParam.resolution.autoDpi.y)
			{
				scanParam.resolutionY = pushScanParam.resolution.dpi.y;
			}
			//モアレ抑制
			if (pushScanParam.moireRemoval.changed)
			{
				scanParam.enhanced.moireRemoval = pushScanParam.moireRemoval.switchState;
			}
			//余白追加
			if (pushScanParam.adjustMargin.changed)
			{
				// The ticket's edge-cut settings are replaced entirely by a fresh struct with
				// adjust on. A margin unit not listed is treated as millimetres.
				scanParam.enhanced.edgeCut = new EDGECUTPARAM() { adjust = true };
				switch (pushScanParam.adjustMargin.margin.unit)
				{
					case UNITTYPE.UNITTYPE_INCH:
						scanParam.enhanced.edgeCut.unit = UNITTYPE.UNITTYPE_INCH;
						break;
					case UNITTYPE.UNITTYPE_PIXEL:
						scanParam.enhanced.edgeCut.unit = UNITTYPE.UNITTYPE_PIXEL;
						break;
					case UNITTYPE.UNITTYPE_MM:
					default:
						scanParam.enhanced.edgeCut.unit = UNITTYPE.UNITTYPE_MM;
						break;
				}
				scanParam.enhanced.edgeCut.rect = new RECT()
				{
					top = pushScanParam.adjustMargin.margin.top,
					bottom = pushScanParam.adjustMargin.margin.bottom,
					left = pushScanParam.adjustMargin.margin.left,
					right = pushScanParam.adjustMargin.margin.right
				};
			}
		}

		/// <summary>
		/// プレスキャン方式のプッシュスキャンかどうか
		/// </summary>
		/// <param name="skey">スキャンタイミング情報</param>
		/// <returns>プレスキャン方式ならtrue</returns>
		private bool IsPrescanningPushScan(SKEYINFO_SCANTIMING skey)
		{
			// Prescan counts only when the timing is marked changed and equals PRESCAN.
			return skey.changed && skey.scanTiming == SCANTIMING.SCANTIMING_PRESCAN;
		}

		// colorType変換ディクショナリ
		Dictionary<COLORTYPE, PushScanInfo.colorType> colorTypeDic = new Dictionary<COLORTYPE, PushScanInfo.colorType>()
		{
			{ COLORTYPE.COLORTYPE_AUTO, PushScanInfo.colorType.AutoColor},
			{ COLORTYPE.COLORTYPE_MONO, PushScanInfo.colorType.BlackWhite},
			{ COLORTYPE.COLORTYPE_GRAY, PushScanInfo.colorType.ErrDiffusion},
			{ COLORTYPE.COLORTYPE_TRUE_GRAY, PushScanInfo.colorType.TrueGray},
			{ COLORTYPE.COLORTYPE_COLOR_256COLOR, PushScanInfo.colorType.Color256},
			{ COLORTYPE.COLORTYPE_COLOR_24BIT, PushScanInfo.colorType.Color24Bit}
		};

		/// <summary>
		/// スキャンコアの プッシュスキャンパラメータをADK(PushScanInfo)に変換
		/// </summary>
		/// <param name="pushScanParam"></param>
		/// <returns></returns>
		private PushScanInfo ConvertPushScanParameter(BS_PUSHSCAN_PARAMETERS pushScanParam)
		{
			// The file-type changed flag decides the form: with it, the device's parameters and
			// file settings are used; without it, FileSettings is null and
			// ScanWithDeviceParameters is false.
			if (pushScanParam.fileType.changed)
			{
				//プッシュスキャンファイル設定あり
				PushScanInfo pushScanInfo = new PushScanInfo();
				pushScanInfo.ScanWithDeviceParameters = true;
				pushScanInfo.HasUnsupportedParameters = false;
				// Any duplex type other than NONE counts as duplex.
				pushScanInfo.IsDuplex =
					(pushScanParam.duplexType.duplexType == DUPLEXTYPE.DUPLEXTYPE_NONE) ? false : true;
				pushScanInfo.FileSettings = new PushScanInfo.OutputFileSettings();

				//FileType(スキャン機転送のためImageは未指定)
				switch (pushScanParam.fileType.fileType)
				{
					case FILETYPE.FILETYPE_BMP:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.Bitmap;
						break;
					case FILETYPE.FILETYPE_HIGH_COMPRESSION_PDF:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.PDF;
						pushScanInfo.FileSettings.PDFOption = new PushScanInfo.PDFOption() { HighCompression = true };
						break;
					case FILETYPE.FILETYPE_HTML:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.HTML;
						break;
					case FILETYPE.FILETYPE_IMAGE_PDF:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.PDF;
						pushScanInfo.FileSettings.PDFOption = new PushScanInfo.PDFOption() { Image = true };
						break;
					case FILETYPE.FILETYPE_JPEG:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.Jpeg;
						break;
					case FILETYPE.FILETYPE_PNG:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.Png;
						break;
					case FILETYPE.FILETYPE_RTF:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.RTF;
						break;
					case FILETYPE.FILETYPE_SEARCHABLE_PDF:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.PDF;
						pushScanInfo.FileSettings.PDFOption = new PushScanInfo.PDFOption() { Searchable = true };
						break;
					case FILETYPE.FILETYPE_SECURE_PDF:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.PDF;
						pushScanInfo.FileSettings.PDFOption = new PushScanInfo.PDFOption() { Secure = true };
						break;
					case FILETYPE.FILETYPE_TIFF:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.Tiff;
						pushScanInfo.FileSettings.TiffCompress = true;
						// The TIFF compression option is set from the core's format. JPEG
						// compression is reported as LZW. NONE or an unknown format turns
						// compression off.
						switch (pushScanParam.fileType.compressionFormat)
						{
							case COMPRESSIONFORMAT.COMPRESSIONFORMAT_CCITT3:
								pushScanInfo.FileSettings.TiffCompressOption = PushScanInfo.TiffCompressOption.CCITT3;
								break;
							case COMPRESSIONFORMAT.COMPRESSIONFORMAT_CCITT4:
								pushScanInfo.FileSettings.TiffCompressOption = PushScanInfo.TiffCompressOption.CCITT4;
								break;
							case COMPRESSIONFORMAT.COMPRESSIONFORMAT_LZW:
							case COMPRESSIONFORMAT.COMPRESSIONFORMAT_JPEG:
								pushScanInfo.FileSettings.TiffCompressOption = PushScanInfo.TiffCompressOption.LZW;
								break;
							case COMPRESSIONFORMAT.COMPRESSIONFORMAT_NONE:
							default:
								pushScanInfo.FileSettings.TiffCompressOption = PushScanInfo.TiffCompressOption.None;
								pushScanInfo.FileSettings.TiffCompress = false;
								break;
						}
						break;
					case FILETYPE.FILETYPE_TXT:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.Txt;
						break;
					case FILETYPE.FILETYPE_XPS:
						pushScanInfo.FileSettings.FileType = PushScanInfo.OutputFileType.XPS;
						break;
				}
				//Jpg の圧縮率
				if (pushScanParam.fileType.jpgSizeLevel.changed)
				{
					// The JPEG size level is copied only when the device marks it changed.
					pushScanInfo.FileSettings.JpegSizeLevel = pushScanParam.fileType.jpgSizeLevel.value;
				}
				//SplitOption
				switch (pushScanParam.fileType.splitFile.splitFileType)
				{
					case SPLITFILETYPE.SPLITFILETYPE_NONE:
						pushScanInfo.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
							{
								FileSplit = PushScanInfo.FileSplitType.NoSplit
							};
						break;
					case SPLITFILETYPE.SPLITFILETYPE_EVERY_PAGE:
						pushScanInfo.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
						{
							FileSplit = PushScanInfo.FileSplitType.PageNumSpecified,
							SplitPageNum = 1
						};
						break;
					case SPLITFILETYPE.SPLITFILETYPE_EVERY_TWOPAGE:
						pushScanInfo.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
						{
							FileSplit = PushScanInfo.FileSplitType.PageNumSpecified,
							SplitPageNum = 2
						};
						break;
					case SPLITFILETYPE.SPLITFILETYPE_EVERY_PAGE_INSERTED_BLANK:
						pushScanInfo.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
						{
							FileSplit = PushScanInfo.FileSplitType.BlankPage,
							SplitPageNum = pushScanParam.fileType.splitFile.splitPageNum
						};
						break;
					case SPLITFILETYPE.SPLITFILETYPE_SPECIFIED:
						pushScanInfo.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
						{
							FileSplit = PushScanInfo.FileSplitType.PageNumSpecified,
							SplitPageNum = pushScanParam.fileType.splitFile.splitPageNum
						};
						break;
					case SPLITFILETYPE.SPLITFILETYPE_PAGE_SEPARATION_ORIGINAL_SIZE:
						//特に指示がなかったので未対応
						break;
				}
				//TIFFの圧縮
				if (pushScanParam.fileType.tiffCompress.changed)
				{
					// A changed TIFF compress switch overrides the value derived from the
					// compression format above.
					pushScanInfo.FileSettings.TiffCompress = pushScanParam.fileType.tiffCompress.switchState;
				}

				//カラータイプ
				PushScanInfo.colorType color = PushScanInfo.colorType.Color24Bit;
				// Translates the core color type through colorTypeDic for the push-scan info.
				colorTypeDic.TryGetValue(pushScanParam.colorType.colorType, out color);
				pushScanInfo.ColorType = color;

				//モアレ抑制
				pushScanInfo.moireRemoval = pushScanParam.moireRemoval.switchState;
				//余白追加
				pushScanInfo.adjustMargin = PushScanInfoExt.Convert(pushScanParam.adjustMargin);

				return pushScanInfo;
			}
			else
			{
				//プッシュスキャンファイル設定なし
				PushScanInfo pushScanInfo = new PushScanInfo();
				// Without device file settings, only duplex, color, moire removal and margins are
				// carried over.
				pushScanInfo.ScanWithDeviceParameters = false;
				pushScanInfo.HasUnsupportedParameters = false;
				pushScanInfo.IsDuplex =
					(pushScanParam.duplexType.duplexType == DUPLEXTYPE.DUPLEXTYPE_NONE) ? false : true;

				PushScanInfo.colorType color = PushScanInfo.colorType.Color24Bit;
				colorTypeDic.TryGetValue(pushScanParam.colorType.colorType, out color);
				pushScanInfo.ColorType = color;

				pushScanInfo.FileSettings = null;

				//モアレ抑制
				pushScanInfo.moireRemoval = pushScanParam.moireRemoval.switchState;
				//余白追加
				pushScanInfo.adjustMargin = PushScanInfoExt.Convert(pushScanParam.adjustMargin);

				return pushScanInfo;
			}
		}

		/// <summary>
		/// スキャン指示で指定された背景除去レベルをスキャンコアのパラメタに変換
		/// </summary>
		/// <param name="caps">背景除去をサポートしているかのフラグ</param>
		/// <param name="color">カラータイプ</param>
		/// <param name="setLevel">スキャン指示で指定された背景除去レベル</param>
		/// <returns>スキャンコアのパラメタに変換した背景除去レベル</returns>
		private int ConvertBackgroundRemovalLevel(BACKGROUNDREMOVALSUPPORT caps, COLORTYPE color, int setLevel)
		{
			// The level scales into the 20..80 range using the device's level count for the
			// current color, then subtracts 50. With 5 levels and setLevel 2: 20 + (60 × 2) / 4 −
			// 50 = 0; setLevel 4 gives 30 and setLevel 0 gives −30. The division is integer
			// division.
			int maxLevel;
			// カラーモードに合わせた最大レベル数を取得
			switch (color) {
				// 白黒
				case COLORTYPE.COLORTYPE_MONO:
					maxLevel = caps.blackAndWhite.cap ? caps.blackAndWhite.level : 0; break;
				// 誤差拡散
				case COLORTYPE.COLORTYPE_GRAY:
					maxLevel = caps.errorDiffusion.cap ? caps.errorDiffusion.level : 0; break;
				// 中間調
				case COLORTYPE.COLORTYPE_TRUE_GRAY:
					maxLevel = caps.trueGray.cap ? caps.trueGray.level : 0; break;
				// カラー
				case COLORTYPE.COLORTYPE_COLOR_24BIT:
					maxLevel = caps.color24bit.cap ? caps.color24bit.level : 0; break;
				// その他
				default:
					maxLevel = 0; break;
			}
			// サポートレベル数が2レベル未満ならスキャンコアのパラメタは0
			if (maxLevel < 2) {
				// Fewer than two levels, including unsupported colors, give 0, which also avoids
				// dividing by zero or a negative count below.
				return 0;
			}

			// 設定したレベルに合ったスキャンコアのパラメタを算出
			int CC_SCAN_SMOOTHING_OFFSET = 50;
			int level = smoothingMinLevel + ((smoothingMaxLevel - smoothingMinLevel) * setLevel) / (maxLevel - 1) - CC_SCAN_SMOOTHING_OFFSET;
			return level;
		}

		/// <summary>
		/// 回転情報のConvert
		/// </summary>
		/// <param name="degree">ADKのリファレンス</param>
		/// <returns>スキャンコアのリファレンス</returns>
		private IMAGEORIENTATION ConvertRotateDegree(RotateDegree degree)
		{
			// Maps the four right angles. Any other value means no rotation.
			switch (degree)
			{
				case RotateDegree.Rotate0:
					return IMAGEORIENTATION.IMAGEORIENTATION_NONE;
				case RotateDegree.Rotate90:
					return IMAGEORIENTATION.IMAGEORIENTATION_ROTATE90;
				case RotateDegree.Rotate180:
					return IMAGEORIENTATION.IMAGEORIENTATION_ROTATE180;
				case RotateDegree.Rotate270:
					return IMAGEORIENTATION.IMAGEORIENTATION_ROTATE270;
				default:
					return IMAGEORIENTATION.IMAGEORIENTATION_NONE;
			}
		}
		#endregion
		/// <summary>
		/// Reads capabilities on each call. A failing result throws ScanCoreException, so
		/// UpdateScannerParameters can throw from the blocks that use it.
		/// </summary>
		private Norvirex.AppDevKit.Scan.BS_SCANNER_CAPABILITY GetScanCapabilities()
		{
			//機器のサポート状況を先に取得
			Norvirex.AppDevKit.Scan.BS_SCANNER_CAPABILITY caps = new Norvirex.AppDevKit.Scan.BS_SCANNER_CAPABILITY();
			uint res = QueryDeviceCapabilities_dll(ref caps);
			if (Constants.BS_RESULT_OK != res)
			{
				throw new ScanCoreException(res);
			}
			return caps;
		}
		private bool IsBinaryColorType(COLORTYPE color)
		{
			// Mono and error-diffusion gray are the binary types. For them, brightness and
			// contrast go to the top-level fields rather than manual color tone.
			return color == COLORTYPE.COLORTYPE_MONO || color == COLORTYPE.COLORTYPE_GRAY;
		}
		#region IDisposable Members

		/// <summary>
		/// Releases the core once. The disposing argument is not consulted, so the same path runs
		/// from Dispose() and from the finalizer.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (initialized)
				{
					UnInitialize_dll();
					initialized = false;
				}
				disposed = true;
			}
		}

		#endregion

		/// <summary>
		/// スキャンコアのエクセプションクラス
		/// </summary>
		public class ScanCoreException : Exception
		{
			/// <summary>
			/// スキャンコアのエラーコード
			/// </summary>
			public uint ScanCoreErrroCode { get; private set; }

			/// <summary>
			/// C#用コールスタック
			/// </summary>
			public System.Diagnostics.StackTrace DiagnosticsStackTrace { get; private set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="ErrorCode">スキャンコアのエラーコード</param>
			public ScanCoreException(uint ErrorCode)
			{
				// Captures the managed call stack where the exception object is created, because
				// nothing here passes it to the base Exception's own trace.
				this.DiagnosticsStackTrace = new System.Diagnostics.StackTrace();
				this.ScanCoreErrroCode = ErrorCode;
			}
		}
	}
}
