/*
 * Server pipe stream that waits asynchronously for a client, taking the token that StopServer
 * cancels.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace AppControl.InterService.Interface
{
    public interface INamedPipeServerStreamAdaptor : IPipeStreamAdaptor, IDisposable
    {
        Task WaitForConnection(System.Threading.CancellationToken cancellationToken);
    }
}
