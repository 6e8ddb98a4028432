/*
 * Declares a busy-indicator dialog that can be driven in two ways. RunAsync takes a message and a
 * delegate that produces the work's task, with or without a result. Show, UpdateMessage,
 * SetIsCompleted and Dismiss drive the dialog by hand. Each of these manual methods takes caller
 * file, member and line parameters, which the compiler fills in.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;

namespace Elravo.UI.Core.Services
{
    public interface ICircleIndicatorDialogService
    {
        Task<T> RunAsync<T>(string message, System.Func<Task<T>> work);
        Task RunAsync(string message, System.Func<Task> work);
        /// <summary>
        /// pStartupLocationType defaults to CenterOwner. Callers should leave the three caller-info
        /// parameters unset so the compiler supplies the real call site.
        /// </summary>
        void Show(string message, WindowStartupLocation pStartupLocationType = WindowStartupLocation.CenterOwner,
                  [CallerFilePath] string callerFilePath = "",
                  [CallerMemberName] string callerMethod = "",
                  [CallerLineNumber] int callerLineNumber = 0);
        void UpdateMessage(string message,
                 [CallerFilePath] string callerFilePath = "",
                 [CallerMemberName] string callerMethod = "",
                 [CallerLineNumber] int callerLineNumber = 0);
        void SetIsCompleted(bool isCompleted,
                 [CallerFilePath] string callerFilePath = "",
                 [CallerMemberName] string callerMethod = "",
                 [CallerLineNumber] int callerLineNumber = 0);
        void Dismiss([CallerFilePath] string callerFilePath = "",
                 [CallerMemberName] string callerMethod = "",
                 [CallerLineNumber] int callerLineNumber = 0);
    }
}
