// Query2 (written from its callers): reads a group of SNMP objects from a network device in one exchange.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Exceptions;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility
{
    public static class MibQuery
    {
        /// <summary>
        /// Evaluates the objects; throws CommunicationTimeoutException when the device does not
        /// answer and CommunicationFailedException when it answers with an error.
        /// </summary>
        public static Task EvaluateAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, List<BrOID.MIBQueryObject> objects, CancellationToken? token = null)
        {
            var cancel = token ?? CancellationToken.None;
            return Task.Run(() =>
            {
                using (var client = factory.CreateSnmpClient())
                {
                    if (!client.Connect(ipAddress.GetIPAddressString()))
                    {
                        throw new CommunicationFailedException($"{ipAddress} names no host.");
                    }
                    new BrOID(client).EvaluateOIDs(objects, (int)factory.ConnectionTimeout.TotalMilliseconds, factory.RetryCount);
                }
                var failed = objects.FirstOrDefault(o => !o.IsEvaluated());
                if (failed != null)
                {
                    var state = failed.GetSnmpResult()?.State;
                    if (state == BrSnmpResult.SnmpState.Timeout) throw new CommunicationTimeoutException(ipAddress.ToString(), factory.ConnectionTimeout);
                    throw new CommunicationFailedException($"{ipAddress}: {failed.Mib} {state}");
                }
            }, cancel);
        }
    }
}
