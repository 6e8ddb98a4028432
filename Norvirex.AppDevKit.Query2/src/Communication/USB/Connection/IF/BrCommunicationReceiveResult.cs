/*
 * Carries the outcome of one device exchange: a result code plus the received text and raw bytes,
 * which stay an empty string and an empty array unless a constructor sets them.
 */
namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF
{
    /// <summary>
    /// 送受信結果を表す
    /// </summary>
    public class BrCommunicationReceiveResult
    {
        /// <summary>
        /// 通信結果
        /// </summary>
        public BrCommunicationResult Result { get; }

        /// <summary>
        /// 生データ
        /// </summary>
        public byte[] ReceivedRawData { get; } = new byte[0];

        /// <summary>
        /// 機器から受信した情報です。
        /// 機器からのメッセージが文字列で構成されている場合は、その内容の文字列です。
        /// 機器がバイナリで返した場合は空文字になります。
        /// </summary>
        public string ReceivedData { get; } = "";

        public BrCommunicationReceiveResult(BrCommunicationResult result)
        {
            Result = result;
        }

        /// <summary>
        /// Text-only success: the result is fixed to NoError and the raw bytes keep their empty
        /// default.
        /// </summary>
        public BrCommunicationReceiveResult(string receivedData)
        {
            Result = BrCommunicationResult.NoError;
            ReceivedData = receivedData;
        }

        /// <summary>
        /// Values are stored as given, so a null argument replaces the empty defaults.
        /// </summary>
        public BrCommunicationReceiveResult(BrCommunicationResult result, string receivedData, byte[] receivedRawData)
        {
            Result = result;
            ReceivedData = receivedData;
            ReceivedRawData = receivedRawData;
        }
    }
}
