using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.Common;
using static Norvirex.Common.DeviceControl.BrOID;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;

namespace Elravo.ADK
{
    /// <summary>
    /// Query BOC Service.
    /// </summary>
    public class ADKQueryBOCServiceWrapper : IADKQueryBOCServiceWrapper
    {
        /// <summary>
        /// Set the log status of BOC.
        /// </summary>
        /// <param name="devInfo">DeviceInfo object</param>
        /// <param name="logStatus">True for enable, false for disable</param>
        /// <returns>True for success, false for failed.</returns>
        public async Task<bool> SetBocLogStatusAsync(DeviceInfo devInfo, bool logStatus)
        {
            // No exception handling here, so failures from the service propagate to the caller.
            return await QueryBOCService.SetBocLogStatusAsync(devInfo, logStatus);
        }

        /// <summary>
        /// Query the log status of all BOC related MIBS.
        /// </summary>
        /// <param name="devInfo">DeviceInfo object</param>
        /// <returns>List of (MIB name, enabled)</returns>
        public List<(BocMibType type, bool isOn)> GetBocLogStatus(DeviceInfo devInfo)
        {
            try
            {
                // Each returned OID type is looked up in BOCMIBDic, so a type missing from the map
                // throws and yields null; a value of 1 means enabled, anything else disabled.
                return QueryBOCService.GetBocLogStatus(devInfo).Select(i => (BOCMIBDic[i.Item1.OidType], i.Item2 == 1)).ToList();
            }
            catch
            {
                // Null, not an empty list, signals failure, so callers must check for null before
                // iterating.
                return null;
            }
        }
        
        /// <summary>
        /// BOC OID Mapping dictionary
        /// </summary>
        private static readonly Dictionary<PredefinedOidType, BocMibType> BOCMIBDic= new Dictionary<PredefinedOidType, BocMibType>()
        {
            {PredefinedOidType.BOCLogEnable,BocMibType.BOCLogEnable},
            {PredefinedOidType.BOCLogConsole,BocMibType.BOCLogConsole},
            {PredefinedOidType.BOCLogFileLog,BocMibType.BOCLogFileLog},
            {PredefinedOidType.BOCLogMaxFileSize,BocMibType.BOCLogMaxFileSize}
        };
    }
}
