/*
 * Read-only record of one queued workflow, pairing its registerId and Workflow object with that
 * item's QueueItemState; all three are set once in the constructor and exposed through
 * private-setter properties.
 */
using Elravo.Common.Descriptor.Workflow;
namespace Elravo.Functions.WF
{
    public class QueuedItemStatus
    {
        /// <summary>
        /// キューに追加されたワークフローのReisterID
        /// </summary>
        public string RegisterID { get; private set; }
        /// <summary>
        /// キューに追加されたワークフロー
        /// </summary>
        public Workflow Workflow { get; private set; }
        /// <summary>
        /// キューに追加されたワークフローの状態
        /// </summary>
        public QueueItemState State { get; private set; }
        /// <summary>
        /// QueuedItemStatus
        /// </summary>
        /// <param name="registerId">キューに追加されたワークフローのReisterID</param>
        /// <param name="workflow">キューに追加されたワークフロー</param>
        /// <param name="state">キューに追加されたワークフローの状態</param>
        public QueuedItemStatus(string registerId, Workflow workflow, QueueItemState state)
        {
            RegisterID = registerId;
            Workflow = workflow;
            State = state;
        }

        public override string ToString()
        {
            // Joins the state name, RegisterID and the workflow's own ToString text with no
            // separators, so a state named X with id "R1" gives "XR1" and then the workflow text;
            // a null RegisterID or Workflow adds nothing.
            return State.ToString() + RegisterID + Workflow;
        }
    }
}
