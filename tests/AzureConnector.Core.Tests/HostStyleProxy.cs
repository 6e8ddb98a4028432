// Test helper: a loopback HTTP proxy that turns the host-style table addresses the app uses into azurite's path-style ones.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace AzureConnector.Core.Tests
{
    /// <summary>
    /// TableHelper's SAS constructor keeps only the scheme and host of the address (as a production account address
    /// has them), while azurite reads batch operations only from path-style addresses. Requests sent through this proxy
    /// to http://ACCOUNT.table.localhost/ go on to azurite's table service, TARGET/ACCOUNT/, body included.
    /// </summary>
    public sealed class HostStyleProxy : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS pick a port, and Proxy reports that port to clients.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// UseProxy is off, so forwarded requests go straight to the target and are never sent back
        /// through a configured proxy.
        /// </summary>
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(30) };
        private readonly string _hostStyle;
        private readonly string _pathStyle;

        public HostStyleProxy(string account, string target)
        {
            _hostStyle = "http://" + account + ".table.localhost/";
            _pathStyle = target.TrimEnd('/') + "/" + account + "/";
            _listener.Start();
            Task.Run(Accept);
        }

        public string HostStyleUrl => _hostStyle;

        /// <summary>
        /// A client using this proxy sends absolute request URIs, which is what lets Serve find the
        /// host-style address in the request line.
        /// </summary>
        public IWebProxy Proxy => new WebProxy("http://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port);

        /// <summary>
        /// Each connection is served on its own task. The loop ends when Dispose stops the listener
        /// and the accept throws.
        /// </summary>
        private async Task Accept()
        {
            while (true)
            {
                TcpClient tcp;
                try { tcp = await _listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(tcp));
            }
        }

        /// <summary>
        /// Serves requests one after another on a single kept-alive connection. Each request line
        /// "METHOD URI VERSION" is parsed, its headers and body are read, and it is forwarded with
        /// the address rewritten. The buffered answer is then written back.
        /// </summary>
        private async Task Serve(TcpClient tcp)
        {
            using (tcp)
            using (var stream = tcp.GetStream())
            {
                try
                {
                    while (true)
                    {
                        var head = ReadLine(stream);
                        // ReadLine returns null at end of stream, and an empty line also closes
                        // the connection.
                        if (string.IsNullOrEmpty(head)) return;
                        var parts = head.Split(' ');
                        var headers = new List<KeyValuePair<string, string>>();
                        for (var line = ReadLine(stream); !string.IsNullOrEmpty(line); line = ReadLine(stream))
                        {
                            var colon = line.IndexOf(':');
                            // Each header is split at its first colon, so values that contain
                            // colons stay whole.
                            headers.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
                        }
                        var body = ReadBody(stream, headers);
                        var request = new HttpRequestMessage(new HttpMethod(parts[0]), parts[1].Replace(_hostStyle, _pathStyle));
                        // The body is rewritten as well as the address, because a batch body
                        // carries the host-style address inside its per-operation requests.
                        request.Content = new ByteArrayContent(Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(body).Replace(_hostStyle, _pathStyle)));
                        foreach (var header in headers)
                        {
                            var name = header.Key.ToLowerInvariant();
                            // Host, Content-Length and Transfer-Encoding are dropped because the
                            // target and body length can change and HttpClient supplies its own.
                            // Headers the request will not take, such as Content-Type, go on the
                            // content instead.
                            if (name == "host" || name == "content-length" || name == "transfer-encoding" || name.StartsWith("proxy-")) continue;
                            if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value))
                                request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                        }
                        using (var response = await _client.SendAsync(request))
                        {
                            var answer = await response.Content.ReadAsByteArrayAsync();
                            var text = new StringBuilder("HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase + "\r\n");
                            foreach (var header in response.Headers.Concat(response.Content.Headers))
                            {
                                // The answer is fully buffered, so the target's framing headers
                                // are replaced by a single Content-Length of the buffered bytes.
                                if (header.Key.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase) || header.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                                text.Append(header.Key + ": " + string.Join(", ", header.Value) + "\r\n");
                            }
                            text.Append("Content-Length: " + answer.Length + "\r\n\r\n");
                            var bytes = Encoding.ASCII.GetBytes(text.ToString());
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Write(answer, 0, answer.Length);
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static byte[] ReadBody(Stream stream, List<KeyValuePair<string, string>> headers)
        {
            // Without a Content-Length header, FirstOrDefault gives 0 and the body is read as
            // empty.
            var length = headers.Where(h => h.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)).Select(h => int.Parse(h.Value)).FirstOrDefault();
            var body = new MemoryStream();
            if (headers.Any(h => h.Key.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase)))
            {
                // Each chunk starts with a hex size line, and any ";" extension is dropped, so
                // "1a" reads 26 bytes. The CRLF after each chunk is consumed. A zero-size chunk
                // ends the loop, and the following line is consumed too.
                for (var size = Convert.ToInt32(ReadLine(stream).Split(';')[0], 16); size > 0; size = Convert.ToInt32(ReadLine(stream).Split(';')[0], 16))
                {
                    body.Write(ReadExactly(stream, size));
                    ReadLine(stream);
                }
                ReadLine(stream);
                return body.ToArray();
            }
            return ReadExactly(stream, length);
        }

        /// <summary>
        /// Stream.ReadExactly throws EndOfStreamException, an IOException, if the connection ends
        /// early, which Serve catches.
        /// </summary>
        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            stream.ReadExactly(buffer, 0, count);
            return buffer;
        }

        /// <summary>
        /// Reads one byte at a time so that no bytes of the body that follows are consumed. Each
        /// byte becomes one char. It returns null only at end of stream with nothing read.
        /// </summary>
        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (var b = stream.ReadByte(); b >= 0; b = stream.ReadByte())
            {
                if (b == '\n') return line.ToString().TrimEnd('\r');
                line.Append((char)b);
            }
            return line.Length == 0 ? null : line.ToString();
        }

        /// <summary>
        /// Stopping the listener ends the accept loop. Disposing the client ends forwarding.
        /// </summary>
        public void Dispose()
        {
            _listener.Stop();
            _client.Dispose();
        }
    }
}
