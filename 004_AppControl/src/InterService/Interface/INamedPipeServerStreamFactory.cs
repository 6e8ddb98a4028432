using System.IO.Pipes;

namespace AppControl.InterService.Interface
{
    /// <summary>
    /// creates new named pipe server.
    /// </summary>
    public interface INamedPipeServerStreamFactory
    {
        /// <summary>
        /// Create NamedPipeServerAdaptor.
        /// </summary>
        INamedPipeServerStreamAdaptor CreateServer(string pipeName, PipeDirection direction, int maxNumber, PipeTransmissionMode mode, PipeOptions option);
    }
}
