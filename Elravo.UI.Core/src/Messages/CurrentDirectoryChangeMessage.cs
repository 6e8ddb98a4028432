/*
 * Carries the directory that became current to Messenger subscribers; the constructor sets it once
 * and the private setter keeps it unchanged.
 */
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.Messages
{
    public class CurrentDirectoryChangeMessage : MvvmCross.Plugins.Messenger.MvxMessage
    {
        public IDirectory Directory { get; private set; }

        public CurrentDirectoryChangeMessage(object sender, IDirectory directory)
            : base(sender)
        {
            Directory = directory;
        }
    }
}
