/*
 * Reads which firmware self-update method the device is set to with one MIB query, and casts the
 * returned value to Method.
 */
#nullable enable
using System;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Method = Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup.Method;
namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.FirmUpdateSetupMIB
{
    class SelfFirmUpdateFunctionMibCommand
    {
        internal async Task<Method> QueryAsync(IBrNetworkClientFactory factory,
                                                        IBrIPAddress ipAddress,
                                                        CancellationToken? token = null)
        {
            var oid = new OID_BrSelfFirmUpdateFunction();

            var value = await new SingleMibCommand().SendAsync(factory, ipAddress, oid, token).ConfigureAwait(false);
            // The ! only suppresses the compiler's nullable warning and adds no runtime check, so
            // a null response fails here when Value is read.
            return (Method)value!.Value;
        }
    }
}
