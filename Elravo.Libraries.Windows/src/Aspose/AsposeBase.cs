/*
 * Gives the Aspose classes a named mutex that serializes license setup, plus the disposal that
 * releases it. A subclass calls WaitLicenseMutex before setting a license and ReleaseLicenseMutex
 * after.
 */
using Elravo.Common.Base;
using System.Threading;

namespace Elravo.Libraries.Windows.Aspose
{
    /// <summary>
    /// Aspose基底クラス
    /// </summary>
    public class AsposeBase : DisposableBase
    {
        private string mutexName = "MutexForAsposeLicense";

        /// <summary>
        /// コンテンツ内のファイル格納場所
        /// </summary>
        protected string srcFile;

        private bool disposed = false;

        private Mutex mutex = null;

        /// <summary>
        /// Asposeライセンスミューテックスを待ちます
        /// Disposeでミューテックスを解放するので必ずDisposeを呼んでください
        /// </summary>
        protected void WaitLicenseMutex()
        {
            // Because the mutex is named, every instance opening this name, in this process or
            // another, waits on the same lock; a new Mutex object is created on each call.
            mutex = new Mutex(false, mutexName);
            mutex?.WaitOne();
        }

        /// <summary>
        /// Asposeライセンスミューテックスを解放します
        /// </summary>
        protected void ReleaseLicenseMutex()
        {
            if (mutex != null)
            {
                mutex.ReleaseMutex();
                mutex.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            // マネージ リソースを解放します
            if (disposing)
            {
                mutex?.Dispose();
            }
            disposed = true;
        }
    }
}
