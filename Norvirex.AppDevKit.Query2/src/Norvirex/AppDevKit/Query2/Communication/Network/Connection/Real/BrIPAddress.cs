// Query2 (written from its callers): an IPv4/IPv6 address or host name of a network device.
using System.Net;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real
{
    /// <summary>
    /// ToString gives back the text Create was given, so a saved device restores to the same
    /// address.
    /// </summary>
    public class BrIPAddress : IBrIPAddress
    {
        private readonly string _text;
        private readonly IPAddress _address;

        private BrIPAddress(string text)
        {
            _text = text.Trim();
            IPAddress.TryParse(_text, out _address);
        }

        public static BrIPAddress Create(string destination)
        {
            if (string.IsNullOrWhiteSpace(destination)) throw new System.ArgumentException("destination is empty", nameof(destination));
            return new BrIPAddress(destination);
        }

        public bool IsLoopback() => _address != null ? IPAddress.IsLoopback(_address) : _text == "localhost";

        public bool IsInternetwork() => _address != null && !IPAddress.IsLoopback(_address) && !_address.IsIPv6LinkLocal;

        public string GetIPAddressString() => _text;

        public override string ToString() => _text;
    }
}
