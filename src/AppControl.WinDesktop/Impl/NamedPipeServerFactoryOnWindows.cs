/*
 * Wraps System.IO.Pipes.NamedPipeServerStream behind INamedPipeServerStreamAdaptor. CreateServer
 * passes the pipe name, direction, maximum number of server instances, transmission mode and
 * options straight to the platform constructor. It returns a private adaptor that forwards each
 * member. A caller first awaits WaitForConnection, then reads and writes synchronously with the
 * timeouts it has set. Disposing the adaptor disposes the stream.
 */
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using AppControl.InterService.Interface;

namespace AppControl.WinDesktop.Impl
{
    /// <summary>
    /// Creates System.IO.Pipes server streams for AppControlNamedPipeServer in the app, which
    /// accepts any local client (the services use a verifying factory instead).
    /// </summary>
    public class NamedPipeServerFactoryOnWindows : INamedPipeServerStreamFactory
    {
        public INamedPipeServerStreamAdaptor CreateServer(string pipeName, PipeDirection direction, int maxNumber, PipeTransmissionMode mode, PipeOptions option)
        {
            return new NamedPipeServerStreamAdaptor(new NamedPipeServerStream(pipeName, direction, maxNumber, mode, option));
        }

        private sealed class NamedPipeServerStreamAdaptor : INamedPipeServerStreamAdaptor
        {
            private readonly NamedPipeServerStream stream;

            public NamedPipeServerStreamAdaptor(NamedPipeServerStream stream)
            {
                this.stream = stream;
            }

            public bool IsConnected { get { return stream.IsConnected; } }
            public int ReadTimeout { get { return stream.ReadTimeout; } set { stream.ReadTimeout = value; } }
            public int WriteTimeout { get { return stream.WriteTimeout; } set { stream.WriteTimeout = value; } }

            /// <summary>
            /// Returns the platform task without awaiting it, so a cancellation only surfaces when
            /// the caller awaits the task.
            /// </summary>
            public Task WaitForConnection(CancellationToken cancellationToken)
            {
                return stream.WaitForConnectionAsync(cancellationToken);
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
