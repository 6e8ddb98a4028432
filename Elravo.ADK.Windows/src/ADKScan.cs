/*
 * Wraps a device scan service behind IADKScan. SetDeviceInfo converts the app's device info and
 * scan capability into the library's forms and creates the ScanService, which the capability, scan
 * and document-check calls then use, so it has to run first. StartScan converts the request into a
 * scan ticket, starts the service, and waits on a worker thread until ScanResultCallbackImpl has
 * delivered a final status. That callback object collects pages by index, forwards progress and
 * status to the caller's delegates, and fills the ADKScanResult that StartScan returns. Abort sets
 * a cancel flag and aborts the service under the same lock StartScan takes when it tears the
 * callback object down.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Norvirex.AppDevKit.Scan;
using ScanPaperSourceElementConverter = Elravo.ADK.Connector.ScanPaperSourceElementConverter;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using ScanAdfState = Norvirex.AppDevKit.Scan.ScanAdfState;
using ScanState = Norvirex.AppDevKit.Scan.ScanState;
using Elravo.Common.Descriptor.Device;
using Elravo.ADK.Windows.Connector;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.ADK;

namespace Elravo.ADK.Windows
{
	public class ADKScan : DisposableBase, IADKScan
	{
		/// <summary>
		/// CheckDocumentExistence reads this with TryGetValue, so a device ADF state missing here
		/// yields default(ADKScanAdfState) instead of an error.
		/// </summary>
		private readonly static Dictionary<ScanAdfState, ADKScanAdfState> adfStateConvertDictionary = new Dictionary<ScanAdfState, ADKScanAdfState>
		{
			{ ScanAdfState.ADFState_NoPaper, ADKScanAdfState.ADF_STATE_NOPAPER},
			{ ScanAdfState.ADFState_OK, ADKScanAdfState.ADF_STATE_OK},
			{ ScanAdfState.ADFState_ScaningInterrupt, ADKScanAdfState.ADF_STATE_SCANING_INTERRUPT},
			{ ScanAdfState.ADFState_Cover_Open, ADKScanAdfState.ADF_STATE_COVER_OPEN},
			{ ScanAdfState.ADFState_Close, ADKScanAdfState.ADF_STATE_CLOSE},
			{ ScanAdfState.ADFState_Jam, ADKScanAdfState.ADF_STATE_JAM},
			{ ScanAdfState.ADFState_Multifeed, ADKScanAdfState.ADF_STATE_MULTIFEED },
		};

		/// <summary>
		/// Maps device scan states to app error codes. States with no entry here become code 0 in
		/// both ConvertFromADKScanErrorCodeToElravoErrorCode and ScanResultCallback. States 7 and
		/// 8 share one code.
		/// </summary>
		internal static Dictionary<ScanState, ElravoCoreErrorCode> scanErrorDic = new Dictionary<ScanState, ElravoCoreErrorCode>
		{
			{ (ScanState)1, ElravoCoreErrorCode.ENGINE_SCAN_ADF_SCANCANCELLED },
			{ (ScanState)2, (ElravoCoreErrorCode)131090 },
			{ (ScanState)5, (ElravoCoreErrorCode)131092 },
			{ (ScanState)15, (ElravoCoreErrorCode)131082 },
			{ (ScanState)12, (ElravoCoreErrorCode)131095 },
			{ (ScanState)13, (ElravoCoreErrorCode)131080 },
			{ (ScanState)7, (ElravoCoreErrorCode)131076 },
			{ (ScanState)8, (ElravoCoreErrorCode)131076 },
			{ (ScanState)3, (ElravoCoreErrorCode)131094 },
			{ (ScanState)4, (ElravoCoreErrorCode)131086 },
			{ (ScanState)11, (ElravoCoreErrorCode)131079 },
			{ (ScanState)10, (ElravoCoreErrorCode)131077 },
			{ (ScanState)6, (ElravoCoreErrorCode)131093 },
			{ (ScanState)25, (ElravoCoreErrorCode)131084 },
			{ (ScanState)24, (ElravoCoreErrorCode)131083 },
			{ ScanState.ScanImageUpdate, (ElravoCoreErrorCode)131085 },
			{ (ScanState)17, ElravoCoreErrorCode.ENGINE_SCAN_PLUGIN_DISCOVERY_ERROR },
			{ (ScanState)14, (ElravoCoreErrorCode)131081 },
			{ (ScanState)18, (ElravoCoreErrorCode)131112 },
			{ (ScanState)16, (ElravoCoreErrorCode)131096 },
			{ (ScanState)9, ElravoCoreErrorCode.ENGINE_SCAN_ADF_SCANRESCANPAGE },
			{ (ScanState)49, (ElravoCoreErrorCode)131269 }
		};

		/// <summary>
		/// Passed as the FunctionCode whenever an exception is converted to ElravoCoreException.
		/// </summary>
		private const uint function_code = 131072;

		/// <summary>
		/// Set by SetDeviceInfo. GetScanCapabilities, StartScan and CheckDocumentExistence call
		/// into it directly, so SetDeviceInfo has to have run before any of them.
		/// </summary>
		private ScanService scanService = null;

		/// <summary>
		/// Shared by Abort and the finally block of StartScan, which both write cancelRequest under
		/// it.
		/// </summary>
		private object lockobj = new object();
		/// <summary>
		/// Replaced by each StartScan and set to null when that scan ends, so this field tracks one
		/// scan at a time.
		/// </summary>
		private ScanResultCallbackImpl scanResultCallbackImpl = null;
		private ScanPageProgressCallbackImpl scanPageProgressCallbackImpl = null;
		private ContinuousScanRemainingWaitTimeCallBackImpl continuousScanRemainingWaitTimeCallBackImpl = null;
		/// <summary>
		/// Set by Abort and cleared in StartScan's finally block. StartScan checks it just before
		/// starting the service, so an Abort made while no scan is running stays set and makes the
		/// next StartScan end as cancelled without starting the service.
		/// </summary>
		private bool cancelRequest = false;
		private bool disposed = false;

		public ADKScan()
		{
		}

		/// <summary>
		/// Any failure, including a null service, reaches the caller as an ElravoCoreException; on
		/// success the method returns true. capability may be null and is handed to the converter
		/// as it is.
		/// </summary>
		public virtual bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, ScanCapability capability = null)
		{
			LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_START, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(deviceInfocap)).Wait();

			Norvirex.AppDevKit.Common.DeviceInfo deviceInfo = null;

			try
			{
				//DeviceInfo
				ElravoDeviceInfoCapabilityToADKDeviceInfo deviceInfocv = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfocap);
				deviceInfo = deviceInfocv.GetDeviceInfo();

				//ScanCapability
				ElravoScanCapabilityToADKScanCapabilities scanCapabilityConverter = new ElravoScanCapabilityToADKScanCapabilities(capability);
				ScanCapabilities scanCapabilities = scanCapabilityConverter.GetScanCapabilities();

				scanService = ScanService.CreateBasicScanService(deviceInfo, scanCapabilities);
				BasicScanServiceManager.ChangeInterfacePlugin(scanService, true);

				if (scanService == null)
				{
					LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(scanService)).Wait();
					throw new ElravoCoreException(ElravoCoreErrorCode.ENGINE_SCAN_PLUGIN_DISCOVERY_ERROR);
				}
			}
			catch (Exception ex)
			{
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(ex, scanService)).Wait();
				// Both the null-service exception above and any conversion failure reach this
				// point and are rethrown as ElravoCoreException.
				throw ElravoCoreException.ConvertToElravoCoreException(ex, (FunctionCode)function_code, 0, 0);
			}

			LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(true)).Wait();
			return true;
		}

		/// <summary>
		/// The blocking library call runs inside Task.Run. A non-success state becomes an app code
		/// through ConvertFromADKScanErrorCodeToElravoErrorCode, with the library's detail text.
		/// That exception surfaces at the await and passes through the catch, which converts it
		/// again with function_code.
		/// </summary>
		public virtual async Task<ScanCapability> GetScanCapabilities()
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_START, $"", LogOutput.TypeDebug);

			ScanCapabilities adkCapability = null;
			ScanCapability elravoScanCapability = null;

			try
			{
				await Task.Run(() =>
				{

					ScanServiceResult result = scanService.GetScanCapabilities(out adkCapability);
					if (result.State != ScanState.ACEngSuccess)
					{
						LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(result)).Wait();
						throw new ElravoCoreException(result.Detail, ConvertFromADKScanErrorCodeToElravoErrorCode(result.State));
					}

					//Scan
					ADKScanCapabilitiesToElravoScanCapability scanCapability = new ADKScanCapabilitiesToElravoScanCapability(adkCapability);
					elravoScanCapability = scanCapability.GetElravoScanCapability();

				});
			}
			catch (Exception ex)
			{
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(ex, scanService)).Wait();
				throw ElravoCoreException.ConvertToElravoCoreException(ex, (FunctionCode)function_code, 0, 0);
			}

			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(elravoScanCapability));
			return elravoScanCapability;
		}

		/// <summary>
		/// Table lookup with a fallback. For example, (ScanState)9 yields
		/// ENGINE_SCAN_ADF_SCANRESCANPAGE, and (ScanState)7 and (ScanState)8 both yield 131076.
		/// </summary>
		private ElravoCoreErrorCode ConvertFromADKScanErrorCodeToElravoErrorCode(ScanState state)
		{
			ElravoCoreErrorCode code = 0;

			if (scanErrorDic.ContainsKey(state))
			{
				code = scanErrorDic[state];
			}

			return code;
		}

		/// <summary>
		/// Failures while building the ticket are not thrown: they come back in the result with
		/// State Error, and no delegate is called. Failures after that point are sent to
		/// statusCallback as a final status and then thrown. The returned object is the one the
		/// callback object fills, so its image list and final status come from
		/// ScanResultCallbackImpl.
		/// </summary>
		public async Task<ADKScanResult> StartScan(ScanProviderParam param, Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback, Action<ADKScanPageProgress> pageProgressCallback,
			Action<ushort> waitTimeCallback)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_START, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(param));

			// The constructor hands out the result object it will fill, so status and image paths
			// written by later callbacks show up in adkScanResult.
			scanResultCallbackImpl = new ScanResultCallbackImpl(statusCallback, progressCallback, out ADKScanResult adkScanResult);

			// This InProgress status is sent to statusCallback before the service starts. If
			// starting throws, the same object is reused as the error status.
			ADKScanStatus adkScanStatus = new ADKScanStatus
			{
				State = BaseFuncState.InProgress,
				ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ACENGSCAN_SCAN_COMPLETE),
			};
			adkScanResult.ADKScanStatus = adkScanStatus;

			scanPageProgressCallbackImpl = new ScanPageProgressCallbackImpl(pageProgressCallback);

			continuousScanRemainingWaitTimeCallBackImpl = new ContinuousScanRemainingWaitTimeCallBackImpl(waitTimeCallback);

			ScanTicketEx scanTicketEx = null;
			try
			{
				//Scan
				ScanFuncToScanADK scan = new ScanFuncToScanADK(param);
				scanTicketEx = scan.GetScanTicketEx();
			}
			catch (Exception ex)
			{
				adkScanResult.State = BaseFuncState.Error;
				ADKScanStatus scanstatus = new ADKScanStatus
				{
					State = BaseFuncState.Error,
					ErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, (FunctionCode)function_code, 0, 0)),
				};
				adkScanResult.ADKScanStatus = scanstatus;

				scanResultCallbackImpl.Dispose();
				scanResultCallbackImpl = null;
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.STEP_END, $"End by Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(ex, scanstatus, adkScanResult)).Wait();

				return adkScanResult;
			}

			try
			{
				// lastFlag is false here, so noticeFlag stays set and later device callbacks still
				// reach the caller.
				scanResultCallbackImpl.CallStatusCallback(adkScanStatus);
				if (cancelRequest)
				{
					// When Abort ran first, the service is never started. Instead, a final
					// cancelled status goes out through the callback object.
					adkScanStatus = scanResultCallbackImpl.CallCancelCallback();
				}
				else
				{
					// The end of the scan is not taken from this await. The method goes on to wait
					// until the callback object has received a final status.
					await scanService.Start(scanTicketEx, scanResultCallbackImpl, scanPageProgressCallbackImpl, continuousScanRemainingWaitTimeCallBackImpl,
										null).ConfigureAwait(false);

					await Task.Run(() => //非同期で確認
					{
						// Blocks on a ManualResetEventSlim that only a status sent with lastFlag
						// true sets, which is why it runs on the thread pool.
						scanResultCallbackImpl.StatusCallbackWait();
					});
				}
			}
			catch (Exception ex)
			{
				ElravoCoreException gfwex = ElravoCoreException.ConvertToElravoCoreException(ex, (FunctionCode)function_code, 0, 0);
				adkScanStatus.ErrorInfo = new ElravoErrorInfo(gfwex, description: ex.Message);
				adkScanStatus.State = BaseFuncState.Error;
				// This is sent as final. If a final status has already gone out, noticeFlag makes
				// the callback object drop this one.
				scanResultCallbackImpl.CallStatusCallback(adkScanStatus, true);
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(gfwex, adkScanStatus, scanService)).Wait();
				throw gfwex;
			}
			finally
			{
				// Runs on every path after the ticket is built, so the callback object is disposed
				// and the cancel flag reset after completion, failure or cancel. Device callbacks
				// that arrive after this are ignored because disposedCallback is set.
				lock (lockobj)
				{
					scanResultCallbackImpl.Dispose();
					scanResultCallbackImpl = null;
					cancelRequest = false;
				}
			}

			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(adkScanResult, cancelRequest));
			return adkScanResult;
		}

		/// <summary>
		/// Can be called from another thread while StartScan waits. Before SetDeviceInfo has
		/// created a service, only the flag is set; force is passed straight to the service.
		/// </summary>
		public void Abort(bool force = false)
		{
			LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_START, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(lockobj, scanService)).Wait();

			lock (lockobj)
			{
				cancelRequest = true;

				if (scanService != null)
				{
					scanService.Abort(force);
				}
			}

			LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(lockobj, scanService)).Wait();
		}

		/// <summary>
		/// Any non-success state from the service becomes ENGINE_SCAN_ADF_SCANRESCANPAGE, whichever
		/// state was returned. GetScanCapabilities, by contrast, maps the state through
		/// scanErrorDic.
		/// </summary>
		public async Task<ADKScanAdfState> CheckDocumentExistence(Elravo.Common.Descriptor.Element.ScanPaperSource source)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_START, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(source));

			// This conversion runs before Task.Run, so an exception here is not passed through the
			// ElravoCoreException conversion in the catch below.
			Norvirex.AppDevKit.Scan.ScanPaperSource adkSource = ScanPaperSourceElementConverter.Convert(source);
			ADKScanAdfState adkResult = ADKScanAdfState.ADF_STATE_NOPAPER;

			return await Task.Run<ADKScanAdfState>(() =>
			{
				try
				{
					ScanAdfState adkAdfState = default(ScanAdfState);
					ScanServiceResult result = scanService.CheckDocumentExist(adkSource, out adkAdfState);

					if (result.State != ScanState.ACEngSuccess)
					{
						LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(result)).Wait();
						throw new ElravoCoreException(ElravoCoreErrorCode.ENGINE_SCAN_ADF_SCANRESCANPAGE);
					}

					adfStateConvertDictionary.TryGetValue(adkAdfState, out adkResult);
				}
				catch (Exception ex)
				{
					LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(ex, scanService)).Wait();
					throw ElravoCoreException.ConvertToElravoCoreException(ex, (FunctionCode)function_code, 0, 0);
				}

				LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROC_END, $"", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(adkResult)).Wait();
				return adkResult;
			});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			disposed = true;
		}

		private class ScanPageProgressCallbackImpl : DisposableBase, ScanPageProgressCallback
		{
			private Action<ADKScanPageProgress> pageProgressCallback = null;

			public ScanPageProgressCallbackImpl(Action<ADKScanPageProgress> pageProgressCallback)
			{
				this.pageProgressCallback = pageProgressCallback;
			}

			public void ScanPageProgressCallback(ScanServiceResult result, int Progress, int PageIndex)
			{
			}
		}

		/// <summary>
		/// Forwards each remaining wait time to the caller's delegate, which may be null.
		/// </summary>
		private class ContinuousScanRemainingWaitTimeCallBackImpl : DisposableBase, ContinuousScanRemainingWaitTimeCallBack
		{
			private Action<ushort> waitTimeCallback = null;

			public ContinuousScanRemainingWaitTimeCallBackImpl(Action<ushort> waitTimeCallback)
			{
				this.waitTimeCallback = waitTimeCallback;
			}

			public void ContinuousScanRemainingWaitTimeCallBack(ushort remainingWaitTime)
			{
				waitTimeCallback?.Invoke(remainingWaitTime);
			}
		}

		/// <summary>
		/// Receives the device's result callbacks for one scan. sem serializes calls to the
		/// caller's delegates, noticeFlag lets exactly one final status through, and mre wakes
		/// StartScan once that status has been sent.
		/// </summary>
		private class ScanResultCallbackImpl : DisposableBase, ScanResultCallback
		{
			private Action<ADKScanStatus> statusCallback = null;
			private Action<ADKScanProgress> progressCallback = null;
			private ADKScanResult adkScanResult = null;

			/// <summary>
			/// Keyed by PageIndex so the final path list is in page order, whatever order pages
			/// arrive in. Dictionary.Add throws if the same index is reported twice.
			/// </summary>
			private Dictionary<int, FileInfo> scannedImageList = null;
			private ManualResetEventSlim mre = new ManualResetEventSlim(false);
			private SemaphoreSlim sem = new SemaphoreSlim(1);

			private bool disposedCallback = false;
			private bool noticeFlag = true;

			public ScanResultCallbackImpl(Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback, out ADKScanResult _adkScanResult)
			{
				this.statusCallback = statusCallback;
				this.progressCallback = progressCallback;

				this.adkScanResult = new ADKScanResult();
				adkScanResult.imagePathList = new List<string>();
				_adkScanResult = this.adkScanResult;

				scannedImageList = new Dictionary<int, FileInfo>();
			}

			public void ScanResultCallback(ScanServiceResult result, ScannedImage image)
			{
				// Each page update adds one entry, and Count reports the pages received so far.
				// For example, pages arriving with indexes 2 then 1 report Count 1 and then 2.
				if (result.State == ScanState.ScanImageUpdate)
				{
					scannedImageList.Add(image.PageIndex, image.ImagePath);
					ADKScanProgress adkScanProgress = new ADKScanProgress
					{
						ImagePath = image.ImagePath.FullName,
						PageIndex = image.PageIndex,
						Count = scannedImageList != null ? scannedImageList.Count() : 0
					};

					CallProgressCallback(adkScanProgress);
				}
				else
				{

					ADKScanStatus adkScanStatus = new ADKScanStatus
					{
						Detail = result.Detail,
						State = BaseFuncState.Error
					};

					// On success the final callback may or may not carry a last image. The status
					// becomes Complete, and push-scan information is converted only when the
					// device supplied it.
					if (result.State == ScanState.ACEngSuccess)
					{
						if (image != null)
						{
							scannedImageList.Add(image.PageIndex, image.ImagePath);
							ADKScanProgress adkScanProgress = new ADKScanProgress
							{
								ImagePath = image.ImagePath.FullName,
								PageIndex = image.PageIndex,
								Count = scannedImageList != null ? scannedImageList.Count() : 0
							};

							CallProgressCallback(adkScanProgress);
						}

						adkScanStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ACENGSCAN_SCAN_COMPLETE, description: result.Detail);
						adkScanStatus.State = BaseFuncState.Complete;

						if (result.PushScanInformation != null)
						{
							adkScanStatus.PushScanInformation = new ADKPushScanInfoToElravoPushScanInfo(result.PushScanInformation).GetElravoPushScanInfo();
						}

						// Example: pages stored under indexes 3, 1 and 2 give the paths in the
						// order 1, 2, 3.
						var list = scannedImageList.OrderBy(s => s.Key).Select(s => s.Value.FullName);
						adkScanResult.imagePathList = list.ToList();

						CallStatusCallback(adkScanStatus, true);
					}
					else
					{
						// The app code comes from scanErrorDic. Pages received before the failure
						// are still returned in page order.
						ElravoCoreErrorCode errCode = 0;

						if (scanErrorDic.ContainsKey(result.State))
						{
							errCode = scanErrorDic[result.State];
						}

						adkScanStatus.ErrorInfo = new ElravoErrorInfo(errCode);

						var list = scannedImageList.OrderBy(s => s.Key).Select(s => s.Value.FullName);
						if (list != null)
						{
							adkScanResult.imagePathList = list.ToList();
						}

						CallStatusCallback(adkScanStatus, true);
					}
				}
			}

			/// <summary>
			/// Dropped after disposal or after the final status. progressCallback is invoked
			/// without a null check, so StartScan needs a non-null delegate once pages arrive.
			/// </summary>
			public void CallProgressCallback(ADKScanProgress adkScanProgress)
			{
				if (disposedCallback)
				{
					return;
				}

				sem.Wait();
				if (noticeFlag)
				{
					progressCallback(adkScanProgress);
				}
				sem.Release();
			}

			public void StatusCallbackWait()
			{
				mre.Wait();
			}

			/// <summary>
			/// Drops the call after disposal. Each call holds sem, so status and progress from
			/// different threads never run the caller's delegates at the same time.
			/// </summary>
			public void CallStatusCallback(ADKScanStatus adkScanStatus, bool lastFlag = false)
			{
				if (disposedCallback)
				{
					return;
				}

				bool releaseWaiter = false;
				sem.Wait();
				try
				{
				if (noticeFlag)
				{
					statusCallback(adkScanStatus);
					if (lastFlag)
					{
						adkScanResult.ADKScanStatus = adkScanStatus;
						adkScanResult.State = adkScanStatus.State;

						// Clearing noticeFlag inside the semaphore makes the first final status
						// the only one delivered. Any later status or progress call is then
						// dropped, so a late device callback after an error or cancel cannot
						// overwrite the result. StatusCallbackWait is woken after the semaphore,
						// since StartScan disposes it once woken.
						releaseWaiter = true;
						noticeFlag = false;
					}
				}
				}
				finally
				{
					sem.Release();
				}
				if (releaseWaiter)
				{
					mre.Set();
				}
			}

			/// <summary>
			/// Writes the cancelled status into the result first. CallStatusCallback then records
			/// it as final too, provided no final status has gone out yet.
			/// </summary>
			public ADKScanStatus CallCancelCallback()
			{
				ADKScanStatus status = new ADKScanStatus
				{
					State = BaseFuncState.Error,
					ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ENGINE_SCAN_ADF_SCANCANCELLED)
				};
				adkScanResult.ADKScanStatus = status;

				CallStatusCallback(status, true);

				return status;
			}

			/// <summary>
			/// The wait handle and semaphore are disposed only when disposing is true. Both paths
			/// set disposedCallback, which makes later callback calls return at once.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposedCallback)
				{
					return;
				}

				if (disposing)
				{
					if (mre != null)
					{
						mre.Dispose();
					}

					if (sem != null)
					{
						sem.Dispose();
					}
				}

				disposedCallback = true;
			}
		}
	}
}
