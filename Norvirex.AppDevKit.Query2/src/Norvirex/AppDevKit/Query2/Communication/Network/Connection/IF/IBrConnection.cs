using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    /// <summary>
    /// 通信モジュールの接続インターフェースです。 
    /// </summary>
    public interface IBrConnection
    {
        /// <summary>
        /// 送信処理です。tcpコネクションを介し、対象となる装置へ情報を送信します。
        /// </summary>
        /// <param name="buffer">送信情報が含まれたパケット情報を格納するバッファです。</param>
        /// <param name="offset">送信を開始するバッファbuffer内の小文字から始まるバイト オフセットです。</param>
        /// <param name="count">送信するバイト数です。</param>
        /// <returns>送信したバイト数を返却します。</returns>
        int Write(byte[] buffer, int offset, int count);
        /// <summary>
        /// 受信処理です。
        /// tcpコネクションを介し。対象となる装置から情報を受信します。
        /// </summary>
        /// <param name="buffer">受信情報を格納するバッファです。</param>
        /// <param name="byteOffset">受信を開始するバッファbuffer内の小文字から始まるバイト オフセットです。</param>
        /// <param name="byteCount">受信するバイト数です。</param>
        /// <returns>受信したバイト数を返却します。</returns>
        int Read(byte[] buffer, int byteOffset, int byteCount);

        /// <summary>
        /// ソケットを閉じる
        /// </summary>
        void Close();

        /// <summary>
        /// ソケットをシャットダウンする
        /// </summary>
        void Shutdown(BrConnectionDirection connection);
        /// <summary>
        /// ソケットタイムアウト設定（送受信に対して同じ値を用います）
        /// </summary>
        /// <param name="milisec">タイムアウト時間(ミリ秒)</param>
        /// <param name="connection">タイムアウトを設定するコネクションを指定してください</param>
        void SetTimeout(int milisec, BrConnectionDirection connection);
    }
}
