// Device kit scan-command client (written from the kit's calls): sends scan commands to a device over a connection and reads the answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// The scan protocol, ASCII lines over one connection:
    ///   request : "&lt;code&gt; key=value ...\n"  (Q configuration, S select source, D check document, K key information,
    ///             I scanner information, E estimate size, X execute scan, C cancel scan)
    ///   answer  : "&lt;BrScanState name&gt; key=value ...\n"
    ///   X then sends, for each page side, "PAGE key=value ... length=n\n" and n data bytes, and last "END pages=n state=&lt;BrScanState&gt;\n".
    /// Lists are comma separated; a size or resolution is "w,h". C sent while X runs gets no answer of its own: X ends with Canceled.
    /// </summary>
    public abstract class BrScanCommandClient : IDisposable
    {
        /// <summary>
        /// How long an answer may take (ms); a page may take long on a slow device.
        /// </summary>
        public static int ReadTimeout { get; set; } = 60000;

        private readonly object _requestLock = new object();
        private IBrConnection _connection;
        private BrScanCommandChannel _channel;
        private volatile bool _executing;
        private volatile bool _cancelled;

        protected abstract IBrConnection CreateConnection(string hostName);

        public bool Connect(string hostName)
        {
            if (_cancelled)
            {
                return false;
            }
            var connection = CreateConnection(hostName);
            if (connection == null)
            {
                return false;
            }
            connection.SetTimeout(ReadTimeout, BrConnectionDirection.Read);
            _connection = connection;
            _channel = new BrScanCommandChannel(connection);
            if (_cancelled)
            {
                connection.Close();
                return false;
            }
            return true;
        }

        public BrScanState RequestCommand(BrScanCommand command)
        {
            var channel = _channel;
            if (channel == null)
            {
                return BrScanState.ErrorNotInitialized;
            }

            try
            {
                if (command is BrScanCommandCancelScan && _executing)
                {
                    channel.WriteRequest(command);
                    return BrScanState.StatusOk;
                }

                lock (_requestLock)
                {
                    if (_cancelled)
                    {
                        return BrScanState.Canceled;
                    }
                    _executing = command is BrScanCommandExecuteScan;
                    try
                    {
                        channel.WriteRequest(command);
                        string code;
                        var values = channel.ReadRecord(out code);
                        BrScanState state;
                        if (!Enum.TryParse(code, out state))
                        {
                            state = BrScanState.StatusUnknown;
                        }
                        return command.OnAnswer(state, values, channel);
                    }
                    finally
                    {
                        _executing = false;
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is System.Net.Sockets.SocketException)
            {
                return BrScanState.ErrorIO;
            }
        }

        /// <summary>
        /// Drops the connection: a command waiting for its answer ends with ErrorIO.
        /// </summary>
        public void Cancel(bool force)
        {
            _cancelled = true;
            try
            {
                _connection?.Close();
            }
            catch (Exception)
            {
                /* already closed */
            }
        }

        public void Dispose()
        {
            try
            {
                _connection?.Close();
            }
            catch (Exception)
            {
                /* already closed */
            }
            _connection = null;
            _channel = null;
        }
    }

    /// <summary>
    /// Reads and writes the protocol's lines and data over a connection.
    /// </summary>
    internal class BrScanCommandChannel
    {
        private readonly IBrConnection _connection;
        private readonly object _writeLock = new object();

        internal BrScanCommandChannel(IBrConnection connection)
        {
            _connection = connection;
        }

        internal void WriteRequest(BrScanCommand command)
        {
            var parameters = new Dictionary<string, string>();
            command.AppendParameters(parameters);
            var line = new StringBuilder(command.Code);
            foreach (var p in parameters)
            {
                line.Append(' ').Append(p.Key).Append('=').Append(p.Value);
            }
            line.Append('\n');
            var bytes = Encoding.ASCII.GetBytes(line.ToString());
            lock (_writeLock)
            {
                int offset = 0;
                while (offset < bytes.Length)
                {
                    int written = _connection.Write(bytes, offset, bytes.Length - offset);
                    if (written <= 0)
                    {
                        throw new IOException("The device connection was closed while sending.");
                    }
                    offset += written;
                }
            }
        }

        /// <summary>
        /// One line: its first word comes out as code, the rest as key/value pairs.
        /// </summary>
        internal Dictionary<string, string> ReadRecord(out string code)
        {
            var line = new StringBuilder();
            var one = new byte[1];
            while (true)
            {
                if (_connection.Read(one, 0, 1) <= 0)
                {
                    throw new IOException("The device connection was closed while receiving.");
                }
                if (one[0] == (byte)'\n')
                {
                    break;
                }
                line.Append((char)one[0]);
            }

            var words = line.ToString().Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            code = words.Length > 0 ? words[0] : string.Empty;
            var values = new Dictionary<string, string>();
            foreach (var word in words.Skip(1))
            {
                int eq = word.IndexOf('=');
                if (eq > 0)
                {
                    values[word.Substring(0, eq)] = word.Substring(eq + 1);
                }
            }
            return values;
        }

        internal byte[] ReadBytes(int count)
        {
            var data = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = _connection.Read(data, offset, count - offset);
                if (read <= 0)
                {
                    throw new IOException("The device connection was closed while receiving.");
                }
                offset += read;
            }
            return data;
        }
    }
}
