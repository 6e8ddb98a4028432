/*
 * Wraps System.IO.Pipes.NamedPipeClientStream behind INamedPipeClientStreamAdaptor, so callers
 * depend only on the interface. CreateClient builds the platform stream from the server, pipe
 * name, direction and options. It returns that stream inside a private adaptor that forwards every
 * member unchanged. The stream is not connected on return, so Connect must succeed before Read or
 * Write. Whoever holds the adaptor owns the stream, and disposing the adaptor disposes it.
 */
using System.IO.Pipes;
using AppControl.InterService.Interface;

namespace AppControl.WinDesktop.Impl
{
    /// <summary>
    /// Creates System.IO.Pipes client streams for AppControlNamedPipeClient.
    /// </summary>
    public class NamedPipeClientFactoryOnWindows : INamedPipeClientStreamFactory
    {
        public INamedPipeClientStreamAdaptor CreateClient(string serverName, string pipeName, PipeDirection direction, PipeOptions options)
        {
            return new NamedPipeClientStreamAdaptor(new NamedPipeClientStream(serverName, pipeName, direction, options));
        }

        /// <summary>
        /// Holds only the stream it was given and adds no buffering, retry or state of its own.
        /// </summary>
        private sealed class NamedPipeClientStreamAdaptor : INamedPipeClientStreamAdaptor
        {
            private readonly NamedPipeClientStream stream;

            public NamedPipeClientStreamAdaptor(NamedPipeClientStream stream)
            {
                this.stream = stream;
            }

            public bool IsConnected { get { return stream.IsConnected; } }
            public int ReadTimeout { get { return stream.ReadTimeout; } set { stream.ReadTimeout = value; } }
            public int WriteTimeout { get { return stream.WriteTimeout; } set { stream.WriteTimeout = value; } }

            public void Connect(int timeout)
            {
                // Blocks for up to timeout milliseconds; when no server answers in time, the
                // platform stream's exception reaches the caller.
                stream.Connect(timeout);
            }

            public int Read(byte[] buffer, int offset, int count)
            {
                return stream.Read(buffer, offset, count);
            }

            public void Write(byte[] buffer, int offset, int count)
            {
                stream.Write(buffer, offset, count);
            }

            public void Dispose()
            {
                stream.Dispose();
            }
        }
    }
}
