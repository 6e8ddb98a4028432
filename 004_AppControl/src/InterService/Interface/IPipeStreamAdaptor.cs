using System;

namespace AppControl.InterService.Interface
{
    /// <summary>
    /// Wraps pipe streams so the client and server code can run against fakes; timeouts are in
    /// milliseconds.
    /// </summary>
    public interface IPipeStreamAdaptor : IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether the pipe is connected.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Read bytes from pipe stream.
        /// </summary>
        int Read(byte[] buffer, int offset, int count);

        /// <summary>
        /// Write bytes to pipe stream.
        /// </summary>
        void Write(byte[] buffer, int offset, int count);

        /// <summary>
        /// Read timeout (in milliseconds).
        /// </summary>
        int ReadTimeout { get; set; }

        /// <summary>
        /// Write timeout (in milliseconds).
        /// </summary>
        int WriteTimeout { get; set; }
    }
}
