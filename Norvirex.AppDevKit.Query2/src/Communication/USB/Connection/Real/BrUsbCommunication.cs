using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.Real
{
    /// <summary>
    /// 端末とのUSB通信を管理するクラス (Usb Connection with HttpUsbBridge Client for Product)
    /// </summary>
    public class BrUsbCommunication : IBrUsbCommunication
    {
        /// <summary>
        /// IsOpened is set false here and no member changes it, because Open never succeeds.
        /// </summary>
        public BrUsbCommunication()
        {
            this.IsOpened = false;
        }

        /// <summary>
        /// 端末とのUSB 接続を完全に閉じる。
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// 端末とのUSB 接続リソースを開放する
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 端末とのUSB接続を開く。(未サポート)
        /// </summary>
        /// <returns>常に BrCommunicationResult.OtherError</returns>
        public BrCommunicationResult Open()
        {
            // Every operation in this class reports OtherError, so callers must treat USB as
            // unavailable.
            return BrCommunicationResult.OtherError;
        }

        /// <summary>
        /// 通信断を検知するためのユーティル (未サポート)
        /// </summary>
        /// <returns>BrCommunicationReceiveResult</returns>
        public BrCommunicationReceiveResult ReceiveData()
        {
            // The result-only constructor leaves ReceivedData empty and ReceivedRawData
            // zero-length.
            return new BrCommunicationReceiveResult(BrCommunicationResult.OtherError);
        }

        /// <summary>
        /// PJLコマンドを送信する。(未サポート)
        /// </summary>
        /// <param name="pjl">送信するPJL</param>
        /// <returns>常に BrCommunicationResult.OtherError</returns>
        public BrCommunicationResult SendPjl(string pjl)
        {
            return BrCommunicationResult.OtherError;
        }

        /// <summary>
        /// 通信時に保持する接続済みか否かのフラグ
        /// </summary>
        public bool IsOpened { get; private set; }
    }
}
