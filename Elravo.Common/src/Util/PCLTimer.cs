/*
 * Runs a callback once, on a background task, after msec milliseconds have passed since
 * construction or the last Reset. Reset restarts the stopwatch that the loop measures against,
 * which postpones the call. Disposing cancels a pending wait. Any exception inside the loop,
 * including one from the callback, is swallowed.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

using Elravo.Common;

namespace Elravo.Common.Util {
    public class PCLTimer : Elravo.Common.Base.DisposableBase {
        bool disposed;

        Stopwatch sw = new Stopwatch();
        Task task;

        CancellationTokenSource cts = new CancellationTokenSource();

        public PCLTimer( long msec, Action callback ) {
            sw.Start();
            task = Task.Run( async () => {
                try {
                    for( long delay = msec ; ; ) {
                        await Task.Delay( (int)delay, cts.Token );
                        if( disposed )
                            break;

                        // The check is strictly greater, so equal time loops again with a zero
                        // delay. Example: msec 1000, Reset at 600 ms; at the first wake elapsed is
                        // 400, so it waits 600 more.
                        if( msec < sw.ElapsedMilliseconds ) {
                            cts.Token.ThrowIfCancellationRequested();
                            callback();
                            break;
                        }
                        else {
                            long elapsed = sw.ElapsedMilliseconds;
                            delay = msec - elapsed;
                        }
                    }
                }
                catch {
                }
                finally {
                    // The token source is disposed here once the loop ends, whether by callback,
                    // cancellation or error.
                    cts.Dispose();
                }
            } );
        }
        public void Reset() {
            sw.Restart();
        }
        protected override void Dispose( bool disposing ) {
            if( disposed ) return;
            if( disposing ) {
                // While the loop runs, Dispose only cancels, leaving disposal to the loop's
                // finally.
                if( !task.IsCompleted )
                    cts.Cancel();
                else
                    cts?.Dispose();
            }
            disposed = true;
        }
    }
}
