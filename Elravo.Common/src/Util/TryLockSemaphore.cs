/*
 * Takes semaphore slots without blocking. TryLock takes a slot only if one is free and reports
 * whether it did, and Release returns a slot. A separate static one-slot semaphore, shared by
 * every instance, does the same application-wide through TryAppWideLock and AppWideRelease.
 */
using System.Threading;
using Elravo.Common;

namespace Elravo.Common.Util {
    public class TryLockSemaphore : Elravo.Common.Base.DisposableBase {

        private SemaphoreSlim semaphore;

        public TryLockSemaphore( int initialCount = 1 ) {
            semaphore = new SemaphoreSlim( initialCount );
        }
        private bool disposed;

        private object _lock = new object();

        static private SemaphoreSlim semaphoreApplicationWide = new SemaphoreSlim( 1 );
        static private object _lockApplicationWide = new object();

        public void Release() {
            lock( _lock ) {
                // After disposal, Release does nothing.
                if( !disposed )
                    semaphore.Release();
            }
        }
        public bool TryLock() {
            lock( _lock ) {
                // Only this method takes slots, and it checks and waits under one lock, so Wait
                // never blocks here.
                if( !disposed && semaphore.CurrentCount != 0 ) {
                    semaphore.Wait();
                    return true;
                }
                return false;
            }
        }
        public bool TryAppWideLock() {
            lock( _lockApplicationWide ) {
                // The static lock serialises this check across all instances.
                if( semaphoreApplicationWide.CurrentCount != 0 ) {
                    semaphoreApplicationWide.Wait();
                    return true;
                }
                return false;
            }
        }
        public void AppWideRelease() {
            lock( _lockApplicationWide ) {
                semaphoreApplicationWide.Release();
            }
        }
        protected override void Dispose( bool disposing ) {
            if( disposed ) return;
            if( disposing && semaphore != null )
                semaphore.Dispose();
            disposed = true;
        }
    }
}
