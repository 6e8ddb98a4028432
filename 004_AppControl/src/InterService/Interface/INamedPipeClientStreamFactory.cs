using System.IO.Pipes;

namespace AppControl.InterService.Interface
{
    /// <summary>
    /// Creates clients that can connect to a named pipe.
    /// </summary>
    public interface INamedPipeClientStreamFactory
    {
        /// <summary>
        /// Create NamedPipeClientAdaptor.
        /// </summary>
        INamedPipeClientStreamAdaptor CreateClient(
            string serverName, 
            string pipeName, 
            PipeDirection direction, 
            PipeOptions options);
    }
}
