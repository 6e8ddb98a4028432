using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// Provides SHC Named Pipe client methods
    /// </summary>
    public class SHCNamedPipeClient
    {
        /// <summary>
        /// Represents the request status of the SHC Named Pipe client
        /// </summary>
        public enum RequestStatus
        {
            /// <summary>
            /// Success
            /// </summary>
            Success,

            /// <summary>
            /// Failed to create a pipe to connect the server
            /// </summary>
            PipeConnectionError
        };

        /// <summary>
        /// SHC Named Pipe client constructor
        /// </summary>
        /// <param name="pipeName">pipeName for connect SHC Pipe</param>
        /// <param name="serverName">Server Name</param>
        /// <param name="timeOut">Time out</param>
        public SHCNamedPipeClient(string pipeName, string serverName = ".", int timeOut = 30000)
        {
            _timeOut = timeOut;
            _pipeName = pipeName;
            _serverName = serverName;
        }

        /// <summary>
        /// Sends data to the server
        /// </summary>
        /// <param name="dataObject">SHC Named Pipe data object</param>
        /// <returns>the request status</returns>
        public async Task<RequestStatus> SendDataObjectAsync(SHCNamedPipeDataObject dataObject)
        {
            // Wait asynchronously to prevent the main UI thread from hanging.
            try
            {
                // The connect and write run on a pool thread, so the awaiting caller's thread is
                // not held for up to the connect timeout.
                await Task.Run(() =>
                {
                    using (var stream = new NamedPipeClientStream(_serverName, _pipeName, PipeDirection.Out))
                    {
                        // Connect blocks for at most _timeOut milliseconds, 30000 by default; a
                        // server that never listens ends in a TimeoutException.
                        stream.Connect(_timeOut);
                        // Any exception from connecting, serializing or writing comes back as
                        // PipeConnectionError instead of propagating to the caller.
                        var buffer = dataObject.ToByteArray();
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Flush();
                    }
                });
            }
            catch (Exception)
            {
                return RequestStatus.PipeConnectionError;
            }

            return RequestStatus.Success;
        }

        #region private fields

        private string _pipeName;
        private string _serverName;
        private int _timeOut;

        #endregion private fields
    }
}
