using System;
using System.Net.Sockets;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    public interface IBrSocket:IDisposable
    {
        /// <summary>
        /// Connects by host name, so the caller leaves name resolution to the implementation.
        /// </summary>
        void Connect(string hostName, int port);
        /// <summary>
        /// Connects to an already parsed address rather than a name.
        /// </summary>
        void Connect(IBrIPAddress localIP, int port);
        /// <summary>
        /// 送信処理
        /// PackerBase 追加
        /// </summary>
        /// <param name="buffer"></param>
        int Send(byte[] buffer);
        /// <summary>
        /// 受信処理
        /// PackerBase 追加
        /// </summary>
        /// <param name="buffersize"></param>
        byte[] Receive(int buffersize);

        /// <summary>
        /// Unlike IBrConnection, there is no direction to pick, so the whole socket is closed.
        /// </summary>
        void Close();

        /// <summary>
        /// timeout は送信・受信の両方を milli sec で指定(送信・受信共通)
        /// </summary>
        /// <param name="milisec"></param>
        void SetTimeout(int milisec);
    }
}
