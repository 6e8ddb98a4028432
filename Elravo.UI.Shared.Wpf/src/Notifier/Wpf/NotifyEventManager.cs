/*
 * Receives data from a named pipe server and passes push-scan state notifications to subscribers
 * of PushScanStateNotified. Initialize creates the single instance and Terminate removes it.
 * Incoming data is handled on thread-pool tasks, and anything no subscriber takes is buffered
 * under a lock. ProcessUnhandledEvents retries that buffer, so data that arrived before a
 * subscriber attached can still be delivered later.
 */
using Elravo.UI.Shared.Wpf;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.Notifier.Wpf
{
    public class NotifyEventManager
    {
        /// <summary>
        /// Guards _unhandledDataObject, which receive tasks and ProcessUnhandledEvents use from
        /// different threads.
        /// </summary>
        private object _lockObj = new object();
        public static NotifyEventManager Instance { get; private set; }
        /// <summary>
        /// Calls made after an instance exists are ignored, so the first pipe name stays in effect;
        /// the handler is attached before the server starts so it is in place for the first
        /// message.
        /// </summary>
        public static void Initialize(string pipeName)
        {
            if (Instance == null)
            {
                Instance = new NotifyEventManager();
                SHCNamedPipeServer.DataReceived += Instance.Server_DataReceived;
                SHCNamedPipeServer.InitializeServer(pipeName, System.Threading.ThreadPriority.Normal);
            }
        }

        /// <summary>
        /// Does nothing when Initialize was never called.
        /// </summary>
        public static void Terminate()
        {
            if (Instance != null)
            {
                SHCNamedPipeServer.DataReceived -= Instance.Server_DataReceived;
                Instance = null;
                SHCNamedPipeServer.TerminateServer();
            }
        }

        public event EventHandler<PushScanStateNotifiedEventArgs> PushScanStateNotified;

        private List<SHCNamedPipeDataObject> _unhandledDataObject = new List<SHCNamedPipeDataObject>();

        public bool HasUnhandledEvents
        {
            get
            {
                lock (_lockObj)
                {
                    return _unhandledDataObject.Count > 0;
                }
            }
        }

        private NotifyEventManager()
        {

        }

        /// <summary>
        /// Copies the buffer under the lock, runs the handlers outside it, then removes only the
        /// items that were handled. Items of other data types, and items that arrive meanwhile,
        /// stay buffered for a later call.
        /// </summary>
        public async Task ProcessUnhandledEvents()
        {
            if (HasUnhandledEvents)
            {
                await Task.Run(()=>
                {
                    List<SHCNamedPipeDataObject> dataList = new List<SHCNamedPipeDataObject>();
                    lock (_lockObj)
                    {
                        dataList.AddRange(_unhandledDataObject);
                    }

                    List<SHCNamedPipeDataObject> handled = new List<SHCNamedPipeDataObject>();
                    foreach (var data in dataList)
                    {
                        if(HandleWithEventHandler(data))
                        {
                            handled.Add(data);
                        }
                    }

                    lock (_lockObj)
                    {
                        foreach (var data in handled)
                        {
                            _unhandledDataObject.Remove(data);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Returns true only for PushScanEventNotify data with at least one subscriber; the payload
        /// is deserialized only in that case.
        /// </summary>
        private bool HandleWithEventHandler(SHCNamedPipeDataObject dataObj)
        {
            var type = (SHCNamedPipeDataObject.SHCNamedPipeDataType)dataObj.DataType;
            if(type == SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify)
            {
                if(PushScanStateNotified != null)
                {
                    PushScanState request = PushScanState.Deserialize(dataObj.Data);
                    PushScanStateNotified.Invoke(this, new PushScanStateNotifiedEventArgs() { State = request });
                    return true;
                }
            }

            return false;
        }

        private void Server_DataReceived(object sender, SHCNamedPipeServer.DataReceivedEventArgs e)
        {
            if(e != null && e.ReceivedData != null)
            {
                // Subscribers are called on a thread-pool thread, so any UI work they do must be
                // marshalled to the dispatcher.
                Task.Run(() =>
                {
                    if(HandleWithEventHandler(e.ReceivedData) == false)
                    {
                        lock(_lockObj)
                        {
                            _unhandledDataObject.Add(e.ReceivedData);
                        }
                    }
                });
            }
            else
            {
                // Null event data is logged to the console and dropped.
                System.Console.WriteLine("Debris have received!!!");
            }
        }

        public class PushScanStateNotifiedEventArgs : EventArgs
        {
            public PushScanState State { get; set; }
        }
    }
}
