/*
 * Pipe stream that a client connects, waiting up to a timeout in milliseconds.
 */
using System;
using System.IO.Pipes;

namespace AppControl.InterService.Interface
{
    public interface INamedPipeClientStreamAdaptor : IPipeStreamAdaptor, IDisposable
    {
        void Connect(int timeout);
    }
}
