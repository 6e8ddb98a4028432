// Query2 (written from its callers): reads one SNMP object from a network device.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility
{
    public class SingleMibCommand
    {
        /// <summary>
        /// The object's value; null when the device does not have the object. No answer within
        /// the factory's timeout throws CommunicationTimeoutException.
        /// </summary>
        public Task<T> SendAsync<T>(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, BrOID.SingleMIBQueryObject<T> oid, CancellationToken? token = null)
        {
            return MibQuery.EvaluateAsync(factory, ipAddress, new List<BrOID.MIBQueryObject> { oid }, token)
                .ContinueWith(t => { t.GetAwaiter().GetResult(); return oid.GetValue(); }, TaskContinuationOptions.ExecuteSynchronously);
        }
    }
}
