/*
 * Runs a callback once after a delay, then optionally repeats it at a fixed period, built on a
 * CancellationTokenSource. The constructor starts a delay bound to the token, and its continuation
 * loops, calling the callback on the thread pool. The loop schedules each run against an
 * accumulated due time measured by a stopwatch. Cancel or Dispose stops both the first delay and
 * the loop.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace CYROVIA
{
  public class PCLTimer : CancellationTokenSource
  {
    /// <summary>
    /// Value to specify do not repeat.
    /// </summary>
    public const int NotRepeat = -1;

    /// <summary>
    /// Create timer class
    /// </summary>
    /// <param name="callback">Callback</param>
    /// <param name="state">Callback arg</param>
    /// <param name="millisecondsDueTime">First wait time</param>
    /// <param name="millisecondsPeriod">Period</param>
    public PCLTimer(Action<object> callback, object state, int millisecondsDueTime, int millisecondsPeriod, bool waitForCallbackBeforeNextPeriod=false)
    {
      // A zero delay is allowed and makes the first callback run right away; the period must be
      // NotRepeat or positive.
      if (millisecondsDueTime < 0)
      {
        throw new ArgumentException("Argument millisecondsDueTime must be greater than or equal to 0.");
      }

      if (millisecondsPeriod != NotRepeat && millisecondsPeriod <= 0)
      {
        throw new ArgumentException("Argument millisecondsPeriod must be greater than 0.");
      }

      Task
         .Delay(millisecondsDueTime, this.Token)
         .ContinueWith(
             async (t, s) =>
             {
               var stopWatch = new Stopwatch();
               // Target times accumulate as multiples of the period from the stopwatch start, so a
               // late run does not push later runs back.
               var dueTime = 0L;
               stopWatch.Start();
               var tuple = (Tuple<Action<object>, object>)s;
               while (!this.IsCancellationRequested)
               {
                 dueTime += millisecondsPeriod;
                 if (waitForCallbackBeforeNextPeriod)
                 {
                   // Pausing the stopwatch during an awaited callback leaves its run time out of
                   // the elapsed time; with a 100 ms period, the next run starts 100 ms after the
                   // previous one finishes.
                   stopWatch.Stop();
                   await Task.Run(() => { tuple.Item1(tuple.Item2); }).ConfigureAwait(false);
                   stopWatch.Start();
                 }
                 else
                 {
                   // The callback is started without waiting, so runs stay on the period grid (0,
                   // 100, 200 ms for a 100 ms period) and may overlap.
                   Task.Run(() => { tuple.Item1(tuple.Item2); });
                 }

                 if (millisecondsPeriod == NotRepeat || this.IsCancellationRequested)
                 {
                   break;
                 }
                 // When the callback or scheduling has already passed the target time, the wait is
                 // zero or less and the next run starts at once.
                 var wait = dueTime - stopWatch.ElapsedMilliseconds;

                 if (wait > 0)
                 {
                   // Cancellation ends this delay early by throwing, which leaves the loop.
                   await Task.Delay((int)wait, this.Token).ConfigureAwait(false);
                 }
               }
             },
             Tuple.Create(callback, state),
             CancellationToken.None,
             TaskContinuationOptions.NotOnFaulted | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously,
             TaskScheduler.Default);
    }

    #region IDisposable Support
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Cancelling before the base dispose signals the token that the delay and loop use.
        Cancel();
      }
      base.Dispose(disposing);
    }

    #endregion
  }
}
