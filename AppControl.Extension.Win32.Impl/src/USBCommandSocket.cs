using System;
using System.Net.Sockets;
using Norvirex.Platform.Win32;

namespace AppControl.Extension.Win32.Impl
{
    /// <summary>
    /// Adapts a vendor USB socket to a stream-like socket; Receive and Send move at most 512 bytes
    /// per device call.
    /// </summary>
    public class USBCommandSocket : Interface.IUSBCommandSocket
    {
        private bool _readShutdown;
        private bool _writeShutdown;
        /// <summary>
        /// Timeouts are applied only inside Connect, so SetTimeout after connecting does not reach
        /// the open device socket.
        /// </summary>
        private int _readTimeout = 100;
        private int _writeTimeout = 100;

        private BrUsbSocket _socket;
        public bool Connected => _socket != null;

        ///<summary>
        /// Default constructor. Does nothing
        ///</summary>
        public USBCommandSocket()
        {
        }

        ///<summary>
        /// Creates a new socket and connects it to the USB device with the specified vendor ID, product ID and serial.
        ///</summary>
        ///<param name="vendorID">The vendorID of the target device for the socket.</param>
        ///<param name="productID">The productID of the target device for the socket.</param>
        ///<param name="serial">The serialString of the target device for the socket.</param>
        public bool Connect(int vendorID, int productID, string serial)
        {
            // Kept outside the try so the catch can close a socket that threw after creation.
            BrUsbSocket newSocket = null;
            try
            {
                newSocket = new BrUsbGenericSocket();

                newSocket.SetTimeout(_readTimeout, Direction.Read);
                newSocket.SetTimeout(_writeTimeout, Direction.Write);
                // A false return or an exception closes the new socket without assigning it.
                if (newSocket.Connect(vendorID, productID, serial))
                {
                    // Assigning without closing the previous socket means reconnecting replaces it
                    // without releasing it.
                    _socket = newSocket;
                    return true;
                }
                newSocket.Close();
            }
            catch (Exception)
            {
                if (newSocket != null)
                {
                    newSocket.Close();
                }
            }
            return false;
        }

        public void Disconnect()
        {
            if (_socket != null)
            {
                _socket.Close();
                _socket = null;
            }
        }

        public int Receive(Byte[] buffer, int offset, int count)
        {
            // Shutdown is checked before the socket, so a shut-down direction throws even when
            // disconnected.
            if (_readShutdown)
            {
                throw new SocketException();
            }

            byte[] temp = new byte[512];

            // Up to count bytes are read and written into buffer starting at offset; for offset 2
            // and count 10, the bytes land in buffer[2..11].
            int total = count;
            int recv = 0;
            while (total > 0)
            {
                int remain = total;
                if (total > temp.Length)
                {
                    remain = temp.Length;
                }

                // USB Get
                int r = _socket.Read(temp, 0, remain);
                if (r == 0)
                {
                    // No more data to read, finished
                    break;
                }

                if (r < 0)
                {
                    // Generic error
                    throw new SocketException();
                }
                // Each chunk goes through a 512-byte scratch array, so reading 1200 bytes takes
                // chunks of 512, 512 and 176.
                Array.Copy(temp, 0, buffer, offset + recv, r);
                recv += r;

                // A short read ends the loop early instead of waiting for the rest of the
                // requested bytes.
                if (remain > r)
                {
                    break;
                }

                total -= r;
            }

            return recv;
        }

        public int Send(Byte[] buffer, int offset, int count)
        {
            if (_writeShutdown)
            {
                throw new SocketException();
            }

            // As in Receive, up to count bytes are sent, starting from buffer index offset.
            int total = count;
            int sent = 0;
            while (total > 0)
            {
                int remain = total;
                if (remain > 512)
                {
                    remain = 512;
                }

                int s = _socket.Write(buffer, offset + sent, remain);
                if (s == 0)
                {
                    // No more data written
                    break;
                }

                if (s < 0)
                {
                    throw new SocketException();
                }

                sent += s;

                // A partial write stops the loop, so the return value may be less than the
                // requested length.
                if (remain > s)
                {
                    break;
                }

                total -= s;
            }

            return sent;
        }

        /// <summary>
        /// Unknown direction values are ignored without error.
        /// </summary>
        public void SetTimeout(int milisec, Service.ConnectionDirection connection)
        {
            switch (connection)
            {
                case Service.ConnectionDirection.Both:
                    _readTimeout = milisec;
                    _writeTimeout = milisec;
                    break;

                case Service.ConnectionDirection.Input:
                    _readTimeout = milisec;
                    break;

                case Service.ConnectionDirection.Output:
                    _writeTimeout = milisec;
                    break;
            }
        }

        /// <summary>
        /// Shutdown only sets flags; the device connection stays open until Disconnect or Dispose.
        /// </summary>
        public void Shutdown(Service.ConnectionDirection connection)
        {
            switch (connection)
            {
                case Service.ConnectionDirection.Both:
                    _readShutdown = true;
                    _writeShutdown = true;
                    break;

                case Service.ConnectionDirection.Input:
                    _readShutdown = true;
                    break;

                case Service.ConnectionDirection.Output:
                    _writeShutdown = true;
                    break;
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Without a finalizer, only explicit Dispose closes the device socket.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Disconnect();
                }

                disposedValue = true;
            }
        }

        // Ce code est ajouté pour implémenter correctement IDisposable.
        public void Dispose()
        {
            // Ne modifiez pas ce code. Remettez le code de nettoyage dans Dispose(bool disposing) ci-dessus.
            Dispose(true);
        }
        #endregion
    }
}
