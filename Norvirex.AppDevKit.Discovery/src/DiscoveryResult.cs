/*
 * A new result starts as Success with an empty Detail and a null ErrorLocation until its settable
 * properties are changed.
 */
namespace Norvirex.AppDevKit.Discovery
{
    public class DiscoveryResult
    {
        public DiscoveryState State { get; set; }
        public string Detail { get; set; }
        public System.Diagnostics.StackTrace ErrorLocation { get; set; }

        public DiscoveryResult() {
            State = DiscoveryState.Success;
            Detail = "";
            ErrorLocation = null;
        }
    }
}
