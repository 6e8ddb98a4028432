/*
 * Asks one device which self firmware update features it supports and returns them as a
 * Capability. The request goes through a single MIB command built for each call, and the reply
 * becomes a Capability when it is returned.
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
    /// Converts the raw reply into Capability through its key/length/value parser, so a null reply
    /// gives all flags false.
    /// </summary>
    class SelfFirmUpdateCapabilityMibCommand
    {
        internal async Task<Capability> QueryAsync(IBrNetworkClientFactory factory,
                                                        IBrIPAddress ipAddress,
                                                        CancellationToken? token = null)
        {
            var oid = new OID_BrSelfFirmUpdateCapability();

            // No cast appears here, so the awaited reply must convert implicitly to Capability.
            // Any cancellation is left to SendAsync through the token.
            return await new SingleMibCommand().SendAsync(factory, ipAddress, oid, token).ConfigureAwait(false);
        }
    }
}
