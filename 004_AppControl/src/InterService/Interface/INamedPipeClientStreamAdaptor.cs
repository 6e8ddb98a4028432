namespace AppControl.InterService.Interface
{
    /// <summary>
    /// Facade for System.IO.Pipes.NamedPipeClientStream.
    /// </summary>
    public interface INamedPipeClientStreamAdaptor : IPipeStreamAdaptor
    {
        /// <summary>
        /// Connect with the specified timeout.
        /// </summary>
        void Connect(int timeout);
    }
}
