/*
 * Publishes a chosen shortcut through the Messenger so subscribers receive its ShortcutInfo, which
 * the constructor sets once.
 */
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.Messages
{
    public class ShortcutSelectionMessage : MvvmCross.Plugins.Messenger.MvxMessage
    {
        public ShortcutInfo ShortcutInfo { get; private set; }

        public ShortcutSelectionMessage(object sender, ShortcutInfo shortcutInfo)
            : base(sender)
        {
            ShortcutInfo = shortcutInfo;
        }
    }
}
