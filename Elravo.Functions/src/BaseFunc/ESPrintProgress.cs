/*
 * Carries a print progress snapshot made of current and total counts plus a separate progress
 * value, all read-only from outside and printed one per line.
 */
using System;

namespace Elravo.Functions.BaseFunc
{
    public class ESPrintProgress
    {
        public int Total { get; private set; }
        public int Current { get; private set; }
        public int Progress { get; private set; }

        /// <summary>
        /// Progress is not derived from current and total, so the three values can disagree.
        /// </summary>
        public ESPrintProgress(int current, int total, int progress)
        {
            Current = current;
            Total = total;
            Progress = progress;
        }

        public override string ToString()
        {
            return $"{nameof(Total)}: {Total}\n{nameof(Current)}: {Current}\n{nameof(Progress)}: {Progress}";
        }
    }
}
