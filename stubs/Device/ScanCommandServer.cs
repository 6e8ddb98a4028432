// Stand-in for the scanner of a network device (tests start it on 127.0.0.1): answers the kit's scan-command protocol (see Norvirex.Common.DeviceControl.BrScanCommandClient) and sends the page images the test gives it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Device
{
    /// <summary>
    /// A port given as 0 is chosen by the system; the chosen one is in Port after Start.
    /// </summary>
    public class ScanCommandServer : IDisposable
    {
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private readonly ConcurrentQueue<string> _requests = new ConcurrentQueue<string>();
        private readonly int _requestedPort;
        private TcpListener _listener;

        public ScanCommandServer(int port = 0)
        {
            _requestedPort = port;
        }

        public int Port { get; private set; }

        /// <summary>
        /// The values of the answer to Q (device configuration); sizes in tenths of a millimetre.
        /// </summary>
        public Dictionary<string, string> Configuration { get; } = new Dictionary<string, string>()
        {
            { "protocol", "EBi" },
            { "modelsize", "A4" },
            { "modes", "Binarization,Gray,Color24bit" },
            { "autosize", "0" },
            { "dpitype", "UseOpticalResolution" },
            { "fbmax", "2159,2970" },
            { "adfmax", "2159,3556" },
            { "adfmin", "1050,1480" },
            { "adfdupmax", "0,0" },
            { "fbopt", "600,600" },
            { "adfopt", "600,600" },
            { "align", "0,0,1,0" },
            { "margin", "0,0" },
        };

        /// <summary>
        /// The values of the answer to K (panel settings of a push scan).
        /// </summary>
        public Dictionary<string, string> KeyInformation { get; } = new Dictionary<string, string>() { { "device", "0" } };

        /// <summary>
        /// Sources the device has (S fails for others).
        /// </summary>
        public List<string> Sources { get; } = new List<string>() { "ADF", "F_B" };

        public bool DocumentPresent { get; set; } = true;

        /// <summary>
        /// The size E reports.
        /// </summary>
        public string EstimatedSize { get; set; } = "A4";

        /// <summary>
        /// The pages X sends, in order.
        /// </summary>
        public List<ScanPage> Pages { get; } = new List<ScanPage>();

        /// <summary>
        /// Time before each page is sent (ms); a C that comes in meanwhile ends the scan with Canceled.
        /// </summary>
        public int PageInterval { get; set; }

        /// <summary>
        /// Every request line received, in order.
        /// </summary>
        public IReadOnlyList<string> Requests => _requests.ToList();

        /// <summary>
        /// Set when the first page starts waiting to be sent.
        /// </summary>
        public ManualResetEventSlim ScanStarted { get; } = new ManualResetEventSlim(false);

        public void Start()
        {
            // Binds only the loopback address, so unlike a real network device it can be reached
            // only by clients on the same machine.
            _listener = new TcpListener(IPAddress.Loopback, _requestedPort);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
        }

        private async Task AcceptLoop()
        {
            while (!_stop.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync(_stop.Token);
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var lines = new BlockingCollection<string>();
                Task.Run(() =>
                {
                    try
                    {
                        var line = new StringBuilder();
                        int b;
                        while ((b = stream.ReadByte()) >= 0)
                        {
                            if (b == '\n')
                            {
                                _requests.Enqueue(line.ToString());
                                lines.Add(line.ToString());
                                line.Clear();
                            }
                            else
                            {
                                line.Append((char)b);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        /* connection closed */
                    }
                    lines.CompleteAdding();
                });

                try
                {
                    foreach (var line in lines.GetConsumingEnumerable(_stop.Token))
                    {
                        var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (words.Length == 0)
                        {
                            continue;
                        }
                        var values = words.Skip(1).Where(w => w.Contains('=')).ToDictionary(w => w.Substring(0, w.IndexOf('=')), w => w.Substring(w.IndexOf('=') + 1));
                        Answer(stream, words[0], values, lines);
                    }
                }
                catch (Exception)
                {
                    /* client went away or server stopped */
                }
            }
        }

        private void Answer(NetworkStream stream, string code, Dictionary<string, string> values, BlockingCollection<string> lines)
        {
            string source;
            values.TryGetValue("source", out source);
            switch (code)
            {
                case "Q":
                    Send(stream, "StatusOk", Configuration);
                    break;
                case "S":
                    Send(stream, source == "Default" || Sources.Contains(source) ? "StatusOk" : "ErrorUnsupported", null);
                    break;
                case "D":
                    Send(stream, DocumentPresent ? "StatusOk" : "ErrorNoPapers", null);
                    break;
                case "K":
                    Send(stream, "StatusOk", KeyInformation);
                    break;
                case "I":
                    Send(stream, "StatusOk", ScannerInformation(values, source));
                    break;
                case "E":
                    Send(stream, "StatusOk", new Dictionary<string, string>() { { "size", EstimatedSize } });
                    break;
                case "X":
                    ExecuteScan(stream, lines);
                    break;
                case "C":
                    Send(stream, "StatusOk", null);
                    break;
                default:
                    Send(stream, "ErrorUnsupported", null);
                    break;
            }
        }

        private Dictionary<string, string> ScannerInformation(Dictionary<string, string> values, string source)
        {
            string res;
            values.TryGetValue("res", out res);
            var dpi = (res ?? "300,300").Split(',').Select(int.Parse).ToArray();
            var max = (Configuration.TryGetValue(source == "ADF" ? "adfmax" : "fbmax", out var m) ? m : "2159,2970").Split(',').Select(int.Parse).ToArray();
            return new Dictionary<string, string>()
            {
                { "res", res ?? "300,300" },
                { "source", source == "Default" || source == null ? "AutoSelect" : source },
                { "maxpixel", (max[0] * dpi[0] / 254) + "," + (max[1] * dpi[1] / 254) },
                { "maxmm", (max[0] / 10).ToString() },
            };
        }

        private void ExecuteScan(NetworkStream stream, BlockingCollection<string> lines)
        {
            if (!DocumentPresent)
            {
                Send(stream, "ErrorNoPapers", null);
                return;
            }

            Send(stream, "StatusOk", null);
            int sent = 0;
            foreach (var page in Pages)
            {
                ScanStarted.Set();
                string line;
                if (lines.TryTake(out line, PageInterval, _stop.Token) && line.StartsWith("C", StringComparison.Ordinal))
                {
                    Send(stream, "END", new Dictionary<string, string>() { { "pages", sent.ToString() }, { "state", "Canceled" } });
                    return;
                }

                sent++;
                Send(stream, "PAGE", new Dictionary<string, string>()
                {
                    { "index", sent.ToString() },
                    { "format", page.Format },
                    { "width", page.Width.ToString() },
                    { "height", page.Height.ToString() },
                    { "stride", page.Stride.ToString() },
                    { "length", page.Data.Length.ToString() },
                });
                stream.Write(page.Data, 0, page.Data.Length);
            }
            Send(stream, "END", new Dictionary<string, string>() { { "pages", sent.ToString() }, { "state", "StatusOk" } });
        }

        private static void Send(NetworkStream stream, string code, Dictionary<string, string> values)
        {
            var line = new StringBuilder(code);
            if (values != null)
            {
                foreach (var v in values)
                {
                    line.Append(' ').Append(v.Key).Append('=').Append(v.Value);
                }
            }
            line.Append('\n');
            var bytes = Encoding.ASCII.GetBytes(line.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            _stop.Cancel();
            try
            {
                _listener?.Stop();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// One page side as the scanner sends it: Format is a BrScanImageDataFormat name (RGB_24bit: 3 bytes a pixel, rows of Stride bytes).
    /// </summary>
    public class ScanPage
    {
        public string Format { get; set; } = "RGB_24bit";
        public int Width { get; set; }
        public int Height { get; set; }
        public int Stride { get; set; }
        public byte[] Data { get; set; }
    }
}
