/*
 * Messenger message with no payload, asking for navigation to the print preview view model; it
 * holds only its sender.
 */
using MvvmCross.Plugins.Messenger;

namespace Elravo.UI.Core.Messages
{
    public class NavigateToPrintPreviewViewModelMessage : MvxMessage
    {
        public NavigateToPrintPreviewViewModelMessage(object sender) : base(sender)
        {
        }
    }
}
