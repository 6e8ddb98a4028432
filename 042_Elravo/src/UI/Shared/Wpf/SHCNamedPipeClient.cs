/*
 * Writes one framed SHCNamedPipeDataObject to a named pipe and reports success or a connection
 * error instead of throwing.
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
            PipeConnectionError
        }
        private string _pipeName;
        private string _serverName;
        private int _timeOut;

        /// <summary>
        /// A serverName of "." targets the local machine; timeOut is the connect wait in
        /// milliseconds, 30 seconds by default.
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
                // The blocking connect and write run on a pool thread; disposing the stream closes
                // the pipe, which ends the message for the reader.
                await Task.Run(() =>
                {
                    using (NamedPipeClientStream pipeStream = new NamedPipeClientStream(_serverName, _pipeName, PipeDirection.Out))
                    {
                        pipeStream.Connect(_timeOut);
                        byte[] data = dataObject.ToByteArray();
                        pipeStream.Write(data, 0, data.Length);
                        pipeStream.Flush();
                    }
                });

                return RequestStatus.Success;
            }
            catch (Exception)
            {
            }

            // Any failure, including a connect timeout, is reported as PipeConnectionError.
            return RequestStatus.PipeConnectionError;
        }


    }

}
