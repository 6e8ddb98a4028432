using Norvirex.AppDevKit.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// Specifies Scan Service being used.
	/// </summary>
	public abstract class ScanService
	{
		/// <summary>
		/// Guards against overlapping scan jobs on one service instance; it is read and written
		/// only inside MarkTask under _lockObj.
		/// </summary>
		private bool _scanProcessing;
		/// <summary>
		/// Kept internal so that the factory methods can compare the UniqueID of a restored service
		/// with the requested device.
		/// </summary>
		internal DeviceInfo _deviceInfo;

		/// <summary>
		/// This constructor is internal because this class can be used outside the ADK because ADK custom post process needs several step when scan is finished.
		/// You can create ScanService instance by using <see cref="ScanService.CreateService(DeviceInfo, ScanCapabilities)"/> method.
		/// </summary>
		/// <param name="deviceInfo"></param>
		internal ScanService(DeviceInfo deviceInfo)
		{
			_deviceInfo = deviceInfo;
		}

		/// <summary>
		/// Create a basic scan service and returns instance of it if input parameters specify Virtual Scan Driver.
		/// </summary>
		/// <param name="deviceInfo"></param>
		/// <param name="complementCapabilities"></param>
		/// <returns>Basic scan service.</returns>
		public static ScanService CreateBasicScanService(DeviceInfo deviceInfo, ScanCapabilities complementCapabilities = null)
		{
			// A virtual device never reuses a pooled service; it always gets a fresh basic
			// service, but only when complementCapabilities is supplied.
			if (ScanUtil.IsVirtualDevice(deviceInfo))
			{
				if(complementCapabilities == null)
				{
					throw new ArgumentNullException();
				}
				return new BasicScanService(deviceInfo, complementCapabilities);
			}

			if(complementCapabilities != null)
			{
				ScanService basicScanService = null;
				try
				{
					// Any failure while restoring is swallowed, so a bad or unknown capabilities
					// object falls through to a new basic service instead of throwing.
					basicScanService = ScanService.RestoreService(complementCapabilities);
				}
				catch (Exception)
				{

				}
				// A restored service is reused only when it belongs to the same device; a service
				// for another device is ignored and a new one is created.
				if(basicScanService != null && String.Equals(deviceInfo.UniqueID, basicScanService._deviceInfo.UniqueID))
				{
					return basicScanService;
				}
			}

			return new BasicScanService(deviceInfo, null);
		}

		/// <summary>
		/// Create a main scan service. if input parameters specify Virtual Scan Driver, Basic Scan Service is created. if first parameter is null, throw exception.
		/// </summary>
		/// <param name="deviceInfo"></param>
		/// <param name="complementCapabilities"></param>
		/// <returns></returns>
		public static ScanService CreateService(DeviceInfo deviceInfo, ScanCapabilities complementCapabilities = null)
		{
			// Unlike CreateBasicScanService, a null deviceInfo is rejected here before
			// IsVirtualDevice or UniqueID are touched.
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

			if (complementCapabilities != null)
			{
				ScanService serviceFromCapability = null;
				try
				{
					// Restore errors are swallowed so that a stale capabilities object falls back
					// to creating an exclusive service.
					serviceFromCapability = ScanService.RestoreService(complementCapabilities);
				}
				catch(Exception)
				{
				}
				if(serviceFromCapability != null && String.Equals(deviceInfo.UniqueID, serviceFromCapability._deviceInfo.UniqueID))
				{
					return serviceFromCapability;
				}
			}

			var service = new ScanCoreServiceExclusiveAdapter(deviceInfo);
			if (service == null)
			{
				throw new Exception("Scan Service creation is failed.");
			}
			// Initialize returns false when the device lock could not be taken, and that case
			// surfaces as an exception rather than a null return.
			if (service.Initialize() == false)
			{	// Failed to lock
				throw new Exception(String.Format("Scan Service is being used {0}", service.ToString()));
			}
			else
			{
				return service;
			}
		}

		/// <summary>
		/// Recover basic or main service that has same information parameter as provided capabilities from a pool of basic scan service and main scan service held by ADK.
		/// </summary>
		/// <param name="capabilities"></param>
		/// <returns></returns>
		public static ScanService RestoreService(ScanCapabilities capabilities)
		{
			if (capabilities == null)
			{
				throw new ArgumentNullException();
			}

			return ScanCoreServiceExclusiveAdapter.RestoreServiceInternal(capabilities);
		}

		/// <summary>
		/// Gets device scan capabilities.
		/// </summary>
		/// <param name="capabilities"></param>
		/// <returns></returns>
		/// <example>
		///	<code language="C#">
		///	using System;
		///	using System.Collections.Generic;
		///	using System.Linq;
		///	using System.Text;
		///	using System.Threading;
		///	using Norvirex.AppDevKit.Common;
		///	using Norvirex.AppDevKit.Scan;
		///
		///	namespace Norvirex
		///	{
		///		namespace AppDevKit
		///		{
		///			namespace Device
		///			{
		///				namespace Sample
		///				{
		///					public class ScanSample
		///					{
		///						public DeviceInfo Device;
		///						public ScanComponentsInfo ScanInfo;
		///						public ScanCapabilities ScanCapabilities;
		///						public ConditionVariable CheckScanExecDone;
		///						public int ScanMode;
		///						public string ScanDataParentDir;
		///
		///						void ScanCapability()
		///						{
		///							ScanServiceResult result;
		///							try
		///							{
		///								// Prepare Scan Service.
		///								this.ScanInfo = new ScanComponentsInfo();
		///								ScanService scanService = ScanService.CreateService(this.Device);
		///								if (scanService == null)
		///								{
		///									return;
		///								}
		///
		///								// Get Scan Capability.
		///								result = scanService.GetScanCapabilities(out this.ScanCapabilities);
		///							}
		///							catch (Exception e)
		///							{
		///							}
		///						}
		///					}
		///				}
		///			}
		///		}
		///	}
		///	</code>
		/// </example>
		/// <remarks>
		/// If you call this method on a Device, there is no private data that is used by ADK to process scanning. therefore this Device object has precedence over private data hold by ADK.
		/// If scanning fails, the error description is provided by ScanServiceResult that this method returns. you can get error description by <see cref="ScanServiceResult.Detail"/>.
		/// </remarks>
		public abstract ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities);

		/// <summary>
		/// Check that documents is remained in Paper Source.
		/// </summary>
		/// <param name="paperSource"></param>
		/// <returns></returns>
		/// <example>
		///	<code language="C#">
		///	using System;
		///	using System.Collections.Generic;
		///	using System.Linq;
		///	using System.Text;
		///	using System.Threading;
		///	using System.Threading.Tasks;
		///	using Norvirex.AppDevKit.Common;
		///	using Norvirex.AppDevKit.Scan;
		///
		///	namespace Norvirex
		///	{
		///		namespace AppDevKit
		///		{
		///			namespace Device
		///			{
		///				namespace Sample
		///				{
		///					public class ScanSample
		///					{
		///						public DeviceInfo Device;
		///						public ScanComponentsInfo ScanInfo;
		///						public ScanCapabilities ScanCapabilities;
		///						public ScanTicket ScanTicket;
		///
		///						async void CheckScanExecute()
		///						{
		///							ScanServiceResult result;
		///							try
		///							{
		///								// Prepare Scan Service.
		///								this.ScanInfo = new ScanComponentsInfo();
		///								ScanService scanService;
		///								scanService = ScanService.CreateService(this.Device);
		///								if (scanService == null)
		///								{
		///									return;
		///								}
		///
		///								// Check documents exist in MFP.
		///								bool exists = false;
		///								switch (this.ScanTicket.PaperSource)
		///								{
		///									case ScanPaperSource.Flatbed:
		///										if (this.ScanCapabilities.DocumentExistSupport)
		///										{
		///											result = scanService.CheckDocumentExist(ScanPaperSource.Flatbed, out exists);
		///										}
		///										break;
		///									case ScanPaperSource.Adf:
		///									case ScanPaperSource.DuplexAdf:
		///										if (this.ScanCapabilities.DocumentExistSupport)
		///										{
		///											result = scanService.CheckDocumentExist(ScanPaperSource.Adf, out exists);
		///										}
		///										break;
		///									default:
		///										break;
		///								}
		///
		///								if (exists)
		///								{
		///									await scanService.Start(this.ScanTicket, this.ScanInfo.ResultCallback);
		///								}
		///							}
		///							catch (Exception e)
		///							{
		///							}
		///						}
		///					}
		///				}
		///			}
		///		}
		///	}
		///	</code>
		/// </example>
		/// <remarks>
		/// If you call this method on a Device, there is no private data that is used by ADK to process scanning. therefore this Device object has precedence over private data hold by ADK.
		/// If scanning fails, the error description is provided by ScanServiceResult that this method returns. you can get error description by <see cref="ScanServiceResult.Detail"/>.
		/// </remarks>
		public abstract ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out bool exists);

		/// <summary>
		/// The document check as the ADK calls it: the answer as the state of the feeder.
		/// </summary>
		public ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out ScanAdfState adfState)
		{
			bool exists;
			ScanServiceResult result = CheckDocumentExist(paperSource, out exists);
			if (result.State == ScanState.Success)
			{
				adfState = exists ? ScanAdfState.Exists : ScanAdfState.NotExists;
			}
			else
			{
				adfState = result.State == ScanState.ErrorConnectionFailure ? ScanAdfState.ConnectionError : ScanAdfState.DeviceError;
			}
			return result;
		}

		/// <summary>
		/// Execute scanning.
		/// </summary>
		/// <param name="ticket"></param>
		/// <param name="callback"></param>
		/// <param name="progressCallback"></param>
		/// <returns></returns>
		/// <example>
		///	<code language="C#">
		///	using System;
		///	using System.Collections.Generic;
		///	using System.Linq;
		///	using System.Text;
		///	using System.Threading;
		///	using System.Threading.Tasks;
		///	using Norvirex.AppDevKit.Common;
		///	using Norvirex.AppDevKit.Scan;
		///
		///	namespace Norvirex
		///	{
		///		namespace AppDevKit
		///		{
		///			namespace Device
		///			{
		///				namespace Sample
		///				{
		///					public class ScanSample
		///					{
		///						public DeviceInfo Device;
		///						public ScanComponentsInfo ScanInfo;
		///						public ScanCapabilities ScanCapabilities;
		///						public ScanTicket ScanTicket;
		///
		///						async void ScanExecute()
		///						{
		///							ScanServiceResult result;
		///							try
		///							{
		///								// Prepare Scan Service.
		///								this.ScanInfo = new ScanComponentsInfo();
		///								ScanService scanService;
		///								scanService = ScanService.CreateService(this.Device);
		///								if (scanService == null)
		///								{
		///									return;
		///								}
		///
		///								// Start scanning.
		///								Task task = scanService.Start(this.ScanTicket, this.ScanInfo.ResultCallback);
		///								if(task != null)
		///								{
		///									await task;
		///								}
		///							}
		///							catch (Exception e)
		///							{
		///							}
		///						}
		///					}
		///				}
		///			}
		///		}
		///	}
		///	</code>
		/// </example>
		/// <remarks>
		/// If you don't want to set progress callback, you can omit to set last parameter.
		/// </remarks>
		public abstract Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback = null);

		/// <summary>
		/// Start as the ADK calls it: these services take no continuous-scan wait time or metadata callback.
		/// </summary>
		public Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback, ContinuousScanRemainingWaitTimeCallBack waitTimeCallback, ReadMetadataInfoCallback readMetadataInfoCallback = null)
		{
			return Start(ticket, callback, progressCallback);
		}

		/// <summary>
		/// Stop scan job.
		/// </summary>
		/// <param name="force"></param>
		/// <returns></returns>
		/// <example>
		///	<code language="C#">
		///	using System;
		///	using System.Collections.Generic;
		///	using System.Linq;
		///	using System.Text;
		///	using System.Threading;
		///	using System.Threading.Tasks;
		///	using Norvirex.AppDevKit.Common;
		///	using Norvirex.AppDevKit.Scan;
		///
		///	namespace Norvirex
		///	{
		///		namespace AppDevKit
		///		{
		///			namespace Device
		///			{
		///				namespace Sample
		///				{
		///					public class ScanSample
		///					{
		///						public DeviceInfo Device;
		///						public ScanComponentsInfo ScanInfo;
		///
		///						void AbortService(bool force)
		///						{
		///							try
		///							{
		///								// Prepare Scan Service.
		///								this.ScanInfo = new ScanComponentsInfo();
		///								ScanService scanService;
		///								scanService = ScanService.CreateService(this.Device);
		///								if (scanService == null)
		///								{
		///									return;
		///								}
		///
		///								// Abort scan.
		///								scanService.Abort(force);
		///							}
		///							catch (Exception e)
		///							{
		///							}
		///						}
		///					}
		///				}
		///			}
		///		}
		///	}
		///	</code>
		/// </example>
		/// <remarks>
		/// Stop job requested by another source application can not be stopped by this method.
		/// </remarks>
		public abstract void Abort(bool force = false);
		#region Internal Methods
		/// <summary>
		/// Serialises MarkTask so that the test-and-set of _scanProcessing is atomic across
		/// threads.
		/// </summary>
		private object _lockObj = new object();

		/// <summary>
		/// With taskStart true, this returns true only for the caller that moves the flag from idle
		/// to busy; a second caller gets false while a scan runs. With taskStart false, it clears
		/// the flag and always returns false.
		/// </summary>
		protected bool MarkTask(bool taskStart)
		{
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
		#endregion	// #region Internal Methods

		#region Validate Parameters
		/// <summary>
		/// Validate parameters on Check Document Exist operation
		/// </summary>
		/// <param name="paperSource"></param>
		/// <param name="capabilities"></param>
		/// <param name="validationDetail"></param>
		/// <returns></returns>
		internal static bool ValidateScanPaperSourceCheckability(ScanPaperSource paperSource, ScanCapabilities capabilities, ref String validationDetail)
		{
			// Errors are appended to validationDetail rather than replacing it, so a caller can
			// collect messages from several validators in one string.
			bool result = true;

			// Check Document Exist Operation only adapts to ScanPaperSource that is contained in AvailableCheckDocumentPaperSources.
			if (!capabilities.AvailableCheckDocumentPaperSources.Contains(paperSource))
			{
				result = false;
				validationDetail += String.Format("[ScanPaperSource] : {0} is not supported to call this api.", paperSource) + System.Environment.NewLine;
			}
			return result;
		}

		/// <summary>
		/// Validate whether values that is set to yours Scan Ticket instance are supported by the MFP before executing scanning.
		/// </summary>
		/// <param name="ticket"></param>
		/// <param name="capabilities"></param>
		/// <param name="validationDetail"></param>
		/// <returns></returns>
		internal static bool ValidateScanTicket(ScanTicket ticket, ScanCapabilities capabilities, ref String validationDetail)
		{
			// Every check runs even after one fails, so that validationDetail lists every mismatch
			// and not only the first.
			bool result = true;

			// ScanSpec and ScanSpec.DocumentSize
			if (capabilities.DocumentSizes.Count > 0 && !capabilities.DocumentSizes.ContainsKey(ticket.PaperSource))
			{
				validationDetail += String.Format("[PaperSource] : {0} is not supported. Check Dictionary Key of DocumentSizes on ScanCapabilities.", ticket.PaperSource) + System.Environment.NewLine;
				result = false;
			}
			// Check document size settings rather AutoDocumentSize.
			if (!IsAutoDocumentSizeProcessing(capabilities, ticket))
			{
				// An empty size list for a source accepts any SizeType, following the same
				// empty-means-unrestricted rule as DocumentSizes.
				if (capabilities.DocumentSizes.ContainsKey(ticket.PaperSource) && capabilities.DocumentSizes[ticket.PaperSource].Count > 0 && !capabilities.DocumentSizes[ticket.PaperSource].Contains(ticket.DocumentSize.SizeType))
				{
					validationDetail += String.Format("[DocumentSize.SizeType] : {0} is not supported. You should check DocumentSizes[{1}] on ScanCapabilities.", ticket.DocumentSize.SizeType, ticket.PaperSource) + System.Environment.NewLine;
					result = false;
				}
				if (ticket.DocumentSize.SizeType == DocumentSize.Custom)
				{
					if (capabilities.MaxCustomDocumentSize == null)
					{
						validationDetail += "[DocumentSize.CustomSize] : Custom Size specifying is not supported. Check MaxCustomDocumentSize on ScanCapabilities." + System.Environment.NewLine;
						result = false;
					}
					else if (ticket.DocumentSize.CustomSize == null)
					{
						validationDetail += "[DocumentSize.CustomSize] : Parameter must be set. You must provide appropriate values in range of MaxCustomDocumentSize." + System.Environment.NewLine;
						result = false;
					}
					else
					{
						// Both sizes are switched to millimetres so that width and height are
						// compared in one unit. This changes the caller's objects in place, so the
						// original units are saved and restored afterwards; an exception between
						// here and the restore leaves them in Mm.
						MeasurementUnit capMaxMeasureBackup = capabilities.MaxCustomDocumentSize.Unit;
						MeasurementUnit ticketMeasureBackup = ticket.DocumentSize.CustomSize.Unit;
						capabilities.MaxCustomDocumentSize.Unit = MeasurementUnit.Mm;
						ticket.DocumentSize.CustomSize.Unit = MeasurementUnit.Mm;
						// Only the upper bound is checked; a width or height equal to the maximum
						// passes.
						if (capabilities.MaxCustomDocumentSize.Width < ticket.DocumentSize.CustomSize.Width ||
							capabilities.MaxCustomDocumentSize.Height < ticket.DocumentSize.CustomSize.Height)
						{
							validationDetail += "[DocumentSize.CustomSize] : Invalid values are set. You must provide appropriate values in range of MaxCustomDocumentSize." + System.Environment.NewLine;
							result = false;
						}
						capabilities.MaxCustomDocumentSize.Unit = capMaxMeasureBackup;
						ticket.DocumentSize.CustomSize.Unit = ticketMeasureBackup;
					}
				}
			}

			// ScanSpec.Resolution
			if (capabilities.Resolutions.Count > 0 && !IsResolutionContained(capabilities.Resolutions, ticket.ScanResolution))
			{
				validationDetail += String.Format("[Resolution] : ({0}, {1}) is not supported. Check Resolutions on ScanCapabilities.", ticket.ScanResolution.XDpi, ticket.ScanResolution.YDpi) + System.Environment.NewLine;
				result = false;
			}

			// AdvancedSetting
			if (ticket.AdvancedSetting != null)
			{
				if (ticket.AdvancedSetting.AutoDeskew && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoDeskew))
				{
					validationDetail += "[AdvancedSetting.AutoDeskew] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.AutoDeskew." + System.Environment.NewLine;
					result = false;
				}
				if (ticket.AdvancedSetting.AutoDiscardBlank && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoDiscardBlank))
				{
					validationDetail += "[AdvancedSetting.AutoDiscardBlank] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.AutoDiscardBlank." + System.Environment.NewLine;
					result = false;
				}
				if (ticket.AdvancedSetting.AutoRotate && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoRotate))
				{
					validationDetail += "[AdvancedSetting.AutoRotate] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.AutoRotate." + System.Environment.NewLine;
					result = false;
				}
				if (ticket.AdvancedSetting.AutoSize && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoSize))
				{
					validationDetail += "[AdvancedSetting.AutoSize] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.AutoSize." + System.Environment.NewLine;
					result = false;
				}
				if (ticket.AdvancedSetting.CarrierSheetMode && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.CarrierSheetMode))
				{
					validationDetail += "[AdvancedSetting.CarrierSheetMode] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.CarrierSheetMode." + System.Environment.NewLine;
					result = false;
				}
				// PlasticCardMode is accepted if either the ADF or the slot variant is supported.
				if (ticket.AdvancedSetting.PlasticCardMode.execute && 
					!capabilities.AdvancedFunctions.Contains(AdvancedFunction.PlasticCardModeAutoSizeInADF) && 
					!capabilities.AdvancedFunctions.Contains(AdvancedFunction.PlasticCardModeAutoSizeInSlot))
				{
					validationDetail += "[AdvancedSetting.PlasticCardMode] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.PlasticCardMode." + System.Environment.NewLine;
					result = false;
				}
				if (ticket.AdvancedSetting.Completion1To2 && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.Completion1To2))
				{
					validationDetail += "[AdvancedSetting.Completion1To2] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.Completion1To2." + System.Environment.NewLine;
					result = false;
				}
				if (ticket.AdvancedSetting.Completion2in1 != Scan2in1Method.None && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.Completion2in1))
				{
					validationDetail += "[AdvancedSetting.Completion2in1] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.Completion2in1." + System.Environment.NewLine;
					result = false;
				}
				if (ticket.AdvancedSetting.CopyColorScan && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.ApplyCopyColor))
				{
					validationDetail += "[AdvancedSetting.CopyColorScan] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.ApplyCopyColor." + System.Environment.NewLine;
					result = false;
				}
				if (ticket.AdvancedSetting.Degree != RotateDegree.None && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.RotateImage))
				{
					validationDetail += "[AdvancedSetting.Degree] : Option is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.RotateImage." + System.Environment.NewLine;
					result = false;
				}
				if(ticket.AdvancedSetting.DoubleFeedDetection != ScanDoubleFeedDetection.None && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.DoubleFeedDetection))
				{
					validationDetail += String.Format("[AdvancedSetting.DoubleFeedDetection] : Option {0} is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.DoubleFeedDetection.", ticket.AdvancedSetting.DoubleFeedDetection) + System.Environment.NewLine;
					result = false;
				}
				if(ticket.AdvancedSetting.DropOutColor != ScanDropColor.None && !capabilities.AdvancedFunctions.Contains(AdvancedFunction.SpecifyDropOutColor))
				{
					validationDetail += String.Format("[AdvancedSetting.DropOutColor] : Option {0} is not supported. Check if AdvancedFunctions on ScanCapabilities have AdvancedFunction.SpecifyDropOutColor.", ticket.AdvancedSetting.DropOutColor) + System.Environment.NewLine;
					result = false;
				}
			}

			// ScanSpec.ColorType
			if (capabilities.Colors.Count > 0 && !capabilities.Colors.Contains(ticket.ColorType))
			{
				validationDetail += String.Format("[ColorType] : {0} is not supported. Check Colors on ScanCapabilities.", ticket.ColorType) + System.Environment.NewLine;
				result = false;
			}

			// TransferMode
			if (capabilities.DataTransferModes.Count > 0 && !capabilities.DataTransferModes.Contains(ticket.TransferMode))
			{
				validationDetail += String.Format("[TransferMode] : {0} is not supported. Check DataTransferModes on ScanCapabilities.", ticket.TransferMode) + System.Environment.NewLine;
				result = false;
			}

			// ScanSpec.ScanDuplex
			if (!capabilities.DuplexSupport && ticket.ScanDuplex != Duplex.Simplex)
			{
				validationDetail += String.Format("[ScanDuplex] : {0} is not supported. Check DuplexSupport on ScanCapabilities.", ticket.ScanDuplex) + System.Environment.NewLine;
				result = false;
			}

			// ScanSpec.ScanPages
			if (!capabilities.ScanPagesSpecifySupport && ticket.ScanPages != 0)
			{
				validationDetail += "[ScanPages] : Option is not supported. You must set 0." + System.Environment.NewLine;
				result = false;
			}
			else if (ticket.ScanPages < 0)
			{
				validationDetail += "[ScanPages] : Specified value is invalid. It must be 0 or positive." + System.Environment.NewLine;
				result = false;
			}

			// If you want to transfer data by file, you must set FileTransferSetting within ticket.
			if(ticket.TransferMode == DataTransferMode.File)
			{
				if(ticket.FileTransferSetting == null)
				{
					validationDetail += "[FileTransferSetting] : FileTransferSetting must be set when you specify DataTransferMode.File as TransferMode." + System.Environment.NewLine;
					result = false;
				}
				else if(capabilities.SaveFileTypes.Count > 0 && !capabilities.SaveFileTypes.Contains(ticket.FileTransferSetting.TransferFileType))
				{
					validationDetail += String.Format("[FileTransferSetting.TransferFileType] : {0} is not supported. Check SaveFileTypes on ScanCapabilities.", ticket.FileTransferSetting.TransferFileType) + System.Environment.NewLine;
					result = false;
				}
			}

			return result;
		}

		private static bool IsResolutionContained(List<Resolution> resolutions, Resolution res)
		{
			// Both X and Y DPI must match one entry; for example, 300x600 does not match entries
			// of 300x300 and 600x600.
			foreach (var r in resolutions)
			{
				if (r.XDpi == res.XDpi && r.YDpi == res.YDpi)
				{
					return true;
				}
			}
			return false;
		}

		private static bool IsAutoDocumentSizeProcessing(ScanCapabilities capabilities, ScanTicket ticket)
		{
			// This holds only if the ticket asks for AutoSize and the device lists it; an
			// unsupported AutoSize request still gets its explicit size checked.
			if (ticket.AdvancedSetting != null && ticket.AdvancedSetting.AutoSize && capabilities.AdvancedFunctions.Contains(AdvancedFunction.AutoSize))
			{
				return true;
			}
			return false;
		}
		#endregion	// #region Validate Parameters
	}
}
