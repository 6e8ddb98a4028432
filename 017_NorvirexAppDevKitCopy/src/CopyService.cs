/*
 * Runs copy jobs through a device-control object set up in the constructor for one node, using
 * fixed credentials and the given security flag. Copy registers the caller's callbacks as event
 * listeners, opens a session, then runs the copy under a one-slot semaphore and stores the
 * returned id. Continue and both cancel methods later send that id back. Cancellation trips a
 * shared token source, which Copy replaces each time it starts. Failures are rethrown as new
 * exceptions that carry fixed messages.
 */
using System.Threading.Tasks;
using System.Threading;
using System;
using Norvirex.DataControl;

namespace Norvirex.AppDevKit.Copy {
    public class CopyService {

        // Copy parameters
        private IBrPhoenixControl phoenixControl;
        /// <summary>
        /// Holds the id returned by the last ExecuteCopy that finished. It stays 0 until one
        /// finishes, and Continue, Cancel and CancelAsync all send it.
        /// </summary>
        private int cid;
        /// <summary>
        /// Replaced at the start of every Copy, so a Cancel made before a copy starts does not
        /// affect that copy.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Has one slot, so ExecuteCopy and CancelAsync's ExecuteCancel never run at the same time.
        /// </summary>
        private SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);

        /// <summary>
        /// authority becomes the node name, and trueIfSecure is passed straight to the control
        /// object.
        /// </summary>
        public CopyService(string authority, bool trueIfSecure) {
            IBrSerioControlConfig phoenixConfig = new BrSerioControlImpl.Config();
            phoenixConfig.setNodeName(authority);
            phoenixConfig.setUsername("Public");
            phoenixConfig.setPassword("0000");
            phoenixControl = new BrPhoenixControlImpl(phoenixConfig, trueIfSecure);
            cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Disposes the previous source before creating a fresh one, so each copy gets an unused
        /// token.
        /// </summary>
        private void InitCancellationToken() {
            cancellationTokenSource.Dispose();
            cancellationTokenSource = null;
            cancellationTokenSource = new CancellationTokenSource();
        }

        // 执行拷贝
        // When errors are encountered during copying, statusCallback or exceptionCallback is called back.
        public async Task Copy(BrIoCopy ioCopy, Action<BrSerioEvent> statusCallback, Action<BrSerioEventException> exceptionCallback) {
            try {
                InitCancellationToken();
                phoenixControl.setOnSerioEventListenerEx(new SerioEventListenerEx(statusCallback));
                phoenixControl.setOnSerioEventListener(new SerioEventListener(exceptionCallback));

                await phoenixControl.CreateSession().ConfigureAwait(false);

                // The semaphore is held only around ExecuteCopy, after the session has been
                // created.
                await semaphoreSlim.WaitAsync().ConfigureAwait(false);
                try {
                    int result = await phoenixControl.ExecuteCopy(ioCopy, cancellationTokenSource.Token).ConfigureAwait(false);
                    cid = result;
                } finally {
                    semaphoreSlim.Release();
                }

            } catch (OperationCanceledException e) {
                await DeleteSession().ConfigureAwait(false);
                throw e;
            } catch {
                throw new Exception("ExecuteCopyError");
            }
        }

        // 用户选择如何继续拷贝
        public void Continue(BrUserOption continueOption, int operationId) {
            // Builds the reply from the user's option and operation id and sends it for the copy
            // id that Copy stored.
            BrIoContinue ioContinue = new BrIoContinue();
            ioContinue.setUserChoice(continueOption);
            ioContinue.setOperationId(operationId);

            try {
                phoenixControl.ExecuteContinue(cid, ioContinue);
            } catch {
                throw new Exception("ContinueError");
            }
        }

        // 取消拷贝
        public void Cancel() {
            // Blocks the calling thread until ExecuteCancel finishes. Unlike CancelAsync, it does
            // not take the semaphore.
            try {
                cancellationTokenSource.Cancel();
                phoenixControl.ExecuteCancel(cid).Wait();
            } catch {
                throw new Exception("CancelError");
            }
        }

        public async Task CancelAsync() {
            try {
                // The token is cancelled before waiting, so a running ExecuteCopy that observes it
                // can end and release the semaphore.
                cancellationTokenSource.Cancel();
                await semaphoreSlim.WaitAsync().ConfigureAwait(false);
                try {
                    await phoenixControl.ExecuteCancel(cid).ConfigureAwait(false);
                } finally {
                    semaphoreSlim.Release();
                }
            } catch {
                throw new Exception("CancelError");
            }
        }

        // 删除Session
        // this method sends a request about ioSession without processing corresponding response.
        // so you cant't know the execution and result of this async method.
        public async Task DeleteSession() {
            // Does nothing when there is no control object.
            if (phoenixControl != null)
                await phoenixControl.DeleteSession(false).ConfigureAwait(false);
        }

        // 获取支持的拷贝能力
        public async Task<BrCopyCapability> GetCopyCapability() {
            try {
                if (phoenixControl != null)
                    return await phoenixControl.GetCopyCapability().ConfigureAwait(false);
            } catch (Exception e) {
                // Keeps only the message and drops the original type and stack.
                throw new Exception(e.Message);
            }
            // Reached only when phoenixControl is null.
            return null;
        }

        /// <summary>
        /// Passes each status event from the library's extended listener to the caller's status
        /// callback.
        /// </summary>
        public class SerioEventListenerEx : IBrSerioEventListenerEx {
            private Action<BrSerioEvent> statusCallback;
            public SerioEventListenerEx(Action<BrSerioEvent> statusCallback) {
                this.statusCallback = statusCallback;
            }
            public void onSerioEvent(BrSerioEvent e) {
                statusCallback.Invoke(e);
            }
        }

        /// <summary>
        /// Passes each exception event from the library's listener to the caller's exception
        /// callback.
        /// </summary>
        public class SerioEventListener : IBrSerioEventListener {
            private Action<BrSerioEventException> exceptionCallback;
            public SerioEventListener(Action<BrSerioEventException> exceptionCallback) {
                this.exceptionCallback = exceptionCallback;
            }
            public void onSerioEvent(BrSerioEventException e) {
                exceptionCallback.Invoke(e);
            }
        }
    }
}
