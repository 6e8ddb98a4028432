/*
 * Immutable snapshot of the queue: its state plus the registerId of the workflow now running, both
 * fixed by the constructor because the setters are private.
 */
namespace Elravo.Functions.WF
{
    public class QueueManagerStatus
    {
        /// <summary>
        /// キューの状態
        /// </summary>
        public QueueManagerState State { get; private set; }
        /// <summary>
        /// 現在実行中のワークフローのregisterId
        /// </summary>
        public string CurrentRunningRegisterdId { get; private set; }
        /// <summary>
        /// QueueManagerStatus
        /// </summary>
        /// <param name="state">キューの状態</param>
        /// <param name="registerdId">現在実行中のワークフローのregisterId</param>
        public QueueManagerStatus(QueueManagerState state, string registerdId)
        {
            // The values are stored as given, with no check, so a null or empty registerId is kept
            // as is.
            State = state;
            CurrentRunningRegisterdId = registerdId;
        }
    }
}
