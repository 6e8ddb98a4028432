// Query2 (written from its callers): sends data to a device's raw TCP port (9100) and reads what it sends back.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Exceptions;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real
{
    public class BrTcpClient : IBrTcpClient
    {
        /// <summary>
        /// One span covers the connect, the write and the whole read of a single call together, not
        /// each step separately.
        /// </summary>
        private readonly TimeSpan _timeout;

        public BrTcpClient(TimeSpan timeout)
        {
            _timeout = timeout;
        }

        /// <summary>
        /// With isReadback, reads until the device closes, or goes quiet after answering, or the
        /// timeout passes with no answer (CommunicationTimeoutException).
        /// </summary>
        public async Task<byte[]> SendDataAsync(string adder, byte[] sendData, int portNumber = 9100, bool isReadback = true, CancellationToken? cancellationToken = null)
        {
            var token = cancellationToken ?? CancellationToken.None;
            using (var client = new TcpClient())
            using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                // The linked source is cancelled either by the caller's token or when the timeout
                // expires. Every step below uses its token.
                timeout.CancelAfter(_timeout);
                try
                {
                    await client.ConnectAsync(adder, portNumber, timeout.Token).ConfigureAwait(false);
                    var stream = client.GetStream();
                    await stream.WriteAsync(sendData, 0, sendData.Length, timeout.Token).ConfigureAwait(false);
                    // Without readback the call returns an empty array once the data has been
                    // written.
                    if (!isReadback) return new byte[0];
                    // A null receiveID makes ReadAnswerAsync read until the device closes the
                    // connection or the timeout cancels the read.
                    return await ReadAnswerAsync(stream, null, timeout.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (!token.IsCancellationRequested)
                {
                    // The filter tells the two cancel sources apart. If the caller's token is not
                    // cancelled, the cancel came from the timeout, or from ReadAnswerAsync
                    // receiving nothing, and becomes CommunicationTimeoutException. A cancel by
                    // the caller propagates unchanged.
                    throw new CommunicationTimeoutException(adder, _timeout);
                }
                catch (SocketException e)
                {
                    // A socket error becomes CommunicationFailedException carrying the address,
                    // the port and the socket error code.
                    throw new CommunicationFailedException($"{adder}:{portNumber} {e.SocketErrorCode}");
                }
            }
        }

        /// <summary>
        /// Sends the PJL job and returns the device's answer: the text from the line holding
        /// receiveID up to the form feed that ends a PJL answer.
        /// </summary>
        public async Task<string> SendDataByPJLAsync(string adder, string sendPJL, string receiveID, int portNumber = 9100, CancellationToken? cancellationToken = null)
        {
            var token = cancellationToken ?? CancellationToken.None;
            using (var client = new TcpClient())
            using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                timeout.CancelAfter(_timeout);
                try
                {
                    await client.ConnectAsync(adder, portNumber, timeout.Token).ConfigureAwait(false);
                    var stream = client.GetStream();
                    // The job is encoded as ASCII, so a character outside ASCII is sent as '?'.
                    var data = Encoding.ASCII.GetBytes(sendPJL);
                    await stream.WriteAsync(data, 0, data.Length, timeout.Token).ConfigureAwait(false);
                    // With a receiveID, the read stops as soon as the marker and a later form feed
                    // have both arrived, without waiting for the device to close.
                    var answer = Encoding.ASCII.GetString(await ReadAnswerAsync(stream, receiveID, timeout.Token).ConfigureAwait(false));
                    // A null or empty receiveID takes the answer from the start of the received
                    // text.
                    var start = string.IsNullOrEmpty(receiveID) ? 0 : answer.IndexOf(receiveID, StringComparison.Ordinal);
                    // Received text that lacks the marker is a failure. This exception is neither
                    // a cancel nor a socket error, so it leaves the method unchanged.
                    if (start < 0) throw new CommunicationFailedException($"No {receiveID} answer from {adder}.");
                    var end = answer.IndexOf('\f', start);
                    // The form feed is excluded. For "xx@PJL INFO STATUS\r\nCODE=10001\r\n\f" the
                    // result runs from '@' up to the line break before the form feed. Without a
                    // form feed, the text runs to the end.
                    return end < 0 ? answer.Substring(start) : answer.Substring(start, end - start);
                }
                catch (OperationCanceledException) when (!token.IsCancellationRequested)
                {
                    throw new CommunicationTimeoutException(adder, _timeout);
                }
                catch (SocketException e)
                {
                    throw new CommunicationFailedException($"{adder}:{portNumber} {e.SocketErrorCode}");
                }
            }
        }

        private static async Task<byte[]> ReadAnswerAsync(NetworkStream stream, string receiveID, CancellationToken token)
        {
            var answer = new MemoryStream();
            // Reads in 4096-byte chunks and collects them in memory until one of the stop
            // conditions holds.
            var buffer = new byte[4096];
            while (true)
            {
                var read = await stream.ReadAsync(buffer, 0, buffer.Length, token).ConfigureAwait(false);
                // A read of 0 bytes means the device closed the connection.
                if (read == 0) break;
                answer.Write(buffer, 0, read);
                if (receiveID != null)
                {
                    // The whole buffer is decoded again after each chunk, so a marker or form feed
                    // split across two chunks is still found.
                    var text = Encoding.ASCII.GetString(answer.ToArray());
                    var start = text.IndexOf(receiveID, StringComparison.Ordinal);
                    // Only a form feed at or after the marker ends the read. A form feed earlier
                    // in the text does not count.
                    if (start >= 0 && text.IndexOf('\f', start) >= 0) break;
                }
            }
            // A connection that closes before sending anything is treated as a cancel. The
            // callers' filter turns it into CommunicationTimeoutException unless the caller itself
            // cancelled.
            if (answer.Length == 0) throw new OperationCanceledException();
            return answer.ToArray();
        }
    }
}
