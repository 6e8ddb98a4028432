/*
 * Builds the DataControlServiceResult values that report failures, either with a fixed state and
 * message or derived from an exception or a device-check status. Each property getter creates a
 * new instance on every call, so a caller that changes one result does not affect another. The
 * exception-based factories share a helper that records the exception's stack trace and message,
 * and each factory then sets the state.
 */
using System;
using System.Diagnostics;

using Norvirex.DataControl;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.DataControl
{
    internal class DataControlServiceErrorManagerImplementADKCore
    {
        /// <summary>
        /// Codes compared against BrSerioIOException.getErrorCode() in CreateSerioErrorResult.
        /// </summary>
        private const int StatusCodeBadRequest = 400;
        private const int StatusCodeUnauthorized = 401;
        private const int StatusCodeServiceTemporarilyUnavailable = 503;

        internal static DataControlServiceResult CancelResult
        {
            get
            {
                return new DataControlServiceResult(DataControlState.ErrorCancel, "cancelled.");
            }
        }

        internal static DataControlServiceResult UnavailableResult
        {
            get
            {
                return new DataControlServiceResult(DataControlState.ErrorNotSupportDevice, "The device's DataControl function is not available.");
            }
        }

        internal static DataControlServiceResult OtherTaskRunningResult
        {
            get
            {
                return new DataControlServiceResult(DataControlState.ErrorOthers, "Other task is running.");
            }
        }

        /// <summary>
        /// Shares its state with UnavailableResult; only the detail text differs.
        /// </summary>
        internal static DataControlServiceResult NotSupportDeviceResult
        {
            get
            {
                return new DataControlServiceResult(DataControlState.ErrorNotSupportDevice, "DataControl is not supported or unavailable on the device.");
            }
        }



        /// <summary>
        /// Maps the exception's error code to a state: 400 gives ErrorBadRequest, 401 gives
        /// ErrorAuthenticationFailure, 503 gives ErrorDeviceIsBusy and -10 gives ErrorNoSession.
        /// Any other code, for example 500, falls through to ErrorConnectionFailure.
        /// </summary>
        internal static DataControlServiceResult CreateSerioErrorResult(BrSerioIOException serioException)
        {
            DataControlServiceResult res = CreateErrorResultWithoutValidState(serioException);
            int code = serioException.getErrorCode();
            if (code == StatusCodeBadRequest)
            {
                res.State = DataControlState.ErrorBadRequest;
            }
            else if (code == StatusCodeUnauthorized)
            {
                res.State = DataControlState.ErrorAuthenticationFailure;
            }
            else if (code == StatusCodeServiceTemporarilyUnavailable)
            {
                res.State = DataControlState.ErrorDeviceIsBusy;
            }
            else if (code == -10)
            {
                res.State = DataControlState.ErrorNoSession;
            }
            else
            {
                res.State = DataControlState.ErrorConnectionFailure;
            }

            return res;
        }

        internal static DataControlServiceResult CreateOtherErrorResult(Exception exception)
        {
            DataControlServiceResult res = CreateErrorResultWithoutValidState(exception);
            res.State = DataControlState.ErrorOthers;

            return res;
        }

        /// <summary>
        /// Every exception passed here is reported as a connection failure, whatever its type.
        /// </summary>
        internal static DataControlServiceResult CreateMIBErrorResult(Exception exception)
        {
            DataControlServiceResult res = CreateErrorResultWithoutValidState(exception);
            res.State = DataControlState.ErrorConnectionFailure;

            return res;
        }

        /// <summary>
        /// Leaves State unset, so every caller must assign a state before returning the result.
        /// </summary>
        private static DataControlServiceResult CreateErrorResultWithoutValidState(Exception exception)
        {
            DataControlServiceResult res = new DataControlServiceResult();
            res.ErrorLocation = new StackTrace(exception);
            res.Detail = exception.Message;

            return res;
        }


        internal static DataControlServiceResult CreateNotSupportFileTypeResult(FileType fileType)
        {
            // The unsupported file type is named in the detail text through its ToString value.
            return new DataControlServiceResult(DataControlState.ErrorNotSupportFileType, "not supported FileType: " + fileType.ToString());
        }

        /// <summary>
        /// Only DeviceNotFound and UnexpectedFailure set State and Detail. Any other status returns
        /// the result exactly as the parameterless constructor leaves it.
        /// </summary>
        internal static DataControlServiceResult CreateErrorDeviceConnectionCheckResult(DeviceConnectionChecker.DeviceValidationStatus deviceStatus)
        {
            DataControlServiceResult res = new DataControlServiceResult();
            if (deviceStatus == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
            {
                res.State = DataControlState.ErrorDeviceIsNotFound;
                res.Detail = "Specified device could not be found.";
            }
            else if (deviceStatus == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
            {
                res.State = DataControlState.ErrorSystemInterfaceAccessFailure;
                res.Detail = "System interface could not be accessed. Please check if it would correctly work.";
            }

            return res;
        }
    }
}
