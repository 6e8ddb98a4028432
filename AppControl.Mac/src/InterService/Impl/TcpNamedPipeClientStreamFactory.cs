/*
 * Hands out the TCP-backed client adaptor. Only pipeName is used, and it selects the loopback
 * port; serverName, direction and options are ignored.
 */
using AppControl.InterService.Interface;
using System.IO.Pipes;

namespace AppControl.Mac.InterService.Impl
{
    public class TcpNamedPipeClientStreamFactory : INamedPipeClientStreamFactory
    {
        public INamedPipeClientStreamAdaptor CreateClient(string serverName, string pipeName, PipeDirection direction,
            PipeOptions options)
        {
            return new TcpNamedPipeClientStreamAdaptor(pipeName);
        }
    }
}
