/*
 * Singleton that turns raw messages from the named pipe server into PushScanStateNotified events
 * and holds back any message no subscriber could take yet. Initialize creates the instance and
 * subscribes to the server's static DataReceived event, and only then starts the server, so no
 * message arrives before the handler is attached; Terminate undoes both. Messages that fail to
 * dispatch are queued under _lockObj, and ProcessUnhandledEvents replays them once a subscriber
 * exists.
 */
using Elravo.UI.Shared.Wpf;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Notifier.Wpf
{
    public class NotifyEventManager
    {
        public class PushScanStateNotifiedEventArgs : EventArgs
        {
            public PushScanState State { get; set; }
        }

        public static NotifyEventManager Instance { get; private set; }

        private SHCNamedPipeServer _server;

        public static void Initialize(string pipeName)
        {
            if (Instance == null)
            {
                Instance = new NotifyEventManager();
                SHCNamedPipeServer.DataReceived += Instance.Server_DataReceived;
                SHCNamedPipeServer.InitializeServer(pipeName, ThreadPriority.Normal);
            }

        }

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

        /// <summary>
        /// Read under the lock because the pipe callback adds to the list from pool threads.
        /// </summary>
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

        object _lockObj = new object();
        private List<SHCNamedPipeDataObject> _unhandledDataObject = new List<SHCNamedPipeDataObject>();

        private NotifyEventManager()
        {
        }

        /// <summary>
        /// The list is copied under the lock and the handlers run outside it, so a handler cannot
        /// block incoming messages. Only entries that were actually dispatched are removed
        /// afterwards, which leaves messages that arrived in the meantime queued.
        /// </summary>
        public async Task ProcessUnhandledEvents()
        {
            if (HasUnhandledEvents)
            {
                await Task.Run(() =>
                {
                    List<SHCNamedPipeDataObject> tmpDataObjects = new List<SHCNamedPipeDataObject>();
                    lock (_lockObj)
                    {
                        tmpDataObjects.AddRange(_unhandledDataObject);
                    }

                    List<SHCNamedPipeDataObject> handleEvents = new List<SHCNamedPipeDataObject>();
                    foreach (SHCNamedPipeDataObject dataObj in tmpDataObjects)
                    {
                        if (HandleWithEventHandler(dataObj))
                        {
                            handleEvents.Add(dataObj);
                        }
                    }

                    lock (_lockObj)
                    {
                        foreach (SHCNamedPipeDataObject dataObj in handleEvents)
                        {
                            _unhandledDataObject.Remove(dataObj);
                        }

                    }
                });
            }
        }

        /// <summary>
        /// Returns true only for a PushScanEventNotify message delivered to at least one
        /// subscriber; other data types always return false and so stay queued.
        /// </summary>
        bool HandleWithEventHandler(SHCNamedPipeDataObject dataObj)
        {
            SHCNamedPipeDataObject.SHCNamedPipeDataType dataType = (SHCNamedPipeDataObject.SHCNamedPipeDataType)(dataObj.DataType);
            if(dataType == SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify)
            {
                if(PushScanStateNotified != null)
                {
                    PushScanState state = PushScanState.Deserialize(dataObj.Data);
                    PushScanStateNotified.Invoke(this, new PushScanStateNotifiedEventArgs() { State = state });
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs on the pipe server thread; dispatching on a pool thread lets the server go back to
        /// accepting connections, and subscribers get the event on that pool thread.
        /// </summary>
        private void Server_DataReceived(object sender, SHCNamedPipeServer.DataReceivedEventArgs e)
        {
            if (e != null && e.ReceivedData != null)
            {
                Task.Run(() =>
                {
                    if (!HandleWithEventHandler(e.ReceivedData))
                    {
                        lock (_lockObj)
                        {
                            _unhandledDataObject.Add(e.ReceivedData);

                        }
                    }
                });
            }
            else
            {
                // A null event or payload is only logged.
                Console.WriteLine("Debris have received!!!");
            }
        }
    }
}
