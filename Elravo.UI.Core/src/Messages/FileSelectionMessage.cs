/*
 * Tells Messenger subscribers that a displayed file's selection changed, pairing the file with its
 * FileSelectionStatus.
 */
using MvvmCross.Plugins.Messenger;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Core.Messages
{
    public class FileSelectionMessage : MvxMessage
    {
        public FileDisplayInfo File { get; private set; }
        public FileSelectionStatus Status { get; private set; }

        /// <summary>
        /// Both values are fixed here, and the private setters keep them unchanged once the message
        /// is published.
        /// </summary>
        public FileSelectionMessage(object sender, FileDisplayInfo file, FileSelectionStatus status) : base(sender)
        {
            File = file;
            Status = status;
        }
    }
}
