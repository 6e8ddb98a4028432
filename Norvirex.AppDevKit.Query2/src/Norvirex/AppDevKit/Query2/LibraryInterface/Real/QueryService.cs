/*
 * Holds a device description, a language parameter and a timeout for a query service. The static
 * CreateService only wraps the internal constructor, and RestoreService rejects a null
 * capabilities argument with ArgumentNullException.
 */
using Norvirex.AppDevKit.Common;
using System;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.Real
{
    public class QueryService : IDisposable
    {
        private DeviceInfo _DeviceInfo { get; }
        private LangParam _LangID { get; }
        private int _Timeout { get; }

        #region 生成関連
        /// <summary>
        /// Internal, so code outside the assembly obtains instances through CreateService.
        /// </summary>
        internal QueryService(DeviceInfo deviceInfo, LangParam langID, int timeout)
        {
            this._DeviceInfo = deviceInfo;
            this._LangID = langID;
            this._Timeout = timeout;
        }

        public static QueryService CreateService(
            DeviceInfo deviceInfo, LangParam langID, int timeout)
        {
            return new QueryService(deviceInfo, langID, timeout);
        }

        public static QueryService RestoreService(QueryCapabilities capabilities)
        {
            if (capabilities == null)
            {
                throw new ArgumentNullException();
            }
            return null;
        }
        #endregion

        #region IDisposableSupport
        private bool disposedValue = false;
        /// <summary>
        /// Both the finalizer and the public Dispose route through here. The disposedValue flag
        /// makes every call after the first do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }
        ~QueryService()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
