// Query2 (written from its callers): PJL with a network device over its raw port.
using System;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Network.PJL.CommunicationByPJL
{
    public class NetworkCommunicationByPJL : ICommunicationByPJL
    {
        private readonly IBrNetworkClientFactory _factory;
        private readonly IBrIPAddress _address;

        public NetworkCommunicationByPJL(IBrNetworkClientFactory factory, IBrIPAddress address)
        {
            _factory = factory;
            _address = address;
        }

        /// <summary>
        /// Reports the factory's connection timeout. The TCP client that the factory creates
        /// applies its own timeout.
        /// </summary>
        public TimeSpan CommunicationTimeout => _factory.ConnectionTimeout;

        public async Task<BrCommunicationReceiveResult> QueryAsync(PJLCommandBaseString pjlBaseString, CancellationToken? token = null)
        {
            // A new client is created for each query, so no connection outlives a call, and
            // Dispose has nothing to release.
            var client = _factory.CreateTcpClient();
            // A null ReceiveID means no answer is expected. The command is sent without readback,
            // and an empty result is returned.
            if (pjlBaseString.ReceiveID == null)
            {
                // ToString gives the full PJL text, which is sent as ASCII on the factory's raw
                // port.
                await client.SendDataAsync(_address.GetIPAddressString(), System.Text.Encoding.ASCII.GetBytes(pjlBaseString.ToString()), _factory.RawPort, false, token).ConfigureAwait(false);
                return new BrCommunicationReceiveResult(string.Empty);
            }
            // Otherwise the text from the line holding ReceiveID up to the form feed becomes the
            // result.
            var answer = await client.SendDataByPJLAsync(_address.GetIPAddressString(), pjlBaseString.ToString(), pjlBaseString.ReceiveID, _factory.RawPort, token).ConfigureAwait(false);
            return new BrCommunicationReceiveResult(answer);
        }

        public void Dispose()
        {
        }
    }
}
