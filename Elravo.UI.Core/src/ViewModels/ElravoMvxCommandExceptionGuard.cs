/*
 * Turns asynchronous command bodies into plain Action delegates that start the work and log any
 * exception it throws instead of letting it escape. Both Wrap overloads go through RunSafely,
 * which awaits the body inside a try block. The returned action gives control back to its caller
 * at the body's first incomplete await, so callers never wait for the work to finish.
 */
using MvvmCross.Core.ViewModels;
using Elravo.Common.Log;
using System;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// ElravoMVXコマンド
    /// </summary>
    public static class ElravoMvxCommandExceptionGuard
    {
        /// <summary>
        /// ElravoMVXコマンドをラップする
        /// </summary>
        /// <param name="executeAsync"></param>
        /// <returns>Action</returns>
        public static Action Wrap(Func<Task> executeAsync)
        {
            // RunSafely is async void, so this action returns before the awaited task has
            // completed.
            return () => { RunSafely(executeAsync); };
        }

        /// <summary>
        /// ElravoMVXコマンドをラップする
        /// </summary>
        /// <typeparam name="TParam"></typeparam>
        /// <param name="executeAsync"></param>
        /// <returns>Action</returns>
        public static Action<TParam> Wrap<TParam>(Func<TParam, Task> executeAsync)
        {
            // The parameter is captured in a closure so the one-argument body fits RunSafely's
            // parameterless form.
            return (TParam parameter) => { RunSafely(() => executeAsync(parameter)); };
        }

        /// <summary>
        /// 例外を捕捉して実行する
        /// </summary>
        /// <param name="executeAsync"></param>
        private static async void RunSafely(Func<Task> executeAsync)
        {
            try
            {
                // A synchronous throw from executeAsync itself happens inside the try and is
                // caught as well.
                await executeAsync();
            }
            catch (Exception ex)
            {
                // The log write is discarded rather than awaited, so RunSafely neither waits for
                // it nor observes its failure; the exception travels in a one-element object
                // array.
                _ = Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(
                    Elravo.Common.Log.LogOutput.Event.Error,
                    "Unhandled exception in ElravoMvxCommand",
                    Elravo.Common.Log.LogOutput.TypeCritical,
                    null,
                    Elravo.Common.Log.LogOutput.ObjectContainer(new object[] { ex })
                );
            }
        }
    }
}
