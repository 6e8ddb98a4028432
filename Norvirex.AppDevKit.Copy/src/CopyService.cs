/*
 * Wraps a remote copy-control client so callers can start a copy job, answer its prompts, cancel
 * it and read copy capabilities. Copy replaces the cancellation source, registers the caller's
 * callbacks as listeners, opens a session, then runs the copy under a one-slot semaphore and keeps
 * the returned id in cid. Continue, Cancel and CancelAsync all act on that stored id, so they
 * target the most recent copy. Failures other than cancellation reach the caller as new exceptions
 * with fixed messages.
 */
using Norvirex.DataControl;
using System;
using System.Threading.Tasks;
using System.Threading;

namespace Norvirex.AppDevKit.Copy
{
    public class CopyService
    {
        private IBrPhoenixControl phoenixControl;
        /// <summary>
        /// Id returned by the last ExecuteCopy; it stays zero until a copy call has returned.
        /// </summary>
        private int cid;
        private CancellationTokenSource cancellationTokenSource; // CTS 인스턴스를 클래스 레벨로 유지
        /// <summary>
        /// One-slot lock shared by Copy and CancelAsync, so a cancel request is sent only after a
        /// running ExecuteCopy has returned.
        /// </summary>
        private SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);


        public CopyService(string authority, bool trueIfSecure)
        {
            // The client is built from the node name, fixed account settings and the trueIfSecure
            // flag.
            IBrSerioControlConfig info = new BrSerioControlImpl.Config();

            info.setNodeName(authority);
            info.setUsername("Public");
            info.setPassword("0000");
            phoenixControl = new BrPhoenixControlImpl(info, trueIfSecure);

            // 초기화
            cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// A fresh source is needed so that a token cancelled by an earlier Cancel does not end the
        /// next copy at once.
        /// </summary>
        private void InitCancellationToken()
        {
            // 기존의 CTS가 있다면 Dispose 호출
            cancellationTokenSource.Dispose();
            cancellationTokenSource = null;
            cancellationTokenSource = new CancellationTokenSource();
        }

        public async Task Copy(BrIoCopy ioCopy, Action<BrSerioEvent> statusCallback, Action<BrSerioEventException> exceptionCallback)
        {
            try
            {
                InitCancellationToken();

                // The Ex listener receives statusCallback and the other receives
                // exceptionCallback; each Copy call replaces both listeners.
                phoenixControl.setOnSerioEventListenerEx(new SerioEventListenerEx(statusCallback));
                phoenixControl.setOnSerioEventListener(new SerioEventListener(exceptionCallback));

                await phoenixControl.CreateSession().ConfigureAwait(false);

                await semaphoreSlim.WaitAsync().ConfigureAwait(false);
                try
                {
                    cid = await phoenixControl.ExecuteCopy(ioCopy, cancellationTokenSource.Token).ConfigureAwait(false);
                }
                finally
                {
                    semaphoreSlim.Release();
                }
            }
            catch (OperationCanceledException)
            {
                // On cancellation the session is deleted before the same exception is rethrown.
                await DeleteSession().ConfigureAwait(false);
                throw;
            }
            catch
            {
                // Any other failure, including one from CreateSession, keeps only this fixed
                // message and drops the inner exception.
                throw new Exception("ExecuteCopyError");
            }
        }

        public void Continue(BrUserOption continueOption, int operationId)
        {
            var ioContinue = new BrIoContinue();
            ioContinue.setUserChoice(continueOption);
            ioContinue.setOperationId(operationId);

            try
            {
                // Sends the user's choice for the copy identified by the stored cid.
                phoenixControl.ExecuteContinue(cid, ioContinue);
            }
            catch
            {
                throw new Exception("ContinueError");
            }
        }

        public void Cancel()
        {
            try
            {
                cancellationTokenSource.Cancel();
                // Blocks the calling thread until the remote cancel completes.
                phoenixControl.ExecuteCancel(cid).Wait();
            }
            catch
            {
                throw new Exception("CancelError");
            }
        }

        public async Task CancelAsync()
        {
            try
            {
                cancellationTokenSource.Cancel();
                // The token is cancelled first, so a copy that observes it can end and release the
                // lock that this call waits for.
                await semaphoreSlim.WaitAsync().ConfigureAwait(false);
                try
                {
                    await phoenixControl.ExecuteCancel(cid).ConfigureAwait(false);
                }
                finally
                {
                    semaphoreSlim.Release();
                }
            }
            catch
            {
                throw new Exception("CancelError");
            }
        }

        //BrNativeControlServer와 WorkerKeepTime이 지나면 agent deinit되기전에 성능 향상을 위해 반드시 session을 해제 하는 기능 제고 요청
        public async Task DeleteSession()
        {
            // Does nothing when no client exists.
            if (phoenixControl != null)
                await phoenixControl.DeleteSession(false).ConfigureAwait(false);
        }

        public async Task<BrCopyCapability> GetCopyCapability()
        {
            try
            {
                // Returns null instead of throwing when no client exists.
                if (phoenixControl != null)
                    return await phoenixControl.GetCopyCapability().ConfigureAwait(false);
                else
                    return null;
            }
            catch (Exception e)
            {
                // Only the message is kept; the original exception type and stack trace are lost.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Forwards each event straight to statusCallback on the thread that raises it; a null
        /// callback throws when the first event arrives.
        /// </summary>
        public class SerioEventListenerEx : IBrSerioEventListenerEx
        {
            private Action<BrSerioEvent> statusCallback;

            public SerioEventListenerEx(Action<BrSerioEvent> statusCallback)
            {
                this.statusCallback = statusCallback;
            }

            public void onSerioEvent(BrSerioEvent e)
            {
                statusCallback(e);
            }
        }

        /// <summary>
        /// Forwards each exception event to exceptionCallback in the same direct way.
        /// </summary>
        public class SerioEventListener : IBrSerioEventListener
        {
            private Action<BrSerioEventException> exceptionCallback;

            public SerioEventListener(Action<BrSerioEventException> exceptionCallback)
            {
                this.exceptionCallback = exceptionCallback;
            }

            public void onSerioEvent(BrSerioEventException e)
            {
                exceptionCallback(e);
            }
        }
    }
}
