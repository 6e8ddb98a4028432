/*
 * Bridges the device's ADK data-control service to the Elravo API. It reads capabilities, opens
 * and closes sessions, and runs five asynchronous jobs: the received-fax list, fax image download,
 * the fax read-state update, the personal dial list and the group dial list. SetDeviceInfo must
 * run first, because it resolves and creates the service wrapper that every other member calls.
 * Each Start method builds a private callback object that owns the result it returns, reports
 * PROCESSING, and awaits the wrapper while the service feeds progress and completion into that
 * object. Abort sets a shared cancel flag and silences whichever callback objects are live, and
 * each job disposes its callback and clears the flag when it ends. Each callback object serializes
 * notifications with a one-slot semaphore, and a notice flag keeps it from reporting anything
 * after a cancel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.DataControl;
using Elravo.ADK.Connector;
using Elravo.Common;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Converter;
using ElravoCommon = Elravo.Common.Descriptor.Element;

// ReSharper disable once CheckNamespace
namespace Elravo.ADK
{
    /// <summary>
    /// One instance can run all five jobs. The callback fields below are non-null only while their
    /// job is between callback creation and cleanup, which lets Abort reach a running job.
    /// </summary>
    public class ADKDataControl : IADKDataControl
    {
	    /// <summary>
	    /// Passed with majorCode to ConvertToElravoCoreException, so unexpected exceptions in the
	    /// Start methods and in fax-image conversion map to data-control error codes.
	    /// </summary>
	    private static readonly FunctionCode functionCode = FunctionCode.DATACONTROL;
	    private static readonly MajorCode majorCode = MajorCode.NONE;
        /// <summary>
        /// Guards the read of cancelRequest in CheckCancel.
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// Assigned only by SetDeviceInfo. Before that call it is null, so
        /// GetDataControlCapabilites, the Start methods, the sessions, the symbol getters and Abort
        /// all depend on SetDeviceInfo having run.
        /// </summary>
        private IADKDataControlServiceWrapper dataControlServiceWrapper;
		/// <summary>
		/// Set by Abort and tested by CheckCancel just before a job calls the service. Every Start
		/// method resets it on exit. An Abort issued while no job runs therefore cancels only the
		/// next job started.
		/// </summary>
		private bool cancelRequest;
		/// <summary>
		/// The ADK device description converted from the Elravo capability; CreateService receives
		/// it.
		/// </summary>
		private DeviceInfo deviceInfo;
		/// <summary>
		/// Holds the running received-fax-list callback so Abort can stop it. The same pattern
		/// applies to the four fields that follow, one per job type.
		/// </summary>
		private GetReceivedFaxListCallbackImpl dataControlGetReceivedFaxListCallbackImpl;
		private GetFaxImageCallbackImpl dataControlGetFaxImageCallbackImpl;
		private SetFaxReadStateCallbackImpl dataControlSetFaxReadStateCallbackImpl;
		private GetPersonalDialListCallbackImpl dataControlGetPersonalDialListCallbackImpl;
		private GetGroupDialListCallbackImpl dataControlGetGroupDialListCallbackImpl;

		/// <summary>
		/// Synchronous capability query. A null service result throws DATACONTROL_UNKNOWN. A
		/// non-success state throws with the service detail and an error code mapped from the
		/// state. On success the ADK capabilities are converted into the out value and the service
		/// result is returned in Elravo form.
		/// </summary>
		public ElravoDataControlServiceResult GetDataControlCapabilites(out DataControlCapability elravoDataControlCapability)
		{
			// The async log write is blocked on with Wait because this method itself is
			// synchronous; Abort and SetDeviceInfo do the same.
			LogOutput.GetInstance().WriteAsync(LogOutput.Event.IN).Wait();

			DataControlCapabilities dataControlCapabilities;
			var serviceResult = this.dataControlServiceWrapper.GetDataControlCapabilities(out dataControlCapabilities);

			elravoDataControlCapability = null;
			if (serviceResult != null)
			{
				// Any state other than DATACONTROL_SUCCESS counts as failure here, including a
				// processing state.
				if (serviceResult.State != Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_SUCCESS)
				{
					LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { serviceResult }).Wait();
					throw new ElravoCoreException(serviceResult.Detail, DataControlStateExtent.ConvertToElravoCoreErrorCode(serviceResult.State));
				}
			}
			else
			{
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { serviceResult }).Wait();
				throw new ElravoCoreException(ElravoCoreErrorCode.DATACONTROL_UNKNOWN);
			}
			// Reached only after a successful non-null result, so the ADK capabilities are read
			// only when the service reported success.
			var adkDataControlCapabilitiesToElravoDataControlCapabilities = new ADKDataControlCapabilitiesToElravoDataControlCapabilities(dataControlCapabilities);
			elravoDataControlCapability = adkDataControlCapabilitiesToElravoDataControlCapabilities.GetElravoDataControlCapability();
			// The helper throws APP_PARAM_ERROR for null, but serviceResult is known to be
			// non-null at this point.
			var elravoDataControlServiceResult = DataControlServiceResultToElravoDataControlServiceResult(serviceResult);

			LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { elravoDataControlServiceResult }).Wait();
			return elravoDataControlServiceResult;
		}

		/// <summary>
		/// Throws only when a callback argument is null. After that, exceptions raised while the
		/// job runs are caught and turned into an ERROR status on the callback object. The method
		/// then returns the result object that callback filled, whose state tells success, cancel
		/// or error.
		/// </summary>
		public async Task<ADKDataControlGetReceivedFaxListResult> StartGetReceivedFaxList(Action<ADKDataControlStatus> statusCallback, Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.IN).ConfigureAwait(false);
			if (statusCallback == null || faxRxInfoListCallback == null)
			{
				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT).ConfigureAwait(false);
				throw new ElravoCoreException(ElravoCoreErrorCode.APP_PARAM_ERROR);
			}
			// Stays null if the callback constructor fails; in that case the method returns null.
			ADKDataControlGetReceivedFaxListResult adkDataControlGetReceivedFaxListResult = null;

            // Cleared first so the catch blocks can tell whether the callback object was created
            // before the failure.
            this.dataControlGetReceivedFaxListCallbackImpl = null;
			try
			{
				dataControlGetReceivedFaxListCallbackImpl = new GetReceivedFaxListCallbackImpl(statusCallback, faxRxInfoListCallback, out adkDataControlGetReceivedFaxListResult);

				// Checked after the callback exists. A pending Abort then lands in the cancel
				// branch with an object that can record USER_CANCELED in the result.
				this.CheckCancel();

				// Sent straight to the caller, not through the callback object, so the result
				// keeps its initial PROCESSING status.
				statusCallback(new ADKDataControlStatus(BaseFuncState.PROCESSING));
				// While this await is pending, the service reports through
				// GetReceivedFaxListCallback on the callback object, which fills the result
				// returned below.
				await this.dataControlServiceWrapper.StartGetReceivedFaxList(dataControlGetReceivedFaxListCallbackImpl).ConfigureAwait(false);

			}
			catch (OperationCanceledException ex)
			{
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.USER_CANCELED);
				ADKDataControlStatus ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlGetReceivedFaxListCallbackImpl != null)
				{
					// Writes ERROR with USER_CANCELED into the result and notifies the caller,
					// unless Abort's CallbackCancel already did so and cleared the notice flag. In
					// that case nothing further is sent.
					dataControlGetReceivedFaxListCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Cancel Operation Occurred while executing StartGetReceivedFaxList");
					dataControlGetReceivedFaxListCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				// Any other failure, such as an exception thrown by the wrapper, is mapped to an
				// Elravo error code tagged with this class's function code.
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, functionCode,
				                                                                                   majorCode));
				var ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlGetReceivedFaxListCallbackImpl != null)
				{
					dataControlGetReceivedFaxListCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Error Occurred while executing StartGetReceivedFaxList");
					dataControlGetReceivedFaxListCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			// Runs on every path that reaches here, so the semaphore is disposed. Nulling the
			// field stops a later Abort from calling into a disposed object.
			if (dataControlGetReceivedFaxListCallbackImpl != null)
			{
				dataControlGetReceivedFaxListCallbackImpl.Dispose();
				dataControlGetReceivedFaxListCallbackImpl = null;
			}

			// Clears the flag so an Abort aimed at this job does not cancel the next one.
			cancelRequest = false;
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { adkDataControlGetReceivedFaxListResult }).ConfigureAwait(false);
			return adkDataControlGetReceivedFaxListResult;
		}

		/// <summary>
		/// Needs a target, a non-empty output folder and both callbacks. The service is always
		/// asked for PDF, and GetFaxImageCallbackImpl converts each page when fileType is something
		/// else. target.OrignalData must hold the ADK FaxRxInfo, because the cast below runs inside
		/// the try block and a mismatch is reported as an error status.
		/// </summary>
		public async Task<ADKDataControlGetFaxImageResult> StartGetFaxImage(ElravoFaxRxInfo target, string outputFolder, ElravoCommon.FileType fileType, Action<ADKDataControlStatus> statusCallback, Action<ADKDataControlFaxImageProgress> faxImageProgressCallback)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.IN);

			// Only null and the exact empty string are rejected; a folder made of spaces passes
			// this check.
			if (target == null || outputFolder == null || outputFolder.Equals("") || statusCallback == null || faxImageProgressCallback == null)
			{
				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT).ConfigureAwait(false);
				throw new ElravoCoreException(ElravoCoreErrorCode.APP_PARAM_ERROR);
			}
			ADKDataControlGetFaxImageResult adkDataControlGetFaxImageResult = null;

            dataControlGetFaxImageCallbackImpl = null;
			try
			{
				// The callback object keeps outputFolder and fileType for the conversion step; the
				// service itself receives the folder separately.
				dataControlGetFaxImageCallbackImpl = new GetFaxImageCallbackImpl(statusCallback, faxImageProgressCallback, outputFolder, fileType, out adkDataControlGetFaxImageResult);

				CheckCancel();

				statusCallback(new ADKDataControlStatus(BaseFuncState.PROCESSING));
				// The service output format is fixed here. The requested fileType only decides
				// whether CallProgressCallback converts the pages afterwards.
				var adkOutputFileType = Norvirex.AppDevKit.Common.FileType.PDF;

				// The DirectoryInfo constructor can throw on a malformed path, and that failure
				// reaches the general catch below.
				await this.dataControlServiceWrapper.StartGetFaxImage((FaxRxInfo)target.OrignalData, new DirectoryInfo(outputFolder), adkOutputFileType, dataControlGetFaxImageCallbackImpl).ConfigureAwait(false);
			}
			catch (OperationCanceledException ex)
			{
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.USER_CANCELED);
				ADKDataControlStatus ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlGetFaxImageCallbackImpl != null)
				{
					dataControlGetFaxImageCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Cancel Operation Occurred while executing StartGetFaxImage");
					// StopCallback(false) clears the notice flag without sending anything, so
					// service callbacks that arrive after this error are not reported.
					dataControlGetFaxImageCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, functionCode,
																								   majorCode));
				var ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlGetFaxImageCallbackImpl != null)
				{
					dataControlGetFaxImageCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Error Occurred while executing StartGetFaxImage");
					// As in the cancel branch, the ERROR status goes out only if no cancel was
					// reported first, and the flag is then cleared.
					dataControlGetFaxImageCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			// Disposing here can also end notifications for image pages still being converted,
			// because those conversions use the same semaphore.
			if (dataControlGetFaxImageCallbackImpl != null)
			{
				dataControlGetFaxImageCallbackImpl.Dispose();
				dataControlGetFaxImageCallbackImpl = null;
			}

			cancelRequest = false;
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { adkDataControlGetFaxImageResult }).ConfigureAwait(false);
			return adkDataControlGetFaxImageResult;
		}

		/// <summary>
		/// Rejects a null or empty target list as well as null callbacks. The targets' ADK records
		/// are collected and sent to the service in one call. The service's updated records arrive
		/// through updatedFaxRxInfoListCallback and also fill the returned result.
		/// </summary>
		public async Task<ADKDataControlSetFaxReadStateResult> StartSetFaxReadState(List<ElravoFaxRxInfo> targets, Action<ADKDataControlStatus> statusCallback, Action<List<ElravoFaxRxInfo>> updatedFaxRxInfoListCallback)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.IN).ConfigureAwait(false);

			if (targets == null || targets.Count == 0 || statusCallback == null || updatedFaxRxInfoListCallback == null)
			{
				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT).ConfigureAwait(false);
				throw new ElravoCoreException(ElravoCoreErrorCode.APP_PARAM_ERROR);
			}
			ADKDataControlSetFaxReadStateResult adkDataControlSetFaxReadStateResult = null;

            this.dataControlSetFaxReadStateCallbackImpl = null;
			try
			{
				dataControlSetFaxReadStateCallbackImpl = new SetFaxReadStateCallbackImpl(statusCallback, updatedFaxRxInfoListCallback, out adkDataControlSetFaxReadStateResult);

				CheckCancel();

				statusCallback(new ADKDataControlStatus(BaseFuncState.PROCESSING));

				// Built inside the try block, so a target whose OrignalData is not an ADK
				// FaxRxInfo is reported as an error status instead of being thrown to the caller.
				var adkTargets = new List<FaxRxInfo>();

				foreach (var ATarget in targets)
				{
					adkTargets.Add((FaxRxInfo)ATarget.OrignalData);
				}
				// Targets go to the service in the caller's order, with one ADK record per input
				// entry.
				await this.dataControlServiceWrapper.StartSetFaxReadState(adkTargets, dataControlSetFaxReadStateCallbackImpl).ConfigureAwait(false);
			}
			catch (OperationCanceledException ex)
			{
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.USER_CANCELED);
				ADKDataControlStatus ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlSetFaxReadStateCallbackImpl != null)
				{
					dataControlSetFaxReadStateCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Cancel Operation Occurred while executing StartSetFaxReadState");
					dataControlSetFaxReadStateCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, functionCode,
																								   majorCode));
				var ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlSetFaxReadStateCallbackImpl != null)
				{
					dataControlSetFaxReadStateCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Error Occurred while executing StartSetFaxReadState");
					dataControlSetFaxReadStateCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			if (dataControlSetFaxReadStateCallbackImpl != null)
			{
				dataControlSetFaxReadStateCallbackImpl.Dispose();
				dataControlSetFaxReadStateCallbackImpl = null;
			}

			// Reset on every exit path that reaches here, including after cancel and error.
			cancelRequest = false;
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { adkDataControlSetFaxReadStateResult }).ConfigureAwait(false);
			return adkDataControlSetFaxReadStateResult;
		}

		/// <summary>
		/// Same job pattern as the received-fax list. The Elravo phone book type is converted to
		/// the ADK type before the call, and the converted dials reach the caller through
		/// personalDialListCallback.
		/// </summary>
		public async Task<ADKDataControlGetPersonalDialListResult> StartGetPersonalDialList(DataControlPhoneBookType bookType, Action<ADKDataControlStatus> statusCallback, Action<List<DataControlDial>> personalDialListCallback)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.IN).ConfigureAwait(false);

			if (statusCallback == null || personalDialListCallback == null)
			{
				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT).ConfigureAwait(false);
				throw new ElravoCoreException(ElravoCoreErrorCode.APP_PARAM_ERROR);
			}
			ADKDataControlGetPersonalDialListResult adkDataControlGetPersonalDialListResult = null;

            dataControlGetPersonalDialListCallbackImpl = null;
			try
			{
				dataControlGetPersonalDialListCallbackImpl = new GetPersonalDialListCallbackImpl(statusCallback, personalDialListCallback, out adkDataControlGetPersonalDialListResult);

				CheckCancel();

				statusCallback(new ADKDataControlStatus(BaseFuncState.PROCESSING));
				// If the book type conversion throws, the general catch reports it as an error
				// status, because the conversion runs inside the try block.
				await this.dataControlServiceWrapper.StartGetPersonalDialList(DataControlPhoneBookTypeConverter.Convert(bookType), dataControlGetPersonalDialListCallbackImpl).ConfigureAwait(false);

			}
			catch (OperationCanceledException ex)
			{
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.USER_CANCELED);
				ADKDataControlStatus ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlGetPersonalDialListCallbackImpl != null)
				{
					dataControlGetPersonalDialListCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Cancel Operation Occurred while executing StartGetPersonalDialList");
					dataControlGetPersonalDialListCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, functionCode,
																								   majorCode));
				var ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlGetPersonalDialListCallbackImpl != null)
				{
					dataControlGetPersonalDialListCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Error Occurred while executing StartGetPersonalDialList");
					dataControlGetPersonalDialListCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			if (dataControlGetPersonalDialListCallbackImpl != null)
			{
				dataControlGetPersonalDialListCallbackImpl.Dispose();
				dataControlGetPersonalDialListCallbackImpl = null;
			}

			cancelRequest = false;
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { adkDataControlGetPersonalDialListResult }).ConfigureAwait(false);
			return adkDataControlGetPersonalDialListResult;
		}

		/// <summary>
		/// Same pattern for group dials. Each group carries its member references, with each member
		/// converted to a full dial entry.
		/// </summary>
		public async Task<ADKDataControlGetGroupDialListResult> StartGetGroupDialList(DataControlPhoneBookType bookType, Action<ADKDataControlStatus> statusCallback, Action<List<DataControlGroupDial>> groupDialListCallback)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.IN).ConfigureAwait(false);

			if (statusCallback == null || groupDialListCallback == null)
			{
				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT).ConfigureAwait(false);
				throw new ElravoCoreException(ElravoCoreErrorCode.APP_PARAM_ERROR);
			}
			ADKDataControlGetGroupDialListResult adkDataControlGetGroupDialListResult = null;

            dataControlGetGroupDialListCallbackImpl = null;
			try
			{
				dataControlGetGroupDialListCallbackImpl = new GetGroupDialListCallbackImpl(statusCallback, groupDialListCallback, out adkDataControlGetGroupDialListResult);

				CheckCancel();

				statusCallback(new ADKDataControlStatus(BaseFuncState.PROCESSING));
				// The book type is converted the same way as for personal dials.
				await this.dataControlServiceWrapper.StartGetGroupDialList(DataControlPhoneBookTypeConverter.Convert(bookType), dataControlGetGroupDialListCallbackImpl).ConfigureAwait(false);
			}
			catch (OperationCanceledException ex)
			{
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.USER_CANCELED);
				ADKDataControlStatus ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlGetGroupDialListCallbackImpl != null)
				{
					dataControlGetGroupDialListCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Cancel Operation Occurred while executing StartGetGroupDialList");
					dataControlGetGroupDialListCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, functionCode,
																								   majorCode));
				var ADKDataControlStatus
							 = new ADKDataControlStatus(BaseFuncState.ERROR, elravoErrorInfo);
				if (dataControlGetGroupDialListCallbackImpl != null)
				{
					dataControlGetGroupDialListCallbackImpl.CallStatusCallback(ADKDataControlStatus, BaseFuncState.ERROR, true, "Error Occurred while executing StartGetGroupDialList");
					dataControlGetGroupDialListCallbackImpl.StopCallback(false);
				}

				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex, ADKDataControlStatus }).ConfigureAwait(false);
			}
			if (dataControlGetGroupDialListCallbackImpl != null)
			{
				dataControlGetGroupDialListCallbackImpl.Dispose();
				dataControlGetGroupDialListCallbackImpl = null;
			}

			// Clears a cancel that targeted this job, so the next Start call is not cancelled by
			// it.
			cancelRequest = false;

			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { adkDataControlGetGroupDialListResult }).ConfigureAwait(false);
			return adkDataControlGetGroupDialListResult;
		}

		/// <summary>
		/// Calls the wrapper synchronously; the method is async only for logging. It never throws
		/// on service failure. A null result becomes DATACONTROL_UNKNOWN with a fixed message. A
		/// non-success state gets an error code mapped from that state plus the service detail.
		/// Either way the error is returned in the result with State ERROR.
		/// </summary>
		public async Task<ADKDataControlResult> BeginSession()
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.IN).ConfigureAwait(false);

			// This status object is placed in the result and then changed in place, so the result
			// and its status always agree.
			var adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.PROCESSING);
			var adkDataControlResult = new ADKDataControlResult(adkDataControlStatus,
																BaseFuncState.PROCESSING);
			DataControlServiceResult adkResult = this.dataControlServiceWrapper.BeginSession();
			if (adkResult != null && adkResult.State == Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_SUCCESS)
			{
				adkDataControlStatus.State = BaseFuncState.SUCCESS;
				adkDataControlResult.ADKFuncStatus = adkDataControlStatus;
				adkDataControlResult.State = BaseFuncState.SUCCESS;
			}
			else
			{
				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { adkResult }).ConfigureAwait(false);

				// This local name hides the static majorCode field inside this block only.
				var majorCode = adkResult == null ? ElravoCoreErrorCode.DATACONTROL_UNKNOWN :
							 DataControlStateExtent.ConvertToElravoCoreErrorCode(adkResult.State);
				var detail = adkResult == null ? "Result from BeginSession() is null." : adkResult.Detail;
				var elravoErrorInfo = new ElravoErrorInfo(majorCode, detail);

				adkDataControlStatus.State = BaseFuncState.ERROR;
				adkDataControlStatus.ElravoErrorInfo = elravoErrorInfo;
				adkDataControlStatus.Detail = detail;
				adkDataControlResult.ADKFuncStatus = adkDataControlStatus;
				adkDataControlResult.State = BaseFuncState.ERROR;
				adkDataControlResult.Detail = detail;
			}
			return adkDataControlResult;
		}

		/// <summary>
		/// Mirrors BeginSession for closing the session, with its own fixed message for a null
		/// result.
		/// </summary>
		public async Task<ADKDataControlResult> EndSession()
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.IN).ConfigureAwait(false);

			var adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.PROCESSING);
			var adkDataControlResult = new ADKDataControlResult(adkDataControlStatus,
																BaseFuncState.PROCESSING);
			DataControlServiceResult adkResult = this.dataControlServiceWrapper.EndSession();
			if (adkResult != null && adkResult.State == Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_SUCCESS)
			{
				adkDataControlStatus.State = BaseFuncState.SUCCESS;
				adkDataControlResult.ADKFuncStatus = adkDataControlStatus;
				adkDataControlResult.State = BaseFuncState.SUCCESS;
			}
			else
			{
				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { adkResult }).ConfigureAwait(false);

				var majorCode = adkResult == null ? ElravoCoreErrorCode.DATACONTROL_UNKNOWN :
							 DataControlStateExtent.ConvertToElravoCoreErrorCode(adkResult.State);
				var detail = adkResult == null ? "Result from EndSession() is null." : adkResult.Detail;
				var elravoErrorInfo = new ElravoErrorInfo(majorCode, detail);

				adkDataControlStatus.State = BaseFuncState.ERROR;
				adkDataControlStatus.ElravoErrorInfo = elravoErrorInfo;
				adkDataControlStatus.Detail = detail;
				adkDataControlResult.ADKFuncStatus = adkDataControlStatus;
				adkDataControlResult.State = BaseFuncState.ERROR;
				adkDataControlResult.Detail = detail;
			}
			return adkDataControlResult;
		}

		/// <summary>
		/// Direct pass-through to the wrapper, which must already exist from SetDeviceInfo; the
		/// same holds for the next two getters.
		/// </summary>
		public string GetPbxSymbol()
		{
			return this.dataControlServiceWrapper.GetPbxSymbol();
		}

		public string GetPauseSymbol()
		{
			return this.dataControlServiceWrapper.GetPauseSymbol();
		}

		public int GetFaxMaxReceiveCount()
		{
			return this.dataControlServiceWrapper.GetFaxMaxReceiveCount();
		}

		/// <summary>
		/// Marks the cancel flag, then calls StopCallback with its default cancel flag on each live
		/// job callback. That sends USER_CANCELED once and silences later notifications. The
		/// wrapper is aborted only after this. Status the service reports during its abort is
		/// therefore dropped, because the notice flags are already clear.
		/// </summary>
		public void Abort()
		{
			LogOutput.GetInstance().WriteAsync(LogOutput.Event.IN).Wait();
			// If no job has reached CheckCancel yet, that check throws. Otherwise the flag stays
			// set until the running Start method resets it.
			this.cancelRequest = true;
			if (this.dataControlGetReceivedFaxListCallbackImpl != null)
			{
				this.dataControlGetReceivedFaxListCallbackImpl.StopCallback();
			}

			if (this.dataControlGetFaxImageCallbackImpl != null)
			{
				this.dataControlGetFaxImageCallbackImpl.StopCallback();
			}

			if (this.dataControlSetFaxReadStateCallbackImpl != null)
			{
				this.dataControlSetFaxReadStateCallbackImpl.StopCallback();
			}

			if (this.dataControlGetPersonalDialListCallbackImpl != null)
			{
				this.dataControlGetPersonalDialListCallbackImpl.StopCallback();
			}

			if (this.dataControlGetGroupDialListCallbackImpl != null)
			{
				this.dataControlGetGroupDialListCallbackImpl.StopCallback();
			}

			// Runs even when no job is active, so a wrapper without a service would fail here.
			this.dataControlServiceWrapper.Abort();
			LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT).Wait();
		}

		/// <summary>
		/// Resolves the wrapper from the RDI container on each call and throws DATACONTROL_UNKNOWN
		/// if none is registered. It then converts the Elravo capability to an ADK device info and
		/// creates the service. It returns true whenever it does not throw.
		/// </summary>
		public bool SetDeviceInfo(DeviceInfoCapability deviceInfoCap)
		{
			this.dataControlServiceWrapper = RDI.Resolve<IADKDataControlServiceWrapper>();
			if (this.dataControlServiceWrapper == null)
			{
				LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, new { dataControlServiceWrapper }).Wait();
				throw new ElravoCoreException(ElravoCoreErrorCode.DATACONTROL_UNKNOWN);
			}

			var converter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCap);
			this.deviceInfo = converter.GetDeviceInfo();

			this.dataControlServiceWrapper.CreateService(deviceInfo);

			return true;
		}

		/// <summary>
		/// The OperationCanceledException thrown here is caught by each Start method's first catch
		/// block and reported as USER_CANCELED.
		/// </summary>
		private void CheckCancel()
		{
			lock (this.lockObj)
			{
				if (this.cancelRequest)
				{
					throw new OperationCanceledException();
				}
			}
		}

		/// <summary>
		/// Receives the service's received-fax-list callbacks and turns them into Elravo statuses
		/// and fax entries for the caller. It owns the result object the Start method returns.
		/// Every notification runs under the one-slot semaphore, and once noticeFlag is false,
		/// notifications and result updates are skipped.
		/// </summary>
		private class GetReceivedFaxListCallbackImpl : GetReceivedFaxListCallback, IDisposable
	    {
		    private readonly Action<ADKDataControlStatus> statusCallback;
		    private readonly Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback;
		    private readonly ADKDataControlGetReceivedFaxListResult adkDataControlGetReceivedFaxListResult;

		    /// <summary>
		    /// The initial count of 1 makes this a mutex across service threads and the Start
		    /// method's catch blocks; Dispose releases it.
		    /// </summary>
		    private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
		    /// <summary>
		    /// Shared with the result as its ADKFuncStatus. CallStatusCallback edits it in place,
		    /// and CallbackCancel swaps in a new object.
		    /// </summary>
		    private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.PROCESSING, null);
		    /// <summary>
		    /// The same list instance is in the result and is handed to the caller's list callback,
		    /// so both see the same entries.
		    /// </summary>
		    private readonly List<ElravoFaxRxInfo> faxRxInfoList = new List<ElravoFaxRxInfo>();

		    private bool noticeFlag = true;

            public GetReceivedFaxListCallbackImpl(Action<ADKDataControlStatus> statusCallback, Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback, out ADKDataControlGetReceivedFaxListResult adkDataControlGetReceivedFaxListResult)
		    {
			    this.statusCallback = statusCallback;
			    this.faxRxInfoListCallback = faxRxInfoListCallback;
			    
			    // The result is built from the shared status and list, and the out parameter hands
			    // that same object back. The Start method therefore returns whatever the callbacks
			    // write into it.
			    this.adkDataControlGetReceivedFaxListResult = new ADKDataControlGetReceivedFaxListResult(adkDataControlStatus, faxRxInfoList,
			                                                                    BaseFuncState.PROCESSING);

			    adkDataControlGetReceivedFaxListResult = this.adkDataControlGetReceivedFaxListResult;
		    }

		    public void StopCallback(bool cancelFlag = true)
		    {
			    if (cancelFlag)
			    {
				    CallbackCancel(ElravoCoreErrorCode.USER_CANCELED);
			    }
			    else
			    {
				    this.sem.Wait();
				    this.noticeFlag = true;
				    this.sem.Release();
			    }
		    }

		    /// <summary>
		    /// SUCCESS converts and delivers the list, then sends a SUCCESS status. PROCESSING
		    /// sends a PROCESSING status and ignores any list. Every other state stays ERROR, with
		    /// an error code mapped from that state. For example, PROCESSING, then SUCCESS with two
		    /// records, gives the caller a PROCESSING status, a two-item list and then a SUCCESS
		    /// status.
		    /// </summary>
		    public void GetReceivedFaxListCallback(DataControlServiceResult result, List<FaxRxInfo> faxLists)
		    {
			    var adkDataControlStateState = BaseFuncState.ERROR;
			    var lastCallback = false;
			    switch (result.State)
			    {
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_SUCCESS:
					    // The list is delivered before the status, so the caller already holds it
					    // when SUCCESS arrives.
					    this.CallCompleteCallback(faxLists);

					    adkDataControlStateState = BaseFuncState.SUCCESS;
					    lastCallback = true;
					    break;
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_PROCESSING:
					    adkDataControlStateState = BaseFuncState.PROCESSING;
					    lastCallback = false;
					    break;
			    }
			    // Built for every state, so even a SUCCESS status carries error info holding the
			    // mapped code and the service detail.
			    var errorCode = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);
				var ADKDataControlStatus = new ADKDataControlStatus(adkDataControlStateState, new ElravoErrorInfo(errorCode, result.Detail));
				this.CallStatusCallback(ADKDataControlStatus, adkDataControlStateState, lastCallback, result.Detail);
		    }

		    /// <summary>
		    /// Converts each ADK record and appends it to the shared list, then passes that list to
		    /// the caller. An empty input still invokes the callback, with an empty list. A second
		    /// SUCCESS would append to the entries already present.
		    /// </summary>
		    private void CallCompleteCallback(List<FaxRxInfo> faxLists)
		    {
			    this.sem.Wait();

			    if (noticeFlag)
			    {
				    foreach (var faxRxInfo in faxLists)
				    {
					    var adkFaxRxInfoToElravoFaxRxInfo = new ADKFaxRxInfoToElravoFaxRxInfo(faxRxInfo);
						faxRxInfoList.Add(adkFaxRxInfoToElravoFaxRxInfo.GetElravoFaxRxInfo());
				    }
					faxRxInfoListCallback(faxRxInfoList);
			    }

			    this.sem.Release();
		    }
            
		    /// <summary>
		    /// Under the semaphore, copies state, error info and detail into the result's status.
		    /// It then sets state and detail on the passed status before giving it to the caller.
		    /// Only the result's status changes here; the result's own State changes only in
		    /// CallbackCancel.
		    /// </summary>
		    public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
		    {
			    this.sem.Wait();

			    if (noticeFlag)
			    {
					this.adkDataControlGetReceivedFaxListResult.ADKFuncStatus.State = state;
					this.adkDataControlGetReceivedFaxListResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
					this.adkDataControlGetReceivedFaxListResult.ADKFuncStatus.Detail = detail;

				    adkDataControlStatus.State = state;
				    adkDataControlStatus.Detail = detail;
				    this.statusCallback(adkDataControlStatus);
			    }
			    this.sem.Release();
		    }
            
		    /// <summary>
		    /// Acts once. The first call while notices are on sends an ERROR status with the given
		    /// code, replaces the result's status with that status, sets the result State to ERROR
		    /// and clears noticeFlag. Later calls find the flag clear and do nothing.
		    /// </summary>
		    public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.USER_CANCELED)
		    {
				this.sem.Wait();

				if (noticeFlag)
				{
					var cancelADKDataControlStatus
								 = new ADKDataControlStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode));
					this.statusCallback(cancelADKDataControlStatus);

					this.adkDataControlGetReceivedFaxListResult.ADKFuncStatus = cancelADKDataControlStatus;
					this.adkDataControlGetReceivedFaxListResult.State = BaseFuncState.ERROR;

					this.noticeFlag = false;
				}

				this.sem.Release();
		    }

			/// <summary>
			/// Releases only the semaphore; calls to Wait after this throw ObjectDisposedException.
			/// </summary>
			public void Dispose()
			{
				this.sem.Dispose();
			}
		}

		/// <summary>
		/// Receives fax image pages from the service, adds one entry per page to the result and
		/// reports per-page progress. When a non-PDF type was requested, it converts each delivered
		/// PDF page into that type. Notifications share the semaphore and noticeFlag rules of the
		/// other callback classes.
		/// </summary>
		private class GetFaxImageCallbackImpl : GetFaxImageCallback, IDisposable
	    {
		    private readonly Action<ADKDataControlStatus> statusCallback;
		    private readonly Action<ADKDataControlFaxImageProgress> faxImageProgressCallback;
		    /// <summary>
		    /// Used only for the conversion output; the service already wrote its PDF into the
		    /// folder given to StartGetFaxImage.
		    /// </summary>
		    private readonly string outputFolder;
			private readonly ElravoCommon.FileType outputFileType;
		    private readonly ADKDataControlGetFaxImageResult adkDataControlGetFaxImageResult;

		    private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
		    private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.PROCESSING, null);
		    /// <summary>
		    /// Shared with the result, and it receives one entry per page. In the conversion path
		    /// it receives one entry per conversion result.
		    /// </summary>
		    private readonly List<ElravoDataControlReceivedFaxImage> faxImageList = new List<ElravoDataControlReceivedFaxImage>();

		    private bool noticeFlag = true;

		    public GetFaxImageCallbackImpl(Action<ADKDataControlStatus> statusCallback,
		                                   Action<ADKDataControlFaxImageProgress> faxImageProgressCallback, string outputFolder,
		                                   ElravoCommon.FileType outputFileType, out ADKDataControlGetFaxImageResult adkGetFaxImageResult)
		    {
			    this.statusCallback = statusCallback;
			    this.faxImageProgressCallback = faxImageProgressCallback;
			    this.outputFolder = outputFolder;
			    this.outputFileType = outputFileType;
			    
			    this.adkDataControlGetFaxImageResult = new ADKDataControlGetFaxImageResult(adkDataControlStatus, faxImageList, BaseFuncState.PROCESSING);
			    adkGetFaxImageResult = adkDataControlGetFaxImageResult;
		    }

		    public void Dispose()
		    {
				this.sem.Dispose();
		    }

		    /// <summary>
		    /// PROCESSING hands the page to CallProgressCallback and returns without any status.
		    /// SUCCESS handles an optional last page and then sends a final SUCCESS status. Every
		    /// other state sends a final ERROR status with the mapped code. For example, a
		    /// three-page fax reported as PROCESSING, PROCESSING, then SUCCESS with the third image
		    /// adds three entries and sends one status.
		    /// </summary>
		    public void GetFaxImageCallback(DataControlServiceResult result, ReceivedFaxImage image)
		    {
				var adkDataControlStateState = BaseFuncState.ERROR;
				switch (result.State)
			    {
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_SUCCESS:
						// The final SUCCESS may arrive without a page, in which case only the
						// status is sent.
						if (image != null)
						{
							this.CallProgressCallback(image);
						}

						adkDataControlStateState = BaseFuncState.SUCCESS;
						break;
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_PROCESSING:
					    this.CallProgressCallback(image);
					    // No status is sent for intermediate pages; the caller learns of them only
					    // through the progress callback.
					    return;
			    }

				var errorCode = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);
				var ADKDataControlStatus = new ADKDataControlStatus(adkDataControlStateState, new ElravoErrorInfo(errorCode, result.Detail));
				this.CallStatusCallback(ADKDataControlStatus, adkDataControlStateState, true, result.Detail);
		    }

		    /// <summary>
		    /// A true argument reports USER_CANCELED through CallbackCancel. A false argument only
		    /// clears noticeFlag, so later pages and statuses are dropped silently.
		    /// </summary>
		    public void StopCallback(bool cancelFlag = true)
		    {
			    if (cancelFlag)
			    {
				    CallbackCancel(ElravoCoreErrorCode.USER_CANCELED);
			    }
			    else
			    {
				    this.sem.Wait();
				    this.noticeFlag = false;
				    this.sem.Release();
			    }
		    }

		    /// <summary>
		    /// Holds the semaphore from the start until its finally block, across the conversion
		    /// await. A CallStatusCallback that follows blocks in Wait until the page is fully
		    /// handled, so the final status comes after the last page's progress.
		    /// </summary>
		    private async void CallProgressCallback(ReceivedFaxImage image)
		    {
			    sem.Wait();

			    try
			    {
			    if (noticeFlag)
			    {
					// The service output is already PDF, so the delivered file is recorded as it
					// is and nothing is converted.
					if (this.outputFileType.Equals(ElravoCommon.FileType.PDF))
				    {
					    var elravoDataControlReceivedFaxImage = CreateElravoDataControlReceivedImage(image);
					    // Progress carries the ADK page index and the total page count of the fax
					    // the page belongs to.
					    var progress = new ADKDataControlFaxImageProgress(image.PageIndex, image.OriginalData.TotalPageCounts, elravoDataControlReceivedFaxImage);

					    this.faxImageList.Add(elravoDataControlReceivedFaxImage);

					    this.faxImageProgressCallback(progress);
				    }
				    else
				    {
					    // Converts the service's file into outputFileType inside outputFolder,
					    // with directory creation enabled.
					    ImageConverter converter = new ImageConverter();
						InputFileInfo inputFileInfo = (InputFileInfo.CreateBuilder()
													  .SetFilePath(image.ImagePath.FullName)).Build();
						ImageFormatConvertParam imageFormatConvertParam = (ImageFormatConvertParam.CreateBuilder()
																		   .SetOutputDirectory(this.outputFolder)
																		   .SetAutoCreateDirectry(true)
																		   .SetOutputFileType(this.outputFileType)
																		   .AddInputFiles(inputFileInfo)).Build();

						// The lambda runs for each conversion result. Each entry takes its path
						// and its page number from convertResult, while the progress record keeps
						// the ADK page index and page total.
						await converter.Convert(imageFormatConvertParam, convertResult =>
						{
							var converter1 = new ADKFaxRxInfoToElravoFaxRxInfo(image.OriginalData);
							var elravoDataControlReceivedFaxImage
								  = CreateElravoDataControlReceivedImage(convertResult.FilePath, convertResult.CurPage, converter1.GetElravoFaxRxInfo());
							var progress = new ADKDataControlFaxImageProgress(image.PageIndex, image.OriginalData.TotalPageCounts, elravoDataControlReceivedFaxImage);

							this.faxImageList.Add(elravoDataControlReceivedFaxImage);

							this.faxImageProgressCallback(progress);
						}, false).ConfigureAwait(false);
						// The service's source file is deleted only after conversion completes and
						// only in this path. If the conversion throws, control skips to the catch
						// and the source file remains.
						File.Delete(image.ImagePath.FullName);
				    }
			    }
			    }
			    catch (Exception ex)
			    {
				    var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, functionCode, majorCode));
				    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, new { ex }).ConfigureAwait(false);
			    }
			    finally
			    {
				    // Releases the semaphore on every path, which keeps a waiting
				    // CallStatusCallback from blocking for good.
				    sem.Release();
			    }
		    }
            
		    /// <summary>
		    /// Updates the result's status from the values already held in the passed status, then
		    /// sets state and detail on that status before invoking the caller. This runs only
		    /// while notices are on.
		    /// </summary>
		    public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
		    {
			    this.sem.Wait();

			    if (noticeFlag)
			    {
					this.adkDataControlGetFaxImageResult.ADKFuncStatus.Detail = adkDataControlStatus.Detail;
					this.adkDataControlGetFaxImageResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
					this.adkDataControlGetFaxImageResult.ADKFuncStatus.State = adkDataControlStatus.State;

				    adkDataControlStatus.State = state;
				    adkDataControlStatus.Detail = detail;

				    this.statusCallback(adkDataControlStatus);
			    }
			    this.sem.Release();
		    }
            
		    /// <summary>
		    /// Same one-time cancel behavior as in the received-fax-list callback: one ERROR
		    /// status, the result marked ERROR, and notices switched off.
		    /// </summary>
		    public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.USER_CANCELED)
		    {
				this.sem.Wait();

				if (noticeFlag)
				{
					var cancelAdkDataControlStatus
								 = new ADKDataControlStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode));
					this.statusCallback(cancelAdkDataControlStatus);

					this.adkDataControlGetFaxImageResult.ADKFuncStatus = cancelAdkDataControlStatus;
					this.adkDataControlGetFaxImageResult.State = BaseFuncState.ERROR;

					this.noticeFlag = false;
				}

				this.sem.Release();
		    }

		    /// <summary>
		    /// Builds an entry for a converted file from the converter's output path, its page
		    /// number and an already converted Elravo fax record.
		    /// </summary>
		    private ElravoDataControlReceivedFaxImage CreateElravoDataControlReceivedImage(string filePath, int pageIndex, ElravoFaxRxInfo originalData)
		    {
				var result = new ElravoDataControlReceivedFaxImage
				{
					PageIndex = pageIndex,
					ImagePath = filePath,
					OriginalData = originalData
				};
				return result;
		    }

		    /// <summary>
		    /// Builds an entry for a PDF page as delivered: the ADK page index, the image path as
		    /// text and the ADK fax record converted to the Elravo type.
		    /// </summary>
		    private ElravoDataControlReceivedFaxImage CreateElravoDataControlReceivedImage(ReceivedFaxImage adkDataControlReceivedFaximage)
		    {
				var elravoFaxRxInfo = new ADKFaxRxInfoToElravoFaxRxInfo(adkDataControlReceivedFaximage.OriginalData);
				var result = new ElravoDataControlReceivedFaxImage
				{
					PageIndex = adkDataControlReceivedFaximage.PageIndex,
					ImagePath = adkDataControlReceivedFaximage.ImagePath.ToString(),
					OriginalData = elravoFaxRxInfo.GetElravoFaxRxInfo()
				};
				return result;
		    }
		}

		/// <summary>
		/// Receives the service's read-state callbacks. On success it delivers the updated fax
		/// records, converted to Elravo form, to the caller and into the result. Its semaphore,
		/// noticeFlag and one-time cancel rules match the other callback classes.
		/// </summary>
		private class SetFaxReadStateCallbackImpl : SetFaxReadStateCallback, IDisposable
	    {
		    private readonly Action<ADKDataControlStatus> statusCallback;
		    private readonly Action<List<ElravoFaxRxInfo>> updatedFaxInfoListCallback;
		    private readonly ADKDataControlSetFaxReadStateResult adkDataControlSetFaxReadStateResult;

		    private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
		    private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.PROCESSING, null);
		    /// <summary>
		    /// Shared with the result and with updatedFaxInfoListCallback, so the returned result
		    /// lists the updated records.
		    /// </summary>
		    private readonly List<ElravoFaxRxInfo> updatedFaxRxInfoList = new List<ElravoFaxRxInfo>();

		    private bool noticeFlag = true;
            
		    public SetFaxReadStateCallbackImpl(Action<ADKDataControlStatus> statusCallback,
		                              Action<List<ElravoFaxRxInfo>> updatedFaxInfoListCallback, out ADKDataControlSetFaxReadStateResult adkDataControlSetFaxReadStateResult)
		    {
			    this.statusCallback = statusCallback;
			    this.updatedFaxInfoListCallback = updatedFaxInfoListCallback;
			    this.adkDataControlSetFaxReadStateResult = new ADKDataControlSetFaxReadStateResult(adkDataControlStatus, updatedFaxRxInfoList, Elravo.Functions.BaseFunc.BaseFuncState.PROCESSING);
			    adkDataControlSetFaxReadStateResult = this.adkDataControlSetFaxReadStateResult;
		    }

		    public void Dispose()
		    {
				this.sem.Dispose();
		    }

		    /// <summary>
		    /// SUCCESS delivers the updated records and then a SUCCESS status. PROCESSING sends a
		    /// PROCESSING status. Any other state sends ERROR with the mapped code, and no list is
		    /// delivered in that case.
		    /// </summary>
		    public void SetFaxReadStateCallback(DataControlServiceResult result, List<FaxRxInfo> updatedFaxRxInfoList)
		    {
				var adkDataControlStateState = BaseFuncState.ERROR;
				var lastCallback = false;

				switch (result.State)
			    {
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_SUCCESS:
					    this.CallCompleteCallback(updatedFaxRxInfoList);

					    adkDataControlStateState = BaseFuncState.SUCCESS;
					    lastCallback = true;
					    break;
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_PROCESSING:
					    adkDataControlStateState = BaseFuncState.PROCESSING;
					    lastCallback = false;
					    break;
			    }
				var errorCode = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);
				var ADKDataControlStatus = new ADKDataControlStatus(adkDataControlStateState, new ElravoErrorInfo(errorCode, result.Detail));
				this.CallStatusCallback(ADKDataControlStatus, adkDataControlStateState, lastCallback, result.Detail);
		    }

		    /// <summary>
		    /// A true argument reports USER_CANCELED once. A false argument only clears noticeFlag,
		    /// so nothing more reaches the caller.
		    /// </summary>
		    public void StopCallback(bool cancelFlag = true)
		    {
			    if (cancelFlag)
			    {
				    CallbackCancel(ElravoCoreErrorCode.USER_CANCELED);
			    }
			    else
			    {
				    this.sem.Wait();
				    this.noticeFlag = false;
				    this.sem.Release();
			    }
		    }

		    /// <summary>
		    /// Appends each converted record to the shared list and then calls the caller's
		    /// callback, even when the service returned no records.
		    /// </summary>
		    private void CallCompleteCallback(List<FaxRxInfo> updatedFaxRxList)
		    {
				this.sem.Wait();

			    if (noticeFlag)
			    {
					foreach (var updateRxInfo in updatedFaxRxList)
					{
						var adkFaxRxInfoToElravoFaxRxInfo = new ADKFaxRxInfoToElravoFaxRxInfo(updateRxInfo);
					    updatedFaxRxInfoList.Add(adkFaxRxInfoToElravoFaxRxInfo.GetElravoFaxRxInfo());
					}
					this.updatedFaxInfoListCallback(updatedFaxRxInfoList);
			    }

			    this.sem.Release();
		    }

		    /// <summary>
		    /// Writes state, error info and detail into the result's status under the semaphore
		    /// before notifying the caller. The result's top-level State is left unchanged here.
		    /// </summary>
		    public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
		    {
			    this.sem.Wait();

			    if (noticeFlag)
			    {
					this.adkDataControlSetFaxReadStateResult.ADKFuncStatus.State = state;
					this.adkDataControlSetFaxReadStateResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
					this.adkDataControlSetFaxReadStateResult.ADKFuncStatus.Detail = detail;

				    adkDataControlStatus.State = state;
				    adkDataControlStatus.Detail = detail;
				    this.statusCallback(adkDataControlStatus);
			    }
			    this.sem.Release();
		    }
            
		    /// <summary>
		    /// Only the first call while notices are on sends the cancel status and marks the
		    /// result ERROR.
		    /// </summary>
		    public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.USER_CANCELED)
		    {
				this.sem.Wait();

				if (noticeFlag)
				{
					var cancelAdkDataControlStatus
								 = new ADKDataControlStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode));
					this.statusCallback(cancelAdkDataControlStatus);

					this.adkDataControlSetFaxReadStateResult.ADKFuncStatus = cancelAdkDataControlStatus;
					this.adkDataControlSetFaxReadStateResult.State = BaseFuncState.ERROR;


					this.noticeFlag = false;
				}

				this.sem.Release();
		    }
	    }

		/// <summary>
		/// Receives personal dial entries from the service, converts each to a DataControlDial, and
		/// delivers them to the caller and into the result. It follows the same semaphore,
		/// noticeFlag and one-time cancel rules as the other callback classes.
		/// </summary>
		private class GetPersonalDialListCallbackImpl : GetPersonalDialListCallback, IDisposable
	    {
		    private readonly Action<ADKDataControlStatus> statusCallback;
		    private readonly Action<List<DataControlDial>> personalDialListCallback;
		    private readonly ADKDataControlGetPersonalDialListResult adkDataControlGetPersonalDialListResult;

		    private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
		    private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.PROCESSING, null);
		    /// <summary>
		    /// Shared with the result and passed to personalDialListCallback, so both refer to the
		    /// same converted entries.
		    /// </summary>
		    private readonly List<DataControlDial> personalDialList = new List<DataControlDial>();
		    
		    private bool noticeFlag = true;

		    public GetPersonalDialListCallbackImpl(Action<ADKDataControlStatus> statusCallback,
		                                           Action<List<DataControlDial>> personalDialListCallback, out ADKDataControlGetPersonalDialListResult adkDataControlGetPersonalDialListResult)
		    {
			    this.statusCallback = statusCallback;
			    this.personalDialListCallback = personalDialListCallback;
			    this.adkDataControlGetPersonalDialListResult = new ADKDataControlGetPersonalDialListResult(adkDataControlStatus, personalDialList,
			                                                                    BaseFuncState.PROCESSING);
			    adkDataControlGetPersonalDialListResult = this.adkDataControlGetPersonalDialListResult;
		    }

		    public void Dispose()
		    {
				this.sem.Dispose();
		    }

		    /// <summary>
		    /// SUCCESS converts and delivers the entries, then sends SUCCESS. PROCESSING sends a
		    /// PROCESSING status. Any other state sends ERROR with the mapped code and delivers no
		    /// list.
		    /// </summary>
		    public void GetPersonalDialListCallback(DataControlServiceResult result, List<Dial> personalDialList)
		    {
				var adkDataControlStateState = BaseFuncState.ERROR;
				var lastCallback = false;

				switch (result.State)
			    {
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_SUCCESS:
					    this.CallCompleteCallback(personalDialList);

					    adkDataControlStateState = BaseFuncState.SUCCESS;
					    lastCallback = true;
					    break;
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_PROCESSING:
					    adkDataControlStateState = BaseFuncState.PROCESSING;
					    lastCallback = false;
					    break;
			    }
				var errorCode = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);
				var ADKDataControlStatus = new ADKDataControlStatus(adkDataControlStateState, new ElravoErrorInfo(errorCode, result.Detail));
				this.CallStatusCallback(ADKDataControlStatus, adkDataControlStateState, lastCallback, result.Detail);
		    }

		    public void StopCallback(bool cancelFlag = true)
		    {
			    if (cancelFlag)
			    {
				    CallbackCancel(ElravoCoreErrorCode.USER_CANCELED);
			    }
			    else
			    {
				    this.sem.Wait();
				    this.noticeFlag = false;
				    this.sem.Release();
			    }
		    }

		    /// <summary>
		    /// The parameter hides the field of the same name, so this. selects the shared Elravo
		    /// list while the bare name is the ADK input.
		    /// </summary>
		    private void CallCompleteCallback(List<Dial> personalDialList)
		    {
			    this.sem.Wait();

				if (noticeFlag)
				{
					foreach (var personalDial in personalDialList)
					{
						this.personalDialList.Add(CreateElravoDataControlDial(personalDial));
					}
					this.personalDialListCallback(this.personalDialList);
			    }
			    this.sem.Release();
		    }
            
		    /// <summary>
		    /// Copies state, error info and detail into the result's status, then passes the
		    /// updated status to the caller, only while notices are on.
		    /// </summary>
		    public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
		    {
			    this.sem.Wait();

			    if (noticeFlag)
			    {
					this.adkDataControlGetPersonalDialListResult.ADKFuncStatus.State = state;
					this.adkDataControlGetPersonalDialListResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
					this.adkDataControlGetPersonalDialListResult.ADKFuncStatus.Detail = detail;

				    adkDataControlStatus.State = state;
				    adkDataControlStatus.Detail = detail;
				    this.statusCallback(adkDataControlStatus);
			    }
			    this.sem.Release();
		    }
            
		    /// <summary>
		    /// Sends USER_CANCELED, or the given code, at most once, and marks the result ERROR.
		    /// </summary>
		    public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.USER_CANCELED)
		    {
				this.sem.Wait();

				if (noticeFlag)
				{
					var cancelAdkDataControlStatus
								 = new ADKDataControlStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode));
					this.statusCallback(cancelAdkDataControlStatus);

					this.adkDataControlGetPersonalDialListResult.ADKFuncStatus = cancelAdkDataControlStatus;
					this.adkDataControlGetPersonalDialListResult.State = BaseFuncState.ERROR;

					this.noticeFlag = false;
				}

				this.sem.Release();
		    }

		    /// <summary>
		    /// Each null text field becomes an empty string, so a built dial never holds null for
		    /// name, phonic name, either dial number or mail address. The mail address goes through
		    /// SetMainAddress. Address type and phone book are mapped by their converters.
		    /// </summary>
		    private DataControlDial CreateElravoDataControlDial(Dial adkDial)
		    {
				var builder = DataControlDial.CreateBuilder();
				builder.SetName(adkDial.Name ?? "");
				builder.SetPhonicName(adkDial.PhonicName ?? "");
				builder.SetDialNumber1(adkDial.DialNumber1 ?? "");
				builder.SetDialNumber2(adkDial.DialNumber2 ?? "");
				builder.SetMainAddress(adkDial.MailAddress ?? "");
				builder.SetAddressType(DataControlDialAddressTypeConverter.Convert(adkDial.AddressType));
				builder.SetPhoneBook(DataControlPhoneBookTypeConverter.Convert(adkDial.PhoneBook));

				return builder.Build();
		    }
		}

		/// <summary>
		/// Receives group dial entries and converts each group, including its member references and
		/// their dials. It delivers them to the caller and into the result under the same
		/// semaphore, noticeFlag and cancel rules as the other callback classes.
		/// </summary>
		private class GetGroupDialListCallbackImpl : GetGroupDialListCallback, IDisposable
	    {
			private  readonly Action<ADKDataControlStatus> statusCallback;
			private readonly Action<List<DataControlGroupDial>> groupDialListCallback;
			private readonly ADKDataControlGetGroupDialListResult adkDataControlGetGroupDialListResult;

			private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
			private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.PROCESSING, null);
			/// <summary>
			/// Shared with the result and with groupDialListCallback, so both see the converted
			/// groups.
			/// </summary>
			private readonly List<DataControlGroupDial> groupDialList = new List<DataControlGroupDial>();

		    private bool noticeFlag = true;

		    public GetGroupDialListCallbackImpl(Action<ADKDataControlStatus> statusCallback,
		                                        Action<List<DataControlGroupDial>> groupDialListCallback, out ADKDataControlGetGroupDialListResult adkDataControlGetGroupDialListResult)
		    {
			    this.statusCallback = statusCallback;
			    this.groupDialListCallback = groupDialListCallback;
			    this.adkDataControlGetGroupDialListResult = new ADKDataControlGetGroupDialListResult(adkDataControlStatus, groupDialList,
			                                                                    BaseFuncState.PROCESSING);
			    adkDataControlGetGroupDialListResult = this.adkDataControlGetGroupDialListResult;
		    }

		    public void Dispose()
		    {
				this.sem.Dispose();
		    }

		    /// <summary>
		    /// A true argument reports USER_CANCELED once. A false argument only clears noticeFlag.
		    /// </summary>
		    public void StopCallback(bool cancelFlag = true)
		    {
			    if (cancelFlag)
			    {
				    CallbackCancel(ElravoCoreErrorCode.USER_CANCELED);
			    }
			    else
			    {
				    this.sem.Wait();
				    this.noticeFlag = false;
				    this.sem.Release();
			    }
		    }

		    /// <summary>
		    /// SUCCESS converts and delivers the groups, then sends SUCCESS. PROCESSING sends a
		    /// PROCESSING status. Any other state sends ERROR with the mapped code and delivers no
		    /// groups.
		    /// </summary>
		    public void GetGroupDialListCallback(DataControlServiceResult result, List<GroupDial> groupDialList)
		    {
				var adkDataControlStateState = BaseFuncState.ERROR;
				var lastCallback = false;
				switch (result.State)
			    {
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_SUCCESS:
					    this.CallCompleteCallback(groupDialList);

					    adkDataControlStateState = BaseFuncState.SUCCESS;
					    lastCallback = true;
					    break;
				    case Norvirex.AppDevKit.DataControl.DataControlState.DATACONTROL_PROCESSING:
					    adkDataControlStateState = BaseFuncState.PROCESSING;
					    lastCallback = false;
					    break;
			    }
				var errorCode = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);
				var ADKDataControlStatus = new ADKDataControlStatus(adkDataControlStateState, new ElravoErrorInfo(errorCode, result.Detail));
				this.CallStatusCallback(ADKDataControlStatus, adkDataControlStateState, lastCallback, result.Detail);
		    }

		    /// <summary>
		    /// The parameter hides the field, so this.groupDialList is the shared Elravo list and
		    /// the bare name is the ADK input.
		    /// </summary>
		    private void CallCompleteCallback(List<GroupDial> groupDialList)
		    {
			    this.sem.Wait();

			    if (noticeFlag)
			    {
				    foreach (var groupDial in groupDialList)
				    {
					    this.groupDialList.Add(CreateElravoDataControlGroupDial(groupDial));
				    }
					this.groupDialListCallback(this.groupDialList);
			    }

			    this.sem.Release();
		    }
            
		    /// <summary>
		    /// Updates the result's status and then notifies the caller, only while notices are on.
		    /// </summary>
		    public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
		    {
			    this.sem.Wait();

			    if (noticeFlag)
			    {
					this.adkDataControlGetGroupDialListResult.ADKFuncStatus.State = state;
					this.adkDataControlGetGroupDialListResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
					this.adkDataControlGetGroupDialListResult.ADKFuncStatus.Detail = detail;

					adkDataControlStatus.State = state;
				    adkDataControlStatus.Detail = detail;
				    this.statusCallback(adkDataControlStatus);
			    }
			    this.sem.Release();
		    }
            
		    /// <summary>
		    /// Acts only on the first call while notices are on.
		    /// </summary>
		    public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.USER_CANCELED)
		    {
				this.sem.Wait();

				if (noticeFlag)
				{
					var cancelAdkDataControlStatus
								 = new ADKDataControlStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode));
					this.statusCallback(cancelAdkDataControlStatus);

					this.adkDataControlGetGroupDialListResult.ADKFuncStatus = cancelAdkDataControlStatus;
					this.adkDataControlGetGroupDialListResult.State = BaseFuncState.ERROR;

					this.noticeFlag = false;
				}

				this.sem.Release();
		    }

		    /// <summary>
		    /// Name and phonic name follow the null-to-empty rule. Each member reference is
		    /// converted in order and added to the builder's list, so a group with three references
		    /// yields three converted references. The phone book is then mapped.
		    /// </summary>
		    private DataControlGroupDial CreateElravoDataControlGroupDial(GroupDial adkGroupDial)
		    {
				var builder = DataControlGroupDial.CreateBuilder();
				builder.SetName(adkGroupDial.Name ?? "");
				builder.SetPhonicName(adkGroupDial.PhonicName ?? "");

				foreach (var personalDialReference in adkGroupDial.PersonalDialReferences)
				{
					builder.PersonalDialReferencesList.Add(CreateElravoDataControlPersonalDialReference(personalDialReference));
				}

				builder.SetPhoneBook(DataControlPhoneBookTypeConverter.Convert(adkGroupDial.PhoneBook));
				return builder.Build();
		    }

		    /// <summary>
		    /// Converts the referenced member's full dial and maps which of its dial numbers the
		    /// group uses.
		    /// </summary>
		    private DataControlPersonalDialReference CreateElravoDataControlPersonalDialReference(GroupDial.PersonalDialReference adkPersonDialReference)
		    {
				var builder = DataControlPersonalDialReference.CreateBuilder();

				builder.SetPersonalDial(CreateElravoDataControlDial(adkPersonDialReference.PersonalDial));
				builder.SetDialNumberTarget(DataControlAddressReferenceConverter.Convert(adkPersonDialReference.DialNumberTarget));

				return builder.Build();
		    }

		    /// <summary>
		    /// Applies the same null-to-empty and converter rules as the personal-dial conversion,
		    /// so a member inside a group matches a personal dial entry field for field.
		    /// </summary>
		    private DataControlDial CreateElravoDataControlDial(Dial adkDial)
		    {
				var builder = DataControlDial.CreateBuilder();
				builder.SetName(adkDial.Name ?? "");
				builder.SetPhonicName(adkDial.PhonicName ?? "");
				builder.SetDialNumber1(adkDial.DialNumber1 ?? "");
				builder.SetDialNumber2(adkDial.DialNumber2 ?? "");
				builder.SetMainAddress(adkDial.MailAddress ?? "");
				builder.SetAddressType(DataControlDialAddressTypeConverter.Convert(adkDial.AddressType));
				builder.SetPhoneBook(DataControlPhoneBookTypeConverter.Convert(adkDial.PhoneBook));

				return builder.Build();
		    }
	    }

		/// <summary>
		/// Throws APP_PARAM_ERROR for a null result. Otherwise it maps the ADK state to the Elravo
		/// state and copies the detail text.
		/// </summary>
		public static ElravoDataControlServiceResult DataControlServiceResultToElravoDataControlServiceResult(DataControlServiceResult result)
		{
			if (result == null)
				throw new ElravoCoreException(ElravoCoreErrorCode.APP_PARAM_ERROR);

			return new ElravoDataControlServiceResult { State = DataControlStateExtent.ConvertToElravoDataControlState(result.State), Detail = result.Detail };
		}
    }
}
