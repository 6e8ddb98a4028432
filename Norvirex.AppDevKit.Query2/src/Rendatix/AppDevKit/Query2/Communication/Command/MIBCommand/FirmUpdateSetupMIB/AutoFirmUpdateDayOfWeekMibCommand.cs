/*
 * Reads the device's automatic firmware update weekday setting with one MIB query, passing the
 * factory, address and optional token straight through to SingleMibCommand and returning the first
 * element of its response as the DaysOfWeek result.
 */
#nullable enable
using System;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.FirmUpdateSetupMIB
{
    class AutoFirmUpdateDayOfWeekMibCommand
    {
        internal async Task<DaysOfWeek> QueryAsync(IBrNetworkClientFactory factory,
                                                        IBrIPAddress ipAddress,
                                                        CancellationToken? token = null)
        {
            var oid = new OID_BrAutoFirmUpdateDayOfWeek();

            // Only element [0] of the response is used. ConfigureAwait(false) lets the
            // continuation run without going back to the caller's synchronization context.
            return (await new SingleMibCommand().SendAsync(factory, ipAddress, oid, token).ConfigureAwait(false))[0];
        }
    }
}
