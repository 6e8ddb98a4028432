/*
 * Translates ADK data-control states into Elravo error codes and Elravo state values through two
 * lookup tables, and wraps one DataControlService instance behind IADKDataControlServiceWrapper.
 * The wrapper holds a single service built by CreateService, and every other member forwards to
 * it, so CreateService must run before any other call. The Start…Async methods await the library's
 * start call and hand the caller's callback over untouched. In both conversions, a state without a
 * table entry falls back to an Unexpected value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.DataControl;

namespace Elravo.ADK
{
    /// <summary>
    /// Extension methods over DataControlState. Each looks the state up in its table and
    /// substitutes an Unexpected value when there is no entry, so an unmapped state never causes an
    /// exception here.
    /// </summary>
    static class DataControlStateExtent
    {
        /// <summary>
        /// Looks the state up in dataControlErrorDic. For example, BusyError yields DeviceIsBusy
        /// and Timeout yields DeviceTimeoutFailure, while any state with no entry yields
        /// ElravoCoreErrorCode.Unexpected.
        /// </summary>
        internal static ElravoCoreErrorCode ConvertToElravoCoreErrorCode(this DataControlState dataControlState)
        {
            if (!dataControlErrorDic.TryGetValue(dataControlState, out ElravoCoreErrorCode errorCode))
                errorCode = ElravoCoreErrorCode.Unexpected;
            return errorCode;
        }

        /// <summary>
        /// Looks the state up in dataControlStateDic, which is not the same table as the error
        /// lookup. For example, FaxRxInfoListAccessImageTransformError gives Unexpected here but
        /// AdkDataFaxImageTransformError from ConvertToElravoCoreErrorCode.
        /// </summary>
        internal static Functions.ADK.ElravoDataControlState ConvertToElravoDataControlState(this DataControlState dataControlState)
        {
            if (!dataControlStateDic.TryGetValue(dataControlState, out Functions.ADK.ElravoDataControlState state))
                state = Functions.ADK.ElravoDataControlState.Unexpected;
            return state;
        }

        /// <summary>
        /// The table behind ConvertToElravoCoreErrorCode. Keys must be unique, because a duplicate
        /// key in this initializer throws when the type is first initialized. The field is internal
        /// and not readonly, so code elsewhere in the assembly can change the results of every
        /// later conversion.
        /// </summary>
        internal static Dictionary<DataControlState, ElravoCoreErrorCode> dataControlErrorDic = new Dictionary<DataControlState, ElravoCoreErrorCode>()
        {
            {DataControlState.FaxRxInfoListAccessInvalidParameter        ,  ElravoCoreErrorCode.AdkLibreryInternalParameterError  }, 
            {DataControlState.FaxRxInfoListAccessServerBusy              ,  ElravoCoreErrorCode.AdkDataFaxServerBusy      }, 
            {DataControlState.FaxRxInfoListAccessTargetNotFound          ,  ElravoCoreErrorCode.AdkDataFaxUnexpected  }, 
            {DataControlState.FaxRxInfoListAccessAccessingFileError      ,  ElravoCoreErrorCode.AdkDataFaxInvalidState }, 
            {DataControlState.FaxRxInfoListAccessIoFileError             ,  ElravoCoreErrorCode.AdkDataFaxNow  }, 
            {DataControlState.FaxRxInfoListAccessNotFound                ,  ElravoCoreErrorCode.AdkDataFaxTargetNotFound  }, 
            {DataControlState.FaxRxInfoListAccessNotEnoughMemory         ,  ElravoCoreErrorCode.AdkDataFaxParamError   }, 
            {DataControlState.FaxRxInfoListAccessFileFormatError         ,  ElravoCoreErrorCode.AdkDataFaxFileFormatError  },  
            {DataControlState.FaxRxInfoListAccessCodecOpenError          ,  ElravoCoreErrorCode.AdkDataFaxCodecOpenError   }, 
            {DataControlState.FaxRxInfoListAccessImageTransformError     ,  ElravoCoreErrorCode.AdkDataFaxImageTransformError  }, 
            {DataControlState.FaxRxInfoListAccessServerError             ,  ElravoCoreErrorCode.AdkDataFaxServerError  }, 
            {DataControlState.PersonalDialAccessingDeviceFileErrorError ,  ElravoCoreErrorCode.AdkDataPersonalDialAccessFailure },
            {DataControlState.GroupDialAccessingDeviceFileErrorError ,  ElravoCoreErrorCode.AdkDevieAccessErrorFailure },
            {DataControlState.AuthenticationFailure      ,   ElravoCoreErrorCode.AdkAuthUserAuthFailure }, 
            {DataControlState.BusyError      ,   ElravoCoreErrorCode.DeviceIsBusy },
            {DataControlState.Timeout                    ,   ElravoCoreErrorCode.DeviceTimeoutFailure}
        };

        /// <summary>
        /// The table behind ConvertToElravoDataControlState. Several library states collapse onto
        /// one Elravo state: both the PersonalDial and the GroupDial device-file errors become
        /// AccessingDeviceFileError, so this value alone cannot tell them apart.
        /// </summary>
        private static readonly Dictionary<DataControlState, Functions.ADK.ElravoDataControlState> dataControlStateDic = new Dictionary<DataControlState, Functions.ADK.ElravoDataControlState>()
        {
                { DataControlState.FaxRxInfoListAccessInvalidParameter , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessInvalidParameter },
                { DataControlState.FaxRxInfoListAccessServerBusy , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessServerBusy},
                { DataControlState.FaxRxInfoListAccessTargetNotFound , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessTargetNotFound},
                { DataControlState.FaxRxInfoListAccessAccessingFileError , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessAccessingFileError },
                { DataControlState.FaxRxInfoListAccessIoFileError , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessIoFileError},
                { DataControlState.FaxRxInfoListAccessNotFound , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessNotFound},
                { DataControlState.FaxRxInfoListAccessNotEnoughMemory , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessNotEnoughMemory},
                { DataControlState.FaxRxInfoListAccessFileFormatError , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessFileFormatError},
                { DataControlState.FaxRxInfoListAccessCodecOpenError , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessCodecOpenError},
                { DataControlState.FaxRxInfoListAccessImageTransformError , Functions.ADK.ElravoDataControlState.Unexpected},
                { DataControlState.FaxRxInfoListAccessServerError , Functions.ADK.ElravoDataControlState.FaxRxInfoListAccessServerError},
                { DataControlState.PersonalDialAccessingDeviceFileErrorError , Functions.ADK.ElravoDataControlState.AccessingDeviceFileError},
                { DataControlState.GroupDialAccessingDeviceFileErrorError , Functions.ADK.ElravoDataControlState.AccessingDeviceFileError},
                { DataControlState.AuthenticationFailure , Functions.ADK.ElravoDataControlState.AuthenticationFailure},
                { DataControlState.BusyError , Functions.ADK.ElravoDataControlState.Busy},
                { DataControlState.Timeout , Functions.ADK.ElravoDataControlState.Timeout}
        };
    }

    /// <summary>
    /// A thin adapter whose only state is the service field. It adds no locking and no ordering
    /// checks, so calling BeginSession before requests and EndSession afterwards is up to the
    /// caller and the library.
    /// </summary>
    public class ADKDataControlServiceWrapper : IADKDataControlServiceWrapper
    {
        /// <summary>
        /// Stays null until CreateService runs. Every other member dereferences this field, so
        /// calling any of them first throws NullReferenceException.
        /// </summary>
        private DataControlService dataControlService;

        public void Abort()
        {
            dataControlService.Abort();
        }

        /// <summary>
        /// Builds a library service for the given device and replaces any instance already held
        /// here. The previous instance is dropped without any call being made on it.
        /// </summary>
        public void CreateService(DeviceInfo deviceInfo)
        {
            dataControlService = DataControlService.CreateService(deviceInfo);
            // The credential is set right after creation, so it is already in place before
            // BeginSession or any data request goes through this wrapper.
            dataControlService.Credential = new DataControlCredential("Public", "0000");
        }
        /// <summary>
        /// Passes the library's result and its out capabilities straight back to the caller,
        /// without changing either.
        /// </summary>
        public DataControlServiceResult GetDataControlCapabilities(out DataControlCapabilities capabilities)
        {
            return dataControlService.GetDataControlCapabilities(out capabilities);
        }

        public DataControlServiceResult BeginSession()
        {
            return dataControlService.BeginSession();
        }

        public DataControlServiceResult EndSession()
        {
            return dataControlService.EndSession();
        }

        /// <summary>
        /// This getter and the two symbol getters below return the library's values as they come,
        /// with no caching, so each call goes to the service again.
        /// </summary>
        public int GetFaxMaxReceiveCount()
        {
            return dataControlService.GetFaxMaxReceiveCount();
        }

        public string GetPauseSymbol()
        {
            return dataControlService.GetPauseSymbol();
        }
        
        public string GetPbxSymbol()
        {
            return dataControlService.GetPbxSymbol();
        }

        /// <summary>
        /// Each Start…Async method awaits the library call with ConfigureAwait(false), so its
        /// continuation does not resume on the caller's synchronization context. An exception from
        /// the library call surfaces through the returned Task.
        /// </summary>
        public async Task StartGetFaxImageAsync(
            FaxRxInfo item,
            DirectoryInfo outputFolder,
            FileType fileType,
            GetFaxImageCallback callback)
        {
            await dataControlService.StartGetFaxImage(
                item,
                outputFolder,
                fileType,
                callback)
                .ConfigureAwait(false);
        }

        public async Task StartGetGroupDialListAsync(
            PhoneBookType bookType,
            GetGroupDialListCallback callback)
        {
            await dataControlService.StartGetGroupDialList(
                bookType,
                callback)
                .ConfigureAwait(false);
        }

        public async Task StartGetPersonalDialListAsync(
            PhoneBookType bookType,
            GetPersonalDialListCallback callback)
        {
            await dataControlService.StartGetPersonalDialList(
                bookType,
                callback)
                .ConfigureAwait(false);
        }

        public async Task StartGetReceivedFaxListAsync(
            GetReceivedFaxListCallback callback)
        {
            await dataControlService.StartGetReceivedFaxList(
                callback)
                .ConfigureAwait(false);
        }

        public async Task StartSetFaxReadStateAsync(
            List<FaxRxInfo> targets,
            SetFaxReadStateCallback callback)
        {
            await dataControlService.StartSetFaxReadState(
                targets,
                callback)
                .ConfigureAwait(false);
        }
    }
}
