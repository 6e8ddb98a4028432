/*
 * Holds a dialog's message and completion flag, writing each through the main thread before
 * raising change notifications so bindings update whichever thread sets them.
 */
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    public class CircleIndicatorDialogViewModel : MvxViewModel
    {
        private string message;
        private bool isCompleted;

        public string Message
        {
            get { return message; }
            set
            {
                // The field changes inside the dispatched action, so reading Message right after a
                // background-thread set may still return the old value.
                InvokeOnMainThread(() =>
                {
                    message = value;
                    RaisePropertyChanged(() => Message);
                });
            }
        }

        public bool IsCompleted
        {
            get { return isCompleted; }
            set
            {
                InvokeOnMainThread(() =>
                {
                    isCompleted = value;
                    RaisePropertyChanged(() => IsCompleted);
                });
            }
        }

        public CircleIndicatorDialogViewModel(string message)
        {
            // Uses the setter, so even the initial message goes through the main-thread dispatch.
            Message = message;
        }
    }
}
