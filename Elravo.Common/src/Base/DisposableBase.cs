/*
 * Implements the dispose pattern; subclasses override Dispose(bool) to release resources.
 */
using System;

namespace Elravo.Common.Base
{
    /// <summary>
    /// IDisposableの実装。
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        /// <summary>
        /// 公開用 Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Called after Dispose(true) returns, so a finalizer Dispose(false) does not follow a
            // completed disposal.
            GC.SuppressFinalize( this );
        }

        protected virtual void Dispose( bool disposing )
        {
        }

        ~DisposableBase()
        {
            Dispose( false );
        }
    }
}
