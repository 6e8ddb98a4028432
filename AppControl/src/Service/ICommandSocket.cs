using System;

namespace AppControl.Service
{
    /// <summary>
    /// データを送信するコネクションのインターフェース
    /// </summary>
    public interface ICommandSocket : IDisposable
    {
        /// <summary>
        /// 接続中であるか
        /// </summary>
        bool Connected { get; }
        /// <summary>
        /// 受信処理
        /// </summary>
        /// <param name="buffer">受信バイト配列の提供先</param>
        int Receive(byte[] buffer, int offset, int count);
        /// <summary>
        /// 送信処理
        /// </summary>
        int Send(byte[] buffer, int offset, int count);
        /// <summary>
        /// ソケットを切断します。
        /// </summary>
        void Disconnect();
        /// <summary>
        /// タイムアウトを設定します。
        /// </summary>
        /// <param name="milisec">時間[ms]</param>
        /// <param name="connection">Both:送受信ともに/Output:送信のみ/Input:受信のみ</param>
        void SetTimeout(int milisec, ConnectionDirection connection);
        /// <summary>
        /// ソケット送受信を無効にします
        /// </summary>
        /// <param name="connection">Both:送受信ともに/Output:送信のみ/Input:受信のみ</param>
        void Shutdown(ConnectionDirection connection);
    }
}
