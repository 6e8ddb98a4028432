// Query2 (written from its callers): sets a network device's clock to this computer's local time by SNMP.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDSetter;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SyncDeviceDateTimeMIB
{
    public class SyncDeviceDateTimeMibCommand
    {
        /// <summary>
        /// Sends the UTC offset in minutes and the local time; true when the device took both.
        /// Any failure gives false.
        /// </summary>
        public Task<bool> SyncDateAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            return Task.Run(() =>
            {
                try
                {
                    var now = DateTimeOffset.Now;
                    var zone = new OID_BrClockFuncTimeZone((int)now.Offset.TotalMinutes);
                    var date = new OID_BrSyncStstemDate(new byte[] { (byte)(now.Year >> 8), (byte)now.Year, (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second, 0 });
                    using (var client = factory.CreateSnmpClient())
                    {
                        if (!client.Connect(ipAddress.GetIPAddressString())) return false;
                        new BrOIDSetter(client).UpdateOIDs(new List<BrOIDSetter.MIBSetObject> { zone, date }, (int)factory.ConnectionTimeout.TotalMilliseconds, factory.RetryCount);
                    }
                    return zone.State == BrOIDSetter.FunctionState.Successful && date.State == BrOIDSetter.FunctionState.Successful;
                }
                catch (Exception)
                {
                    return false;
                }
            }, token ?? CancellationToken.None);
        }
    }
}
