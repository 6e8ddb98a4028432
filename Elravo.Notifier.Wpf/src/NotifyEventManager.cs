/*
 * Receives data objects from a named pipe server and turns push scan notifications into
 * PushScanStateNotified events. Initialize creates a single instance, attaches its handler to the
 * static pipe server and starts the server; Terminate detaches the handler, clears the instance
 * and stops the server. Received objects that cannot be delivered yet, because nobody is
 * subscribed or the type is not handled, are kept in a lock-guarded list until
 * ProcessUnhandledEventsAsync retries them. Each public entry point logs and swallows its
 * exceptions.
 */
using Elravo.Common.Log;
using Elravo.UI.Shared.Wpf;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Management and process of data received from the UI process. <br></br>
    /// ・Stores and processes unprocessed events.<br></br>
    /// ・Process data reception event from pipe and invoke corresponding event.<br></br>
    /// </summary>
    public class NotifyEventManager
    {
        public static NotifyEventManager? Instance { get; private set; }
        public class PushScanStateNotifiedEventArgs : EventArgs
        {
            public PushScanState State { get; set; } = null!;
        }
        public event EventHandler<PushScanStateNotifiedEventArgs>? PushScanStateNotified;

        public static void Initialize(string pipeName)
        {
            try
            {
                // Calls made while an instance exists do nothing, so the handler is never attached
                // twice.
                if (Instance == null)
                {
                    Instance = new NotifyEventManager();
                    // The handler is attached before the server starts, so it is in place for the
                    // first data the server raises.
                    SHCNamedPipeServer.DataReceived += Instance.Server_DataReceived!;
                    SHCNamedPipeServer.InitializeServer(pipeName, ThreadPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in NotifyEventManager.Initialize.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
            }
        }

        public static void Terminate()
        {
            try
            {
                if (Instance != null)
                {
                    // The handler is detached before the server stops, so the old instance gets no
                    // more data. Its unhandled list is dropped along with the instance.
                    SHCNamedPipeServer.DataReceived -= Instance.Server_DataReceived!;
                    Instance = null!;
                    SHCNamedPipeServer.TerminateServer();
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in NotifyEventManager.Terminate.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
            }
        }

        /// <summary>
        /// Guards _unhandledDataObject, which is written from thread pool tasks and read by
        /// HasUnhandledEvents and ProcessUnhandledEventsAsync.
        /// </summary>
        private object _lockObj = new();
        private List<SHCNamedPipeDataObject> _unhandledDataObject = new();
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

        private NotifyEventManager() { }

        public async Task ProcessUnhandledEventsAsync()
        {
            try
            {
                if (HasUnhandledEvents)
                {
                    await Task.Run(() =>
                    {
                        // The snapshot is taken under the lock so that subscribers run without
                        // holding it and new arrivals can still be queued meanwhile. Those
                        // arrivals are not in the snapshot and wait for the next call.
                        var dataObject = new List<SHCNamedPipeDataObject>();

                        lock (_lockObj)
                        {
                            dataObject.AddRange(_unhandledDataObject);
                        }

                        var removeList = new List<SHCNamedPipeDataObject>();
                        foreach (var item in dataObject)
                        {
                            if (HandleWithEventHandler(item))
                            {
                                removeList.Add(item);
                            }
                        }

                        // Only items whose handling succeeded are removed. The rest stay queued in
                        // their original order.
                        lock (_lockObj)
                        {
                            foreach (var item in removeList)
                            {
                                _unhandledDataObject.Remove(item);
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in ProcessUnhandledEventsAsync.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
            }
        }

        /// <summary>
        /// Returns true only when the object is a push scan notification, a subscriber exists, and
        /// both deserializing and raising the event succeed. An exception returns false, so the
        /// object stays queued or becomes queued. Subscribers run on a thread pool thread.
        /// </summary>
        private bool HandleWithEventHandler(SHCNamedPipeDataObject dataObj)
        {
            try
            {
                if (dataObj.DataType == (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify && PushScanStateNotified != null)
                {
                    var state = PushScanState.Deserialize(dataObj.Data);
                    PushScanStateNotified(this, new PushScanStateNotifiedEventArgs { State = state });
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in HandleWithEventHandler.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
                return false;
            }
        }

        private void Server_DataReceived(object sender, SHCNamedPipeServer.DataReceivedEventArgs e)
        {
            // This method is called from PIPE receiving thread
            try
            {
                if (e != null && e.ReceivedData != null)
                {
                    // Handling moves off the pipe receiving thread so that slow subscribers do not
                    // hold it up.
                    Task.Run(() =>
                    {
                        try
                        {
                            if (!HandleWithEventHandler(e.ReceivedData))
                            {
                                lock (_lockObj)
                                {
                                    _unhandledDataObject.Add(e.ReceivedData);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in Server_DataReceived Task.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
                        }
                    });
                }
                else
                {
                    // A null event or null data is dropped here and never queued.
                    System.Console.WriteLine("Debris have received!!!");
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in Server_DataReceived.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
            }
        }
    }
}
