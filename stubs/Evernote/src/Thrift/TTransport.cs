// Stand-in for the old Thrift C# runtime (Thrift.Transport): the transport base and the HTTP client transport.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;

namespace Thrift.Transport
{
    public abstract class TTransport
    {
        public abstract int Read(byte[] buf, int off, int len);
        public abstract void Write(byte[] buf, int off, int len);
        public abstract void Flush();

        public int ReadAll(byte[] buf, int off, int len)
        {
            int got = 0;
            while (got < len)
            {
                int ret = Read(buf, off + got, len - got);
                if (ret <= 0)
                {
                    throw new TTransportException("Cannot read, remote side has closed");
                }
                got += ret;
            }
            return got;
        }
    }

    /// <summary>
    /// Collects what the protocol writes; Flush posts it as one HTTP request and reads the reply body back.
    /// </summary>
    public class THttpClient : TTransport
    {
        readonly Uri uri;
        readonly IWebProxy proxy;
        readonly CancellationToken cancellationToken;
        MemoryStream outputStream = new MemoryStream();
        Stream inputStream;

        public THttpClient(Uri u, IWebProxy proxy = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            uri = u;
            this.proxy = proxy;
            this.cancellationToken = cancellationToken;
        }

        public override int Read(byte[] buf, int off, int len)
        {
            if (inputStream == null)
            {
                throw new TTransportException("No request has been sent");
            }
            return inputStream.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len) => outputStream.Write(buf, off, len);

        public override void Flush()
        {
            var body = outputStream.ToArray();
            outputStream = new MemoryStream();
            using (var handler = new HttpClientHandler { Proxy = proxy, UseProxy = proxy != null })
            using (var client = new HttpClient(handler))
            using (var request = new HttpRequestMessage(HttpMethod.Post, uri))
            {
                request.Content = new ByteArrayContent(body);
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-thrift");
                request.Headers.Accept.ParseAdd("application/x-thrift");
                try
                {
                    using (var response = client.Send(request, cancellationToken))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new TTransportException("HTTP " + (int)response.StatusCode);
                        }
                        var reply = new MemoryStream();
                        response.Content.ReadAsStream(cancellationToken).CopyTo(reply);
                        reply.Position = 0;
                        inputStream = reply;
                    }
                }
                catch (HttpRequestException ex)
                {
                    throw new TTransportException(ex.Message);
                }
            }
        }
    }

    /// <summary>
    /// Here only a message is carried; Thrift's TTransportException also carries an ExceptionType,
    /// such as NotOpen or EndOfFile, which this stub never sets, so callers cannot tell those cases
    /// apart.
    /// </summary>
    public class TTransportException : TException
    {
        public TTransportException(string message) : base(message)
        {
        }
    }
}
