// Written from its caller (the notifier's start, which forwards a device button's workflow request to the app as the
// parameter of a RequestCommand): the request's data, serialized with the command.
namespace Elravo.UI.Shared.Wpf
{
    public class ButtonWorkflowParam
    {
        public int ButtonNumber { get; set; }
        public string Device { get; set; }
        public string SerialNumber { get; set; }
        public bool ViaNetwork { get; set; }
    }
}
