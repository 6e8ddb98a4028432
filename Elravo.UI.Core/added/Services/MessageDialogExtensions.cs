// Written from their callers (TopViewModel.cs): the awaitable forms of the message dialog and the formatted string
// lookup, built on IMessageDialogService.Show and IDisplayStringService.GetString.
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// The button the user chose in a message dialog.
    /// </summary>
    public enum MessageDialogResult
    {
        None,
        OK,
        Yes,
        No,
        Retry,
    }

    /// <summary>
    /// The commands a view model handles for the dialog it has shown.
    /// </summary>
    public static class DialogCommands
    {
        public const string DISMISS = "DISMISS";
    }

    public static class MessageDialogExtensions
    {
        /// <summary>
        /// Shows a message dialog with the buttons of its type and completes with the button chosen; closing the
        /// dialog without a button answers None.
        /// </summary>
        public static Task<MessageDialogResult> ShowMessageDialog(this IMessageDialogService service, string message, string title, MessageDialogType type)
            => Show(service, message, title, type, int.MaxValue, -1);

        /// <summary>
        /// Shows an error dialog and completes when the user has closed it. Only the first <paramref name="buttonCount"/>
        /// buttons of the type are shown (at least one); <paramref name="defaultButton"/> is the index of the button that
        /// answers when the dialog is closed without one, or -1 for None.
        /// </summary>
        public static Task<MessageDialogResult> ShowErrorMessageDialog(this IMessageDialogService service, string message, string title, MessageDialogType type, int buttonCount, int defaultButton)
            => Show(service, message, title, type, buttonCount, defaultButton);

        private static Task<MessageDialogResult> Show(IMessageDialogService service, string message, string title, MessageDialogType type, int buttonCount, int defaultButton)
        {
            var strings = Mvx.Resolve<IDisplayStringService>();
            var result = new TaskCompletionSource<MessageDialogResult>();
            var buttons = new List<MessageDialogButton>();
            void Add(string key, MessageDialogResult answer)
                => buttons.Add(new MessageDialogButton { Title = strings.GetString(key), PressedAction = () => result.TrySetResult(answer) });

            switch (type)
            {
                case MessageDialogType.YesNo:
                case MessageDialogType.Yes_No:
                case MessageDialogType.Question:
                case MessageDialogType.Confirm:
                case MessageDialogType.Confirmation:
                    Add("APP_YES_FUNCTION", MessageDialogResult.Yes);
                    Add("APP_NO_FUNCTION", MessageDialogResult.No);
                    break;
                case MessageDialogType.Retry:
                    Add("APP_OK_FUNCTION", MessageDialogResult.Retry);
                    break;
                default:
                    Add("APP_OK_FUNCTION", MessageDialogResult.OK);
                    break;
            }

            buttons = buttons.GetRange(0, System.Math.Max(1, System.Math.Min(buttonCount, buttons.Count)));
            var closedAnswer = defaultButton >= 0 && defaultButton < buttons.Count ? buttons[defaultButton].PressedAction : () => result.TrySetResult(MessageDialogResult.None);
            service.Show(new ResultListener(), type, title, message, buttons, dialogClosedAciton: closedAnswer);
            return result.Task;
        }

        /// <summary>
        /// The string of the key, with the arguments formatted into it.
        /// </summary>
        public static string GetFormattedString(this IDisplayStringService service, string key, params object[] args)
            => string.Format(service.GetString(key), args);

        /// <summary>
        /// Dismisses the dialog and runs the chosen button's action.
        /// </summary>
        private sealed class ResultListener : IMessageDialogListener
        {
            public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
            {
                dialogService.Dismiss();
                button.PressedAction?.Invoke();
            }
        }
    }
}
