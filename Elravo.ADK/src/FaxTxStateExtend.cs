/*
 * Extension methods translate a FaxTxState from the Norvirex SDK into Elravo's error code or
 * Elravo's own state, each by looking it up in its own table keyed by FaxTxState. Both tables list
 * the same fourteen states. Any state missing from a table falls back to a default rather than
 * throwing. The two methods are independent and can be called in any order.
 */
using Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Error;
using Elravo.Functions.ADK;
using System.Collections.Generic;

namespace Elravo.ADK
{
    internal static class FaxTxStateExtend
    {
        /// <summary>
        /// A state missing from faxTxErrorDic yields the enum value 0, which need not be a named
        /// member. So a generic mapping such as ResourceError to Fax_Tx_FTX_T0_Another can still be
        /// told apart from an unmapped state.
        /// </summary>
        internal static ElravoCoreErrorCode ConvertToElravoCoreErrorCode(this FaxTxState faxTxState)
        {
            // TryGetValue is used so that a state not listed in the table falls through to the
            // default instead of raising KeyNotFoundException.
            if (faxTxErrorDic.TryGetValue(faxTxState, out ElravoCoreErrorCode elravoCoreError))
            {
                return elravoCoreError;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// This table keeps ResourceError, AnyOtherError and DocumentTransStop apart, while
        /// faxTxErrorDic merges them. Use this method when those causes must be distinguished.
        /// </summary>
        internal static ElravoFaxTxState ConvertToElravoFaxTxState(this FaxTxState faxTxState)
        {
            if (faxTxStateDic.TryGetValue(faxTxState, out ElravoFaxTxState elravoFaxTxState))
            {
                return elravoFaxTxState;
            }

            // An unmapped state yields Another. AnyOtherError maps to AnotherError, not Another,
            // so Another here means only that the state is absent from faxTxStateDic.
            return ElravoFaxTxState.Another;
        }

        /// <summary>
        /// This field is public to the assembly and mutable, unlike faxTxStateDic, so entries added
        /// elsewhere change what ConvertToElravoCoreErrorCode returns. ResourceError,
        /// AnyOtherError and DocumentTransStop all collapse to Fax_Tx_FTX_T0_Another, so the error
        /// code alone cannot tell them apart.
        /// </summary>
        internal static Dictionary<FaxTxState, ElravoCoreErrorCode> faxTxErrorDic = new Dictionary<FaxTxState, ElravoCoreErrorCode>
        {
            {FaxTxState.FatalError,                      ElravoCoreErrorCode.Fax_Tx_FTX_FatalError},
            {FaxTxState.PreventOfProtection,             ElravoCoreErrorCode.Fax_Tx_FTX_Device_Locked},
            {FaxTxState.CommunicationError,              ElravoCoreErrorCode.Fax_Tx_FTX_T0_CommunicationError},
            {FaxTxState.CallFailed,                      ElravoCoreErrorCode.Fax_Tx_FTX_T0_CallFailed},
            {FaxTxState.RemoteError,                     ElravoCoreErrorCode.Fax_Tx_FTX_T0_RemoteError},
            {FaxTxState.OffLine,                         ElravoCoreErrorCode.Fax_Tx_FTX_T0_OffLine},
            {FaxTxState.T30T35T37Error,                  ElravoCoreErrorCode.Fax_Tx_FTX_T0_T30T35T37Error},
            {FaxTxState.MemoryAcquisitionError,          ElravoCoreErrorCode.Fax_Tx_FTX_T0_MemoryAcquisitionError},
            {FaxTxState.TransmissionError,               ElravoCoreErrorCode.Fax_Tx_FTX_T0_TransmissionError},
            {FaxTxState.AccessDeniedError,               ElravoCoreErrorCode.Fax_Tx_FTX_T0_AccessDeniedError},
            {FaxTxState.FaxDataConversionError,          ElravoCoreErrorCode.Fax_Tx_FTX_T0_FaxDataConversionError},
            {FaxTxState.ResourceError,                   ElravoCoreErrorCode.Fax_Tx_FTX_T0_Another},
            {FaxTxState.AnyOtherError,                   ElravoCoreErrorCode.Fax_Tx_FTX_T0_Another},
            {FaxTxState.DocumentTransStop,               ElravoCoreErrorCode.Fax_Tx_FTX_T0_Another},
        };

        /// <summary>
        /// Being private and readonly, the reference can't be replaced, and no code here changes
        /// its contents after type initialization. Its keys match faxTxErrorDic, so both methods
        /// treat the same states as mapped unless faxTxErrorDic is changed elsewhere.
        /// </summary>
        private static readonly Dictionary<FaxTxState, ElravoFaxTxState> faxTxStateDic = new Dictionary<FaxTxState, ElravoFaxTxState>
        {
            {FaxTxState.FatalError,                      ElravoFaxTxState.FatalError},
            {FaxTxState.PreventOfProtection,             ElravoFaxTxState.PreventOfProtection},
            {FaxTxState.CommunicationError,              ElravoFaxTxState.CommunicationError},
            {FaxTxState.CallFailed,                      ElravoFaxTxState.CallFailed},
            {FaxTxState.RemoteError,                     ElravoFaxTxState.RemoteError},
            {FaxTxState.OffLine,                         ElravoFaxTxState.OffLine},
            {FaxTxState.T30T35T37Error,                  ElravoFaxTxState.T30T35T37Error},
            {FaxTxState.MemoryAcquisitionError,          ElravoFaxTxState.MemoryAcquisitionError},
            {FaxTxState.TransmissionError,               ElravoFaxTxState.TransmissionError},
            {FaxTxState.AccessDeniedError,               ElravoFaxTxState.AccessDeniedError},
            {FaxTxState.FaxDataConversionError,          ElravoFaxTxState.FaxDataConversionError},
            {FaxTxState.ResourceError,                   ElravoFaxTxState.ResourceError},
            {FaxTxState.AnyOtherError,                   ElravoFaxTxState.AnotherError},
            {FaxTxState.DocumentTransStop,               ElravoFaxTxState.DocumentTransStop},
        };
    }
}
