// Device kit lower layer (written from the kit's calls): an SNMP client over some transport.
using System;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// Connect names the device; Request sends one message and waits for the matching response,
    /// sending again up to retry times when timeout milliseconds pass with no answer.
    /// </summary>
    public abstract class BrSnmpClient : IDisposable
    {
        public const string DefaultCommunity = "public";

        public abstract bool Connect(string address);

        public abstract BrSnmpResult Request(BrSnmpRequest request, int timeout, int retry);

        public BrSnmpResult RequestSet(BrSnmpRequest request, int timeout, int retry)
        {
            return Request(request, timeout, retry);
        }

        public virtual void Dispose()
        {
        }
    }
}
