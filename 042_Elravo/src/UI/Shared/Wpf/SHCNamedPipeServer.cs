/*
 * Process-wide named pipe listener that decodes each connection's single framed message into an
 * SHCNamedPipeDataObject and raises the static DataReceived event. InitializeServer starts one
 * background thread, and TerminateServer stops and joins it. The thread loops: it creates a server
 * stream and begins an asynchronous wait for a client. It then blocks on _mre until a client
 * connects or Terminate signals, and finally reads the header and payload.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;

namespace Elravo.UI.Shared.Wpf
{
    public class SHCNamedPipeServer
    {
        public class DataReceivedEventArgs : EventArgs
        {
            public SHCNamedPipeDataObject ReceivedData { get; set; }
        }

        private static SHCNamedPipeServer _instance;
        /// <summary>
        /// Static, so subscribers can attach without an instance; handlers run on the listener
        /// thread and delay the next accept.
        /// </summary>
        public static event EventHandler<DataReceivedEventArgs> DataReceived;

        public static void InitializeServer(string pipeName, ThreadPriority waitPriority = ThreadPriority.Normal)
        {
            if (_instance == null)
            {
                _instance = new SHCNamedPipeServer(pipeName, waitPriority);
            }
        }

        public static void TerminateServer()
        {
            if (_instance != null)
            {
                _instance.Terminate();
                _instance = null;
            }
        }

        public static SHCNamedPipeServer GetInstance()
        {
            return _instance;
        }

        private ManualResetEvent _mre = new ManualResetEvent(false);
        private Thread _thread;
        private string _pipeName;
        private bool _terminateThread;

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
                // Setting the flag and then the event wakes the thread even when no client ever
                // connects; Join blocks the caller until the loop exits.
                _terminateThread = true;
                _mre.Set();
                _thread.Join();
                _thread = null;
            }
        }

        private void DataReceiveThread(object empty)
        {
            while (!_terminateThread)
            {
                try
                {
                    // Up to 10 server instances of this name may exist; each pass of the loop
                    // serves one client and disposes its stream.
                    using (NamedPipeServerStream pipeStream = new NamedPipeServerStream(_pipeName, PipeDirection.InOut, 10, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                    {
                        IAsyncResult waitConnectionResult = pipeStream.BeginWaitForConnection((result) =>
                        {
                            _mre.Set();
                        }, null);

                        _mre.WaitOne();
                        // Reset before the next pass so a stale signal does not skip the wait.
                        _mre.Reset();

                        // If the wait has not completed, the wake came from Terminate, so nothing
                        // is read and disposing the stream abandons the pending wait.
                        if (waitConnectionResult.IsCompleted)
                        {
                            pipeStream.EndWaitForConnection(waitConnectionResult);
                            // The header is the type and then the length, as written by
                            // SHCNamedPipeDataObject.ToByteArray.
                            byte[] lengthWithDataType = ReadSpecifiedBytesFromStream(pipeStream, 8);
                            int dataType = BitConverter.ToInt32(lengthWithDataType, 0);
                            int length = BitConverter.ToInt32(lengthWithDataType, 4);
                            DataReceivedEventArgs receivedData = new DataReceivedEventArgs();
                            receivedData.ReceivedData = new SHCNamedPipeDataObject()
                            {
                                DataType = dataType,
                                Data = ReadSpecifiedBytesFromStream(pipeStream, length)
                            };
                            DataReceived?.Invoke(this, receivedData);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Read or connection failures are logged and the loop starts over with a new
                    // stream.
                    Console.WriteLine(e.Message);
                }
            }
        }


        /// <summary>
        /// Reads exactly length bytes in chunks of at most 4096 (10000 bytes arrive as 4096, 4096
        /// and 1808) and throws EndOfStreamException if the client closes early.
        /// </summary>
        private byte[] ReadSpecifiedBytesFromStream(Stream serverStream, int length)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                int received = 0;
                byte[] readBuff = new byte[4096];
                do
                {
                    int remain = length - received;
                    if (remain > 4096)
                    {
                        remain = 4096;
                    }
                    int readCount = serverStream.Read(readBuff, 0, remain);
                    // A length of 0 makes one zero-byte read, skips the throw and returns an empty
                    // array.
                    if (readCount == 0 && remain > 0)
                    {
                        throw new EndOfStreamException();
                    }
                    ms.Write(readBuff, 0, readCount);
                    received += readCount;
                } while (received < length);

                return ms.ToArray();
            }
        }
    }

}
