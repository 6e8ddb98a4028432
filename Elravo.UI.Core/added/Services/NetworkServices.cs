// Written from their callers (TopViewModel's discover condition and cloud-service buttons, NameRule4Imprinter's
// computer-name macro): name resolution and the network check, over System.Net.
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Resolves a device's node name to its IPv4 address (null when the name is empty or does not resolve, so that
    /// the caller falls back to the stored address) and gives this computer's host name.
    /// </summary>
    public class DnsService : IDnsService
    {
        public string GetIPAddress(string nodeName)
        {
            if (string.IsNullOrWhiteSpace(nodeName))
            {
                return null;
            }
            try
            {
                return Dns.GetHostAddresses(nodeName)
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public string GetHostName()
        {
            return Dns.GetHostName();
        }
    }

    /// <summary>
    /// Reports whether a network connection is up (the cloud and account services need one).
    /// </summary>
    public class InternetService : IInternetService
    {
        public bool IsInternetAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
