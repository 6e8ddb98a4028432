/*
 * Shows a spinning indicator dialog with a message, and lets callers change the text or mark it
 * complete through the view model kept in vm. The interface overloads that take a startup location
 * or caller file, method and line ignore those arguments and forward to the plain methods.
 * RunAsync starts the work first, schedules Dismiss on the main thread for when the work ends, and
 * shows the indicator only if the work has not finished yet.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services
{
    public class CircleIndicatorDialogService : ElravoDialogServiceBase, ICircleIndicatorDialogService
    {
        private CircleIndicatorDialogViewModel vm;

        public void Show(string message, bool releasedWhenClosed = true)
        {
            var window = new CircleIndicatorDialogController();

            var viewController = ViewUtil.CreateViewController<CircleIndicatorDialogViewModel, CircleIndicatorDialogViewController>();
            viewController.ViewModel = new CircleIndicatorDialogViewModel(message);
            // vm is replaced on each Show; UpdateMessage and SetIsCompleted dereference it, so
            // Show has to run before either of them.
            vm = (CircleIndicatorDialogViewModel)viewController.ViewModel;

            window.ContentViewController = viewController;
            var appKitWindow = window.Window;
            Show(appKitWindow, releasedWhenClosed);
        }
        public void UpdateMessage(string message)
        {
            vm.Message = message;
        }
        public void SetIsCompleted(bool isCompleted)
        {
            vm.IsCompleted = isCompleted;
        }

        void ICircleIndicatorDialogService.Show(string message, System.Windows.WindowStartupLocation pStartupLocationType, string callerFilePath, string callerMethod, int callerLineNumber) => Show(message, true);

        void ICircleIndicatorDialogService.UpdateMessage(string message, string callerFilePath, string callerMethod, int callerLineNumber) => UpdateMessage(message);

        void ICircleIndicatorDialogService.SetIsCompleted(bool isCompleted, string callerFilePath, string callerMethod, int callerLineNumber) => SetIsCompleted(isCompleted);

        void ICircleIndicatorDialogService.Dismiss(string callerFilePath, string callerMethod, int callerLineNumber) => Dismiss();

        /// <summary>
        /// Shows the indicator while the work runs and closes it on the main thread when the work ends.
        /// </summary>
        public async System.Threading.Tasks.Task<T> RunAsync<T>(string message, System.Func<System.Threading.Tasks.Task<T>> work)
        {
            // work() runs before Show, so work that completes at once never shows the indicator.
            // For example, a result returned through Task.FromResult is already complete, and only
            // the Dismiss continuation runs.
            var task = work();
            // The continuation runs whether the task succeeds, faults or is cancelled, and its own
            // task is discarded; exceptions still reach the caller through the await below.
            _ = task.ContinueWith(t => InvokeOnMainThread(() => Dismiss()));
            if (!task.IsCompleted)
            {
                Show(message, true);
            }
            return await task;
        }

        /// <summary>
        /// Wraps the work in a Task&lt;bool&gt; that yields true, so the generic RunAsync handles
        /// the show and dismiss steps.
        /// </summary>
        public System.Threading.Tasks.Task RunAsync(string message, System.Func<System.Threading.Tasks.Task> work)
            => RunAsync(message, async () => { await work(); return true; });
    }
}
