/*
 * Declares an asynchronous setter for a device's BOC log status and a getter returning BocMibType
 * entries paired with on/off flags.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    public interface IADKQueryBOCServiceWrapper
    {
        Task<bool> SetBocLogStatusAsync(DeviceInfo devInfo, bool logStatus);
        List<(Functions.ADK.BocMibType type, bool isOn)> GetBocLogStatus(DeviceInfo devInfo);
    }
}
