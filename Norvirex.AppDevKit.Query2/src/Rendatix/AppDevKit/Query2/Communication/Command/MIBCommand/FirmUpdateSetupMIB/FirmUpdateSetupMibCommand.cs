/*
 * Collects a device's firmware update setup by sending five separate MIB queries to the same
 * address and combining the answers into one FirmwareUpdateSetup. The capability query runs first
 * and decides whether the rest run at all. The other four run one after another, each awaited
 * before the next starts, and all use the same factory, address and token.
 */
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup;
using System;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using HttpToUsbBridgeClient;
using Method = Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup.Method;

#nullable enable
namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.FirmUpdateSetupMIB
{
    class FirmUpdateSetupMibCommand
    {
       
        internal async Task<FirmwareUpdateSetup?> QueryAsync(IBrNetworkClientFactory factory,
                                                        IBrIPAddress ipAddress,
                                                        CancellationToken? token = null)
        {

            var capability = await new SelfFirmUpdateCapabilityMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            // When the device reports no automatic update capability, the method returns null
            // without sending the other four queries, so callers get null instead of a partial
            // setup.
            if (!capability.AutoUpdate) return null;

            var function = await new SelfFirmUpdateFunctionMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            var daysOfWeek = await new AutoFirmUpdateDayOfWeekMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            var timeFrom =await new AutoFirmUpdateTimeFromMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            var timeTo = await new AutoFirmUpdateTimeToMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            return new FirmwareUpdateSetup(capability, function, daysOfWeek, timeFrom, timeTo);
        }
    }
}
