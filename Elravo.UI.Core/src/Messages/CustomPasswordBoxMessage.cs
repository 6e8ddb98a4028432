/*
 * An MvvmCross messenger message that carries nothing but its sender.
 */
using MvvmCross.Plugins.Messenger;

namespace Elravo.UI.Core.Messages {
    public class CustomPasswordBoxMessage : MvxMessage {
        public CustomPasswordBoxMessage(object sender) : base(sender) { }
    }
}
