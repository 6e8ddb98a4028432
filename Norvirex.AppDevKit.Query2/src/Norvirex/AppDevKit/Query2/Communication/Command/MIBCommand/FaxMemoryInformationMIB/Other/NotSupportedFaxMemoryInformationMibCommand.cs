// Query2 (written from its callers): the fax memory command of a device without fax.
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB.Other
{
    /// <summary>
    /// Serves as the fax memory command for a device without fax. The empty INotSupportedCommand
    /// marker lets a type check find it before any query is made.
    /// </summary>
    public class NotSupportedFaxMemoryInformationMibCommand : IFaxMemoryInformationMibCommand, INotSupportedCommand
    {
        /// <summary>
        /// The method is not async, so the exception is thrown at the call itself rather than
        /// placed in a returned Task. The factory, address and token go unused.
        /// </summary>
        public Task<FaxMemoryInformation> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            throw new System.NotSupportedException();
        }
    }
}
