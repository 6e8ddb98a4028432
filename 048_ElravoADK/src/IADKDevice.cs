/*
 * Declares a device contract with a single connection check that returns a bool and hands back a
 * possibly different address.
 */
using Norvirex.AppDevKit.Common;
using ADKCommon = Norvirex.AppDevKit.Common;
using ADKScan = Norvirex.AppDevKit.Scan;
using ADKFaxTx = Norvirex.AppDevKit.FaxTx;
using ADKPrint = Norvirex.AppDevKit.Print;
using ADKDataControl = Norvirex.AppDevKit.DataControl;
using ADKDiscovery = Norvirex.AppDevKit.Discoverer;
using ADKDeviceSetting = Norvirex.AppDevKit.DeviceSetting;
using ADKDevice = Norvirex.AppDevKit.Device;
using ADKCopy = Norvirex.AppDevKit.Copy;
using ADKQuery2 = Norvirex.AppDevKit.Query2;
using ADKQueryBoc2 = Norvirex.AppDevKit.QueryBoc2;
using ADKUtilityBoc = Norvirex.AppDevKit.UtilityBoc;

namespace Elravo.ADK
{
    public interface IADKDevice
    {
        /// <summary>
        /// Because newAddress is out, it must be assigned on every normal return, whether the check
        /// passes or fails.
        /// </summary>
        bool ConnectionCheck(ADKCommon.DeviceInfo deviceInfo, out string newAddress);
    }
}
