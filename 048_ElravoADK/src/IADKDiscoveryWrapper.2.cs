/*
 * Declares starting device discovery with a condition and callback, and stopping it.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Elravo.Logger.Writer.ErrorMsg;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    public interface IADKDiscoveryWrapper
    {
        Task Start(DiscoverCondition condition, DeviceDiscoverCallback callback);
        void Stop();
    }
}
