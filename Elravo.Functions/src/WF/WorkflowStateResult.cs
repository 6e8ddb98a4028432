/*
 * Wraps a single WorkflowState value set at construction and read-only afterwards.
 */
using System.Text;
using Elravo.Functions.WF.Job;
using Elravo.Common.Error;

namespace Elravo.Functions.WF
{
    public class WorkflowStateResult
    {
        public WorkflowState State { get; private set; }

        public WorkflowStateResult(WorkflowState state)
        {
            this.State = state;
        }

        /// <summary>
        /// Produces the full type name, a tab, then the state's enum name.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName + "\t");
            sb.Append(this.State.ToString("G"));

            return sb.ToString();
        }
    }
}
