/*
 * Outcome of a fax service call: a state, a detail text and an optional stack trace captured where
 * an error result was built. A default instance means success, with empty detail and no trace.
 */
using System.Diagnostics;

namespace Norvirex.AppDevKit.FaxTx
{
    public class FaxTxServiceResult
    {
        public FaxTxState State { get; set; }

        public string Detail { get; set; }

        public StackTrace ErrorLocation { get; set; }

        public FaxTxServiceResult()
        {
            State = FaxTxState.Success;
            Detail = "";
            ErrorLocation = null;
        }
    }
}
