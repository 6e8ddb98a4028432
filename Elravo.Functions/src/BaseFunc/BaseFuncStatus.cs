/*
 * Pairs an error record with a function state and renders both as multi-line text, state first.
 */
using System.Text;
using Elravo.Common.Error;

namespace Elravo.Functions.BaseFunc
{
    public class BaseFuncStatus
    {
        public ElravoErrorInfo ErrorInfo { get; private set; }

        public BaseFuncState State { get; private set; }

        public BaseFuncStatus(ElravoErrorInfo errorInfo, BaseFuncState state)
        {
            ErrorInfo = errorInfo;
            State = state;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Concat("BaseFuncState: ", State));
            // The label line is always written, but the error text under it is appended only when
            // an error record exists.
            sb.AppendLine(string.Concat("ErrorInfo: "));
            if (ErrorInfo != null)
            {
                sb.AppendLine(ErrorInfo.ToString());
            }

            return sb.ToString();
        }
    }
}
