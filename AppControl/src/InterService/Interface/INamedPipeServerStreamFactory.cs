/*
 * Creates server pipe adaptors; AppControlNamedPipeServer calls it once per listen pass through
 * CreateServer.
 */
using System.IO.Pipes;

namespace AppControl.InterService.Interface
{
    public interface INamedPipeServerStreamFactory
    {
        INamedPipeServerStreamAdaptor CreateServer(string pipeName, PipeDirection direction, int maxNumber, PipeTransmissionMode mode, PipeOptions option);
    }
}
