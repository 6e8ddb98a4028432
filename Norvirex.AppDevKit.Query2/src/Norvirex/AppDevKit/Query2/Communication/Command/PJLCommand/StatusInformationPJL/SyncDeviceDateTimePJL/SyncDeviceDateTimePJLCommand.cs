// Query2 (written from its callers): sets a device's clock by PJL.
using System;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL
{
    public class SyncDeviceDateTimePJLCommand
    {
        /// <summary>
        /// Sets DATE and TIME to the local time; the ECHO line proves the device read the job.
        /// Any failure gives false.
        /// </summary>
        public async Task<bool> SetCurrentTimeAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            try
            {
                var now = DateTime.Now;
                var command = new PJLCommandBaseString(
                    $"@PJL SET DATE=\"{now:yyyy/MM/dd}\"\r\n@PJL SET TIME=\"{now:HH:mm:ss}\"\r\n@PJL ECHO SYNCTIME", "@PJL ECHO SYNCTIME");
                var result = await communication.QueryAsync(command, token).ConfigureAwait(false);
                return result.Result == BrCommunicationResult.NoError;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
