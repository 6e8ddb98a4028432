// Stand-in for a network printer/scanner (tests start it on 127.0.0.1): answers SNMP from a table the test sets, records raw-port (9100) and LPR print data, answers PJL INFO requests, and takes MIB values posted over HTTP.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.Common.DeviceControl;

namespace Device
{
    /// <summary>
    /// Ports given as 0 are chosen by the system; the chosen ones are in SnmpPort, RawPort,
    /// LprPort and HttpPort after Start.
    /// </summary>
    public class StandInDevice : IDisposable
    {
        private readonly SortedDictionary<string, BrAsn1Object> _table = new SortedDictionary<string, BrAsn1Object>(new OidComparer());
        private readonly Dictionary<string, string> _pjlAnswers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly ConcurrentQueue<byte[]> _rawJobs = new ConcurrentQueue<byte[]>();
        private readonly ConcurrentQueue<LprJob> _lprJobs = new ConcurrentQueue<LprJob>();
        private readonly ConcurrentQueue<KeyValuePair<string, string>> _postedMibs = new ConcurrentQueue<KeyValuePair<string, string>>();
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private readonly int[] _requestedPorts;
        private UdpClient _snmp;
        private TcpListener _raw, _lpr, _http;
        private int _snmpRequests;

        public StandInDevice(int snmpPort = 0, int rawPort = 0, int lprPort = 0, int httpPort = 0)
        {
            _requestedPorts = new[] { snmpPort, rawPort, lprPort, httpPort };
        }

        public static IPAddress Address => IPAddress.Loopback;

        public int SnmpPort { get; private set; }
        public int RawPort { get; private set; }
        public int LprPort { get; private set; }
        public int HttpPort { get; private set; }

        /// <summary>
        /// Number of SNMP messages received.
        /// </summary>
        public int SnmpRequests => _snmpRequests;

        /// <summary>
        /// Bytes received per raw-port connection, PJL included.
        /// </summary>
        public IReadOnlyList<byte[]> RawJobs => _rawJobs.ToList();

        public IReadOnlyList<LprJob> LprJobs => _lprJobs.ToList();

        /// <summary>
        /// (object identifier, value) pairs posted to the HTTP MIB endpoint, in order.
        /// </summary>
        public IReadOnlyList<KeyValuePair<string, string>> PostedMibs => _postedMibs.ToList();

        public void Start()
        {
            _snmp = new UdpClient(new IPEndPoint(Address, _requestedPorts[0]));
            SnmpPort = ((IPEndPoint)_snmp.Client.LocalEndPoint).Port;
            _raw = Listen(_requestedPorts[1]);
            RawPort = ((IPEndPoint)_raw.LocalEndpoint).Port;
            _lpr = Listen(_requestedPorts[2]);
            LprPort = ((IPEndPoint)_lpr.LocalEndpoint).Port;
            _http = Listen(_requestedPorts[3]);
            HttpPort = ((IPEndPoint)_http.LocalEndpoint).Port;
            Task.Run(ServeSnmpAsync);
            Task.Run(() => AcceptAsync(_raw, ServeRawAsync));
            Task.Run(() => AcceptAsync(_lpr, ServeLprAsync));
            Task.Run(() => AcceptAsync(_http, ServeHttpAsync));
        }

        // ---- the SNMP table ----

        public void SetValue(string oid, BrAsn1Object value)
        {
            lock (_table) _table[oid.TrimStart('.')] = value;
        }

        public void SetInteger(string oid, long value) => SetValue(oid, new BrAsn1Integer(value));

        public void SetText(string oid, string value) => SetValue(oid, new BrAsn1OctetString(value));

        public void SetBytes(string oid, byte[] value) => SetValue(oid, new BrAsn1OctetString(value));

        /// <summary>
        /// The table's value (also what an SNMP SET wrote); null when absent.
        /// </summary>
        public BrAsn1Object GetValue(string oid)
        {
            lock (_table) return _table.TryGetValue(oid.TrimStart('.'), out var value) ? value : null;
        }

        /// <summary>
        /// The text a "@PJL INFO {category}" request is answered with (e.g. "STATUS" and
        /// "CODE=10001").
        /// </summary>
        public void SetPjlAnswer(string category, string text)
        {
            lock (_pjlAnswers) _pjlAnswers[category] = text;
        }

        private async Task ServeSnmpAsync()
        {
            while (!_stop.IsCancellationRequested)
            {
                UdpReceiveResult received;
                try
                {
                    received = await _snmp.ReceiveAsync(_stop.Token).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }
                Interlocked.Increment(ref _snmpRequests);
                try
                {
                    var answer = Answer(BrSnmpRequest.Decode(received.Buffer));
                    var data = answer.Encode();
                    await _snmp.SendAsync(data, data.Length, received.RemoteEndPoint).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    // Not an SNMP message: an agent drops it.
                }
            }
        }

        private BrSnmpRequest Answer(BrSnmpRequest request)
        {
            var response = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.Response, request.Pdu.RequestID, request.Version, request.Community);
            lock (_table)
            {
                foreach (var varbind in request.Pdu.Varbinds)
                {
                    var oid = varbind.Key.Original;
                    // The same exception values are returned whatever request.Version is:
                    // noSuchObject for a GET of an absent identifier and endOfMibView once GETNEXT
                    // passes the last key. An SNMPv1 agent (RFC 1157) has no such values and
                    // reports noSuchName in the error status instead.
                    switch (request.Pdu.Type)
                    {
                        case BrAsn1ProtocolDataUnit.Function.Get:
                            response.AddVarbind(varbind.Key, _table.TryGetValue(oid, out var value) ? value : new BrAsn1Null(BrAsn1Object.TagNoSuchObject));
                            break;
                        case BrAsn1ProtocolDataUnit.Function.GetNext:
                            var next = _table.Keys.FirstOrDefault(k => new OidComparer().Compare(k, oid) > 0);
                            if (next == null) response.AddVarbind(varbind.Key, new BrAsn1Null(BrAsn1Object.TagEndOfMibView));
                            else response.AddVarbind(new BrMIB(next), _table[next]);
                            break;
                        case BrAsn1ProtocolDataUnit.Function.Set:
                            _table[oid] = varbind.Value;
                            response.AddVarbind(varbind.Key, varbind.Value);
                            break;
                    }
                }
            }
            return response;
        }

        // ---- raw port (9100) and PJL ----

        private async Task ServeRawAsync(TcpClient client)
        {
            var stream = client.GetStream();
            var received = new MemoryStream();
            var buffer = new byte[8192];
            var answered = new HashSet<string>();
            while (true)
            {
                int read;
                try
                {
                    read = await stream.ReadAsync(buffer, 0, buffer.Length, _stop.Token).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    break;
                }
                if (read == 0) break;
                received.Write(buffer, 0, read);
                var text = Encoding.ASCII.GetString(received.ToArray());
                foreach (var line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()))
                {
                    if (answered.Contains(line)) continue;
                    var answer = PjlAnswer(line);
                    if (answer == null) continue;
                    answered.Add(line);
                    var bytes = Encoding.ASCII.GetBytes(answer);
                    await stream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
                }
            }
            _rawJobs.Enqueue(received.ToArray());
        }

        /// <summary>
        /// "@PJL INFO X" gets the echoed line, the text set for X and a form feed; "@PJL ECHO x"
        /// gets its line and a form feed.
        /// </summary>
        private string PjlAnswer(string line)
        {
            if (line.StartsWith("@PJL ECHO", StringComparison.OrdinalIgnoreCase)) return line + "\r\n\f";
            if (!line.StartsWith("@PJL INFO ", StringComparison.OrdinalIgnoreCase)) return null;
            var category = line.Substring("@PJL INFO ".Length).Trim();
            lock (_pjlAnswers)
            {
                return _pjlAnswers.TryGetValue(category, out var text) ? line + "\r\n" + text + "\r\n\f" : null;
            }
        }

        // ---- LPR (RFC 1179 "receive a printer job") ----

        private async Task ServeLprAsync(TcpClient client)
        {
            var stream = client.GetStream();
            var job = new LprJob();
            try
            {
                var command = await ReadLineAsync(stream).ConfigureAwait(false);
                // Only the receive-job command (02) is served. RFC 1179 also defines commands to
                // print waiting jobs, to send queue state and to remove jobs; a daemon acts on
                // these or answers with queue text, while here the connection simply closes and no
                // job is recorded.
                if (command.Length == 0 || command[0] != 0x02) return;
                job.Queue = command.Substring(1);
                stream.WriteByte(0);
                while (true)
                {
                    var sub = await ReadLineAsync(stream).ConfigureAwait(false);
                    if (sub.Length == 0) break;
                    // A subcommand line without a count, such as the abort-job subcommand (01),
                    // leaves parts[0] empty, so int.Parse throws. The catch below then ends the
                    // exchange, and the job is still recorded with whatever arrived, whereas an
                    // RFC 1179 daemon discards the files of an aborted job.
                    var parts = sub.Substring(1).Split(' ');
                    var count = int.Parse(parts[0]);
                    stream.WriteByte(0);
                    var data = new byte[count];
                    for (int done = 0; done < count;)
                    {
                        var read = await stream.ReadAsync(data, done, count - done, _stop.Token).ConfigureAwait(false);
                        if (read == 0) throw new EndOfStreamException();
                        done += read;
                    }
                    stream.ReadByte();
                    stream.WriteByte(0);
                    if (sub[0] == 0x02) job.ControlFile = Encoding.ASCII.GetString(data);
                    else if (sub[0] == 0x03) job.DataFiles.Add(data);
                }
            }
            catch (Exception)
            {
            }
            _lprJobs.Enqueue(job);
        }

        private async Task<string> ReadLineAsync(NetworkStream stream)
        {
            var line = new StringBuilder();
            var one = new byte[1];
            while (await stream.ReadAsync(one, 0, 1, _stop.Token).ConfigureAwait(false) == 1)
            {
                if (one[0] == (byte)'\n') return line.ToString();
                line.Append((char)one[0]);
            }
            return line.ToString();
        }

        // ---- HTTP MIB endpoint (POST /phoenix/mib, JSON {"Items":[{"Key","Type","Value"}]}) ----

        private async Task ServeHttpAsync(TcpClient client)
        {
            var stream = client.GetStream();
            var received = new MemoryStream();
            var buffer = new byte[4096];
            int headerEnd;
            while ((headerEnd = IndexOf(received.ToArray(), Encoding.ASCII.GetBytes("\r\n\r\n"))) < 0)
            {
                var read = await stream.ReadAsync(buffer, 0, buffer.Length, _stop.Token).ConfigureAwait(false);
                if (read == 0) return;
                received.Write(buffer, 0, read);
            }
            var head = Encoding.ASCII.GetString(received.ToArray(), 0, headerEnd);
            var length = 0;
            // The body length comes only from Content-Length. A chunked request, which an HTTP/1.1
            // server must accept, is read as an empty body, so JsonDocument.Parse throws and the
            // connection closes with no response.
            foreach (var header in head.Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(header.Substring(15).Trim());
            }
            while (received.Length < headerEnd + 4 + length)
            {
                var read = await stream.ReadAsync(buffer, 0, buffer.Length, _stop.Token).ConfigureAwait(false);
                if (read == 0) return;
                received.Write(buffer, 0, read);
            }
            var body = Encoding.UTF8.GetString(received.ToArray(), headerEnd + 4, length);
            var statuses = new List<Dictionary<string, string>>();
            using (var json = JsonDocument.Parse(body))
            {
                foreach (var item in json.RootElement.GetProperty("Items").EnumerateArray())
                {
                    var key = item.GetProperty("Key").GetString();
                    var value = item.GetProperty("Value").ToString();
                    _postedMibs.Enqueue(new KeyValuePair<string, string>(key, value));
                    SetText(key, value);
                    statuses.Add(new Dictionary<string, string> { { "Key", key }, { "Status", "0" } });
                }
            }
            var answer = JsonSerializer.Serialize(new Dictionary<string, object> { { "Items", statuses } });
            var bytes = Encoding.UTF8.GetBytes(answer);
            var answerHead = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: {bytes.Length}\r\nConnection: close\r\n\r\n");
            await stream.WriteAsync(answerHead, 0, answerHead.Length).ConfigureAwait(false);
            await stream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
        }

        // ---- plumbing ----

        private static int IndexOf(byte[] data, byte[] pattern)
        {
            for (int i = 0; i + pattern.Length <= data.Length; i++)
            {
                if (data.Skip(i).Take(pattern.Length).SequenceEqual(pattern)) return i;
            }
            return -1;
        }

        private static TcpListener Listen(int port)
        {
            var listener = new TcpListener(Address, port);
            listener.Start();
            return listener;
        }

        private async Task AcceptAsync(TcpListener listener, Func<TcpClient, Task> serve)
        {
            while (!_stop.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync(_stop.Token).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(async () =>
                {
                    using (client)
                    {
                        try
                        {
                            await serve(client).ConfigureAwait(false);
                        }
                        catch (Exception)
                        {
                            // A broken connection ends only that connection.
                        }
                    }
                });
            }
        }

        public void Dispose()
        {
            _stop.Cancel();
            _snmp?.Dispose();
            _raw?.Stop();
            _lpr?.Stop();
            _http?.Stop();
        }

        /// <summary>
        /// Orders object identifiers arc by arc, as GETNEXT walks them.
        /// </summary>
        private class OidComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                var a = x.Split('.');
                var b = y.Split('.');
                for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
                {
                    var c = long.Parse(a[i]).CompareTo(long.Parse(b[i]));
                    if (c != 0) return c;
                }
                return a.Length.CompareTo(b.Length);
            }
        }
    }

    public class LprJob
    {
        public string Queue { get; set; }
        public string ControlFile { get; set; }
        public List<byte[]> DataFiles { get; } = new List<byte[]>();
    }
}
