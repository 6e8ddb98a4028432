/*
 * Named-pipe names shared by the request and notify-event channels.
 */
namespace Elravo.UI.Shared.Wpf
{
    public static class SHCPipeName {
        public const string RequestCommand = "iPSReceiveRequestCommandPipe";
        public const string NotifyEvent = "iPSNotifyEventPipe";
    }

}
