/*
 * A print result that passes its state and optional error straight to the PrintResult base
 * constructor, adding nothing else.
 */
using Elravo.Common.Error;

namespace Elravo.Functions.BaseFunc
{
    public class ESPrintResult : PrintResult
    {
        public ESPrintResult(BaseFuncState BaseFuncState, ElravoErrorInfo ElravoErrorInfo = null)
            : base(BaseFuncState, ElravoErrorInfo)
        {
        }
    }
}
