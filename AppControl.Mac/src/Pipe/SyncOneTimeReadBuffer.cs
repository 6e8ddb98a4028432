/*
 * Adds blocking reads on top of OneTimeReadBuffer. Writes append and set a manual-reset event, and
 * the timed Read resets and waits on that event only when nothing is buffered.
 */
using System.Threading;

namespace AppControl.Mac.Pipe
{
    internal class SyncOneTimeReadBuffer : ISyncOneTimeReadBuffer
    {
        private readonly IOneTimeReadBuffer oneTimeReadBuffer = new OneTimeReadBuffer();
        private readonly ManualResetEvent manualResetEvent = new ManualResetEvent(false);

        public int ReadableCount => oneTimeReadBuffer.ReadableCount;

        public int Read(byte[] buffer, int offset, int count)
        {
            return oneTimeReadBuffer.Read(buffer, offset, count);
        }

        public int Read(byte[] buffer, int offset, int count, int timeoutMS)
        {
            bool isWait = false;

            // The emptiness check and the Reset share a lock with Write. Any Write after the check
            // therefore sets the event after the Reset, and that data is not missed.
            lock (this)
            {
                // Data can't be read.
                if (this.ReadableCount == 0)
                {
                    this.manualResetEvent.Reset();
                    isWait = true;
                }
            }

            // Returns -1 on timeout. After waking, the read returns whatever is buffered, which
            // may be fewer than count bytes.
            if (isWait && !manualResetEvent.WaitOne(timeoutMS))
            {
                return -1;
            }

            return oneTimeReadBuffer.Read(buffer, offset, count);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            lock (this)
            {
                oneTimeReadBuffer.Write(buffer, offset, count);
                manualResetEvent.Set();
            }
        }
    }
}
