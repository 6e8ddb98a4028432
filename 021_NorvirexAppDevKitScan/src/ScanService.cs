/*
 * Defines the scan operations a concrete service must implement and the factories that choose
 * which service to hand out. A virtual device always gets a BasicScanService built from the
 * supplied capabilities. A real device first tries to restore a service from those capabilities
 * and reuses it only when the device UniqueID matches; otherwise it gets a fresh service. MarkTask
 * serializes start and end of a scan task under a lock. The static validators compare a ScanTicket
 * with ScanCapabilities, appending one line per mismatch to a detail string and returning false if
 * any check fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// Scanサービスの基底となるクラス。このクラスを介してScanサービスを実装する
	/// </summary>
	public abstract class ScanService
	{
		/// <summary>
		/// スキャン能力を取得する
		/// </summary>
		/// <param name="capabilities">結果</param>
		/// <returns>結果が格納されたScanResult</returns>
		public abstract ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities);
		/// <summary>
		/// ADF中に画像が入っているかどうか判定する関数
		/// </summary>
		/// <param name="paperSource">確認する給紙元</param>
		/// <param name="adfState">ADF中に画像が入っているかどうか</param>
		/// <returns>結果が格納されたScanResult</returns>
		public abstract ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out ScanAdfState adfState);
		/// <summary>
		/// スキャンを開始する
		/// </summary>
		/// <param name="ticket">スキャン設定</param>
		/// <param name="callback">スキャン結果が通知されるコールバック</param>
		/// <param name="progressCallback">各ページのスキャン開始時に通知されるコールバック</param>
		/// <param name="waitTimeCallback">残り待ち時間</param>
		/// <returns>スキャン処理のタスク</returns>
		public abstract Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback = null, ContinuousScanRemainingWaitTimeCallBack waitTimeCallback = null);
		/// <summary>
		/// スキャンを中断する
		/// </summary>
		/// <param name="force">強制中止かどうか</param>
		public abstract void Abort(bool force = false);

		/// <summary>
		/// 処理中かどうか
		/// </summary>
		private bool _scanProcessing = false;
		/// <summary>
		/// Internal so the factories can compare a restored service's device UniqueID with the
		/// requested device.
		/// </summary>
		internal DeviceInfo _deviceInfo;
		/// <summary>
		/// Guards _scanProcessing so MarkTask's check and set happen as one step.
		/// </summary>
		private object _lockObj = new object();

		/// <summary>
		/// Internal, so only types in this assembly can derive from the class and pass the device
		/// in.
		/// </summary>
		internal ScanService(DeviceInfo deviceInfo)
		{
			this._deviceInfo = deviceInfo;
		}

		/// <summary>
		/// マルチファンクション向け基本スキャンサービスを生成する(プリンター機能に対する処理を行わず、スキャン処理のみを行う場合に使用して下さい)
		/// </summary>
		/// <param name="deviceInfo">デバイス情報</param>
		/// <param name="complementCapabilities">複合機に搭載されたアプリでデバイスの能力が変化する場合のみ指定すれば良い。通常は本引数を省略して良い。</param>
		/// <returns>新たに生成したサービス</returns>
		public static ScanService CreateBasicScanService(DeviceInfo deviceInfo, ScanCapabilities complementCapabilities = null)
		{
			// A virtual device requires capabilities, and the capabilities are passed to the
			// service it builds. Unlike CreateService, this method does not null-check deviceInfo
			// first.
			if (ScanUtil.IsVirtualDevice(deviceInfo))
			{
				// A virtual device cannot be built without capabilities; the exception carries no
				// parameter name.
				if (complementCapabilities == null)
				{
					throw new ArgumentNullException();
				}
				return new BasicScanService(deviceInfo,complementCapabilities);
			}
			else
			{
				// On a real device the capabilities are used only to try restoring an existing
				// service, never passed to the new one.
				if (complementCapabilities != null)
				{
					ScanService restoreService = null;
					// Any failure while restoring is swallowed, so the method falls through to
					// building a new service.
					try
					{
						restoreService = ScanService.RestoreService(complementCapabilities);
					}
					catch (Exception)
					{
					}
					if (restoreService != null)
					{
						// A restored service for a different device is discarded rather than
						// returned.
						if (String.Equals(deviceInfo.UniqueID, restoreService._deviceInfo.UniqueID))
						{
							return restoreService;
						}
					}
				}
				// Reached when there are no capabilities, restoring failed, or the UniqueIDs
				// differ.
				return new BasicScanService(deviceInfo , null);
			}
		}
		/// <summary>
		/// スキャンサービスを生成する
		/// </summary>
		/// <param name="deviceInfo">デバイス情報</param>
		/// <param name="complementCapabilities">複合機に搭載されたアプリでデバイスの能力が変化する場合のみ指定すれば良い。通常は本引数を省略して良い。</param>
		/// <returns>新たに生成したサービス</returns>
		public static ScanService CreateService(DeviceInfo deviceInfo, ScanCapabilities complementCapabilities = null)
		{
			// Unlike CreateBasicScanService, a null device is rejected before any other check.
			if (deviceInfo == null)
			{
				throw new ArgumentNullException();
			}
			if (ScanUtil.IsVirtualDevice(deviceInfo))
			{
				if (complementCapabilities == null)
				{
					throw new ArgumentNullException();
				}
				return new BasicScanService(deviceInfo, complementCapabilities);
			}
			else
			{
				if (complementCapabilities != null)
				{
					// Capabilitiesデシリアライズしてサービスを取得できないか調べる
					ScanService restoreService = null;
					try
					{
						restoreService = ScanService.RestoreService(complementCapabilities);
					}
					catch (Exception)
					{
					}
					if (restoreService != null)
					{
						if (String.Equals(deviceInfo.UniqueID, restoreService._deviceInfo.UniqueID))
						{
							return restoreService;
						}
					}
				}
				// Real devices in this factory get the exclusive adapter rather than the basic
				// service.
				ScanCoreServiceExclusiveAdapter adapter = new ScanCoreServiceExclusiveAdapter(deviceInfo);
				if (adapter == null)
				{
					throw new Exception("Scan Service creation is failed.");
				}
				// デバイスが既にスキャン処理中でないか確認する
				if (!adapter.Initialize())
				{
					// Initialize returning false makes creation fail with the adapter's text in
					// the message.
					throw new Exception(string.Format("Scan Service is being used {0}",adapter));
				}

				return adapter;
			}
		}
		/// <summary>
		/// 指定したscan capabilitiesから新たにスキャンサービスを生成する
		/// </summary>
		/// <param name="capabilities">scan capabilities</param>
		/// <returns>新たに生成したScanサービス</returns>
		public static ScanService RestoreService(ScanCapabilities capabilities)
		{
			if (capabilities == null)
			{
				throw new ArgumentNullException();
			}
			// Restoring is delegated to the adapter type, after the null check.
			return ScanCoreServiceExclusiveAdapter.RestoreServiceInternal(capabilities);
		}
		/// <summary>
		/// 実行中のタスクが二重に開始されないようにするために使用するメソッド
		/// タスク開始時にtrueを指定して呼び、成功した場合のみタスクを開始して下さい
		/// 既に処理中の場合は失敗します
		/// タスク完了時にfalseを指定して本メソッドを呼んで下さい。
		/// 本クラスでアトミック性を提供します。
		/// </summary>
		/// <param name="taskStart">タスクが始まる場合はTrue, タスクが終わる場合はFalse</param>
		/// <returns>タスクの開始が成功すればTrue, 失敗すればFalse</returns>
		protected bool MarkTask(bool taskStart)
		{
			// The lock makes the test and the set atomic. Trace: start on an idle service returns
			// true; a second start returns false until an end call clears the flag. An end call
			// always returns false, so callers should ignore its result.
			lock (_lockObj)
			{
				if (taskStart)
				{
					if (!_scanProcessing)
					{
						_scanProcessing = true;
						return true;
					}
				}
				else
				{
					_scanProcessing = false;
				}
				return false;
			}
		}

		
		/// <summary>
		/// The paper source must appear in AvailableCheckDocumentPaperSources; a miss appends one
		/// line ending in Environment.NewLine and returns false.
		/// </summary>
		internal static bool ValidateScanPaperSourceCheckability(ScanPaperSource paperSource, ScanCapabilities capabilities, ref string validationDetail)
		{
			Boolean detail = true;
			if (!capabilities.AvailableCheckDocumentPaperSources.Contains(paperSource))
			{
				detail = false;
				validationDetail += String.Format("[ScanPaperSource] : {0} is not supported to call this api.", paperSource) + Environment.NewLine;
			}
			return detail;
		}
		internal static bool ValidateScanTicket(ScanTicket ticket, ScanCapabilities capabilities, ref string validationDetail)
		{
			// Every check runs even after one fails, so validationDetail collects all problems
			// rather than only the first.
			Boolean detail = true;
			// An empty DocumentSizes map puts no restriction on the paper source.
			if ( capabilities.DocumentSizes.Count > 0 && !capabilities.DocumentSizes.ContainsKey(ticket.PaperSource))
			{
				validationDetail += String.Format("[PaperSource] : {0} is not supported. Check Dictionary Key of DocumentSizes on ScanCapabilities.",ticket.PaperSource) + Environment.NewLine;
				detail = false;
			}

			// The size checks are skipped entirely when AutoSize is requested and the device
			// supports it.
			if (!IsAutoDocumentSizeProcessing(capabilities, ticket))
			{
				// An empty size list for the source allows any size type.
				if (capabilities.DocumentSizes.ContainsKey(ticket.PaperSource) && capabilities.DocumentSizes[ticket.PaperSource].Count > 0 && !capabilities.DocumentSizes[ticket.PaperSource].Contains(ticket.DocumentSize.SizeType))
				{
					validationDetail += String.Format("[DocumentSize.SizeType] : {0} is not supported. You should check DocumentSizes[{1}] on ScanCapabilities.", ticket.DocumentSize.SizeType,ticket.PaperSource) + Environment.NewLine;
					detail = false;
				}
				// A custom size needs device support, a value in the ticket and dimensions within
				// the maximum; only the first failing case is reported.
				if (ticket.DocumentSize.SizeType == DocumentSize.CUSTOM_SIZE)
				{
					if (capabilities.MaxCustomDocumentSize == null)
					{
						validationDetail += "[DocumentSize.CustomSize] : Custom Size specifying is not supported. Check MaxCustomDocumentSize on ScanCapabilities." + Environment.NewLine;
						detail = false;
					}
					else if (ticket.DocumentSize.CustomSize == null)
					{
						validationDetail += "[DocumentSize.CustomSize] : Parameter must be set. You must provide appropriate values in range of MaxCustomDocumentSize." + Environment.NewLine;
						detail = false;
					}
					else
					{
						// Both objects belong to the caller and their units are switched to
						// millimeters for the comparison, so the restore below must stay paired
						// with these assignments.
						var originalCapablitiesUnit = capabilities.MaxCustomDocumentSize.Unit;
						var originalTicketUnit = ticket.DocumentSize.CustomSize.Unit;
						// ミリメートルに統一して比較する。
						capabilities.MaxCustomDocumentSize.Unit = MeasurementUnit.Millimeter;
						ticket.DocumentSize.CustomSize.Unit = MeasurementUnit.Millimeter;
						// Values equal to the maximum pass; either dimension above it fails.
						if (capabilities.MaxCustomDocumentSize.Width < ticket.DocumentSize.CustomSize.Width || capabilities.MaxCustomDocumentSize.Height < ticket.DocumentSize.CustomSize.Height)
						{
							validationDetail += "[DocumentSize.CustomSize] : Invalid values are set. You must provide appropriate values in range of MaxCustomDocumentSize." + Environment.NewLine;
							detail = false;
						}
						// 元に戻す。
						capabilities.MaxCustomDocumentSize.Unit = originalCapablitiesUnit;
						ticket.DocumentSize.CustomSize.Unit = originalTicketUnit;
					}
				}
			}
			// An empty Resolutions list allows any resolution; otherwise X and Y must both match
			// one entry.
			if (capabilities.Resolutions.Count > 0 && !IsResolutionContained(capabilities.Resolutions, ticket.ScanResolution))
			{
				validationDetail += String.Format("[Resolution] : ({0}, {1}) is not supported. Check Resolutions on ScanCapabilities.", ticket.ScanResolution.XDpi, ticket.ScanResolution.YDpi) + Environment.NewLine;
				detail = false;
			}
			// Advanced options are checked only when AdvancedSetting is set; each option that is
			// enabled or non-default needs its matching AdvancedFunction.
			if (ticket.AdvancedSetting != null)
			{
				if (ticket.AdvancedSetting.AutoDeskew && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoDeskew))
				{
					validationDetail += "[AdvancedSetting.AutoDeskew] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.AutoDeskew." + Environment.NewLine;
					detail = false;
				}
				if (ticket.AdvancedSetting.AutoDiscardBlank && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoDiscardBlank))
				{
					validationDetail += "[AdvancedSetting.AutoDiscardBlank] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.AutoDiscardBlank." + Environment.NewLine;
					detail = false;
				}
				if (ticket.AdvancedSetting.AutoRotate && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoRotate))
				{
					validationDetail += "[AdvancedSetting.AutoRotate] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.AutoRotate." + Environment.NewLine;
					detail = false;
				}
				if (ticket.AdvancedSetting.AutoSize && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoSize))
				{
					validationDetail += "[AdvancedSetting.AutoSize] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.AutoSize." + Environment.NewLine;
					detail = false;
				}
				if (ticket.AdvancedSetting.CarrierSheetMode && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.CarrierSheetMode))
				{
					validationDetail += "[AdvancedSetting.CarrierSheetMode] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.CarrierSheetMode." + Environment.NewLine;
					detail = false;
				}
				// Plastic card mode passes if any one of the three plastic card functions is
				// present.
				if (ticket.AdvancedSetting.PlasticCardMode.execute && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.PlasticCardModeAutoSizeInADF) && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.PlasticCardModeAutoSizeInSlot) && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.PlasticCardModeAutoSize600dpiInADF))
				{
					validationDetail += "[AdvancedSetting.PlasticCardMode] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.PlasticCardMode." + Environment.NewLine;
					detail = false;
				}
				if (ticket.AdvancedSetting.Completion1To2 && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.Completion1To2))
				{
					validationDetail += "[AdvancedSetting.Completion1To2] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.Completion1To2." + Environment.NewLine;
					detail = false;
				}
				// For enum options the check fires only when the value differs from its off value
				// (None, ROTATE_D0, NONE).
				if (ticket.AdvancedSetting.Completion2in1 != Completion2in1.None && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.Completion2in1))
				{
					validationDetail += "[AdvancedSetting.Completion2in1] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.Completion2in1." + Environment.NewLine;
					detail = false;
				}
				if (ticket.AdvancedSetting.CopyColorScan && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.ApplyCopyColor))
				{
					validationDetail += "[AdvancedSetting.CopyColorScan] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.ApplyCopyColor." + Environment.NewLine;
					detail = false;
				}
				if (ticket.AdvancedSetting.Degree != RotateDegree.ROTATE_D0 && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.RotateImage))
				{
					validationDetail += "[AdvancedSetting.Degree] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.RotateImage." + Environment.NewLine;
					detail = false;
				}
				if (ticket.AdvancedSetting.DoubleFeedDetection != DoubleFeedDetectionLevel.NONE && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.DoubleFeedDetection))
				{
					validationDetail += String.Format("[AdvancedSetting.DoubleFeedDetection] : Option {0} is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.DoubleFeedDetection.", ticket.AdvancedSetting.DoubleFeedDetection) + Environment.NewLine;
					detail = false;
				}
				if (ticket.AdvancedSetting.DropOutColor != ScanDropColor.None && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.SpecifyDropOutColor))
				{
					validationDetail += String.Format("[AdvancedSetting.DropOutColor] : Option {0} is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.SpecifyDropOutColor.", ticket.AdvancedSetting.DropOutColor) + Environment.NewLine;
					detail = false;
				}
			}
			// Empty Colors and DataTransferModes lists likewise allow any value.
			if (capabilities.Colors.Count > 0 && !capabilities.Colors.Contains(ticket.ColorType))
			{
				validationDetail += String.Format("[ColorType] : {0} is not supported. Check Colors on ScanCapabilities.", ticket.ColorType) + Environment.NewLine;
				detail = false;
			}
			if (capabilities.DataTransferModes.Count > 0 && !capabilities.DataTransferModes.Contains(ticket.TransferMode))
			{
				validationDetail += String.Format("[TransferMode] : {0} is not supported. Check DataTransferModes on ScanCapabilities.", ticket.TransferMode) + Environment.NewLine;
				detail = false;
			}
			// Any duplex value other than Simplex needs DuplexSupport.
			if (!capabilities.DuplexSupport && ticket.ScanDuplex != Duplex.Simplex)
			{
				validationDetail += String.Format("[ScanDuplex] : {0} is not supported. Check DuplexSupport on ScanCapabilities.", ticket.ScanDuplex) + Environment.NewLine;
				detail = false;
			}
			// Without ScanPagesSpecifySupport only 0 is accepted; with it, any value of 0 or more.
			// Because of the else-if, an unsupported -1 reports only the "must set 0" line.
			if (!capabilities.ScanPagesSpecifySupport && ticket.ScanPages != 0)
			{
				validationDetail += "[ScanPages] : Option is not supported. You must set 0." + Environment.NewLine;
				detail = false;
			}
			else if (ticket.ScanPages < 0)
			{
				validationDetail += "[ScanPages] : Specified value is invalid. It must be 0 or positive." + Environment.NewLine;
				detail = false;
			}
			// File transfer needs a FileTransferSetting, and its file type must be in
			// SaveFileTypes when that list is non-empty.
			if (ticket.TransferMode == DataTransferMode.File)
			{
				if (ticket.FileTransferSetting == null)
				{
					validationDetail += "[FileTransferSetting] : FileTransferSetting must be set when you specify DataTransferMode.File as TransferMode." + Environment.NewLine;
					detail = false;
				}
				else if (capabilities.SaveFileTypes.Count > 0 && !capabilities.SaveFileTypes.Contains(ticket.FileTransferSetting.TransferFileType))
				{
					validationDetail += String.Format("[FileTransferSetting.TransferFileType] : {0} is not supported. Check SaveFileTypes on ScanCapabilities.", ticket.FileTransferSetting.TransferFileType) + Environment.NewLine;
					detail = false;
				}
			}
			return detail;
		}
		// ticket.ScanResolutionと同じ解像度が、capabilities.Resolutionsに含まれるかどうか、を判定する
		private static bool IsResolutionContained(List<Resolution> resolutions ,Resolution res)
		{
			// A linear search that needs both axes to match, e.g. (300, 600) does not match an
			// entry of (300, 300).
			foreach (Resolution resolution in resolutions)
			{
				if (resolution.XDpi == res.XDpi && resolution.YDpi == res.YDpi)
				{
					return true;
				}
			}
			return false;
		}

		private static bool IsAutoDocumentSizeProcessing(ScanCapabilities capabilities, ScanTicket ticket)
		{
			// Auto sizing counts only when the ticket requests it and the device lists AutoSize; a
			// null AdvancedSetting means no.
			if (ticket.AdvancedSetting != null && ticket.AdvancedSetting.AutoSize && capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoSize))
			{
				return true;
			}
			return false;
		}


	}
}
