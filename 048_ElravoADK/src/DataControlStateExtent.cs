/*
 * Translates library DataControlState values into the application's error codes and state values,
 * using two static lookup tables and an extension method for each. Both tables list the same
 * sixteen library states but do not map them in parallel. In the state table, PrinterBusy maps to
 * Other, PrinterNoSuchDate maps to PrinterUnauthorizedAccess, and DuplicateOperation maps to
 * InvalidOperation. The error table gives each of these its own code. A state missing from a table
 * gets a fallback instead of throwing.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Error;
using Elravo.Functions.ADK;

namespace Elravo.ADK
{
    /// <summary>
    /// データコントロールサービスの状態向けの拡張メソッド集
    /// </summary>
    static class DataControlStateExtent
    {
        /// <summary>
        /// Norvirex.AppDevKit.DataControlのDataControlState
        /// とRodemCoreErrorCodeの対応テーブル
        /// </summary>
        internal static Dictionary<DataControlState, ElravoCoreErrorCode>
            dataControlErrorDic = new Dictionary<DataControlState, ElravoCoreErrorCode>
                {
                    {DataControlState.DataControlStateSuccess, ElravoCoreErrorCode.httpSuccess},
                    {DataControlState.DataControlStatePrintJobRejected, ElravoCoreErrorCode.notReceiveAdkDataProblem},
                    {DataControlState.DataControlStateContentNotFound, ElravoCoreErrorCode.contentNotFound},
                    {DataControlState.DataControlStatePrinting, ElravoCoreErrorCode.dataControlPrinting},
                    {DataControlState.DataControlStateFileFormatNotSupported, ElravoCoreErrorCode.fileFormatNotSupported},
                    {DataControlState.DataControlStateConnectionLimitReached, ElravoCoreErrorCode.connectionLimitReached},
                    {DataControlState.DataControlStateFileNotFound, ElravoCoreErrorCode.fileNotFound},
                    {DataControlState.DataControlStateFileAccessError, ElravoCoreErrorCode.fileAccessError},
                    {DataControlState.DataControlStateFileSizeLimitOver, ElravoCoreErrorCode.filesizeLimitOver},
                    {DataControlState.DataControlStatePrinterBusy, ElravoCoreErrorCode.printerBusy},
                    {DataControlState.DataControlStatePrinterCommunicationFail, ElravoCoreErrorCode.adkFailed},
                    {DataControlState.DataControlStatePrinterNoSuchDate, ElravoCoreErrorCode.printerNoSuchDate},
                    {DataControlState.DataControlStatePrinterUnauthorizedAccess, ElravoCoreErrorCode.printerUnauthorizedAccess}, 
                    {DataControlState.DataControlStatePrinterUnauthorizedUserError, ElravoCoreErrorCode.printerUnauthorizedUserError}, 
                    {DataControlState.DataControlStatePasswordInvalid, ElravoCoreErrorCode.passwordInvalid},
                    {DataControlState.DataControlStateDuplicateOperation, ElravoCoreErrorCode.duplicatedOperation},
                };

        /// <summary>
        /// 状態値変換テーブル
        /// </summary>
        private static readonly Dictionary<DataControlState, ElravoDataControlState> 
            dataControlStateDic = new Dictionary<DataControlState, ElravoDataControlState>
            {
                { DataControlState.DataControlStateSuccess, ElravoDataControlState.DataControlStateSuccess },
                { DataControlState.DataControlStatePrintJobRejected, ElravoDataControlState.DataControlStatePrintJobRejected },
                { DataControlState.DataControlStateContentNotFound, ElravoDataControlState.DataControlStateContentNotFound },
                { DataControlState.DataControlStatePrinting, ElravoDataControlState.DataControlStatePrinting },
                { DataControlState.DataControlStateFileFormatNotSupported, ElravoDataControlState.DataControlStateFileFormatNotSupported },
                { DataControlState.DataControlStateConnectionLimitReached, ElravoDataControlState.DataControlStateConnectionLimitReached },
                { DataControlState.DataControlStateFileNotFound, ElravoDataControlState.DataControlStateFileNotFound },
                { DataControlState.DataControlStateFileAccessError, ElravoDataControlState.DataControlStateFileAccessError },
                { DataControlState.DataControlStateFileSizeLimitOver, ElravoDataControlState.DataControlStateFileSizeLimitOver },
                { DataControlState.DataControlStatePrinterBusy, ElravoDataControlState.DataControlStateOther },
                { DataControlState.DataControlStatePrinterCommunicationFail, ElravoDataControlState.DataControlStatePrinterCommunicationFail },
                { DataControlState.DataControlStatePrinterNoSuchDate, ElravoDataControlState.DataControlStatePrinterUnauthorizedAccess },
                { DataControlState.DataControlStatePrinterUnauthorizedAccess, ElravoDataControlState.DataControlStatePrinterUnauthorizedAccess },
                { DataControlState.DataControlStatePrinterUnauthorizedUserError, ElravoDataControlState.DataControlStatePrinterUnauthorizedUserError },
                { DataControlState.DataControlStatePasswordInvalid, ElravoDataControlState.DataControlStatePasswordInvalid },
                { DataControlState.DataControlStateDuplicateOperation, ElravoDataControlState.DataControlStateInvalidOperation }
            };

        /// <summary>
        /// Norvirex.AppDevKit.DataControlの状態値を
        /// ElravoCoreErrorCodeに変換します
        /// </summary>
        /// <param name="dataControlState"></param>
        /// <returns></returns>
        internal static ElravoCoreErrorCode
            ConvertToElravoCoreErrorCode(this DataControlState dataControlState)
        {
            // Filled by the lookup below, or by the fallback.
            ElravoCoreErrorCode retVal;
            // For example, DataControlStatePrinterBusy yields printerBusy, and
            // DataControlStateSuccess yields httpSuccess.
            if (!DataControlStateExtent
                    .dataControlErrorDic.TryGetValue(dataControlState, out retVal))
            {
                // An unlisted state yields success, which is a different code from the httpSuccess
                // used for DataControlStateSuccess.
                retVal = ElravoCoreErrorCode.success;
            }

            // Always returns a code, never throws, for any state value.
            return retVal;
        }

        /// <summary>
        /// <see cref="DataControlState"/>を<see cref="ElravoDataControlState"/>へ変換する。
        /// </summary>
        /// <param name="dataControlState"></param>
        /// <returns></returns>
        internal static ElravoDataControlState ConvertToElravoDataControlState(this DataControlState dataControlState)
        {
            // TryGetValue overwrites this initial value with the enum default when a key is
            // missing, so the initializer alone does not give the fallback.
            ElravoDataControlState retVal = ElravoDataControlState.DataControlStateOther;
            // For example, DataControlStatePrinterNoSuchDate yields
            // DataControlStatePrinterUnauthorizedAccess.
            if (!dataControlStateDic.TryGetValue(dataControlState, out retVal))
            {
                // Restores Other after a failed lookup has reset retVal to the enum default.
                retVal = ElravoDataControlState.DataControlStateOther;
            }

            // Unlisted states come back as DataControlStateOther, the same value PrinterBusy maps
            // to.
            return retVal;
        }


    }
}
