// Norvirex.AppDevKit.Print, Windows side (written from DriverPrintService's calls): finds the device behind a WSD print queue.
namespace Norvirex.AppDevKit.Print
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;

    /// <summary>
    /// A WSD port is named "WSD-" plus the id that the device answers WS-Discovery with (urn:uuid:id).
    /// </summary>
    internal static class WsdPortId
    {
        internal static string Of(string queueName)
        {
            try
            {
                var port = ADKPrintServer.CreateServer().GetPrintQueue(queueName)?.QueuePort?.Name;
                return port != null && port.StartsWith("WSD-", StringComparison.OrdinalIgnoreCase) ? port.Substring(4) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static bool Matches(string id, IEnumerable<string> endpointAddresses)
        {
            return id != null && endpointAddresses.Any(a => a != null && a.IndexOf(id, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }

    internal class WSDPortAddressFinder
    {
        /// <summary>
        /// The IPv4 address of the device that answers for the queue's WSD port; null for other ports or no answer.
        /// </summary>
        public string GetMatchedIPAddress(string queueName)
        {
            var id = WsdPortId.Of(queueName);
            if (id == null)
            {
                return null;
            }

            var responses = WsDiscoveryProbe.BroadcastProbeAllInterfacesAsync(3000).Result;
            var device = responses.FirstOrDefault(r => WsdPortId.Matches(id, new[] { r.EndpointAddress }));
            return device?.XAddrs
                .Select(x => Uri.TryCreate(x, UriKind.Absolute, out var uri) ? uri.Host : null)
                .FirstOrDefault(h => IPAddress.TryParse(h, out var ip) && ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
        }
    }

    internal static class PrinterIpResolver
    {
        public static void LoggerInjector(Action<string> logger)
        {
            WsDiscoveryProbe.LoggerInjector(logger);
        }

        /// <summary>
        /// Asks hostName by unicast WS-Discovery; it is the queue's device when it answers with the id of the
        /// queue's WSD port.
        /// </summary>
        public static Task<List<IPAddress>> GetPrinterIpsAsync(string printerName, int maxWaitTimeMs, string hostName)
        {
            return Task.Run(() =>
            {
                var found = new List<IPAddress>();
                if (!IPAddress.TryParse(hostName ?? string.Empty, out var host))
                {
                    return found;
                }

                var id = WsdPortId.Of(printerName);
                if (WsdPortId.Matches(id, WsDiscoveryProbe.UnicastProbeForWsaAddresses(host, maxWaitTimeMs)))
                {
                    found.Add(host);
                }

                return found;
            });
        }
    }
}
