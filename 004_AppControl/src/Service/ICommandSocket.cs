using System;

namespace AppControl.Service
{
    /// <summary>
    /// Pipe sockets cannot close one direction alone, so Shutdown treats all three values the same;
    /// SetTimeout does honour the direction.
    /// </summary>
    public enum ConnectionDirection
    {
        Both = 0,
        Input = 1,
        Output = 2
    }

    /// <summary>
    /// The common transport used by the request and dispatch code, so the same framing logic serves
    /// both pipe ends.
    /// </summary>
    public interface ICommandSocket : IDisposable
    {
        /// <summary>
        /// Connection with Server is established
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Receive data
        /// </summary>
        /// <param name="buffer">The byte array that the data is written to receive the data</param>
        /// <param name="offset">The byte array offset that the receiving data is written to</param>
        /// <param name="count">The size of the data to receive</param>
        /// <returns>Byte size of the data received</returns>
        int Receive(byte[] buffer, int offset, int count);

        /// <summary>
        /// Send data
        /// </summary>
        /// <param name="buffer">Sending the data that is stored in the byte array.</param>
        /// <param name="offset">Position of the byte array that is read first data to last</param>
        /// <param name="count">Size of the data to transmit</param>
        /// <returns>Byte size of the data that was sent</returns>
        int Send(byte[] buffer, int offset, int count);
        /// <summary>
        /// Disconnects
        /// </summary>
        void Disconnect();

        /// <summary>
        /// set timeout for socket
        /// </summary>
        void SetTimeout(int milisec, ConnectionDirection connection);

        /// <summary>
        /// Stop transmitting and receiving
        /// </summary>
        void Shutdown(ConnectionDirection connection);
    }
}
