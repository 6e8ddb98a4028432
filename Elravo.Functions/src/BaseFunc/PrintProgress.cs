/*
 * Reports how far a print job has got. It holds either a job state with current and total counts,
 * from which a whole-number percentage is derived, or a waiting-in-queue state with a queue
 * position.
 */
using Elravo.Common.Error;
using System;

namespace Elravo.Functions.BaseFunc
{
    public class PrintProgress
    {
        public int Progress
        {
            get
            {
                // The percentage is truncated by integer division: 3 of 4 gives 300 / 4 = 75, and
                // 1 of 3 gives 33. A Total of 0 returns 0 instead of dividing.
                return Total != 0 ? Current * 100 / Total : 0;
            }
            private set
            {
                Progress = value;
            }
        }
        public PrintJobState State { get; private set; }
        public int Total { get; private set; }
        public int Current { get; private set; }
        public int PositionInPrintQueue { get; private set; }


        public PrintProgress(PrintJobState State, int Current, int Total)
        {
            this.State = State;
            this.Current = Current;
            this.Total = Total;
        }
        /// <summary>
        /// Current and Total stay 0 here, so Progress reads 0 for a queued job.
        /// </summary>
        public PrintProgress(int PositionInPrintQueue)
        {
            this.State = PrintJobState.WaitingInQueue;
            this.PositionInPrintQueue = PositionInPrintQueue;
        }


        public override String ToString()
        {
            var bldr = new System.Text.StringBuilder();

            bldr.AppendLine("State: " + State.ToString());
            bldr.AppendLine("Current: " + Current.ToString());
            bldr.AppendLine("Total: " + Total.ToString());
            bldr.AppendLine("PositionInPrintQueue: " + PositionInPrintQueue.ToString());

            return bldr.ToString();
        }

    }
}
