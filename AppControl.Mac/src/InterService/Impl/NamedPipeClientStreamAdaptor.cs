/*
 * Wraps a ClientPipe built from the pipe name, so the client adaptor interface can connect and
 * stream over notifications.
 */
using AppControl.InterService.Interface;
using AppControl.Mac.Pipe;

namespace AppControl.Mac.InterService.Impl
{
    public class NamedPipeClientStreamAdaptor : PipeStreamAdaptor<ClientPipe>, INamedPipeClientStreamAdaptor
    {
        public NamedPipeClientStreamAdaptor(string pipeName) : base(new ClientPipe(pipeName))
        {
        }

        public void Connect(int timeout)
        {
            pipe.Connect(timeout);
        }
    }
}
