/*
 * Discovers devices with WS-Discovery by sending a SOAP Probe over UDP port 3702 and reading the
 * XML replies. The unicast path sends one Probe to a given IP and returns the distinct wsa:Address
 * values from the first reply that contains any. The multicast path runs one probe per local
 * non-loopback IPv4 address in parallel, collecting every reply until the timeout and turning each
 * into a WsDiscoveryResponse through ParseResponse. Logging goes through one static logger that
 * LoggerInjector sets for every caller, with console output when none is set. The obsolete wrapper
 * class forwards to the same methods and so shares that logger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace Norvirex.AppDevKit.Print
{
    public static class WsDiscoveryProbe
    {
        /// <summary>
        /// Shared by all probes and threads; a null value sends log output to the console instead.
        /// </summary>
        private static Action<string> _logger;

        public static void LoggerInjector(Action<string> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Formats with string.Format only for the injected logger. Any exception from formatting
        /// or from the logger is swallowed, so a bad format string or a throwing logger can never
        /// abort a probe.
        /// </summary>
        private static void Log(string format, params object[] args)
        {
            try
            {
                if (_logger == null)
                    Console.WriteLine(format, args);
                else
                    _logger?.Invoke(string.Format(format, args));
            }
            catch { } // ignore logger exceptions
        }

        private static readonly IPAddress MulticastAddress = IPAddress.Parse("239.255.255.250");
        private const int WsdPort = 3702;
        /// <summary>
        /// Builds a new endpoint on each access, so callers never share or mutate one instance.
        /// </summary>
        private static IPEndPoint MulticastEndPoint => new IPEndPoint(MulticastAddress, WsdPort);

        // ------------------ Unicast probe (for a single target) ------------------
        /// <summary>
        /// Send a targeted unicast Probe to a specific device IP.
        /// Returns the list of unique wsa:Address values parsed from any responses.
        /// </summary>
        public static IReadOnlyList<string> UnicastProbeForWsaAddresses(IPAddress targetAddress, int timeoutMs = 5000)
        {
            var targetEndpoint = new IPEndPoint(targetAddress, WsdPort);
            // Uses "urn:uuid:" plus a new GUID, so each call sends a different MessageID.
            var messageId = "urn:uuid:" + Guid.NewGuid().ToString();
            var probeXml = BuildProbeSoap(messageId);

            var payload = Encoding.UTF8.GetBytes(probeXml);
            // Case-insensitive set, so "urn:uuid:ABC" and "urn:uuid:abc" count as one address.
            var discovered = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            using (var udp = new UdpClient(AddressFamily.InterNetwork))
            {
                try
                {
                    // Reuse the same address to allow binding even if other app uses the port.
                    udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    // bind to an ephemeral local port (any IP, port 0)
                    udp.Client.Bind(new IPEndPoint(IPAddress.Any, 0));
                    // Initial value only; the loop below resets it before every receive.
                    udp.Client.ReceiveTimeout = timeoutMs; // in ms

                    Log("Sending unicast WS-Discovery Probe to {0}", targetEndpoint);
                    udp.Send(payload, payload.Length, targetEndpoint);

                    // Wait for responses until timeout. There may be multiple responses.
                    Stopwatch sw = Stopwatch.StartNew();
                    while (sw.ElapsedMilliseconds < timeoutMs)
                    {
                        // IMPORTANT: UdpClient.Receive doesn't accept a remaining-time parameter.
                        // Convert the remaining window into the socket’s ReceiveTimeout before each receive.
                        int remaining = (int)Math.Max(1, timeoutMs - sw.ElapsedMilliseconds);
                        // Receive blocks for at most the time left in the window. With timeoutMs
                        // 5000 and 4200 ms elapsed, remaining is 800. Math.Max keeps it at 1 or
                        // more because a socket ReceiveTimeout of 0 means wait forever.
                        udp.Client.ReceiveTimeout = remaining;
                        try
                        {
                            IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);
                            byte[] resp = udp.Receive(ref remoteEP);
                            Log("Received {0} bytes from {1}", resp.Length, remoteEP);

                            // Parse content for wsa:Address values
                            var addrs = ExtractWsaAddresses(resp);
                            foreach (var a in addrs)
                            {
                                Log("  wsa:Address found: {0}", a);
                                discovered.Add(a);
                            }

                            // Stops at the first datagram that yields at least one address. A
                            // reply with no wsa:Address keeps the loop waiting for another.
                            if (discovered.Any())
                                break;
                        }
                        catch (SocketException sex) when (sex.SocketErrorCode == SocketError.TimedOut)
                        {
                            Log("Receive timed out");
                            // A timeout means the window has run out, so waiting again would be
                            // pointless.
                            break;
                        }
                        catch (Exception ex)
                        {
                            // Any other error, such as a reset from the remote port, is logged,
                            // and the loop keeps going until the stopwatch passes timeoutMs.
                            Log("UnicastProbe receive error: {0}", ex.Message);
                            // continue waiting until timeout window ends
                        }
                    }

                    Log("Unicast probe finished, found {0} unique wsa:Address entries", discovered.Count);
                }
                catch (Exception ex)
                {
                    // Bind or send failures end up here, and the method returns whatever was
                    // collected, often an empty list.
                    Log("UnicastProbe send/bind error: {0}", ex.Message);
                }
                finally
                {
                    try { udp.Close(); } catch { }
                }
            }

            // Copies the set into a list; its order follows HashSet enumeration, not arrival
            // order.
            return new List<string>(discovered);
        }
        /// <summary>
        /// Probes every non-loopback, IPv4 interface in parallel and returns all responders.
        /// </summary>
        public static async Task<List<WsDiscoveryResponse>> BroadcastProbeAllInterfacesAsync(int timeoutMs)
        {
            var results = new List<WsDiscoveryResponse>();

            // 1️⃣ Enumerate local IPv4 addresses
            var locals = Dns.GetHostEntry(Dns.GetHostName()).AddressList
                            .Where(a => a.AddressFamily == AddressFamily.InterNetwork &&
                                        !IPAddress.IsLoopback(a))
                            .Distinct()
                            .ToList();

            Log("BroadcastProbeAllInterfacesAsync: local IPv4 addresses: {0}",
                string.Join(", ", locals.Select(a => a.ToString())));

            // 2️⃣ Launch one probe task per address
            var tasks = locals.Select(local => Task.Run(() =>
                    BroadcastProbeOnInterface(local, timeoutMs)))
                .ToArray();

            // Each probe blocks on its own thread-pool task, so the total wait is about one
            // timeout rather than one per interface. The array order follows the order of the
            // addresses.
            var all = await Task.WhenAll(tasks).ConfigureAwait(false);

            // 3️⃣ Flatten results
            foreach (var list in all)
                results.AddRange(list);

            // Results are not deduplicated, so a device answering on two interfaces appears twice.
            return results;
        }

        /// <summary>
        /// Sends a multicast Probe on a single interface and collects responses for <paramref name="timeoutMs"/>.
        /// </summary>
        public static List<WsDiscoveryResponse> BroadcastProbeOnInterface(IPAddress localAddress, int timeoutMs)
        {
            var results = new List<WsDiscoveryResponse>();
            // Passes a new GUID as the MessageID, so parallel interface probes carry different
            // IDs.
            var probeSoap = BuildProbeSoap(Guid.NewGuid().ToString());
            var payload = Encoding.UTF8.GetBytes(probeSoap);

            using (var udp = new Socket(AddressFamily.InterNetwork,
                                        SocketType.Dgram,
                                        ProtocolType.Udp))
            {
                try
                {
                    udp.SetSocketOption(SocketOptionLevel.Socket,
                                        SocketOptionName.ReuseAddress, true);
                    // Binds to this interface's address on an ephemeral port; replies to the probe
                    // come back to that port.
                    udp.Bind(new IPEndPoint(localAddress, 0));

                    // ↓ Join the interface, TTL = 4 gives enough hops for most WSD setups
                    JoinMulticastGroup(udp, localAddress);

                    // Send probe
                    udp.SendTo(payload, MulticastEndPoint);
                    Log("BroadcastProbeOnInterface: sent probe on {0}", localAddress);

                    // Listen until timeout
                    DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
                    // 65536 bytes holds the largest possible UDP datagram, so no reply is
                    // truncated.
                    var recvBuffer = new byte[65536];
                    udp.ReceiveTimeout = 1000;

                    while (DateTime.UtcNow < end)
                    {
                        try
                        {
                            // Poll waits up to 1,000,000 microseconds (one second), so the
                            // deadline is rechecked at least every second. The loop can run up to
                            // about a second past timeoutMs, e.g. near 4 s for 3000.
                            if (udp.Poll(1_000_000, SelectMode.SelectRead))
                            {
                                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                                int n = udp.ReceiveFrom(recvBuffer, ref remote);
                                var xml = Encoding.UTF8.GetString(recvBuffer, 0, n);
                                // ParseResponse catches its own XML errors, so a non-XML datagram
                                // still yields a response with empty fields.
                                var resp = ParseResponse(xml);
                                // From and RawXml are set after parsing because ParseResponse only
                                // fills the endpoint address and XAddrs.
                                resp.From = remote.ToString();
                                resp.RawXml = xml;
                                Log("  received response from {0}, raw length={1}",
                                    resp.From, xml.Length);
                                // Every datagram received is kept, including this socket's own
                                // looped-back probe if the OS delivers it.
                                results.Add(resp);
                            }
                        }
                        catch (SocketException)
                        {
                            // ignore and continue
                        }
                        catch (Exception ex)
                        {
                            // Non-socket errors are logged and the loop continues;
                            // SocketExceptions above are dropped silently.
                            Log("BroadcastProbeOnInterface: parse/receive error: {0}", ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log("Interface {0} probe failed: {1}", localAddress, ex.Message);
                }
                finally
                {
                    // Runs even when bind or join failed; LeaveMulticastGroup swallows the
                    // resulting error.
                    LeaveMulticastGroup(udp, localAddress);
                }
            }

            return results;
        }

        /// <summary>
        /// Adds membership on the interface named by localAddress. It then sets the multicast TTL
        /// to 4, so the probe can cross up to four routers.
        /// </summary>
        private static void JoinMulticastGroup(Socket udp, IPAddress localAddress)
        {
            // Join WSD multicast group on the specified interface
            var mo = new MulticastOption(MulticastAddress, localAddress);
            udp.SetSocketOption(SocketOptionLevel.IP,
                                SocketOptionName.AddMembership, mo);

            // Optional: set TTL so packets reach devices a few hops away
            udp.SetSocketOption(SocketOptionLevel.IP,
                                SocketOptionName.MulticastTimeToLive, 4);
        }

        /// <summary>
        /// Errors are ignored so that cleanup in a finally block cannot replace the original
        /// exception or fail on a group that was never joined.
        /// </summary>
        private static void LeaveMulticastGroup(Socket udp, IPAddress localAddress)
        {
            try
            {
                var mo = new MulticastOption(MulticastAddress, localAddress);
                udp.SetSocketOption(SocketOptionLevel.IP,
                                    SocketOptionName.DropMembership, mo);
            }
            catch { }
        }

        // ------------------ Helper: build SOAP Probe ------------------
        private static string BuildProbeSoap(string messageId)
        {
            // We'll construct a minimal valid Probe (SOAP 1.2-esque) similar to typical WS-Discovery.
            return
    "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" +
    "<soap:Envelope\r\n" +
    "  xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"\r\n" +
    "  xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\"\r\n" +
    "  xmlns:wsd=\"http://schemas.xmlsoap.org/ws/2005/04/discovery\">\r\n" +
    "  <soap:Header>\r\n" +
    "    <wsa:Action>http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe</wsa:Action>\r\n" +
    "    <wsa:MessageID>" + messageId + "</wsa:MessageID>\r\n" +
    "    <wsa:To>urn:schemas-xmlsoap-org:ws:2005:04:discovery</wsa:To>\r\n" +
    "  </soap:Header>\r\n" +
    "  <soap:Body>\r\n" +
    "    <wsd:Probe/>\r\n" +
    "  </soap:Body>\r\n" +
    "</soap:Envelope>";
        }

        /// <summary>
        /// One reply to a multicast probe: sender endpoint text, raw XML, endpoint reference
        /// address and transport URLs.
        /// </summary>
        public class WsDiscoveryResponse
        {
            public string From;
            public string RawXml;
            /// <summary>
            /// Null when the reply has no EndpointReference/Address element.
            /// </summary>
            public string EndpointAddress;          // wsa:Address in EndpointReference
            /// <summary>
            /// Starts empty, so callers can enumerate it without a null check.
            /// </summary>
            public List<string> XAddrs = new List<string>();   // parsed addresses
        }
        // ------------------ Helper: Parse probe response XML ----------------
        public static WsDiscoveryResponse ParseResponse(string xml)
        {
            var resp = new WsDiscoveryResponse();
            // Null, empty or whitespace input returns an empty response without logging.
            if (string.IsNullOrWhiteSpace(xml))
                return resp;

            try
            {
                var doc = new XmlDocument();
                // No resolver, so the document's external references are not fetched while
                // loading.
                doc.XmlResolver = null;
                doc.LoadXml(xml);

                // EndpointReference/Address
                var epAddr = doc.SelectSingleNode(
                    "//*[local-name()='EndpointReference']/*[local-name()='Address']");
                // local-name() matching ignores namespaces and prefixes, and SelectSingleNode
                // takes the first match in document order.
                if (epAddr != null)
                    resp.EndpointAddress = epAddr.InnerText.Trim();

                // XAddrs element (printer/scanner URL)
                var xaddrs = doc.SelectNodes("//*[local-name()='XAddrs']");
                if (xaddrs != null)
                {
                    foreach (XmlNode n in xaddrs)
                    {
                        var vals = n.InnerText?.Trim();
                        if (!string.IsNullOrWhiteSpace(vals))
                        {
                            // XAddrs can be space‑separated list  
                            foreach (var part in vals.Split(
                                     new[] { ' ', '\t', '\r', '\n' },
                                     StringSplitOptions.RemoveEmptyEntries))
                                resp.XAddrs.Add(part);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors after loading leave any fields already filled in place.
                Log("ParseResponse: xml parse error: {0}", ex.Message);
            }

            return resp;
        }

        // ------------------ Helper: Parse XML for wsa:Address ------------------
        private static IEnumerable<string> ExtractWsaAddresses(byte[] udpPayload)
        {
            // Wraps the datagram bytes in a stream for the stream overload; the stream is disposed
            // once that overload returns its list.
            using (var ms = new MemoryStream(udpPayload))
                return ExtractWsaAddresses(ms);
        }

        // Stream‑based variant (easy to test directly)
        private static IEnumerable<string> ExtractWsaAddresses(Stream stream)
        {
            var addresses = new List<string>();

            try
            {
                using (var reader = XmlReader.Create(stream, new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Prohibit,
                    IgnoreComments = true,
                    IgnoreProcessingInstructions = true,
                    IgnoreWhitespace = true
                }))
                {
                    // Scans the whole document forward once, so Address elements are collected
                    // wherever they appear, not only under EndpointReference.
                    while (reader.Read())
                    {
                        if (reader.NodeType != XmlNodeType.Element) continue;
                        // Unlike ParseResponse, this requires the exact 2004/08 addressing
                        // namespace, so an Address in any other namespace is skipped.
                        if (reader.LocalName != "Address") continue;
                        if (reader.NamespaceURI != "http://schemas.xmlsoap.org/ws/2004/08/addressing")
                            continue;

                        // ReadElementContentAsString moves the reader past the element's end tag
                        // before the next Read call.
                        string val = reader.ReadElementContentAsString()?.Trim();
                        if (!string.IsNullOrWhiteSpace(val))
                            addresses.Add(val);
                    }
                }
            }
            catch (Exception ex)
            {
                // An error partway through the stream keeps the addresses found before it.
                Log("ExtractWsaAddresses error: {0}", ex.Message);
            }

            return addresses;
        }
    }

    /// <summary>
    /// Forwards both members to WsDiscoveryProbe, so it shares the same static logger and the same
    /// behaviour.
    /// </summary>
    [Obsolete("Use WsDiscoveryProbe instead.")]
    public static class WsDiscoveryUnicastProbe
    {
        public static void LoggerInjector(Action<string> logger)
        {
            WsDiscoveryProbe.LoggerInjector(logger);
        }
        public static IReadOnlyList<string> UnicastProbeForWsaAddresses(
        IPAddress targetAddress,
        int timeoutMs = 5000)
        {
            return WsDiscoveryProbe.UnicastProbeForWsaAddresses(targetAddress, timeoutMs);
        }
    }
}
