/*
 * Asks one device for the start time of its automatic firmware update window and returns the reply
 * as a Time. Each call builds its own OID and command objects, so calls share no state.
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
    /// <summary>
    /// Reads the window start as a raw reply converted to Time, which needs at least two bytes
    /// (hour, minute).
    /// </summary>
    class AutoFirmUpdateTimeFromMibCommand
    {
        internal async Task<Time> QueryAsync(IBrNetworkClientFactory factory,
                                                        IBrIPAddress ipAddress,
                                                        CancellationToken? token = null)
        {
            var oid = new OID_BrAutoFirmUpdateTimeFrom();

            // The reply is returned without a cast, so its type must convert implicitly to Time. A
            // null token passes through unchanged to SendAsync.
            return await new SingleMibCommand().SendAsync(factory, ipAddress, oid, token).ConfigureAwait(false);
        }
    }
}
