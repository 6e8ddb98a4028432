/*
 * Carries a data control outcome to the callbacks: a state, a detail text and an optional stack
 * trace. The parameterless constructor gives Success with empty detail and no trace, and only this
 * assembly can set the values.
 */
using System.Diagnostics;

namespace Norvirex.AppDevKit.DataControl
{
    public class DataControlServiceResult
    {
        public DataControlState State { get; internal set; }
        public string Detail { get; internal set; }
        public StackTrace ErrorLocation { get; internal set; }

        internal DataControlServiceResult()
        {
            State = DataControlState.Success;
            Detail = "";
            ErrorLocation = null;
        }

        internal DataControlServiceResult(DataControlState state, string detail, StackTrace errorLocation = null)
        {
            this.State = state;
            this.Detail = detail;
            this.ErrorLocation = errorLocation;
        }
    }
}
