/*
 * Translates the SDK's DataControlState values into the application's own state enum and into core
 * error codes, using two static lookup tables exposed as extension methods on DataControlState.
 * Both tables list the same fourteen states. A state missing from a table falls back to
 * DeviceStateUnknown in the state conversion but to ELRAVO_CORE_E_SUCCESS in the error conversion,
 * so the two conversions can disagree for such a state.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Error;
using Elravo.Functions.ADK;

namespace Elravo.ADK
{
    /// <summary>
    /// Norvirex.AppDevKit.DataControl.DataControlState拡張メソッドクラス.
    /// </summary>
    internal static class DataControlStateExtent
    {
        /// <summary>
        /// エラーコードをRodemCoreErrorCodeに変換するための変換テーブル.
        /// </summary>
        internal static Dictionary<DataControlState, ElravoCoreErrorCode> dataControlErrorDic = new Dictionary<DataControlState, ElravoCoreErrorCode>() {
            {DataControlState.Normal, ElravoCoreErrorCode.ELRAVO_CORE_E_SUCCESS},
            {DataControlState.PrinterBusy, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_BUSY },
            {DataControlState.InternalError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_INTERNAL_ERROR },
            {DataControlState.ParameterError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_PARAMETER_ERROR },
            {DataControlState.DevicePowerOffError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_DEVICE_POWER_OFF_ERROR },
            {DataControlState.DeviceSupplyTrayError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_DEVICE_SUPPLY_TRAY_ERROR },
            {DataControlState.DeviceOutputTrayError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_DEVICE_OUTPUT_TRAY_ERROR },
            {DataControlState.DeviceJamError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_DEVICE_JAM_ERROR },
            {DataControlState.DeviceDoorOpenError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_DEVICE_DOOR_OPEN_ERROR },
            {DataControlState.DeviceServiceCallError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_DEVICE_SERVICE_CALL_ERROR },
            {DataControlState.DeviceLowTonerError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_DEVICE_LOW_TONER_ERROR },
            {DataControlState.DeviceInactive, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_DEVICE_INACTIVE },
            {DataControlState.DeviceHoldError, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_DEVICE_HOLD_ERROR },
            {DataControlState.NotExistScanner, ElravoCoreErrorCode.ELRAVO_CORE_E_ADK_DC_NOT_EXIST_SCANNER }

        };

        /// <summary>
        /// Norvirex.AppDevKit.DataControl.DataControlStateからRodem.Functions.ADK.ElravoDataControlStateに変換するための変換テーブル.
        /// </summary>
        private static readonly Dictionary<DataControlState, ElravoDataControlState> dataControlStateDic = new Dictionary<DataControlState, ElravoDataControlState>() {
            {DataControlState.Normal, ElravoDataControlState.Normal},
            {DataControlState.PrinterBusy, ElravoDataControlState.PrinterBusy },
            {DataControlState.InternalError, ElravoDataControlState.InternalError},
            {DataControlState.ParameterError, ElravoDataControlState.ParameterError},
            {DataControlState.DevicePowerOffError, ElravoDataControlState.DevicePowerOffError},
            {DataControlState.DeviceSupplyTrayError, ElravoDataControlState.DeviceSupplyTrayError},
            {DataControlState.DeviceOutputTrayError, ElravoDataControlState.DeviceOutputTrayError},
            {DataControlState.DeviceJamError, ElravoDataControlState.DeviceJamError},
            {DataControlState.DeviceDoorOpenError, ElravoDataControlState.DeviceDoorOpenError },
            {DataControlState.DeviceServiceCallError, ElravoDataControlState.DeviceServiceCallError},
            {DataControlState.DeviceLowTonerError, ElravoDataControlState.DeviceLowTonerError },
            {DataControlState.DeviceInactive, ElravoDataControlState.DeviceInactive },
            {DataControlState.DeviceHoldError, ElravoDataControlState.DeviceHoldError },
            {DataControlState.NotExistScanner, ElravoDataControlState.NotExistScanner }
        };

        /// <summary>
        /// Norvirex.AppDevKit.DataControl.DataControlStateをRodem.Functions.ADK.ElravoDataControlStateに変換する.
        /// </summary>
        /// <param name="dataControlState">変換元のDataControlState.</param>
        /// <returns>変換後のRodemDataControlState.</returns>
        internal static ElravoDataControlState ConvertToElravoDataControlState(this DataControlState dataControlState)
        {
            // Filled by TryGetValue below. On a miss, TryGetValue leaves the variable at the
            // enum's default value, which is why the fallback is assigned explicitly.
            ElravoDataControlState elravoDataControlState;
            // Each of the fourteen listed SDK states maps to the same-named application state; for
            // example, DataControlState.DeviceJamError becomes
            // ElravoDataControlState.DeviceJamError. The result comes from the table lookup only,
            // never from matching names.
            if (!dataControlStateDic.TryGetValue(dataControlState, out elravoDataControlState))
            {
                // A state the table does not list becomes DeviceStateUnknown rather than Normal,
                // so an unmapped state stays distinguishable from a healthy device.
                elravoDataControlState = ElravoDataControlState.DeviceStateUnknown;
            }
            return elravoDataControlState;
        }

        /// <summary>
        /// DataControlStateをRodemCoreErrorCodeに変換する.
        /// </summary>
        /// <param name="dataControlState">エラーの原因となったDataControlState.</param>
        /// <returns>対応するRodemCoreErrorCode.変換テーブルに存在しない場合はRODEM_CORE_E_SUCCESS.</returns>
        internal static ElravoCoreErrorCode ConvertToElravoCoreErrorCode(this DataControlState dataControlState) {
            // The lookup works like the state conversion above but uses dataControlErrorDic. That
            // table is internal and not readonly, so other code in the same assembly can add or
            // replace rows and so change what this method returns.
            ElravoCoreErrorCode errorCode;
            // A state with no entry in dataControlErrorDic reports ELRAVO_CORE_E_SUCCESS, the same
            // code as Normal. A state that must surface as an error therefore needs its own row in
            // the table.
            if (!dataControlErrorDic.TryGetValue(dataControlState, out errorCode)) {
                // Unlike ConvertToElravoDataControlState, this branch leaves no sign that the
                // lookup missed. For example, PrinterBusy finds its row and returns
                // ELRAVO_CORE_E_ADK_DC_BUSY, while an unlisted state ends here with the success
                // code.
                errorCode = ElravoCoreErrorCode.ELRAVO_CORE_E_SUCCESS;
            }
            // Every state listed in the table, apart from Normal, yields a distinct
            // ELRAVO_CORE_E_ADK_DC_* code.
            return errorCode;
        }
    }
}
