// Query2 (written from its callers): reads the device's configuration report by PJL.
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL
{
    public interface IDiagnosisPJLCommand
    {
        Task<DiagnosisData> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);
    }

    public class DiagnosisPJLCommand : IDiagnosisPJLCommand
    {
        /// <summary>
        /// Built once in the constructor and reused for every query.
        /// </summary>
        private readonly PJLCommandBaseString _command;

        /// <summary>
        /// command and receiveID default to "@PJL INFO CONFIG".
        /// </summary>
        public DiagnosisPJLCommand(string command, string receiveID)
        {
            // A null command or a null receiveID falls back to the default independently of the
            // other. receiveID is the text that marks where the answer starts in the reply.
            _command = new PJLCommandBaseString(command ?? "@PJL INFO CONFIG", receiveID ?? "@PJL INFO CONFIG");
        }

        public async Task<DiagnosisData> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            // The transport result is reduced to text by PJLAnswer.Text. The whole text then goes
            // to DiagnosisData, which does all the parsing.
            var answer = PJLAnswer.Text(await communication.QueryAsync(_command, token).ConfigureAwait(false));
            return new DiagnosisData(answer);
        }
    }
}
