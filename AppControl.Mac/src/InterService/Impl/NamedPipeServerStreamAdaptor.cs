/*
 * Wraps a ServerPipe as the server adaptor. WaitForConnection finishes once a client's
 * StartConnection request is accepted, and ends in cancellation if the token fires first.
 */
using AppControl.InterService.Interface;
using AppControl.Mac.Pipe;
using System.Threading;
using System.Threading.Tasks;

namespace AppControl.Mac.InterService.Impl
{
    public class NamedPipeServerStreamAdaptor : PipeStreamAdaptor<ServerPipe>, INamedPipeServerStreamAdaptor
    {
        public NamedPipeServerStreamAdaptor(string pipeName) : base(new ServerPipe(pipeName))
        {
        }

        public async Task WaitForConnection(CancellationToken cancellationToken)
        {
            await pipe.WaitForConnectionAsync(cancellationToken).ConfigureAwait(false);
        }
    }
}
