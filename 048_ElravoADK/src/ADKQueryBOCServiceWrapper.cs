/*
 * Wraps static calls that read and set a device's log status flags. GetBocLogStatus turns each
 * returned entry into a MIB kind and a flag that is true only when the raw value is 1, and it
 * returns null when the call or any mapping fails.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.Common.DeviceControl.BrOID;
using Elravo.Functions.ADK;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.ADK
{
    public class ADKQueryBOCServiceWrapper : IADKQueryBOCServiceWrapper
    {

        private static readonly Dictionary<PredefinedOidType, BocMibType> BOCMIBDic = new Dictionary<PredefinedOidType, BocMibType>
        {
            { PredefinedOidType.WEBLOGSTATUS, BocMibType.WEB},
            { PredefinedOidType.SNMPLOGSTATUS, BocMibType.SNMP},
            { PredefinedOidType.NTLMLOGSTATUS, BocMibType.NTLM},
            { PredefinedOidType.SYSTEMLOGSTATUS, BocMibType.SYSTEM}
        };

        public bool SetBocLogStatus(DeviceInfo devInfo, bool logStatus)
        {
            return Rendatix.AppDevKit.Query2.LibraryInterface.QueryBOCService.SetBocLogStatus(devInfo, logStatus);
        }

        public List<(BocMibType MibType, bool LogStatus)> GetBocLogStatus(DeviceInfo devInfo)
        {
            try
            {
                var result = global::Rendatix.AppDevKit.Query2.LibraryInterface.QueryBOCService.GetBocLogStatus(devInfo);

                // Example: an entry of SNMPLOGSTATUS with value 0 becomes (SNMP, false); an OID
                // type missing from BOCMIBDic throws during ToList, so the whole call returns
                // null.
                var ltResult = result.Select(i => ValueTuple.Create(BOCMIBDic[i.Item1.OidType], (i.Item2 == 1)));
                return ltResult.ToList();
            }
            catch
            {
                return null;
            }
        } 
    }
}
