/*
 * Base for push-scan workflow events: a subclass supplies the workflow, its command ID and the
 * state and progress callbacks, and Start drives the sequence. Start builds the workflow, sends a
 * Wait notification over the notify pipe and enqueues the workflow in the QueueManager. It then
 * records a request-ID-to-queue-ID mapping in a static dictionary shared by all instances under
 * lockObj, and waits for a terminal state. Cancel uses that dictionary to remove the queued item
 * by request ID. ExitFunc ends Start: it may shut the application down when no other queued items
 * remain, and it drops the mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Log;
using Elravo.Functions.WF;
using Elravo.UI.Core.Services;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.Properties;

namespace Elravo.UI.Wpf.PushScan
{
    public abstract class WorkflowEventBase
    {
        /// <summary>
        /// Serializes access to registerIdDictionary across instances and threads; Start, ExitFunc
        /// and Cancel all take it.
        /// </summary>
        protected static object lockObj = new object();
        protected static Dictionary<string, string> registerIdDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Set from Enqueue's return value and cleared to null in ExitFunc; ExitFunc uses it to
        /// leave this instance's own item out when counting the queue.
        /// </summary>
        protected string registerID;
        /// <summary>
        /// Set by NotifyEvent once a Completed or Error state has passed through it without an
        /// exception, whether or not the pipe send succeeded; Start reads it after the wait.
        /// </summary>
        private bool IsNotifyEndCalled;

        /// <summary>
        /// Built per instance by the initializer; its ID is overwritten with the command ID before
        /// each send.
        /// </summary>
        protected virtual PushScanState GenericError { get; set; } = new PushScanState()
        {
            ID = "",
            MessageBody = Resources.SCN_PUSH_SCAN_GENERIC_ERROR_MESSAGE,
            MessageTitle = Resources.SCN_PUSH_SCAN_GENERIC_ERROR_TITLE,
            ModelName = "",
            PageCount = 0,
            State = PushScanState.StateType.Error
        };


        /// <summary>
        /// Start sets its ID and sends it before the workflow is enqueued.
        /// </summary>
        protected virtual PushScanState NotifyStateWait { get; set; } = new PushScanState()
        {
            ID = "",
            MessageBody = string.Empty,
            MessageTitle = Resources.SCN_PUSH_SCAN_NOTIFY_WAITING_TITLE2,
            ModelName = "",
            PageCount = 0,
            State = PushScanState.StateType.Wait
        };

        protected abstract Workflow CreateWorkflow();
        protected abstract string GetCommandID();

        /// <summary>
        /// The base fills in the ID from GetCommandID and sends the GenericError state through
        /// NotifyEvent.
        /// </summary>
        protected virtual void NotifyGenericError()
        {
            GenericError.ID = GetCommandID();
            NotifyEvent(GenericError);
        }

        protected abstract void WorkflowStateCallback(WorkflowStateResult state);
        protected abstract void WorkflowProgressCallback(WorkflowProgress progress);

        /// <summary>
        /// Returns only after the workflow reaches Complete, Error or Cancel and ExitFunc has run,
        /// or right after ExitFunc if CreateWorkflow throws. Failures after creation are logged,
        /// not rethrown.
        /// </summary>
        public async Task Start()
        {
            var id = GetCommandID();

            Workflow wf = null;
            try
            {
                // On failure the client gets the generic error and ExitFunc still runs; registerID
                // is still null here, so ExitFunc counts every queued item.
                wf = CreateWorkflow();
            }
            catch (Exception ex)
            {
                NotifyGenericError();
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventCreateWfFailed, "WorkflowEventManager fail to create workflow", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(new object[] { id, ex }));
                await ExitFunc();
                return;
            }
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventWorkflowRequest, "Requested Workflow Start", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(new object[] { id }));


            try
            {
                try
                {
                    NotifyStateWait.ID = id;
                    NotifyEvent(NotifyStateWait);

                    // Constructed and discarded, so only what its constructor does matters here.
                    new ApplicationSettingService(MvvmCross.Platform.Mvx.Resolve<Elravo.UI.Core.Services.ISettingStoreToXMLService>());


                    // Signaled from the queue's state callback on whatever thread the queue uses;
                    // the using disposes it after the wait ends.
                    using (var mre = new ManualResetEvent(false))
                    {
                        QueueManager queue = QueueManager.GetInstance();

                        // The callbacks are handed over before registerIdDictionary is updated, so
                        // a Cancel arriving in between finds no entry and returns false.
                        registerID = queue.Enqueue(wf, (state) =>
                        {
                            try
                            {
                                // A throwing subclass callback is logged synchronously, and the
                                // finally still signals; otherwise a terminal state would leave
                                // Start waiting forever.
                                WorkflowStateCallback(state);
                            }
                            catch (Exception e)
                            {
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowStateBackFailed, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(new object[] { e, state })).Wait();
                            }
                            finally
                            {
                                switch (state.State)
                                {
                                    case WorkflowState.Complete:
                                    case WorkflowState.Error:
                                    case WorkflowState.Cancel:
                                        // Finished Workflow 
                                        mre.Set();
                                        break;
                                }
                            }
                        }, WorkflowProgressCallback);

                        lock (lockObj)
                        {
                            // Keyed by the request's ID (the ID the notifier cancels with), the
                            // queue's ID as value; Cancel looks the key up and ExitFunc removes it.
                            // Add throws on a duplicate id, and the outer catch then logs it.
                            registerIdDictionary.Add(id, registerID);
                        }


                        // Blocks a pool thread, not the caller, until the enqueue callback reports
                        // Complete, Error or Cancel; any other state leaves this wait open.
                        await Task.Run(() => mre.WaitOne());
                        // Covers a workflow that ended without the callback sending Completed or
                        // Error, for instance on Cancel or after a failing callback; the client
                        // then receives the generic error instead.
                        if (!IsNotifyEndCalled)
                        {
                            GenericError.ID = id;
                            NotifyEvent(GenericError);
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventCreateWfFailed, "WorkflowEventManager fail to create workflow", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(new object[] { id }));
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from the notification, Enqueue, a duplicate dictionary key
                    // or the wait, and the finally still runs ExitFunc.
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventSetFailed, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(new object[] { ex }));
                }
            }
            finally
            {
                await ExitFunc();
            }

        }


        /// <summary>
        /// Runs synchronously: it blocks on the pipe send via Result and on log writes via Wait.
        /// Every error is logged and swallowed, so callers never see an exception from here.
        /// </summary>
        protected void NotifyEvent(PushScanState state)
        {
            try
            {
                var obj = new SHCNamedPipeDataObject();
                obj.DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify;
                obj.Data = PushScanState.Serialize(state);

                var client = new SHCNamedPipeClient(SHCPipeName.NotifyEvent, ".", 30 * 1000);

                var result = client.SendDataObjectAsync(obj).Result;
                if (result != SHCNamedPipeClient.RequestStatus.Success)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventSendFailed, "fail to send", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(new object[] { state })).Wait();
                }
                else
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventSendSHC, "Send to SHC", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(new object[] { state })).Wait();
                }
                // The flag is set even after a failed send, as long as nothing threw.
                if (state.State == PushScanState.StateType.Completed || state.State == PushScanState.StateType.Error)
                {
                    IsNotifyEndCalled = true;
                }
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventBackendSetFaild, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(new object[] { ex, state })).Wait();
            }
        }

        /// <summary>
        /// Decides from the named mutex whether to shut down. If the mutex can be taken at once, it
        /// is released and true is returned without a shutdown. If another holder keeps it,
        /// forceClose shuts down immediately; otherwise shutdown happens only when the queue is
        /// empty, and false is returned while items remain.
        /// </summary>
        public static async Task<bool> CloseApplicationIfNeeded(bool forceClose)
        {
            using (Mutex mutex = new Mutex(false, App.GetNoUIApplicationMutexName()))
            {
                //mutexの解放が行われていなければ、ロックできない
                if (!mutex.WaitOne(0, false))
                {
                    if (forceClose)
                    {
                        // Shutdown is dispatched to the application's UI thread, and the await
                        // waits for that dispatched operation.
                        await Application.Current.Dispatcher.BeginInvoke(new Action(() => { Application.Current.Shutdown(); }));
                        return true;
                    }
                    else
                    {
                        using (var queueManager = QueueManager.GetInstance())
                        {
                            if (queueManager.GetQueuedItemStatusList().Count == 0)
                            {
                                await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    Application.Current.Shutdown();
                                }));
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                }
                //mutexをUnLockする
                mutex.ReleaseMutex();
            }

            return true;
        }


        /// <summary>
        /// Ends every Start path, directly when creation fails and otherwise from the finally
        /// block.
        /// </summary>
        protected async Task ExitFunc()
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventStop, "PushScanWorkflow", LogOutput.TypeMethodTrace);

            var queueStatusList = QueueManager.GetInstance().GetQueuedItemStatusList();
            // Counts queued items other than this instance's own. Example: this item plus one
            // other gives 1, so there is no shutdown; only this item, or an empty queue, gives 0,
            // and CloseApplicationIfNeeded(true) is called.
            var nonErrorCount = queueStatusList.Where(x => x.RegisterID != registerID).Count();

            if (nonErrorCount == 0)
            {
                // With forceClose true the queue is not checked again, and the return value is
                // ignored.
                await CloseApplicationIfNeeded(true);

            }

            lock (lockObj)
            {
                // Removing the entry under the lock makes a later Cancel with this ID return
                // false, and lets the same ID be started again without Add throwing.
                if (registerIdDictionary.ContainsKey(GetCommandID()))
                {
                    registerIdDictionary.Remove(GetCommandID());
                }
                registerID = null;
            }
        }

        /// <summary>
        /// Returns true only when the ID is registered and QueueManager.Remove reports success; an
        /// unknown ID, a failed removal or an exception gives false.
        /// </summary>
        public static bool Cancel(string commandId)
        {
            try
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.IfaxCancel, "PushScan Cancel Request", LogOutput.TypeMethodTrace).Wait();
                lock (lockObj)
                {
                    if (registerIdDictionary.ContainsKey(commandId))
                    {
                        // Lookup and removal happen under lockObj, so ExitFunc cannot drop the
                        // entry in between.
                        var id = registerIdDictionary[commandId];
                        bool sts = QueueManager.GetInstance().Remove(id);
                        if (sts)
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventStop, "Success PushScan Cancel Request", LogOutput.TypeMethodTrace).Wait();
                        }
                        else
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventStop, "Failure PushScan Cancel Request ", LogOutput.TypeMethodTrace).Wait();
                        }
                        return sts;
                    }
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventStop, "Failure PushScan Cancel Request ", LogOutput.TypeMethodTrace).Wait();
                    return false;
                }
            }
            catch
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowEventStop, "Success PushScan Cancel Request", LogOutput.TypeMethodTrace).Wait();
                return false;
            }

        }

        /// <summary>
        /// Wraps a job ID and raw bytes into a protocol buffers SerializedJob through its generated
        /// builder.
        /// </summary>
        protected static SerializedJob CreateSerializedJob(string jobId, ByteString bstr)
        {
            var builder = SerializedJob.CreateBuilder();
            builder.SetJobId(jobId);
            builder.SetJobData(bstr);
            return builder.Build();
        }
    }


}
