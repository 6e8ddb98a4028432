/*
 * Acts as a one-connection SMTP peer for tests, run on a background task that the constructor
 * starts. Serve greets the client, records each command line and answers by verb. After DATA it
 * collects the message body until the lone "." line, and it stops after QUIT or when the client
 * closes the stream. Tests read Commands and Data only after awaiting Session, because the serving
 * task writes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Tests
{
    /// <summary>
    /// Test SMTP server on 127.0.0.1: takes one session, answers the plain SMTP commands and keeps the
    /// envelope and the DATA it receives. With refuseRecipients every RCPT TO gets 550.
    /// </summary>
    public sealed class LoopbackSmtpServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free loopback port, which Port reads back once Start has
        /// run.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly bool refuseRecipients;
        /// <summary>
        /// Holds command lines only; the body lines read after DATA go to Data instead.
        /// </summary>
        public readonly List<string> Commands = new List<string>();
        public string Data { get; private set; } = "";
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;
        public Task Session { get; }

        public LoopbackSmtpServer(bool refuseRecipients = false)
        {
            this.refuseRecipients = refuseRecipients;
            listener.Start();
            // Session completes when the single accepted connection ends; a second client is never
            // accepted.
            Session = Task.Run(Serve);
        }

        private async Task Serve()
        {
            using (var client = await listener.AcceptTcpClientAsync())
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                await writer.WriteLineAsync("220 localhost ESMTP");
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    Commands.Add(line);
                    // The verb is the text before the first space, upper-cased so that lower-case
                    // commands match too.
                    var verb = line.Split(' ')[0].ToUpperInvariant();
                    if (verb == "EHLO" || verb == "HELO")
                    {
                        await writer.WriteLineAsync("250 localhost");
                    }
                    else if (verb == "RCPT" && refuseRecipients)
                    {
                        await writer.WriteLineAsync("550 mailbox unavailable");
                    }
                    else if (verb == "DATA")
                    {
                        await writer.WriteLineAsync("354 end with <CRLF>.<CRLF>");
                        var data = new StringBuilder();
                        // A null line means the client closed the stream mid-body, and whatever
                        // was read is still stored. Each line is kept with a CRLF ending, and the
                        // terminating "." is not included.
                        while ((line = await reader.ReadLineAsync()) != null && line != ".")
                        {
                            data.Append(line).Append("\r\n");
                        }
                        Data = data.ToString();
                        await writer.WriteLineAsync("250 queued");
                    }
                    else if (verb == "QUIT")
                    {
                        await writer.WriteLineAsync("221 bye");
                        break;
                    }
                    else
                    {
                        // Every other verb, including MAIL and RCPT when recipients are not
                        // refused, gets 250, so the client always proceeds.
                        await writer.WriteLineAsync("250 ok");
                    }
                }
            }
        }

        public void Dispose()
        {
            // Stops accepting new connections; an already accepted session is not closed here.
            listener.Stop();
        }
    }
}
