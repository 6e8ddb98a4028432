/*
 * Acts as a single-slot lock taken without blocking: TryLock returns false at once when the slot
 * is held, and Release frees it.
 */
using System.Threading;

namespace Elravo.UI.Core.Services
{
    public class TryLockSemaphore
    {
        private SemaphoreSlim semaphore;
        private object _lock = new object();

        public TryLockSemaphore()
        {
            semaphore = new SemaphoreSlim(1);
        }

        public void Release()
        {
            lock (_lock)
            {
                semaphore.Release();
            }
        }

        public bool TryLock()
        {
            // The object lock keeps another caller from taking the slot between the count check
            // and Wait.
            lock (_lock)
            {
                if (semaphore.CurrentCount != 0)
                {
                    // The count is nonzero here, so Wait returns at once.
                    semaphore.Wait();
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
