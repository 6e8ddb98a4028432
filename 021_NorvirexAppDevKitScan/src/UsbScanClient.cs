/*
 * Opens USB scanner connections for the scan command client. CreateConnection parses a
 * vendor;product;serial string, connects a UsbScanSocket and returns it, or returns null on any
 * failure. The nested socket wraps the USB socket and keeps a flag for each direction: Connect
 * sets both, Shutdown clears them, and Read and Write refuse to run once their direction is
 * closed.
 */
using System;
using Norvirex.Common.DeviceControl;
using Norvirex.Platform.Win32;

namespace Norvirex.AppDevKit.Scan
{
    internal class UsbScanClient : BrScanCommandClient
    {
        /// <summary>
        /// hostName must have exactly three ';'-separated parts with decimal IDs, such as
        /// 1234;5678;ABC. A wrong part count, non-numeric IDs or a failed connect all end in the
        /// catch, which closes any socket and returns null instead of throwing.
        /// </summary>
        protected override IBrConnection CreateConnection(string hostName)
        {
            UsbScanSocket socket = null;
            try
            {
                string[] info = hostName.Split(';');

                if (info.Length != 3)
                {
                    throw new Exception();
                }

                int vendorID = int.Parse(info[0]);
                int productID = int.Parse(info[1]);
                string serial = info[2];

                socket = new UsbScanSocket();
                if (!socket.Connect(vendorID, productID, serial))
                {
                    throw new Exception();
                }

                return socket;
            }
            catch (Exception)
            {
                if (socket != null)
                {
                    socket.Close();
                    socket = null;
                }
            }

            return socket;
        }

        /// <summary>
        /// USBスキャンのIReadWriteBundle実装です。
        /// </summary>
        private class UsbScanSocket : IBrConnection
        {
            /// <summary>読み込みストリーム有効フラグ</summary>
            private bool _readConnectionAvailable;

            /// <summary>書き込みストリーム有効フラグ</summary>
            private bool _writeConnectionAvailable;

            /// <summary>USBスキャン通信クライアント用ソケット</summary>
            private BrUsbScanSocket _socket;

            public UsbScanSocket()
            {
                this._socket = new BrUsbScanSocket();
            }

            /// <summary>
            /// Both direction flags become true only after a successful connect, so an unconnected
            /// socket rejects Read and Write with IOException.
            /// </summary>
            public bool Connect(int vendorID, int productID, string serial)
            {
                if (this._socket.Connect(vendorID, productID, serial))
                {
                    _readConnectionAvailable = true;
                    _writeConnectionAvailable = true;
                    return true;
                }

                return false;
            }

            public int Write(byte[] buffer, int offset, int count)
            {
                if (!this._writeConnectionAvailable)
                {
                    throw new System.IO.IOException("Output Connection has been closed.");
                }

                return this._socket.Write(buffer, offset, count);
            }

            public int Read(byte[] buffer, int byteOffset, int byteCount)
            {
                if (!this._readConnectionAvailable)
                {
                    throw new System.IO.IOException("Input Connection has been closed.");
                }

                return this._socket.Read(buffer, byteOffset, byteCount);
            }
            /// <summary>
            /// Close only closes the underlying socket; the direction flags keep their values.
            /// </summary>
            public void Close()
            {
                this._socket.Close();
            }

            /// <summary>
            /// Shutdown only clears flags and sends nothing to the device; later Read or Write
            /// calls on a closed direction throw IOException.
            /// </summary>
            public void Shutdown(BrConnectionDirection connection)
            {
                switch (connection)
                {
                    case BrConnectionDirection.BidirectionalClosed:
                        this._readConnectionAvailable = false;
                        this._writeConnectionAvailable = false;
                        break;
                    case BrConnectionDirection.ReadClosed:
                        this._readConnectionAvailable = false;
                        break;
                    case BrConnectionDirection.WriteClosed:
                        this._writeConnectionAvailable = false;
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Requested timeouts are not applied for USB connections.
            /// </summary>
            public void SetTimeout(int milisec, BrConnectionDirection connection)
            {
                //何もしない
            }
        }
    }
}
