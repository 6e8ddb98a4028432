// Query2 (written from its callers): reads the model and firmware version by PJL (INFO ID).
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL
{
    public interface IFirmVersionPJLCommand
    {
        Task<FirmwareInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);
    }

    /// <summary>
    /// The answer's second line is the model in quotes; FIRMWARE= and SERIAL= lines, when
    /// present, give the version and serial number.
    /// </summary>
    public class FirmVersionPJLCommand : IFirmVersionPJLCommand
    {
        private static readonly PJLCommandBaseString Command = new PJLCommandBaseString("@PJL INFO ID", "@PJL INFO ID");

        public async Task<FirmwareInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            var answer = PJLAnswer.Text(await communication.QueryAsync(Command, token).ConfigureAwait(false));
            var lines = answer.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            var model = lines.Length > 1 ? lines[1].Trim().Trim('"') : string.Empty;
            var versions = new List<FirmwareVersion>();
            var firmware = PJLAnswer.Value(answer, "FIRMWARE");
            if (firmware != null) versions.Add(new FirmwareVersion("MAIN", firmware));
            return new FirmwareInformation(model, string.Empty, PJLAnswer.Value(answer, "SERIAL"), string.Empty, versions);
        }
    }
}
