using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using System;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF
{
    /// <summary>
    /// Disposable, like the USB channel it sits beside.
    /// </summary>
    public interface ICommunicationByPJL : IDisposable
    {

        /// <summary>
        /// The cancellation token is optional and nullable.
        /// </summary>
        Task<BrCommunicationReceiveResult> QueryAsync(PJLCommandBaseString pjlBaseString, System.Threading.CancellationToken? token = null);
        /// <summary>
        /// Read-only timeout value.
        /// </summary>
        TimeSpan CommunicationTimeout { get; }
    }
}
