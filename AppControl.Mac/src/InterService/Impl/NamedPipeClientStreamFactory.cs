/*
 * Creates client adaptors from pipeName alone. The server name, direction and options do not
 * change the result.
 */
using AppControl.InterService.Interface;
using System.IO.Pipes;

namespace AppControl.Mac.InterService.Impl
{
    public class NamedPipeClientStreamFactory : INamedPipeClientStreamFactory
    {
        public INamedPipeClientStreamAdaptor CreateClient(string serverName, string pipeName, PipeDirection direction,
            PipeOptions options)
        {
            return new NamedPipeClientStreamAdaptor(pipeName);
        }
    }
}
