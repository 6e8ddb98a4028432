using System.Text;
using Elravo.Common.Error;

namespace Elravo.Functions.BaseFunc {
    public class CopyResult {
        public BaseFuncState BaseFuncState { get; private set; }

        public ElravoErrorInfo ElravoErrorInfo { get; private set; }

        /// <summary>
        /// The error info defaults to null for a copy that reports no error.
        /// </summary>
        public CopyResult(BaseFuncState BaseFuncState, ElravoErrorInfo ElravoErrorInfo = null) {
            this.BaseFuncState = BaseFuncState;
            this.ElravoErrorInfo = ElravoErrorInfo;
        }
        
        public override string ToString() {
            var sb = new StringBuilder();

            sb.AppendLine("BaseFuncState: " + BaseFuncState.ToString());
            sb.AppendLine("ElravoErrorInfo: ");
            // A null error info still leaves the "ElravoErrorInfo: " label line, followed by
            // nothing, so the output keeps the same leading lines either way.
            if (ElravoErrorInfo != null) {
                sb.AppendLine(ElravoErrorInfo.ToString());
            }

            return sb.ToString();
        }
    }
}
