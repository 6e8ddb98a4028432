/*
 * Runs registered workflows one at a time from a first-in, first-out waiting queue, through a
 * single shared instance returned by GetInstance. Enqueue wraps a workflow and its callbacks in a
 * WorkflowQueueItem with a fresh ID and calls TryToExecuteWorkflow. That method moves the head of
 * the queue into executingList as a WorkflowExecutor and starts it on a background task. When the
 * task ends, it removes the executor and calls TryToExecuteWorkflow again, so each finished
 * workflow pulls in the next one. Enqueue, Remove, RemoveAll and the background tasks change the
 * queue and list under lockObj, while subscribers added through RegisterCallback receive Running
 * and Idling notifications. Once nothing is queued or running, the workflow cache folder is
 * deleted.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.Functions.WF.Metadata;

namespace Elravo.Functions.WF
{
    /// <summary>
    /// ワークフロー管理クラス（Singltonクラス）
    /// </summary>
    public class QueueManager : DisposableBase
    {
        /// <summary>
        /// Created on the first GetInstance call and reused by every later call.
        /// </summary>
        private static QueueManager queueManager; // QueueManagerクラスのインスタンス
        /// <summary>
        /// TryToExecuteWorkflow compares executingList.Count against this value. With 1, a newly
        /// enqueued item waits until the running workflow has left executingList.
        /// </summary>
        private static readonly int EXECUTABLE_NUM = 1; // 同時実行可能ワークフロー数
        /// <summary>
        /// Multicast delegate built up by RegisterCallback. CallCallback drops any member that
        /// throws while being notified.
        /// </summary>
        private Action<QueueManagerStatus> callback; // QueueManagerの状態通知を受け取るコールバック
        private bool disposed;

        /// <summary>
        /// Holds the WorkflowExecutor created for each started item. Remove, RemoveAll and the
        /// executor's own task take it out again.
        /// </summary>
        private List<WorkflowExecutor> executingList = new List<WorkflowExecutor>(); // 実行中のワークフロー管理リスト
        /// <summary>
        /// Items leave this queue in enqueue order through TryToExecuteWorkflow, or out of order
        /// through Remove, which rebuilds the queue.
        /// </summary>
        private Queue<WorkflowQueueItem> waitingQueue = new Queue<WorkflowQueueItem>(); // 実行待ちのワークフロー管理キュー

        /// <summary>
        /// Guards executingList and waitingQueue. C# lock is reentrant on the same thread, so the
        /// nested locks in Enqueue → TryToExecuteWorkflow → ExecuteWorkflow do not deadlock.
        /// </summary>
        private object lockObj = new object(); // ロック用オブジェクト
        /// <summary>
        /// A static lock for GetInstance, separate from the per-instance lockObj, since it must
        /// exist before any instance does.
        /// </summary>
        private static object getInstanceLockObj = new object();

        /// <summary>
        /// ワークフローキューの要素を表すクラス
        /// </summary>
        private class WorkflowQueueItem
        {
            /// <summary>
            /// 登録ID
            /// </summary>
            public string RegisterID { get; private set; }

            /// <summary>
            /// ワークフロー
            /// </summary>
            public Workflow Workflow { get; private set; }

            /// <summary>
            /// ワークフロー状態通知を受け取るコールバック
            /// </summary>
            public Action<WorkflowStateResult> WorkflowStateCallback { get; private set; }

            /// <summary>
            /// 各ジョブ進捗状態通知を受け取るコールバック
            /// </summary>
            public Action<WorkflowProgress> ProgressCallback { get; private set; }

            /// <summary>
            /// ワークフロー内のジョブが、実行ステップに入るかを判定するコールバック
            /// </summary>
            public Func<bool, WorkflowProgress, bool> JobReactCallback { get; private set; }

            /// <summary>
            /// 2in1処理用コールバック
            /// </summary>
            public Action TwoInOneCallback { get; private set; }

            /// <summary>
            /// ユーザー認証情報
            /// </summary>
            public UserAuthenticationInfo userAuthenticationInfo { get; private set; }

            /// <summary>
            /// ハイエンド機種用処理フラグ
            /// </summary>
            public bool IsHighEndModel { get; private set; }

            /// <summary>
            /// Email送信に使うサーバーの設定情報
            /// </summary>
            public EmailServerSettingInfo EmailServerSettingInfo { get; private set; }

            /// <summary>
            /// プルワークフロー用フラグ
            /// </summary>
            public bool IsPullWorkflow { get; private set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="workflow">ワークフロー</param>
            /// <param name="workflowStateCallback">ワークフロー状態通知を受け取るコールバックのInterface</param>
            /// <param name="progressCallback">各ジョブ進捗状態通知を受け取るコールバックのInterface</param>
            /// <param name="jobReactCallback">ワークフロー内のジョブが、実行ステップに入るかを判定するコールバック</param>
            /// <param name="twoInOneCallback">2in1処理用コールバック</param>
            /// <param name="userAuthenticationInfo">ユーザー認証情報</param>
            /// <param name="isHighEndModel">ハイエンド機種用処理フラグ</param>
            /// <param name="emailServerSettingInfo">Email送信に使うサーバーの設定情報</param>
            /// <param name="isPullWorkflow">プルワークフロー用フラグ</param>
            public WorkflowQueueItem(Workflow workflow,
                Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> progressCallback,
                Func<bool,WorkflowProgress, bool> jobReactCallback = null, Action twoInOneCallback = null,
                UserAuthenticationInfo userAuthenticationInfo = null, bool isHighEndModel = false,
                EmailServerSettingInfo emailServerSettingInfo = null, bool isPullWorkflow = true)
            {
                // The "N" format gives 32 hex digits without hyphens. Enqueue returns this ID,
                // Remove and GetQueueItemState look it up, and it is handed to the
                // WorkflowExecutor so an item keeps the same ID once it is running.
                RegisterID = Guid.NewGuid().ToString("N");
                Workflow = workflow;
                WorkflowStateCallback = workflowStateCallback;
                ProgressCallback = progressCallback;
                JobReactCallback = jobReactCallback;
                TwoInOneCallback = twoInOneCallback;
                this.userAuthenticationInfo = userAuthenticationInfo;
                IsHighEndModel = isHighEndModel;
                EmailServerSettingInfo = emailServerSettingInfo;
                IsPullWorkflow = isPullWorkflow;
            }

            /// <summary>
            /// 出力用文字列を返却する
            /// </summary>
            /// <returns>出力用文字列</returns>
            public override string ToString()
            {
                // Writes only the ID, the workflow and the two mandatory callbacks, each as a
                // bracketed header line followed by its value on the next line.
                var sb = new System.Text.StringBuilder();

                sb.AppendFormat("[RegisterID]{0}{1}{2}", Environment.NewLine, RegisterID, Environment.NewLine);
                sb.AppendFormat("[Workflow]{0}{1}{2}", Environment.NewLine, this.Workflow, Environment.NewLine);
                sb.AppendFormat("[WorkflowStateCallback]{0}{1}{2}", Environment.NewLine, this.WorkflowStateCallback, Environment.NewLine);
                sb.AppendFormat("[ProgressCallback]{0}{1}{2}", Environment.NewLine, this.ProgressCallback, Environment.NewLine);

                return sb.ToString();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private QueueManager() { }

        /// <summary>
        /// このクラスのインスタンスを取得する
        /// </summary>
        /// <returns>このクラスのインスタンス</returns>
        public static QueueManager GetInstance()
        {
            // The null check and the assignment run under one static lock, so concurrent first
            // calls all receive the same instance.
            lock (getInstanceLockObj)
            {
                var tmpQueueManager = queueManager ?? new QueueManager();

                queueManager = tmpQueueManager;

                return tmpQueueManager;
            }
        }

        /// <summary>
        /// ワークフローを登録する
        /// </summary>
        /// <param name="workflow">ワークフロー</param>
        /// <param name="workflowStateCallback">ワークフロー状態通知を受け取るコールバック</param>
        /// <param name="workflowProgressCallback">各ジョブ進捗状態通知を受け取るコールバック</param>
        /// <param name="jobReactCallback">ワークフロー内のジョブが、実行ステップに入るかを判定するコールバック</param>
        /// <param name="twoInOneCallback">2in1処理用コールバック</param>
        /// <param name="userAuthenticationInfo">ユーザー認証情報</param>
        /// <param name="isHighEndModel">ハイエンド機種用処理フラグ</param>
        /// <param name="emailServerSettingInfo">Email送信に使うサーバーの設定情報</param>
        /// <param name="isPullWorkflow">プルワークフロー用フラグ</param>
        /// <returns>登録結果</returns>
        public string Enqueue(Workflow workflow,Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback,
            Func<bool, WorkflowProgress, bool> jobReactCallback = null, Action twoInOneCallback = null, UserAuthenticationInfo userAuthenticationInfo = null,
            bool isHighEndModel = false, EmailServerSettingInfo emailServerSettingInfo = null, bool isPullWorkflow = true)
        {
            // Each log write is awaited synchronously with Wait, so this method blocks until the
            // entry is written.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called,string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(workflow)).Wait();

            lock (lockObj)
            {
                // The item gets its registration ID here, before it is queued, so the ID can be
                // returned even if the item starts running immediately.
                var registered = new WorkflowQueueItem(workflow,
                    workflowStateCallback, workflowProgressCallback, jobReactCallback, twoInOneCallback,
                    userAuthenticationInfo, isHighEndModel, emailServerSettingInfo, isPullWorkflow);

                waitingQueue.Enqueue(registered);

                // Called while lockObj is held. If nothing is running, the new item is dequeued
                // and started before Enqueue returns.
                TryToExecuteWorkflow();

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(workflow)).Wait();

                return registered.RegisterID;
            }
        }

        /// <summary>
        /// QueueManagerの状態通知を受け取るコールバックをコールバック登録メソッドを経由して登録する
        /// </summary>
        /// <param name="statusCallback">状態通知を受け取るコールバック</param>
        public void RegisterCallback(Action<QueueManagerStatus> statusCallback)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called,string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(statusCallback)).Wait();

            // Adds the delegate to the multicast chain. Registering the same delegate twice means
            // it is invoked twice per notification.
            callback += statusCallback;
            
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(statusCallback)).Wait();
        }

        /// <summary>
        /// ワークフローの登録を解除する（個別）
        /// </summary>
        /// <param name="registerID">登録ID</param>
        /// <returns>解除結果</returns>
        public bool Remove(string registerID)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called,string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(registerID)).Wait();

            lock (lockObj)
            {
                try
                {
                    // Running items are searched before waiting ones. A matching executor is
                    // cancelled rather than only dequeued.
                    if (executingList.Count > 0)
                    {
                        var removedItem = executingList.Where(wf => wf.RegisterID == registerID).FirstOrDefault();
                        if (removedItem != null)
                        {
                            // The executor is cancelled before it is removed. Its background task
                            // then sees WorkflowState.Cancel and skips its own removal, relying on
                            // the removal made here.
                            removedItem.Cancel();
                            executingList.Remove(removedItem);
                            // The next waiting item is not started here. It starts from the
                            // cancelled executor's task once its StartWorkflow call returns and
                            // that task calls TryToExecuteWorkflow.
                            CallCallback(new QueueManagerStatus(QueueManagerState.Idling, string.Empty));

                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, "Removing the executing workflow from this executing list was succeeded.",
                                LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(registerID)).Wait();

                            return true;
                        }
                    }

                    if (waitingQueue.Count > 0)
                    {
                        var removedItem = waitingQueue.Where(wf => wf.RegisterID == registerID).FirstOrDefault();
                        if (removedItem != null)
                        {
                            // Queue<T> cannot remove an item from the middle, so the queue is
                            // rebuilt from a list without the item, keeping order. For example,
                            // A,B,C with B removed becomes A,C.
                            var workflowList = waitingQueue.ToList();
                            workflowList.Remove(removedItem);

                            waitingQueue.Clear();
                            waitingQueue = new Queue<WorkflowQueueItem>(workflowList);

                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, "Removing the item from this waiting queue was succeeded.",
                                LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(registerID)).Wait();

                            return true;
                        }
                    }

                    // No match in either collection. Execution falls through to the final return
                    // false.
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, "Removing the item was failed.",
                        LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(registerID)).Wait();
                }
                catch (Exception)
                {
                    // Any exception during the search or the removal also gives false; it is
                    // logged rather than rethrown.
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, "Removing the item was failed.",
                        LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(registerID)).Wait();

                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// ワークフローの一括登録解除
        /// </summary>
        public void RemoveAll()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called).Wait();

            lock (lockObj)
            {
                // TrimExcess releases the capacity left over after Clear, for both collections.
                waitingQueue.Clear();
                waitingQueue.TrimExcess();

                // Each executor is cancelled before the list is cleared. Their tasks then see the
                // Cancel state and leave executingList alone.
                foreach (var execputor in executingList)
                {
                    execputor.Cancel();
                }
                executingList.Clear();
                executingList.TrimExcess();

                // A single Idling notification is sent no matter how many executors were
                // cancelled.
                CallCallback(new QueueManagerStatus(QueueManagerState.Idling, string.Empty));
            }

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished).Wait();
        }

        /// <summary>
        /// 実行中・実行待ちのキューアイテムのステータスリストを取得する
        /// </summary>
        /// <returns>キューアイテムのステータスリスト</returns>
        public List<QueuedItemStatus> GetQueuedItemStatusList()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called).Wait();

            // A new list is built on each call, so callers get a snapshot, and an empty list
            // rather than null when nothing is registered.
            List<QueuedItemStatus> rltList = null;

            lock (lockObj)
            {
                rltList = new List<QueuedItemStatus>();

                if (executingList.Count > 0 || waitingQueue.Count > 0)
                {
                    // Running entries come first, followed by waiting entries in the order they
                    // will start.
                    foreach (var queueItem in executingList)
                    {
                        rltList.Add(new QueuedItemStatus(queueItem.RegisterID, queueItem.Workflow, QueueItemState.Executing));
                    }

                    foreach (var queueItem in waitingQueue)
                    {
                        rltList.Add(new QueuedItemStatus(queueItem.RegisterID, queueItem.Workflow, QueueItemState.Waiting));
                    }
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(rltList)).Wait();

                return rltList;
            }
        }

        /// <summary>
        /// ワークフロー実行処理
        /// </summary>
        /// <param name="registered">登録情報</param>
        private void ExecuteWorkflow(WorkflowQueueItem registered)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called,string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(registered)).Wait();

            // The executor is built outside lockObj. JobReactCallback is not part of the
            // constructor; it is passed to StartWorkflow inside the task instead.
            var executor = new WorkflowExecutor(registered.RegisterID, registered.Workflow, registered.WorkflowStateCallback,
                registered.ProgressCallback, registered.TwoInOneCallback, registered.userAuthenticationInfo,
                registered.IsHighEndModel, registered.EmailServerSettingInfo, registered.IsPullWorkflow);

            lock (lockObj)
            {
                executingList.Add(executor);
                // Because at most EXECUTABLE_NUM (1) executor is in the list, the first entry is
                // the one just added, so its ID is reported with Running.
                CallCallback(new QueueManagerStatus(QueueManagerState.Running,
                    executingList.FirstOrDefault().RegisterID));
            }

            // The workflow runs on a thread-pool task, so ExecuteWorkflow, and therefore Enqueue,
            // returns without waiting for it to finish.
            Task.Run(async () =>
            {
                try
                {
                    var state = await executor.StartWorkflow(registered.JobReactCallback); // メインのワークフロー処理

                    lock (lockObj)
                    {
                        // On Cancel, the executor has already been taken out by Remove or
                        // RemoveAll. Only normal completion removes it and reports Idling here.
                        if (state != WorkflowState.Cancel)
                        {
                            executingList.Remove(executor);
                            CallCallback(new QueueManagerStatus(QueueManagerState.Idling, string.Empty));
                        }

                        // Chains the next waiting item, or triggers the cache cleanup when nothing
                        // is left, after every outcome including cancellation.
                        TryToExecuteWorkflow();
                    }
                }
                catch (Exception ex)
                {
                    // The slot is freed and the next item is started before the caller is told
                    // about the error, so a failing workflow does not stall the queue.
                    lock (lockObj)
                    {
                        executingList.Remove(executor);
                        CallCallback(new QueueManagerStatus(QueueManagerState.Idling, string.Empty));

                        TryToExecuteWorkflow();
                    }

                    try
                    {
                        // The caller's state callback gets a WorkflowState.Error result. An
                        // exception thrown by that callback is logged on its own, so the original
                        // exception is still logged afterwards.
                        registered.WorkflowStateCallback?.Invoke(new WorkflowStateResult(WorkflowState.Error));
                    }
                    catch (Exception e)
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.UnExpectedError, "ExecuteWorkflow StateCallback Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                    }

                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.UnExpectedError, "ExecuteWorkflow Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(ex)).ConfigureAwait(false);
                }
                finally
                {
                    // Disposes the executor on every path, including cancellation, once its task
                    // has finished with it.
                    executor.Dispose();
                }
            });

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(registered)).Wait();

            return;
        }

        /// <summary>
        /// ワークフロー実行判定
        /// </summary>
        /// <returns>実行できたかどうか</returns>
        private bool TryToExecuteWorkflow()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called).Wait();

            var rlt = false;

            lock (lockObj)
            {
                // Starts at most one item per call. For example, with one running and two waiting,
                // nothing happens. Once the runner's task removes it, the count is 0 and one item
                // is dequeued; the next item waits for that one's task to call back in.
                if (waitingQueue.Count > 0 && executingList.Count < EXECUTABLE_NUM) // リストに残っているキューがあればそれを実行する
                {
                    var dequeue = waitingQueue.Dequeue();
                    ExecuteWorkflow(dequeue);
                    rlt = true;
                }
                else if (waitingQueue.Count == 0 && executingList.Count == 0)
                {
                    try
                    {
                        var fileIO = RDI.Resolve<IFileIO>();
                        var execEnv = RDI.Resolve<IExecutionEnvironmentInfo>();
                        var cacheFolderPath = fileIO.GetWorkflowCacheFolderPath();

                        fileIO.DeleteDirectory(cacheFolderPath, true).Wait();
                    }
                    catch (Exception)
                    {
                        // A failed cleanup is logged as a critical error and swallowed, so the
                        // caller's Enqueue or the finishing task is not affected.
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.UnExpectedError, string.Empty, LogOutput.TypeCritical).Wait();
                    }
                }
            }

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished).Wait();
            return rlt;
        }

        /// <summary>
        /// キューの状態を取得
        /// </summary>
        /// <param name="registerId">登録ID</param>
        /// <returns>キューの状態</returns>
        public QueueItemState? GetQueueItemState(string registerId)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(registerId)).Wait();

            // Stays null when the ID is neither running nor waiting, for example after it has
            // finished or been removed.
            QueueItemState? rlt = null;

            lock (lockObj)
            {
                // Running is checked first, so the answer reflects the item's current stage.
                if (IsExistExecuteWorkflow(registerId))
                {
                    rlt = QueueItemState.Executing;
                }
                else if (IsExistWaitngWorkflow(registerId))
                {
                    rlt = QueueItemState.Waiting;
                }
            }

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(rlt, registerId)).Wait();

            return rlt;
        }

        /// <summary>
        /// Does not lock by itself. GetQueueItemState calls it while holding lockObj.
        /// </summary>
        private bool IsExistExecuteWorkflow(string registerId)
        {
            return executingList.Where(wf => wf.RegisterID == registerId).Count() > 0;
        }

        /// <summary>
        /// Also relies on the caller holding lockObj while it enumerates the queue.
        /// </summary>
        private bool IsExistWaitngWorkflow(string registerdId)
        {
            return waitingQueue.Where(wf => wf.RegisterID == registerdId).Count() > 0;
        }

        /// <summary>
        /// QueueManagerの状態を通知する
        /// </summary>
        /// <param name="queueManagerStatus">QueueManagerの状態</param>
        private void CallCallback(QueueManagerStatus queueManagerStatus)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(queueManagerStatus)).Wait();

            // The callback is null when no subscriber was registered or every subscriber has since
            // been dropped.
            if (callback != null)
            {
                Action<QueueManagerStatus> removeDelegate = null;

                // Each subscriber is invoked separately, so one that throws does not stop the
                // rest. With A, B and C where B throws, A and C are still notified, and B is
                // collected for removal.
                foreach (Action<QueueManagerStatus> ac in callback.GetInvocationList())
                {
                    try
                    {
                        ac(queueManagerStatus);
                    }
                    catch
                    {
                        // Failing delegates are gathered into a separate chain instead of being
                        // removed while the invocation list is being walked.
                        removeDelegate += ac;
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Warning, string.Empty, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(queueManagerStatus, ac)).Wait();
                    }
                }

                if (removeDelegate != null)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Warning, string.Empty, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(queueManagerStatus, removeDelegate)).Wait();

                    // After the loop, each failing delegate is subtracted from callback, so later
                    // notifications reach only the subscribers that succeeded.
                    foreach (var delegateItem in removeDelegate.GetInvocationList())
                    {
                        callback -= (Action<QueueManagerStatus>)delegateItem;
                    }
                }
            }

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finished, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(queueManagerStatus)).Wait();
        }


        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
        }

        /// <summary>
        /// Empties the running list without taking lockObj, cancelling executors or sending a
        /// status. Afterwards, TryToExecuteWorkflow sees a free slot on its next call.
        /// </summary>
        public void ClearExecutingList()
        {
            this.executingList.Clear();
        }
    }
}
