/*
 * Sends one SHCNamedPipeDataObject per call over an outbound named pipe, opening and closing a
 * connection each time.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Elravo.UI.Shared.Wpf
{
    public class SHCNamedPipeClient
    {
        public enum RequestStatus
        {
            Success,
            PipeConnectionError,
        }

        private string _pipeName;
        private string _serverName;
        private int _timeOut;

        /// <summary>
        /// serverName "." means the local machine, and timeOut is the number of milliseconds
        /// Connect waits.
        /// </summary>
        public SHCNamedPipeClient(string pipeName, string serverName = ".", int timeOut = 30000)
        {
            _timeOut = timeOut;
            _pipeName = pipeName;
            _serverName = serverName;
        }

        public async Task<RequestStatus> SendDataObject(SHCNamedPipeDataObject dataObject)
        {
            try
            {
                // The blocking connect and write run on the thread pool, so the awaiting caller's
                // thread is not held.
                await Task.Run(() =>
                {
                    using (var namedPipeClient = new NamedPipeClientStream(_serverName, _pipeName, PipeDirection.Out))
                    {
                        namedPipeClient.Connect(_timeOut);
                        byte[] byteData = dataObject.ToByteArray();
                        namedPipeClient.Write(byteData, 0, byteData.Length);
                        namedPipeClient.Flush();
                    }
                });
                return RequestStatus.Success;
            }
            catch (Exception)
            {
            }
            return RequestStatus.PipeConnectionError;
        }
    }
}
