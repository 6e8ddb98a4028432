// Device kit lower layer (written from the kit's calls): SNMP over UDP to a network device.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Norvirex.Common.DeviceControl;

namespace Norvirex.Connection.Network
{
    /// <summary>
    /// Sends BER-encoded SNMP messages by UDP to the device's SNMP port (161 unless Port is set)
    /// and matches answers by request-id.
    /// </summary>
    public class BrNetworkSnmpClient : BrSnmpClient
    {
        /// <summary>
        /// The port new clients send to. The stand-in device in tests listens elsewhere.
        /// </summary>
        public static int DefaultPort { get; set; } = 161;

        /// <summary>
        /// Read once when the client is made, so a later change to DefaultPort leaves this client's
        /// Port as it was; Connect builds the endpoint from Port as it stands then.
        /// </summary>
        public int Port { get; set; } = DefaultPort;

        private IPEndPoint _endPoint;
        /// <summary>
        /// Null until Connect succeeds and again after Dispose; while it is null, Request answers
        /// NetworkError without sending.
        /// </summary>
        private UdpClient _udp;

        /// <summary>
        /// Resolves the address; false when it names no host. UDP has no connection, so a device
        /// that is off shows only as a Timeout of the first request.
        /// </summary>
        public override bool Connect(string address)
        {
            if (string.IsNullOrWhiteSpace(address)) return false;
            try
            {
                // A literal address is used as given; any other text goes to DNS and only the
                // first IPv4 address is taken, so a host with only IPv6 addresses gives false.
                if (!IPAddress.TryParse(address.Trim(), out var ip))
                {
                    ip = Dns.GetHostAddresses(address.Trim()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                    if (ip == null) return false;
                }
                _endPoint = new IPEndPoint(ip, Port);
                // A second Connect disposes the earlier socket before making one for the new
                // address family.
                _udp?.Dispose();
                _udp = new UdpClient(ip.AddressFamily);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public override BrSnmpResult Request(BrSnmpRequest request, int timeout, int retry)
        {
            if (_udp == null) return new BrSnmpResult(BrSnmpResult.SnmpState.NetworkError);
            byte[] data;
            try
            {
                data = request.Encode();
            }
            catch (Exception)
            {
                // An encoding failure ends the request before anything is sent.
                return new BrSnmpResult(BrSnmpResult.SnmpState.EncodeError);
            }

            // retry counts extra sends: with retry 1 and timeout 1000 there are two sends and up
            // to about 2000 ms of waiting; a negative retry still sends once.
            for (int attempt = 0; attempt <= Math.Max(0, retry); attempt++)
            {
                try
                {
                    _udp.Send(data, data.Length, _endPoint);
                    var deadline = DateTime.UtcNow.AddMilliseconds(timeout);
                    while (true)
                    {
                        // The receive timeout shrinks to the time left, so stray datagrams cannot
                        // stretch an attempt past its deadline: with 300 ms left, Receive waits at
                        // most 300 ms.
                        var left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                        if (left <= 0) break;
                        _udp.Client.ReceiveTimeout = left;
                        IPEndPoint from = null;
                        byte[] answer;
                        try
                        {
                            // A timeout or reset ends only this attempt; after the last attempt
                            // the result is Timeout.
                            answer = _udp.Receive(ref from);
                        }
                        catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.ConnectionReset)
                        {
                            break;
                        }
                        BrSnmpRequest response;
                        try
                        {
                            response = BrSnmpRequest.Decode(answer);
                        }
                        catch (BrAsn1Exception)
                        {
                            // Undecodable datagrams are skipped and waiting goes on under the same
                            // deadline.
                            continue;
                        }
                        // Retries resend the same bytes and the same request-id, so a late answer
                        // to an earlier attempt is accepted too.
                        if (response.Pdu.RequestID != request.Pdu.RequestID) continue;
                        return ToResult(response.Pdu);
                    }
                }
                catch (SocketException)
                {
                    // Any other socket error stops all attempts at once.
                    return new BrSnmpResult(BrSnmpResult.SnmpState.NetworkError);
                }
            }
            return new BrSnmpResult(BrSnmpResult.SnmpState.Timeout);
        }

        private static BrSnmpResult ToResult(BrAsn1ProtocolDataUnit pdu)
        {
            BrSnmpResult.SnmpState state;
            switch (pdu.ErrorStatus)
            {
                case 0: state = BrSnmpResult.SnmpState.Success; break;
                // 2 is the SNMP code for noSuchName; any other nonzero status becomes ErrorStatus,
                // keeping the code and its index.
                case 2: state = BrSnmpResult.SnmpState.NoSuchName; break;
                default: state = BrSnmpResult.SnmpState.ErrorStatus; break;
            }
            var result = new BrSnmpResult(state) { ErrorStatus = pdu.ErrorStatus, ErrorIndex = pdu.ErrorIndex };
            // Varbinds are copied even when the status is an error.
            result.Varbinds.AddRange(pdu.Varbinds);
            return result;
        }

        public override void Dispose()
        {
            _udp?.Dispose();
            // After this, Request gives NetworkError until Connect runs again; a second Dispose
            // does nothing.
            _udp = null;
        }
    }
}
