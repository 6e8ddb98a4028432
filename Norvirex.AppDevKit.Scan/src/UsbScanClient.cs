/*
 * Opens a scanner connection over USB from a host string of the form "vendorID;productID;serial".
 * It wraps BrUsbScanSocket in an IBrConnection that blocks reads and writes once the matching
 * direction has been shut down. CreateConnection returns a connected socket or null, closing any
 * partly opened socket on failure.
 */
using System;
using Norvirex.Common.DeviceControl;
using Norvirex.Platform.Win32;
namespace Norvirex.AppDevKit.Scan
{
    internal class UsbScanClient : BrScanCommandClient
    {
        //--------------------------------------------------------------
        // プロテクテッドメソッド
        //--------------------------------------------------------------
        /// <summary>
        /// プロトコルコマンドを送信するために、接続されているスキャンモジュールと通信を行うインターフェースを作成します
        /// </summary>
        /// <returns>通信を行うインターフェースを返します。失敗した場合はnullになります。</returns>
        protected override IBrConnection CreateConnection(string hostName)
        {
            UsbScanSocket Socket = null;
            try
            {
                // A string such as "1234;567;ABC" must split into exactly three parts; any other
                // count is treated as a failure.
                string[] HostName = hostName.Split(';');
                if (HostName.Length != 3)//(vendorID, productID, serial)の形式で渡されるので分割してみる。
                {
                    throw new Exception();
                }
                // int.Parse reads decimal digits; a non-numeric or out-of-range ID throws and ends
                // in the null return.
                int vendorID = int.Parse(HostName[0]);
                int productID = int.Parse(HostName[1]);
                string serial = HostName[2];
                Socket = new UsbScanSocket();
                if (!Socket.Connect(vendorID, productID, serial))
                {
                    throw new Exception();
                }
                return Socket;
            }
            catch (Exception)
            {
                // Closes a socket that was created but failed to connect, so a failed attempt
                // releases it before returning null.
                if (Socket != null)
                {
                    Socket.Close();
                    Socket = null;
                }
            }
            // Only reached after the catch has run, so this always returns null.
            return Socket;
        }

        //--------------------------------------------------------------
        // プライベートクラス
        //--------------------------------------------------------------
        /// <summary>
        /// スキャンモジュールとの通信を行うインターフェースを実装
        /// </summary>
        private class UsbScanSocket : IBrConnection
        {
            //----------------------------------------------------------
            // プライベートメンバー
            //----------------------------------------------------------
            /// <summary>アプリから見た送信接続状態</summary>
            private bool _readConnectionAvailable;
            /// <summary>アプリから見た受信接続状態</summary>
            private bool _writeConnectionAvailable;

            /// <summary>
            /// Every IBrConnection call is forwarded to this socket; the two flags only gate Read
            /// and Write in front of it.
            /// </summary>
            private BrUsbScanSocket _socket;
            //----------------------------------------------------------
            // コンストラクタ
            //----------------------------------------------------------
            public UsbScanSocket()
            {
                _socket = new BrUsbScanSocket();
            }

            /// <summary>
            /// Both directions become available only after a successful device connect. Until then,
            /// Read and Write throw IOException.
            /// </summary>
            public bool Connect(int vendorID, int productID, string serial)
            {
                if (_socket.Connect(vendorID, productID, serial))
                {
                    _readConnectionAvailable = true;
                    _writeConnectionAvailable = true;
                    return true;
                }
                return false;
            }
            //----------------------------------------------------------
            // パブリックメソッド
            //----------------------------------------------------------
            #region IBrConnection メンバ
            public int Write(byte[] buffer, int offset, int count)
            {
                // 送信接続が落ちていたら例外を発生させる
                if (!_writeConnectionAvailable)
                {
                    throw new System.IO.IOException("Output Connection has been closed.");
                }
                // Returns whatever the underlying socket's Write returns, with no retry or
                // partial-write handling here.
                return _socket.Write(buffer, offset, count);
            }

            public int Read(byte[] buffer, int byteOffset, int byteCount)
            {
                // 受信接続が落ちていたら例外を発生させる
                if (!_readConnectionAvailable)
                {
                    throw new System.IO.IOException("Input Connection has been closed.");
                }
                return _socket.Read(buffer, byteOffset, byteCount);
            }

            /// <summary>
            /// Close does not reset the direction flags. Later calls reach the closed underlying
            /// socket unless Shutdown was called first.
            /// </summary>
            public void Close()
            {
                _socket.Close();
            }

            /// <summary>
            /// Shutdown only clears flags and never touches the device connection; the flags cannot
            /// be set again except by a new successful Connect.
            /// </summary>
            public void Shutdown(BrConnectionDirection connection)
            {
                switch (connection)
                {
                    case BrConnectionDirection.BothDirection:
                        _readConnectionAvailable = false;
                        _writeConnectionAvailable = false;
                        break;
                    case BrConnectionDirection.InputDirection:
                        _readConnectionAvailable = false;
                        break;
                    case BrConnectionDirection.OutputDirection:
                        _writeConnectionAvailable = false;
                        break;
                    default:
                        // Debug.Assert fires only in debug builds. In release, an unknown
                        // direction leaves both flags unchanged.
                        System.Diagnostics.Debug.Assert(false, "Cannot reach here.");
                        break;
                }
            }

            /// <summary>
            /// The timeout and direction are ignored, so read and write waits depend entirely on
            /// BrUsbScanSocket.
            /// </summary>
            public void SetTimeout(int milisec, BrConnectionDirection connection)
            {
                //White Box Ucommunication connection has no concept of timeout. do nothing.
            }
            #endregion

        }
    }
}
