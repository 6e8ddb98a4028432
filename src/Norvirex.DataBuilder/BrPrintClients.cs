// Norvirex.Connection senders of page-description data (written from 007's calls): raw port 9100 and LPR (RFC 1179).
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Norvirex.Common.DeviceControl;
using Norvirex.DataBuilder;
using Norvirex.IO;

namespace Norvirex.DataBuilder
{
    /// <summary>
    /// Sends one job's print data.
    /// </summary>
    public interface IFenveNiaClient : IDisposable
    {
        /// <summary>
        /// Returns the outcome of the whole job, including cancellation, as a FenveNiaState.
        /// </summary>
        FenveNiaState Send();
    }
}

namespace Norvirex.Connection
{
    /// <summary>
    /// Connect returns false when no connection could be made. Cancel with force also closes the
    /// connection, so that a send blocked on it returns.
    /// </summary>
    public interface IBrSocketClient
    {
        bool Connect(string hostName);

        void Cancel(bool force);
    }

    /// <summary>
    /// IBrConnection over a TCP socket.
    /// </summary>
    public class BrSocketConnection : IBrConnection
    {
        private readonly Socket _socket;

        public BrSocketConnection(Socket socket)
        {
            _socket = socket;
        }

        public int Write(byte[] buffer, int offset, int count)
        {
            try
            {
                // Socket.Send may accept fewer bytes than asked. A SocketException becomes 0,
                // which callers such as WriteAll treat as a closed connection.
                return _socket.Send(buffer, offset, count, SocketFlags.None);
            }
            catch (SocketException)
            {
                return 0;
            }
        }

        public int Read(byte[] buffer, int byteOffset, int byteCount)
        {
            try
            {
                // A SocketException returns 0, the same value an orderly close by the peer gives,
                // so readers such as Ack cannot tell the two apart.
                return _socket.Receive(buffer, byteOffset, byteCount, SocketFlags.None);
            }
            catch (SocketException)
            {
                return 0;
            }
        }

        public void Close() => _socket.Close();

        public void Shutdown(BrConnectionDirection connection)
        {
            try
            {
                // Four direction names each map to the receive side and four to the send side; any
                // other value shuts down both.
                switch (connection)
                {
                    case BrConnectionDirection.Read:
                    case BrConnectionDirection.Input:
                    case BrConnectionDirection.InputDirection:
                    case BrConnectionDirection.Up:
                        _socket.Shutdown(SocketShutdown.Receive);
                        break;
                    case BrConnectionDirection.Write:
                    case BrConnectionDirection.Output:
                    case BrConnectionDirection.OutputDirection:
                    case BrConnectionDirection.Down:
                        _socket.Shutdown(SocketShutdown.Send);
                        break;
                    default:
                        _socket.Shutdown(SocketShutdown.Both);
                        break;
                }
            }
            catch (SocketException)
            {
            }
        }

        public void SetTimeout(int milisec, BrConnectionDirection connection)
        {
            // The timeouts are in milliseconds and use the same direction grouping as Shutdown.
            switch (connection)
            {
                case BrConnectionDirection.Read:
                case BrConnectionDirection.Input:
                case BrConnectionDirection.InputDirection:
                case BrConnectionDirection.Up:
                    _socket.ReceiveTimeout = milisec;
                    break;
                case BrConnectionDirection.Write:
                case BrConnectionDirection.Output:
                case BrConnectionDirection.OutputDirection:
                case BrConnectionDirection.Down:
                    _socket.SendTimeout = milisec;
                    break;
                default:
                    _socket.ReceiveTimeout = milisec;
                    _socket.SendTimeout = milisec;
                    break;
            }
        }

        /// <summary>
        /// Connects to host:port within the timeout; null when it fails.
        /// </summary>
        public static BrSocketConnection Connect(string host, int port, int timeoutMs)
        {
            var socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            try
            {
                var connect = socket.ConnectAsync(host, port);
                // Wait returns false when the timeout runs out first. Disposing the socket then
                // abandons the pending connect.
                if (!connect.Wait(timeoutMs) || !socket.Connected)
                {
                    socket.Dispose();
                    return null;
                }

                return new BrSocketConnection(socket);
            }
            catch (Exception)
            {
                // Connection errors such as a refused or unresolved host surface here, wrapped by
                // Wait, and also yield null.
                socket.Dispose();
                return null;
            }
        }
    }
}

namespace Norvirex.Connection.Network
{
    using Norvirex.Connection;

    /// <summary>
    /// Sends print data as it is on a raw connection (TCP port 9100, or what a subclass connects to).
    /// </summary>
    public class BrPort9100Client : IBrSocketClient, IDisposable
    {
        /// <summary>
        /// The raw printing port; a setting so that tests can point it at a stand-in.
        /// </summary>
        public static int DefaultPort { get; set; } = 9100;

        public static int ConnectTimeout { get; set; } = 5000;

        /// <summary>
        /// Caps the size of each write call and of the read buffer.
        /// </summary>
        private const int ChunkSize = 64 * 1024;

        protected IBrConnection _connection;
        /// <summary>
        /// Volatile because Cancel may run on another thread while a Send loop reads it.
        /// </summary>
        protected volatile bool _cancelled;

        public bool Connect(string hostName)
        {
            _connection = CreateConnection(hostName);
            return _connection != null;
        }

        /// <summary>
        /// Subclasses override this to connect elsewhere; the base connects to DefaultPort with
        /// ConnectTimeout.
        /// </summary>
        protected virtual IBrConnection CreateConnection(string hostName)
        {
            return BrSocketConnection.Connect(hostName, DefaultPort, ConnectTimeout);
        }

        public virtual void Cancel(bool force)
        {
            _cancelled = true;
            // Without force, the flag is seen only between blocks or chunks. With force, closing
            // the connection makes a write in progress fail or throw.
            if (force)
            {
                _connection?.Close();
            }
        }

        /// <summary>
        /// Sends the blocks as the builder hands them on, counting each page once its data is written.
        /// </summary>
        public FenveNiaState Send(BrPDLDataBlocks blocks, IBrProcessCallback callback)
        {
            if (_connection == null)
            {
                return FenveNiaState.Failure;
            }

            BrPDLDataBlock block;
            while ((block = blocks.Take()) != null)
            {
                // Checked before each block. A cancelled send returns without shutting down the
                // connection.
                if (_cancelled)
                {
                    return FenveNiaState.Cancelled;
                }

                if (!WriteAll(block.Data, 0, block.Data.Length))
                {
                    return FenveNiaState.RemoteClosed;
                }

                callback?.OnNotifyProcessAlive();
                // EndOfPage is negative for blocks that close no page. Progress is reported only
                // after the page's bytes are written, not when the page was built.
                if (block.EndOfPage >= 0)
                {
                    callback?.OnUpdateProcessProgress(100, block.EndOfPage);
                    blocks.PageCounter?.CountPage(block.EndOfPage);
                }
            }

            return Finish(blocks);
        }

        /// <summary>
        /// Sends a finished stream.
        /// </summary>
        public FenveNiaState Send(IBrReadStream stream, IBrProcessCallback callback)
        {
            if (_connection == null)
            {
                return FenveNiaState.Failure;
            }

            var buffer = new byte[ChunkSize];
            int read;
            // A stream carries no page marks, so this path reports liveness but neither progress
            // nor page counts.
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                if (_cancelled)
                {
                    return FenveNiaState.Cancelled;
                }

                if (!WriteAll(buffer, 0, read))
                {
                    return FenveNiaState.RemoteClosed;
                }

                callback?.OnNotifyProcessAlive();
            }

            // Half-closing the send side tells the printer the data has ended. The connection
            // itself stays open until Dispose.
            _connection.Shutdown(BrConnectionDirection.Write);
            return FenveNiaState.Success;
        }

        protected FenveNiaState Finish(BrPDLDataBlocks blocks)
        {
            // Cancellation outranks a recorded error, and only a job with neither gets the
            // half-close and Success.
            if (blocks.IsCancelled || _cancelled)
            {
                return FenveNiaState.Cancelled;
            }

            if (blocks.Error != null)
            {
                return FenveNiaState.Failure;
            }

            _connection.Shutdown(BrConnectionDirection.Write);
            return FenveNiaState.Success;
        }

        protected bool WriteAll(byte[] data, int offset, int count)
        {
            while (count > 0)
            {
                // Loops because a write may take less than asked. Each call is capped at
                // ChunkSize, and a return of 0 or less means the peer is gone.
                int n = _connection.Write(data, offset, Math.Min(count, ChunkSize));
                if (n <= 0)
                {
                    return false;
                }

                offset += n;
                count -= n;
            }

            return true;
        }

        public void Dispose()
        {
            // Setting the field to null lets a later Connect open a new connection.
            _connection?.Close();
            _connection = null;
        }
    }

    /// <summary>
    /// The raw port 9100 client of network devices (fax data is sent through it).
    /// </summary>
    public class BrNetworkPort9100Client : BrPort9100Client
    {
    }

    /// <summary>
    /// Line Printer Daemon protocol (RFC 1179) pieces.
    /// </summary>
    public class BrLprClient
    {
        /// <summary>
        /// The LPD port; a setting so that tests can point it at a stand-in.
        /// </summary>
        public static int DefaultPort { get; set; } = 515;

        public class LprContext
        {
            /// <summary>
            /// Shared by all contexts in the process, so every context takes the next job number.
            /// </summary>
            private static int _lastJobNumber;

            public string QueueName { get; set; } = "BINARY_P1";
            public string HostName { get; set; } = System.Net.Dns.GetHostName();
            public string UserName { get; set; } = System.Environment.UserName;
            public string JobName { get; set; } = "ADK Print";
            public int Port { get; set; } = DefaultPort;
            /// <summary>
            /// Taken once when the context is built. The modulo keeps it within three digits for
            /// the D3 format; for example, the 1001st context gets 1, written "001".
            /// </summary>
            public int JobNumber { get; } = System.Threading.Interlocked.Increment(ref _lastJobNumber) % 1000;
        }
    }

    /// <summary>
    /// The "receive a printer job" command: the data is taken from the builder, then the control file and the
    /// data file are sent with their exact lengths, each acknowledged by the daemon.
    /// </summary>
    public class BrLprReceiveJobCommand
    {
        private readonly BrLprClient.LprContext _context;
        private readonly BrPDLDataBlocks _blocks;
        private readonly IBrProcessCallback _callback;

        public BrLprReceiveJobCommand(BrLprClient.LprContext context, BrPDLDataBlocks blocks, IBrProcessCallback callback)
        {
            _context = context;
            _blocks = blocks;
            _callback = callback;
        }

        public BrLprClient.LprContext Context => _context;

        internal BrPDLDataBlocks Blocks => _blocks;

        internal FenveNiaState Execute(IBrConnection connection, Func<bool> cancelled)
        {
            // The data file's length goes first on the wire, so the data is gathered before anything is sent;
            // the page ends are remembered by position and counted while the data goes out.
            var data = new MemoryStream();
            // Each entry holds the data length at the end of a page and that page's index.
            var pageEnds = new System.Collections.Generic.List<(long, int)>();
            BrPDLDataBlock block;
            while ((block = _blocks.Take()) != null)
            {
                data.Write(block.Data, 0, block.Data.Length);
                _callback?.OnNotifyProcessAlive();
                if (block.EndOfPage >= 0)
                {
                    pageEnds.Add((data.Length, block.EndOfPage));
                }
            }

            // Cancellation and builder errors are seen only after all data has been taken, and
            // nothing has been sent to the daemon at that point.
            if (_blocks.IsCancelled || cancelled())
            {
                return FenveNiaState.Cancelled;
            }

            if (_blocks.Error != null)
            {
                return FenveNiaState.Failure;
            }

            // RFC 1179 limits the host name to 31 octets. The file names are the job number in
            // three digits followed by this host name.
            string host = _context.HostName.Length > 31 ? _context.HostName.Substring(0, 31) : _context.HostName;
            string name = $"{_context.JobNumber:D3}{host}";
            // RFC 1179 control lines: H host, P user, J job name, l prints the data file as is, U
            // removes it afterwards, N names its source. Each line ends in LF.
            string control = $"H{host}\nP{_context.UserName}\nJ{_context.JobName}\nldfA{name}\nUdfA{name}\nN{_context.JobName}\n";
            var controlBytes = Encoding.ASCII.GetBytes(control);

            // Command 02 asks the daemon to receive a job for this queue. A refusal here is
            // reported as PrinterBusy.
            if (!Command(connection, $"\x02{_context.QueueName}\n"))
            {
                return FenveNiaState.PrinterBusy;
            }

            // Subcommand 02 announces the control file with its byte count and name. Here the
            // control file goes before the data file.
            if (!Command(connection, $"\x02{controlBytes.Length} cfA{name}\n") || !SendFile(connection, controlBytes, null, cancelled))
            {
                return FenveNiaState.RemoteClosed;
            }

            // Subcommand 03 announces the data file. Its exact length is known only because all
            // blocks were gathered above.
            if (!Command(connection, $"\x03{data.Length} dfA{name}\n"))
            {
                return FenveNiaState.RemoteClosed;
            }

            // A failed data send is reported as Cancelled when the flag is set, since a forced
            // cancel closes the connection under the write.
            return SendFile(connection, data.ToArray(), pageEnds, cancelled)
                ? FenveNiaState.Success
                : (cancelled() ? FenveNiaState.Cancelled : FenveNiaState.RemoteClosed);
        }

        private static bool Command(IBrConnection connection, string line)
        {
            var bytes = Encoding.ASCII.GetBytes(line);
            // A short write counts as failure here, because the command is not retried.
            return connection.Write(bytes, 0, bytes.Length) == bytes.Length && Ack(connection);
        }

        private static bool Ack(IBrConnection connection)
        {
            var ack = new byte[1];
            // The daemon acknowledges with one zero byte. A non-zero byte, or no byte at all, is a
            // refusal.
            return connection.Read(ack, 0, 1) == 1 && ack[0] == 0;
        }

        private bool SendFile(IBrConnection connection, byte[] content, System.Collections.Generic.List<(long End, int Page)> pageEnds, Func<bool> cancelled)
        {
            const int chunk = 64 * 1024;
            int pos = 0, nextPage = 0;
            while (pos < content.Length)
            {
                if (cancelled())
                {
                    return false;
                }

                int count = Math.Min(chunk, content.Length - pos);
                // Caps the chunk at the next page end so that a page boundary always falls on a
                // write boundary. For example, a page ending at byte 100000 is sent as 65536 and
                // then 34464 bytes before the count.
                if (pageEnds != null && nextPage < pageEnds.Count)
                {
                    count = (int)Math.Min(count, pageEnds[nextPage].End - pos);
                }

                int n = connection.Write(content, pos, count);
                if (n <= 0)
                {
                    return false;
                }

                pos += n;
                // A loop, because one write can complete several page ends at once.
                while (pageEnds != null && nextPage < pageEnds.Count && pageEnds[nextPage].End <= pos)
                {
                    _callback?.OnUpdateProcessProgress(100, pageEnds[nextPage].Page);
                    _blocks.PageCounter?.CountPage(pageEnds[nextPage].Page);
                    nextPage++;
                }
            }

            // After the content, one zero byte marks the end of the file, and the daemon must then
            // acknowledge it.
            return connection.Write(new byte[1], 0, 1) == 1 && Ack(connection);
        }
    }

    /// <summary>
    /// Prints over the network through the printer's LPD.
    /// </summary>
    public class BrNetworkLprClient : IFenveNiaClient, IBrSocketClient
    {
        /// <summary>
        /// The connect timeout, in milliseconds.
        /// </summary>
        public static int ConnectTimeout { get; set; } = 5000;

        private readonly BrLprReceiveJobCommand _command;
        private IBrConnection _connection;
        private volatile bool _cancelled;

        public BrNetworkLprClient(BrLprReceiveJobCommand command)
        {
            _command = command;
        }

        public bool Connect(string hostName)
        {
            _connection = BrSocketConnection.Connect(hostName, _command.Context.Port, ConnectTimeout);
            return _connection != null;
        }

        public FenveNiaState Send()
        {
            if (_connection == null)
            {
                return FenveNiaState.Failure;
            }

            try
            {
                // The delegate lets Execute see a cancellation made while it runs.
                return _command.Execute(_connection, () => _cancelled);
            }
            catch (Exception)
            {
                // A forced cancel can make the closed connection throw; with the flag set, that
                // exception is reported as Cancelled, not Failure.
                return _cancelled ? FenveNiaState.Cancelled : FenveNiaState.Failure;
            }
        }

        public void Cancel(bool force)
        {
            _cancelled = true;
            if (force)
            {
                _connection?.Close();
            }
        }

        /// <summary>
        /// Also stops the builder of the data, which nothing reads any more.
        /// </summary>
        public void Dispose()
        {
            _command.Blocks?.Cancel(true);
            // Closing and clearing the field leaves the client ready for another Connect.
            _connection?.Close();
            _connection = null;
        }
    }
}
