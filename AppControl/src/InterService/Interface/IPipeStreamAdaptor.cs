/*
 * Stream surface both socket wrappers use: blocking read and write, connection state, and separate
 * read and write timeouts set by SetTimeout.
 */
using System;

namespace AppControl.InterService.Interface
{
    public interface IPipeStreamAdaptor: IDisposable
    {
        bool IsConnected { get; }
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        int ReadTimeout { get; set; }
        int WriteTimeout { get; set; }
    }
}
