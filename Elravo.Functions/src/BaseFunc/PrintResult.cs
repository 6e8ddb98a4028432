/*
 * Outcome of a print request: a state and an optional error, both fixed at construction and
 * written out as text by ToString.
 */
namespace Elravo.Functions.BaseFunc
{
    public class PrintResult
    {
        public BaseFuncState BaseFuncState { get; private set; }
        public Common.Error.ElravoErrorInfo ElravoErrorInfo { get; private set; }

        public PrintResult(BaseFuncState BaseFuncState, Common.Error.ElravoErrorInfo ElravoErrorInfo = null)
        {
            this.BaseFuncState = BaseFuncState;
            this.ElravoErrorInfo = ElravoErrorInfo;
        }

        public override string ToString()
        {
            var bldr = new System.Text.StringBuilder();

            bldr.AppendLine("BaseFuncState: " + BaseFuncState.ToString());
            bldr.AppendLine("ElravoErrorInfo: ");
            // A null error leaves only the heading line, with nothing under it.
            if (ElravoErrorInfo != null)
            {
                bldr.AppendLine(ElravoErrorInfo.ToString());
            }

            return bldr.ToString();
        }

    }
}
