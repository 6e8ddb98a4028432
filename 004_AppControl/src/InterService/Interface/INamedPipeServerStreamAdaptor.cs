using System.Threading.Tasks;

namespace AppControl.InterService.Interface
{
    /// <summary>
    /// Facade for System.IO.Pipes.NamedPipeServerStream.
    /// </summary>
    public interface INamedPipeServerStreamAdaptor : IPipeStreamAdaptor
    {
        /// <summary>
        /// Client is connected by this method call.
        /// </summary>
        Task WaitForConnection(System.Threading.CancellationToken cancellationToken);
    }
}
