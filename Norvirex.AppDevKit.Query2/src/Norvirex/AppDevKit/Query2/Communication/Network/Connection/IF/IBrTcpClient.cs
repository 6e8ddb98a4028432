/*
 * Declares an asynchronous TCP client that sends either raw bytes or a PJL string to a device
 * address and returns the reply as bytes or text.
 */
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    /// <summary>
    /// TCP送受信クライアントクラスのインタフェースです。
    /// </summary>
    public interface IBrTcpClient
    {
        /// <summary>
        /// Port 9100 and isReadback true are used when callers omit them.
        /// </summary>
        Task<byte[]> SendDataAsync(string adder, byte[] sendData, int portNumber = 9100, bool isReadback = true, System.Threading.CancellationToken? cancellationToken = null);
        Task<string> SendDataByPJLAsync(string adder, string sendPJL, string receiveID, int portNumber = 9100, System.Threading.CancellationToken? cancellationToken = null);
    }
}
