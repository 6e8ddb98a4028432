/*
 * Creates client pipe adaptors; NamedPipeClientSocket resolves it from DIContainer and calls it on
 * every Connect.
 */
using System.IO.Pipes;

namespace AppControl.InterService.Interface
{
    public interface INamedPipeClientStreamFactory
    {
        INamedPipeClientStreamAdaptor CreateClient(string serverName, string pipeName, PipeDirection direction, PipeOptions options);
    }
}
