/*
 * Messenger message with no payload, signalling that the file selection was cleared; only its
 * sender is recorded.
 */
namespace Elravo.UI.Core.Messages
{
    public class FileSelectionClearedMessage : MvvmCross.Plugins.Messenger.MvxMessage
    {
        public FileSelectionClearedMessage(object sender)
            : base(sender)
        {
        }
    }
}
