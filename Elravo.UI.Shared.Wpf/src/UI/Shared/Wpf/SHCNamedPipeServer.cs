using System;
using System.IO;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// Provides SHC Named Pipe server methods
    /// </summary>
    public class SHCNamedPipeServer
    {
        /// <summary>
        /// Provides SHC Named Pipe DataReceivedEventArgs
        /// </summary>
        public class DataReceivedEventArgs : EventArgs
        {
            /// <summary>
            /// Property for ReceivedData
            /// </summary>
            public SHCNamedPipeDataObject ReceivedData { get; set; }
        }

        /// <summary>
        /// initializes the SHC Named Pipe server
        /// </summary>
        /// <param name="pipeName">pipe name of the SHC Named Pipe server</param>
        /// <param name="waitPriority">thread wait priority</param>
        public static void InitializeServer(String pipeName, ThreadPriority waitPriority = ThreadPriority.Normal)
        {
            // Only the first call creates a server; later calls with a different pipe name are
            // ignored until TerminateServer runs.
            if (_instance == null)
            {
                _instance = new SHCNamedPipeServer(pipeName, waitPriority);
            }
        }

        /// <summary>
        /// terminates the SHC Named Pipe server
        /// </summary>
        public static void TerminateServer()
        {
            if (_instance != null)
            {
                // Terminate joins the receive thread, so this call blocks until the thread leaves
                // its loop.
                _instance.Terminate();
                _instance = null;
            }
        }

        /// <summary>
        /// get the SHC Named Pipe server instance
        /// </summary>
        /// <returns></returns>
        public static SHCNamedPipeServer GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// occurs data is received
        /// </summary>
        public static event EventHandler<DataReceivedEventArgs> DataReceived;

        #region private members

        private SHCNamedPipeServer(string pipeName, ThreadPriority priority)
        {
            _pipeName = pipeName;
            _thread = new Thread(DataReceiveThread);
            _thread.Priority = priority;
            _thread.Start();
        }

        private void Terminate()
        {
            if (_thread != null)
            {
                // The flag is set before signalling, so the woken loop sees it and exits instead
                // of opening another pipe.
                _terminateThread = true;
                _mre.Set();
                _thread.Join();
                _thread = null;
            }
        }

        /// <summary>
        /// Each pass of the loop serves one connection on a fresh pipe instance and reads exactly
        /// one message from it.
        /// </summary>
        private void DataReceiveThread(object empty)
        {
            NamedPipeServerStream listener = null;
            while (!_terminateThread)
            {
                try
                {
                    // Access is granted only to the current Windows user, so other accounts cannot
                    // open this pipe. Elsewhere the pipe is a Unix domain socket with no ACL.
                    PipeSecurity ps = null;
                    if (OperatingSystem.IsWindows())
                    {
                        ps = new PipeSecurity();
                        WindowsIdentity identity = WindowsIdentity.GetCurrent();
                        ps.AddAccessRule(new PipeAccessRule(identity.User, PipeAccessRights.ReadWrite, AccessControlType.Allow));
                    }
                    else
                    {
                        // That socket is closed with the last server stream of its name, and a client that connects while a
                        // message is being handled waits on it. This idle stream keeps it for the thread's life, so such a
                        // client is served by the next pass instead of being dropped with the socket.
                        listener ??= new NamedPipeServerStream(_pipeName, PipeDirection.InOut, PIPE_INSTANCES, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 0, 0);
                    }

                    using (var server = ps == null
                        ? new NamedPipeServerStream(_pipeName, PipeDirection.InOut,
                            PIPE_INSTANCES, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 0, 0)
                        : NamedPipeServerStreamAcl.Create(_pipeName, PipeDirection.InOut,
                            PIPE_INSTANCES, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 0, 0, ps))
                    {
                        // The callback signals the same event Terminate signals, so one wait
                        // covers both a client arriving and shutdown.
                        var result = server.BeginWaitForConnection((ar) =>
                            {
                                _mre.Set();
                            }, null);

                        _mre.WaitOne();
                        // The event is reset by hand so the next pass waits again instead of
                        // falling straight through.
                        _mre.Reset();

                        // After a termination signal with no client, IsCompleted is false and the
                        // connection is not ended; the loop then exits.
                        if (result.IsCompleted)
                        {
                            server.EndWaitForConnection(result);

                            // The header layout matches SHCNamedPipeDataObject.ToByteArray: type
                            // in bytes 0-3, length in bytes 4-7.
                            var headerBytes = ReadSpecifiedBytesFromStream(server, 8);
                            var dataType = BitConverter.ToInt32(headerBytes, 0);
                            var dataLength = BitConverter.ToInt32(headerBytes, 4);

                            DataReceivedEventArgs args = new DataReceivedEventArgs();
                            args.ReceivedData = new SHCNamedPipeDataObject
                            {
                                DataType = dataType,
                                Data = ReadSpecifiedBytesFromStream(server, dataLength),
                            };

                            // DataReceived is raised on this receive thread, not the UI thread;
                            // handlers must marshal to the UI themselves.
                            if (DataReceived != null)
                            {
                                DataReceived(this, args);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

            listener?.Dispose();
        }

        /// <summary>
        /// Reads up to length bytes in chunks of at most BUFFER_SIZE; if the client closes early,
        /// the returned array is shorter than requested. Example: 10000 bytes take reads of 4096,
        /// 4096 and 1808.
        /// </summary>
        private byte[] ReadSpecifiedBytesFromStream(Stream serverStream, int length)
        {
            using (var memory = new MemoryStream())
            {
                var totalReadSize = 0;
                byte[] buffer = new byte[BUFFER_SIZE];

                do
                {
                    // This caps each read at the bytes still owed, so bytes past this message are
                    // not read.
                    var readBufferSize = length - totalReadSize;
                    if (readBufferSize > BUFFER_SIZE)
                    {
                        readBufferSize = BUFFER_SIZE;
                    }

                    var readSize = serverStream.Read(buffer, 0, readBufferSize);
                    // A read of zero means the client closed the pipe, so the loop stops instead
                    // of spinning.
                    if (readSize <= 0)
                    {
                        break;
                    }

                    memory.Write(buffer, 0, readSize);
                    totalReadSize = totalReadSize + readSize;
                } while (totalReadSize < length);

                return memory.ToArray();
            }
        }

        private const int PIPE_INSTANCES = 10;
        private const int BUFFER_SIZE = 4096;

        private static SHCNamedPipeServer _instance;
        private Thread _thread;
        private string _pipeName;
        private bool _terminateThread;

        private ManualResetEvent _mre = new ManualResetEvent(false);

        #endregion private members
    }
}
