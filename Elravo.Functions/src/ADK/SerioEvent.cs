/*
 * Groups one property per event kind. Nothing in the class limits how many are set at once, so a
 * receiver must check each property for null.
 */
using Elravo.Functions.BaseFunc;


namespace Elravo.Functions.ADK
{
    public class SerioEvent
    {
        public JobReceivedEvent JobReceivedEvent { get; set; }
        public JobOnePageScannedEvent JobOnePageScannedEvent { get; set; }
        public JobDoneEvent JobDoneEvent { get; set; }
        public JobOnePagePrintedEvent JobOnePagePrintedEvent { get; set; }
        public JobStatusChangedEvent JobStatusChangedEvent { get; set; }
        public SubCommandResultEvent SubCommandResultEvent { get; set; }
    }
}
