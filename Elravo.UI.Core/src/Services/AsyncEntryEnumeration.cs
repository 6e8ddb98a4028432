/*
 * Reports the given directories and then the given files to callbacks on a background task, with
 * cooperative cancellation. Start builds an unstarted task bound to a new token source and then
 * starts it. Cancel signals that token and then, off the calling thread, waits for the task to end
 * before calling its own completion callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public class AsyncEntryEnumeration
    {
        private IEnumerable<IDirectory> directories;
        private IEnumerable<IFile> files;
        private CancellationTokenSource cancelTokenSource;
        private Task task;

        public AsyncEntryEnumeration(IEnumerable<IDirectory> directories, IEnumerable<IFile> files)
        {
            this.directories = directories;
            this.files = files;
        }

        public void Start(Action<IDirectory> directoryFound, Action<IFile> fileFound, Action completed)
        {
            this.cancelTokenSource = new CancellationTokenSource();
            this.task = this.CreateEnumerateTask(this.cancelTokenSource.Token, directoryFound, fileFound, completed);
            this.task.Start();
        }

        private Task CreateEnumerateTask(CancellationToken token, Action<IDirectory> directoryFound, Action<IFile> fileFound, Action completed)
        {
            return new Task(() =>
            {
                try
                {
                    foreach (var directory in this.directories)
                    {
                        // The token is checked before each callback, so after cancellation only a
                        // callback already running finishes. The thrown exception lands in the
                        // empty catch, which skips the completed callback.
                        token.ThrowIfCancellationRequested();
                        directoryFound(directory);
                    }

                    foreach (var file in this.files)
                    {
                        token.ThrowIfCancellationRequested();
                        fileFound(file);
                    }

                    token.ThrowIfCancellationRequested();
                    completed();
                }
                catch (OperationCanceledException)
                {
                }
            }, token);
        }

        public void Cancel(Action completed)
        {
            if (this.cancelTokenSource != null)
            {
                this.cancelTokenSource.Cancel();
                this.cancelTokenSource.Dispose();
                this.cancelTokenSource = null;
            }

            Task.Run(() =>
            {
                try
                {
                    // Wait throws AggregateException if the task was canceled before it started
                    // running; that exception is swallowed so completed still runs. If Start was
                    // never called, task is null and completed runs at once.
                    this.task?.Wait();
                }
                catch (AggregateException) { }
                completed();
            });
        }
    }
}
